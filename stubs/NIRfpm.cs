// Stand-in for the RF port module driver assembly: only the enum members that src/ uses.
namespace NationalInstruments.ModularInstruments.NIRfpm
{
	public enum OptimizationMethod
	{
		FlatGain,
		IQAmplitudeLinearity
	}
}
