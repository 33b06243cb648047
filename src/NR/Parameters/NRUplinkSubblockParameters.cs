using System.Collections.Generic;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Operating band and component carriers of an uplink subblock.
	/// </summary>
	public class NRUplinkSubblockParameters
	{
		public int Band { get; set; }
		public int CCAtCenterFrequency { get; set; }
		public List<NRUplinkComponentCarrierParameters> ComponentCarrierSettings { get; set; }
	}
}
