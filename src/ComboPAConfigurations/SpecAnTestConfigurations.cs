/*
 * Supplies a signal-name-keyed table of test parameters to consumers of the MEF
 * ITestConfigurations export; the table is initialized empty.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.RFStepTemplates.Common.Parameters;

namespace NationalInstruments.RFStepTemplates.TestConfigurations.ComboPAConfigurations
{
    [Export(typeof(ITestConfigurations))]
    internal partial class SpecAnTestConfigurations : ITestConfigurations
    {
        public static Dictionary<string, IRFStepTestParameters> SignalNameToTestParametersDictionary = new Dictionary<string, IRFStepTestParameters>
        {

        };

        public Dictionary<string, IRFStepTestParameters> GetConfigurations()
        {
            // Returns the static dictionary itself rather than a copy, so any caller's changes are
            // seen by every later caller.
            return SignalNameToTestParametersDictionary;
        }
    }
}
