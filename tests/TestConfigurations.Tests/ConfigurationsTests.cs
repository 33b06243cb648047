/*
 * Composes the configuration classes through MEF from the library's own assembly and checks key
 * order, nested values and table sharing. It also runs the example host as a separate process and
 * checks its output and exit code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.ModularInstruments.NIRfpm;
using NationalInstruments.RFmx.NRMX;
using NationalInstruments.RFStepTemplates.Common.Parameters;
using NationalInstruments.RFStepTemplates.NR.Parameters;
using NationalInstruments.RFStepTemplates.SpecAn.Parameters;
using Xunit;

namespace NationalInstruments.RFStepTemplates.TestConfigurations.Tests
{
	/// <summary>
	/// Composes the configuration classes through MEF from the library's assembly, as a host does.
	/// </summary>
	public class ConfigurationsTests
	{
		/// <summary>
		/// Single throws unless exactly one export has this full type name. Each call builds and
		/// disposes its own container, yet the returned table is still used afterwards.
		/// </summary>
		private static Dictionary<string, IRFStepTestParameters> TableOf(string className)
		{
			using (var container = new CompositionContainer(new AssemblyCatalog(typeof(ITestConfigurations).Assembly)))
			{
				return container.GetExportedValues<ITestConfigurations>()
					.Single(export => export.GetType().FullName == "NationalInstruments.RFStepTemplates.TestConfigurations." + className)
					.GetConfigurations();
			}
		}

		[Fact]
		public void NRTableHoldsItsSignalsWithTheirParameters()
		{
			var table = TableOf("DUT5GNRConfigurations.NRTestConfigurations");
			// Assert.Equal compares the keys in enumeration order, so this fixes both the set of
			// signal names and the order the table yields them in.
			Assert.Equal(new[] { "DFT_LB1_N71_20M_663_servo29p0", "NR_Uplink_N78_3350_WF1_ANT1", "NR_Uplink_N78_3350_CW_ANT1", "NR_Uplink_N79_5000_CW_ANT1_RX2", "NR_Uplink_N79_3350_CW_IL_CPL" }, table.Keys);

			var entry = Assert.IsType<NRUplinkTestParameters>(table["DFT_LB1_N71_20M_663_servo29p0"]);
			var subblock = entry.RFmxSignalParameters.Signal.Frame.Subblock;
			Assert.Equal(71, subblock.Band);
			// Assert.Single also fails unless there is exactly one component carrier.
			var bandwidthPart = Assert.Single(subblock.ComponentCarrierSettings).BandwidthPart;
			Assert.Equal(12, bandwidthPart.RBOffset);
			Assert.Equal(25, bandwidthPart.NumberOfRBs);
			Assert.Equal(RFmxNRMXPuschModulationType.Qpsk, bandwidthPart.PUSCH.ModulationType);
			Assert.Equal(OptimizationMethod.FlatGain, entry.RFPMParameters.SGPathOptimizationMethod);
			Assert.Equal(new[] { "VCC1", "VCC2", "VBATT" }, entry.DCPowerParameters.DCPins);
			Assert.Equal(1e-3, entry.FPGAPowerServoingParameters.BurstSettings.BurstDurationInSeconds);
			Assert.Equal(79, ((NRUplinkTestParameters)table["NR_Uplink_N79_5000_CW_ANT1_RX2"]).RFmxSignalParameters.Signal.Frame.Subblock.Band);
		}

		[Fact]
		public void DeviceSpecAnTableKeepsN79PinsWithMeasurementsOff()
		{
			var table = TableOf("DUT5GNRConfigurations.SpecAnTestConfigurations");
			Assert.Equal(new[] { "SpecAn_N77_3350_CW_ANT1", "SpecAn_N77_3750_CW_ANT1", "SpecAn_N79_3350_CW_IL_CPL" }, table.Keys);

			// IsType requires this exact type, not a subclass.
			var dcPower = Assert.IsType<SpecAnTestParameters>(table["SpecAn_N79_3350_CW_IL_CPL"]).DCPowerParameters;
			Assert.False(dcPower.DCMeasurementEnabled);
			Assert.False(dcPower.PAEMeasurementEnabled);
			// Both pin lists are compared element by element in order.
			Assert.Equal(new[] { "VCC", "VBATT" }, dcPower.DCPins);
			Assert.Equal(new[] { "VCC", "VBATT" }, dcPower.PAEDCPins);
		}

		[Fact]
		public void ComboPATableIsEmptyAndLive()
		{
			Assert.Empty(TableOf("ComboPAConfigurations.SpecAnTestConfigurations"));
			// The next call builds a fresh container, so this checks that GetConfigurations hands
			// back one shared table rather than a new one each time. The finally block removes the
			// entry so the table is empty again for other tests.
			TableOf("ComboPAConfigurations.SpecAnTestConfigurations").Add("Added", new SpecAnTestParameters());
			try
			{
				Assert.Equal(new[] { "Added" }, TableOf("ComboPAConfigurations.SpecAnTestConfigurations").Keys);
			}
			finally
			{
				TableOf("ComboPAConfigurations.SpecAnTestConfigurations").Remove("Added");
			}
		}

		[Fact]
		public async Task ExampleHostShowsKnownSignalsAndFailsOnUnknownOnes()
		{
			// The example composes over its own output folder, which the tests' folder is not.
			var exampleFolder = AppContext.BaseDirectory.Replace(Path.Combine("tests", "TestConfigurations.Tests"), Path.Combine("examples", "ShowConfigurations"));
			// Both streams are redirected so the test can read what the host prints.
			var startInfo = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
			// The unknown name comes before the known one, so the test sees the host keep going
			// after a miss.
			foreach (var argument in new[] { Path.Combine(exampleFolder, "ShowConfigurations.dll"), "NoSuchSignal", "SpecAn_N79_3350_CW_IL_CPL" })
			{
				startInfo.ArgumentList.Add(argument);
			}
			using (var example = Process.Start(startInfo))
			{
				// Reading standard error starts before standard output is awaited, so neither pipe
				// can fill up and stall the child process.
				var error = example.StandardError.ReadToEndAsync();
				var output = await example.StandardOutput.ReadToEndAsync();
				await example.WaitForExitAsync();

				// The exit code is 1 because of the unknown name, even though the other name was
				// found and printed.
				Assert.Equal(1, example.ExitCode);
				Assert.Contains("'NoSuchSignal'", await error);
				Assert.Contains("SpecAn_N79_3350_CW_IL_CPL (NationalInstruments.RFStepTemplates.TestConfigurations.DUT5GNRConfigurations.SpecAnTestConfigurations)", output);
				// With indented output the serializer writes a space after the colon and booleans
				// in lowercase, which this exact text depends on.
				Assert.Contains("\"PAEMeasurementEnabled\": false", output);
			}
		}
	}
}
