using System.Collections.Generic;
using NationalInstruments.RFStepTemplates.Common.Parameters;

namespace NationalInstruments.RFStepTemplates.TestConfigurations
{
	/// <summary>
	/// Contract that each configuration class exports through MEF for the test-step host.
	/// </summary>
	public interface ITestConfigurations
	{
		/// <summary>
		/// Returns the table from a signal name to that signal's test parameters.
		/// </summary>
		Dictionary<string, IRFStepTestParameters> GetConfigurations();
	}
}
