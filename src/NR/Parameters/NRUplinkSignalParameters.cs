using NationalInstruments.RFmx.NRMX;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Frame structure and frequency range of an uplink signal.
	/// </summary>
	public class NRUplinkSignalParameters
	{
		public NRUplinkFrameParameters Frame { get; set; }
		public RFmxNRMXFrequencyRange FrequencyRange { get; set; }
	}
}
