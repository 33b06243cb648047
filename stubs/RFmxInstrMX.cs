// Stand-in for the RFmx instrument driver assembly: only the enum members that src/ uses.
namespace NationalInstruments.RFmx.InstrMX
{
	public enum RFmxInstrMXAutomaticSGSASharedLO
	{
		Disabled
	}

	public enum RFmxInstrMXLOLeakageAvoidanceEnabled
	{
		Enabled = 1
	}
}
