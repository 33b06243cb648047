/*
 * Supplies a fixed table of spectrum-analyzer test parameters keyed by signal name, exported
 * through MEF as an ITestConfigurations. Each entry sets which DC pins are measured and whether DC
 * and PAE measurements run, and callers fetch the whole table through GetConfigurations.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.RFStepTemplates.Common.Parameters;
using NationalInstruments.RFStepTemplates.SpecAn.Parameters;

namespace NationalInstruments.RFStepTemplates.TestConfigurations.DUT5GNRConfigurations
{
    /// <summary>
    /// MEF composition discovers this class through the export attribute.
    /// </summary>
    [Export(typeof(ITestConfigurations))]
    class SpecAnTestConfigurations : ITestConfigurations
    {
        /// <summary>
        /// The collection initializer calls Add, so a duplicate signal name would throw when the
        /// type initializes. The last entry still lists its pins, but its DC and PAE measurement
        /// flags are both false.
        /// </summary>
        public static Dictionary<string, IRFStepTestParameters> SignalNameToTestParametersDictionary = new Dictionary<string, IRFStepTestParameters>
        {
            {"SpecAn_N77_3350_CW_ANT1", new SpecAnTestParameters
                { DCPowerParameters = 
                    new DCPowerParameters
                    {
                        DCPins = new List<string>{"VCC", "VBATT"},
                        DCMeasurementEnabled = true,
                        PAEDCPins = new List<string>{"VCC", "VBATT"},
                        PAEMeasurementEnabled = true
                    }
                }
            },
            {"SpecAn_N77_3750_CW_ANT1", new SpecAnTestParameters
                { DCPowerParameters = 
                    new DCPowerParameters
                    {
                        DCPins = new List<string>{"VCC", "VBATT"},
                        DCMeasurementEnabled = true,
                        PAEDCPins = new List<string>{"VCC", "VBATT"},
                        PAEMeasurementEnabled = true
                    } 
                }
            },
            {"SpecAn_N79_3350_CW_IL_CPL", new SpecAnTestParameters
                { DCPowerParameters = 
                    new DCPowerParameters
                    {
                        DCPins = new List<string>{"VCC", "VBATT"},
                        DCMeasurementEnabled = false,
                        PAEDCPins = new List<string>{"VCC", "VBATT"},
                        PAEMeasurementEnabled = false
                    }
                }
            },
        };

        public Dictionary<string, IRFStepTestParameters> GetConfigurations()
        {
            // Returns the shared static dictionary itself, so any change a caller makes is seen by
            // every later caller.
            return SignalNameToTestParametersDictionary;
        }
    }
}
