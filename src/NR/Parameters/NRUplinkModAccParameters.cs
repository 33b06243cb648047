/*
 * Holds the modulation accuracy settings as RFmx NR enum values. MeasurementLength is the only
 * numeric property, and it pairs with MeasurementLengthUnit.
 */
using NationalInstruments.RFmx.NRMX;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Settings of the modulation accuracy measurement.
	/// </summary>
	public class NRUplinkModAccParameters
	{
		public RFmxNRMXModAccSynchronizationMode SynchronizationMode { get; set; }
		public RFmxNRMXModAccMeasurementLengthUnit MeasurementLengthUnit { get; set; }
		public double MeasurementLength { get; set; }
		public RFmxNRMXModAccFrequencyErrorEstimation FrequencyErrorEstimation { get; set; }
		public RFmxNRMXModAccEvmUnit EVMUnit { get; set; }
		public RFmxNRMXModAccAveragingEnabled AveragingEnabled { get; set; }
	}
}
