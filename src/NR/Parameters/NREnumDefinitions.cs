namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// NR enums whose members are worth the Hz that their names say.
	/// </summary>
	public class NREnumDefinitions
	{
		public enum NRBandwidthInHz
		{
			NR_Bandwidth_20000000 = 20000000
		}

		public enum NRSubcarrierSpacingInHz
		{
			NR_Subcarrier_Spacing_30000 = 30000
		}
	}
}
