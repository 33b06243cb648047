namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Signal generator parameters of a test.
	/// </summary>
	public class RFSGParameters
	{
		public SGInstrumentParameters InstrumentParameters { get; set; }
	}
}
