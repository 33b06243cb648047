using NationalInstruments.ModularInstruments.NIRfpm;

namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// RF port module path optimization for the generator and analyzer paths.
	/// </summary>
	public class RFPMParameters
	{
		public OptimizationMethod SGPathOptimizationMethod { get; set; }
		public OptimizationMethod SAPathOptimizationMethod { get; set; }
	}
}
