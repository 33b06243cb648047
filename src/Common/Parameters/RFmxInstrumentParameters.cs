using NationalInstruments.RFmx.InstrMX;

namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Settings of the RFmx analyzer instrument.
	/// </summary>
	public class RFmxInstrumentParameters
	{
		public RFmxInstrMXAutomaticSGSASharedLO AutomaticSGSASharedLO { get; set; }
		public RFmxInstrMXLOLeakageAvoidanceEnabled AutoLOLeakageAvoidanceEnabled { get; set; }
	}
}
