namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Subcarrier spacing, PUSCH and resource block allocation of a bandwidth part.
	/// </summary>
	public class NRUplinkBandwidthPart
	{
		public NREnumDefinitions.NRSubcarrierSpacingInHz SubcarrierSpacingInHz { get; set; }
		public NRPUSCHParameters PUSCH { get; set; }
		public int RBOffset { get; set; }
		public int NumberOfRBs { get; set; }
	}
}
