namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Digital pattern settings of a test.
	/// </summary>
	public class DigitalParameters
	{
		public bool PatternTriggerEnabled { get; set; }
	}
}
