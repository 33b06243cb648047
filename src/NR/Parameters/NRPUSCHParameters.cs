using NationalInstruments.RFmx.NRMX;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// PUSCH modulation and slot and symbol allocation.
	/// </summary>
	public class NRPUSCHParameters
	{
		public RFmxNRMXPuschTransformPrecodingEnabled TransformPrecodingEnabled { get; set; }
		public RFmxNRMXPuschModulationType ModulationType { get; set; }
		public string SlotAllocation { get; set; }
		public string SymbolAllocation { get; set; }
	}
}
