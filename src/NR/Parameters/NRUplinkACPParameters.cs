using NationalInstruments.RFmx.NRMX;

namespace NationalInstruments.RFStepTemplates.NR.Parameters
{
	/// <summary>
	/// Settings of the adjacent channel power measurement.
	/// </summary>
	public class NRUplinkACPParameters
	{
		public RFmxNRMXAcpAveragingEnabled AveragingEnabled { get; set; }
		public int AveragingCount { get; set; }
		public int NumberOfUTRAOffsets { get; set; }
		public int NumberOfEUTRAOffsets { get; set; }
		public int NumberOfNROffsets { get; set; }
	}
}
