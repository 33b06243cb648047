/*
 * Supplies a fixed table of 5G NR uplink test setups, keyed by signal name, to anything that
 * imports ITestConfigurations through MEF. Carrier, signal, measurement and instrument settings
 * are built once as static objects. They are then assembled into per-name NRUplinkTestParameters
 * entries in the dictionary that GetConfigurations returns. Many of these objects are shared by
 * reference across entries, so changing a property on one changes every entry that points to it.
 * Static field initializers run in textual order, so each building block must stay declared above
 * the fields that use it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.RFmx.InstrMX;
using NationalInstruments.RFmx.NRMX;
using NationalInstruments.RFStepTemplates.Common.Parameters;
using NationalInstruments.RFStepTemplates.NR.Parameters;

namespace NationalInstruments.RFStepTemplates.TestConfigurations.DUT5GNRConfigurations
{
	/// <summary>
	/// TestConfiguration Class for 5GNR RF Signals
	/// </summary>
	[Export(typeof(ITestConfigurations))]
	internal class NRTestConfigurations : ITestConfigurations
	{
		#region Component Carrier Parameters

		/// <summary>
		/// Single-carrier uplink set with DFT-s-OFDM (transform precoding on) and QPSK, allocating
		/// a partial block of resource blocks. The field is readonly but the List and its objects
		/// are not. Anything that adds to or edits this list changes every signal that references
		/// it (N71W1, N77W1, N79W1 and others).
		/// </summary>
		private static readonly List<NRUplinkComponentCarrierParameters> _componentCarrierParametersNR5GFDDW1 =
			new List<NRUplinkComponentCarrierParameters>
			{
				new NRUplinkComponentCarrierParameters
				{
					// A 20 MHz carrier at 30 kHz subcarrier spacing. Its PUSCH covers RBs 12
					// through 36 (offset 12 plus 25 RBs, minus 1), over every slot and every
					// symbol ("0-Last").
					BandwidthInHz = NREnumDefinitions.NRBandwidthInHz.NR_Bandwidth_20000000,
					BandwidthPart = new NRUplinkBandwidthPart
					{
						SubcarrierSpacingInHz = NREnumDefinitions.NRSubcarrierSpacingInHz.NR_Subcarrier_Spacing_30000,
						PUSCH = new NRPUSCHParameters
						{
							TransformPrecodingEnabled = RFmxNRMXPuschTransformPrecodingEnabled.Enabled,
							ModulationType = RFmxNRMXPuschModulationType.Qpsk,
							SlotAllocation = "0-Last",
							SymbolAllocation = "0-Last"
						},
						RBOffset = 12,
						NumberOfRBs = 25
					}
				}
			};

		/// <summary>
		/// Same 20 MHz, 30 kHz carrier shape as W1. It uses CP-OFDM (transform precoding off) with
		/// 16QAM and allocates from RB 0 instead of a partial offset block.
		/// </summary>
		private static readonly List<NRUplinkComponentCarrierParameters> _componentCarrierParametersNR5GFDDW2 =
			new List<NRUplinkComponentCarrierParameters>
			{
				new NRUplinkComponentCarrierParameters
				{
					// RBOffset 0 with 51 RBs spans RBs 0 through 50, the full NR FR1 transmission
					// bandwidth for 20 MHz at 30 kHz spacing. Raising the offset without lowering
					// the count would push the allocation past that width.
					BandwidthInHz = NREnumDefinitions.NRBandwidthInHz.NR_Bandwidth_20000000,
					BandwidthPart = new NRUplinkBandwidthPart
					{
						SubcarrierSpacingInHz = NREnumDefinitions.NRSubcarrierSpacingInHz.NR_Subcarrier_Spacing_30000,
						PUSCH = new NRPUSCHParameters
						{
							TransformPrecodingEnabled = RFmxNRMXPuschTransformPrecodingEnabled.Disabled,
							ModulationType = RFmxNRMXPuschModulationType.Qam16,
							SlotAllocation = "0-Last",
							SymbolAllocation = "0-Last"
						},
						RBOffset = 0,
						NumberOfRBs = 51
					}
				}
			};

		/// <summary>
		/// Identical to W2 except that the modulation is 256QAM, so W2 and W3 differ only in
		/// modulation order.
		/// </summary>
		private static readonly List<NRUplinkComponentCarrierParameters> _componentCarrierParametersNR5GFDDW3 =
			new List<NRUplinkComponentCarrierParameters>
			{
				new NRUplinkComponentCarrierParameters
				{
					// Bandwidth, spacing and the full 0–50 RB allocation match W2. Keep them in
					// step if the two sets are meant to compare modulation alone.
					BandwidthInHz = NREnumDefinitions.NRBandwidthInHz.NR_Bandwidth_20000000,
					BandwidthPart = new NRUplinkBandwidthPart
					{
						SubcarrierSpacingInHz = NREnumDefinitions.NRSubcarrierSpacingInHz.NR_Subcarrier_Spacing_30000,
						PUSCH = new NRPUSCHParameters
						{
							TransformPrecodingEnabled = RFmxNRMXPuschTransformPrecodingEnabled.Disabled,
							ModulationType = RFmxNRMXPuschModulationType.Qam256,
							SlotAllocation = "0-Last",
							SymbolAllocation = "0-Last"
						},
						RBOffset = 0,
						NumberOfRBs = 51
					}
				}
			};

		#endregion Component Carrier Parameters

		#region RFmx InstrumentParameters

		// RFmx Instrument
		private static readonly RFmxInstrumentParameters _rfmxInstrumentParameters = new RFmxInstrumentParameters
		{
			AutomaticSGSASharedLO = RFmxInstrMXAutomaticSGSASharedLO.Disabled,
			AutoLOLeakageAvoidanceEnabled = RFmxInstrMXLOLeakageAvoidanceEnabled.Enabled
		};

		#endregion RFmx InstrumentParameters

		#region RFmxNR ModAccParameters

		/// <summary>
		/// One ModAcc configuration is shared by every dictionary entry. It synchronizes on a slot,
		/// measures one slot (MeasurementLength 1.0 in units of Slot), reports EVM in percent and
		/// does not average. Changing MeasurementLengthUnit changes the meaning of the 1.0 length.
		/// </summary>
		private static readonly NRUplinkModAccParameters _nrUplinkModAccParameters = new NRUplinkModAccParameters
		{
			SynchronizationMode = RFmxNRMXModAccSynchronizationMode.Slot,
			MeasurementLengthUnit = RFmxNRMXModAccMeasurementLengthUnit.Slot,
			MeasurementLength = 1.0,
			FrequencyErrorEstimation = RFmxNRMXModAccFrequencyErrorEstimation.Normal,
			EVMUnit = RFmxNRMXModAccEvmUnit.Percentage,
			AveragingEnabled = RFmxNRMXModAccAveragingEnabled.False
		};

		#endregion RFmxNR ModAccParameters

		#region RFmxNR ACPParameters

		/// <summary>
		/// One ACP configuration is shared by every dictionary entry. It averages 10 acquisitions
		/// and measures a single NR adjacent-channel offset. UTRA and E-UTRA offsets are set to
		/// zero, so only NR neighbours are measured.
		/// </summary>
		private static readonly NRUplinkACPParameters _nrUplinkACPParameters = new NRUplinkACPParameters
		{
			AveragingEnabled = RFmxNRMXAcpAveragingEnabled.True,
			AveragingCount = 10,
			NumberOfUTRAOffsets = 0,
			NumberOfEUTRAOffsets = 0,
			NumberOfNROffsets = 1,
		};

		#endregion RFmxNR ACPParameters

		#region RFSG InstrumentParameters

		// RFSG Instrument
		private static readonly SGInstrumentParameters _sgInstrumentParameters =
			new SGInstrumentParameters
			{
				AutomaticSGSASharedLO = ModularInstruments.NIRfsgPlayback.RfsgPlaybackAutomaticSGSASharedLO.Disabled,
				LOOffsetMode = ModularInstruments.NIRfsgPlayback.NIRfsgPlaybackLOOffsetMode.None
			};

		/// <summary>
		/// Burst settings for FPGA power servoing, shared by every entry: a bursted waveform with a
		/// 1e-3 s (1 ms) burst duration.
		/// </summary>
		private static readonly BurstSettings _fPGAPowerServoingBurstSettings = new BurstSettings
		{
			BurstDurationInSeconds = 1e-3,
			BurstedWaveform = true
		};

		#endregion RFSG InstrumentParameters

		#region Uplink SignalParameters

		/// <summary>
		/// Band 71 FR1 signal built on the W1 carrier list, used by the
		/// "DFT_LB1_N71_20M_663_servo29p0" entry. It holds the list by reference, so later edits to
		/// that list show up here.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParameterN71W1 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 71,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW1
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		/// <summary>
		/// Band 77 FR1 signal on the W1 carrier list. Three dictionary entries point to this single
		/// object: "NR_Uplink_N78_3350_WF1_ANT1", "NR_Uplink_N78_3350_CW_ANT1" and
		/// "NR_Uplink_N79_3350_CW_IL_CPL". Editing it affects all three.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParameterN77W1 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 77,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW1
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		/// <summary>
		/// Band 77 FR1 signal using the W2 (CP-OFDM, 16QAM, full 51-RB) carrier list.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParameterN77W2 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 77,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW2
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		/// <summary>
		/// Band 77 FR1 signal using the W3 (CP-OFDM, 256QAM, full 51-RB) carrier list.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParameterN77W3 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 77,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW3
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		/// <summary>
		/// Band 79 FR1 signal on the W1 carrier list, used by the "NR_Uplink_N79_5000_CW_ANT1_RX2"
		/// entry.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParametersN79W1 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 79,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW1
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		/// <summary>
		/// Band 79 FR1 signal using the W2 carrier list. It matches N77W2 except for the band
		/// number.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParametersN79W2 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 79,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW2
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		/// <summary>
		/// Band 79 FR1 signal using the W3 carrier list. It matches N77W3 except for the band
		/// number.
		/// </summary>
		private static readonly NRUplinkSignalParameters _uplinkSignalParametersN79W3 = new NRUplinkSignalParameters
		{
			Frame = new NRUplinkFrameParameters
			{
				Subblock = new NRUplinkSubblockParameters
				{
					Band = 79,
					CCAtCenterFrequency = -1,
					ComponentCarrierSettings = _componentCarrierParametersNR5GFDDW3
				}
			},
			FrequencyRange = RFmxNRMXFrequencyRange.Range1
		};

		#endregion Uplink SignalParameters

		/// <summary>
		///     Dictionary that contains Signal Name as key and NRTestParameter as value.
		/// </summary>
		public static Dictionary<string, IRFStepTestParameters> SignalNameToTestParametersDictionary =
			new Dictionary<string, IRFStepTestParameters>
			{
				{
					"DFT_LB1_N71_20M_663_servo29p0",
					new NRUplinkTestParameters
					{
						RFmxSignalParameters = new RFmxNRUplinkParameters
						{
							LimitedConfigurationChange =
								RFmxNRMXLimitedConfigurationChange.NoChange,
							InstrumentParameters =
								_rfmxInstrumentParameters,
							Signal = _uplinkSignalParameterN71W1,
							ModAcc = _nrUplinkModAccParameters,
							ACP = _nrUplinkACPParameters
						},
						RFSGParameters = new RFSGParameters
						{
							InstrumentParameters = _sgInstrumentParameters
						},
						FPGAPowerServoingParameters = new FPGAPowerServoingParameters
						{
							BurstSettings =
								_fPGAPowerServoingBurstSettings
						},
						RFPMParameters = new RFPMParameters
						{
							SGPathOptimizationMethod = ModularInstruments.NIRfpm.OptimizationMethod.FlatGain,
							SAPathOptimizationMethod = ModularInstruments.NIRfpm.OptimizationMethod.FlatGain
						},
						DCPowerParameters = new DCPowerParameters
						{
							DCPins =
							{
								"VCC1"
								, "VCC2"
								, "VBATT"
							},
							PAEDCPins =
							{
								"VCC1"
								, "VCC2"
								, "VBATT"
							},
							DCMeasurementEnabled = true,
							PAEMeasurementEnabled = true
						},
						DigitalParameters =
							new DigitalParameters
							{
								PatternTriggerEnabled = false
							}
					}
				},
				{
					"NR_Uplink_N78_3350_WF1_ANT1",
					new NRUplinkTestParameters
					{
						RFmxSignalParameters = new RFmxNRUplinkParameters
						{
							LimitedConfigurationChange =
								RFmxNRMXLimitedConfigurationChange.NoChange,
							InstrumentParameters =
								_rfmxInstrumentParameters,
							Signal = _uplinkSignalParameterN77W1,
							ModAcc = _nrUplinkModAccParameters,
							ACP = _nrUplinkACPParameters
						},
						RFSGParameters = new RFSGParameters
						{
							InstrumentParameters = _sgInstrumentParameters
						},
						FPGAPowerServoingParameters = new FPGAPowerServoingParameters
						{
							BurstSettings =
								_fPGAPowerServoingBurstSettings
						},
						RFPMParameters = new RFPMParameters
						{
							SGPathOptimizationMethod =
								ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity,
							SAPathOptimizationMethod = ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity
						},
						DCPowerParameters = new DCPowerParameters
						{
							DCPins =
							{
								"VCC"
								, "VBAT"
							},
							PAEDCPins =
							{
								"VCC"
								, "VBAT"
							},
							DCMeasurementEnabled = true,
							PAEMeasurementEnabled = true
						},
						DigitalParameters =
							new DigitalParameters
							{
								PatternTriggerEnabled = false
							}
					}
				},
				{
					"NR_Uplink_N78_3350_CW_ANT1",
					new NRUplinkTestParameters
					{
						RFmxSignalParameters = new RFmxNRUplinkParameters
						{
							LimitedConfigurationChange =
								RFmxNRMXLimitedConfigurationChange.NoChange,
							InstrumentParameters =
								_rfmxInstrumentParameters,
							Signal = _uplinkSignalParameterN77W1,
							ModAcc = _nrUplinkModAccParameters,
							ACP = _nrUplinkACPParameters
						},
						RFSGParameters = new RFSGParameters
						{
							InstrumentParameters = _sgInstrumentParameters
						},
						FPGAPowerServoingParameters = new FPGAPowerServoingParameters
						{
							BurstSettings =
								_fPGAPowerServoingBurstSettings
						},
						RFPMParameters = new RFPMParameters
						{
							SGPathOptimizationMethod =
								ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity,
							SAPathOptimizationMethod = ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity
						},
						DCPowerParameters = new DCPowerParameters
						{
							DCPins =
							{
								"VCC"
								, "VBAT"
							},
							PAEDCPins =
							{
								"VCC"
								, "VBAT"
							},
							DCMeasurementEnabled = true,
							PAEMeasurementEnabled = true
						},
						DigitalParameters =
							new DigitalParameters
							{
								PatternTriggerEnabled = false
							}
					}
				},
				{
					"NR_Uplink_N79_5000_CW_ANT1_RX2",
					new NRUplinkTestParameters
					{
						RFmxSignalParameters = new RFmxNRUplinkParameters
						{
							LimitedConfigurationChange =
								RFmxNRMXLimitedConfigurationChange.NoChange,
							InstrumentParameters =
								_rfmxInstrumentParameters,
							Signal = _uplinkSignalParametersN79W1,
							ModAcc = _nrUplinkModAccParameters,
							ACP = _nrUplinkACPParameters
						},
						RFSGParameters = new RFSGParameters
						{
							InstrumentParameters = _sgInstrumentParameters
						},
						FPGAPowerServoingParameters = new FPGAPowerServoingParameters
						{
							BurstSettings =
								_fPGAPowerServoingBurstSettings
						},
						RFPMParameters = new RFPMParameters
						{
							SGPathOptimizationMethod =
								ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity,
							SAPathOptimizationMethod = ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity
						},
						DCPowerParameters = new DCPowerParameters
						{
							DCPins =
							{
								"VCC"
								, "VBAT"
							},
							PAEDCPins =
							{
								"VCC"
								, "VBAT"
							},
							DCMeasurementEnabled = true,
							PAEMeasurementEnabled = true
						},
						DigitalParameters =
							new DigitalParameters
							{
								PatternTriggerEnabled = false
							}
					}
				},
				{
					"NR_Uplink_N79_3350_CW_IL_CPL",
					new NRUplinkTestParameters
					{
						RFmxSignalParameters = new RFmxNRUplinkParameters
						{
							LimitedConfigurationChange =
								RFmxNRMXLimitedConfigurationChange.NoChange,
							InstrumentParameters =
								_rfmxInstrumentParameters,
							Signal = _uplinkSignalParameterN77W1,
							ModAcc = _nrUplinkModAccParameters,
							ACP = _nrUplinkACPParameters
						},
						RFSGParameters = new RFSGParameters
						{
							InstrumentParameters = _sgInstrumentParameters
						},
						FPGAPowerServoingParameters = new FPGAPowerServoingParameters
						{
							BurstSettings =
								_fPGAPowerServoingBurstSettings
						},
						RFPMParameters = new RFPMParameters
						{
							SGPathOptimizationMethod =
								ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity,
							SAPathOptimizationMethod = ModularInstruments.NIRfpm.OptimizationMethod.IQAmplitudeLinearity
						},
						DCPowerParameters = new DCPowerParameters
						{
							DCPins =
							{
								"VCC"
								, "VBAT"
							},
							PAEDCPins =
							{
								"VCC"
								, "VBAT"
							},
							DCMeasurementEnabled = false,
							PAEMeasurementEnabled = false
						},
						DigitalParameters =
							new DigitalParameters
							{
								PatternTriggerEnabled = false
							}
					}
				}
			};

		/// <summary>
		/// Returns the name-to-parameters table, which holds five entries. The first entry uses
		/// FlatGain path optimization and three DC pins (VCC1, VCC2, VBATT). The other four use
		/// IQAmplitudeLinearity with the VCC and VBAT pins. The last entry lists its pins but turns
		/// DC and PAE measurement off. The collection initializer calls Add for each key, so a
		/// repeated signal name throws during type initialization the first time the class is
		/// touched.
		/// </summary>
		public Dictionary<string, IRFStepTestParameters> GetConfigurations()
		{
			// Hands back the static dictionary itself, not a copy, so every caller sees the same
			// instance. An entry added, removed or changed by one caller is visible to all others
			// for the life of the process.
			return SignalNameToTestParametersDictionary;
		}
	}
}
