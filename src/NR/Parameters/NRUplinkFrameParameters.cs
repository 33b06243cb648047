namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Uplink frame, made of one subblock.
	/// </summary>
	public class NRUplinkFrameParameters
	{
		public NRUplinkSubblockParameters Subblock { get; set; }
	}
}
