using NationalInstruments.RFStepTemplates.Common.Parameters;

namespace NationalInstruments.RFStepTemplates.SpecAn.Parameters
{
	/// <summary>
	/// Test parameters of one spectrum analyzer signal.
	/// </summary>
	public class SpecAnTestParameters : IRFStepTestParameters
	{
		public DCPowerParameters DCPowerParameters { get; set; }
	}
}
