namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// Test parameters of one signal, the value type of every configuration table.
	/// </summary>
	public interface IRFStepTestParameters
	{
	}
}
