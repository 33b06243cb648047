using NationalInstruments.RFmx.NRMX;
using NationalInstruments.RFStepTemplates.Common.Parameters;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// RFmx NR analyzer settings and measurements of an uplink signal.
	/// </summary>
	public class RFmxNRUplinkParameters
	{
		public RFmxNRMXLimitedConfigurationChange LimitedConfigurationChange { get; set; }
		public RFmxInstrumentParameters InstrumentParameters { get; set; }
		public NRUplinkSignalParameters Signal { get; set; }
		public NRUplinkModAccParameters ModAcc { get; set; }
		public NRUplinkACPParameters ACP { get; set; }
	}
}
