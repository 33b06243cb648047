namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Parameters of the FPGA power servo.
	/// </summary>
	public class FPGAPowerServoingParameters
	{
		public BurstSettings BurstSettings { get; set; }
	}
}
