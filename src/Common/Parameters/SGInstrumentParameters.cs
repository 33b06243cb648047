using NationalInstruments.ModularInstruments.NIRfsgPlayback;

namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Settings of the signal generator instrument.
	/// </summary>
	public class SGInstrumentParameters
	{
		public RfsgPlaybackAutomaticSGSASharedLO AutomaticSGSASharedLO { get; set; }
		public NIRfsgPlaybackLOOffsetMode LOOffsetMode { get; set; }
	}
}
