/*
 * One NR uplink table entry, stored as IRFStepTestParameters, so readers cast to reach its six
 * groups. None of them is initialized, so any group may be null.
 */
using NationalInstruments.RFStepTemplates.Common.Parameters;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Test parameters of one NR uplink signal.
	/// </summary>
	public class NRUplinkTestParameters : IRFStepTestParameters
	{
		public RFmxNRUplinkParameters RFmxSignalParameters { get; set; }
		public RFSGParameters RFSGParameters { get; set; }
		public FPGAPowerServoingParameters FPGAPowerServoingParameters { get; set; }
		public RFPMParameters RFPMParameters { get; set; }
		public DCPowerParameters DCPowerParameters { get; set; }
		public DigitalParameters DigitalParameters { get; set; }
	}
}
