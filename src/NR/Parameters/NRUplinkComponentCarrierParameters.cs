namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Bandwidth and bandwidth part of one component carrier.
	/// </summary>
	public class NRUplinkComponentCarrierParameters
	{
		public NREnumDefinitions.NRBandwidthInHz BandwidthInHz { get; set; }
		public NRUplinkBandwidthPart BandwidthPart { get; set; }
	}
}
