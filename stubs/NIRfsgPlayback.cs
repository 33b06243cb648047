// Stand-in for the RFSG playback driver assembly: only the enum members that src/ uses.
namespace NationalInstruments.ModularInstruments.NIRfsgPlayback
{
	public enum RfsgPlaybackAutomaticSGSASharedLO
	{
		Disabled
	}

	public enum NIRfsgPlaybackLOOffsetMode
	{
		None
	}
}
