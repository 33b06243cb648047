namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Burst timing of the generated waveform.
	/// </summary>
	public class BurstSettings
	{
		public double BurstDurationInSeconds { get; set; }
		public bool BurstedWaveform { get; set; }
	}
}
