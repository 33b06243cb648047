// Stand-in for the RFmx NR driver assembly: only the enum members that src/ uses.
namespace NationalInstruments.RFmx.NRMX
{
	public enum RFmxNRMXLimitedConfigurationChange
	{
		NoChange
	}

	public enum RFmxNRMXFrequencyRange
	{
		Range1
	}

	public enum RFmxNRMXPuschTransformPrecodingEnabled
	{
		Disabled,
		Enabled
	}

	public enum RFmxNRMXPuschModulationType
	{
		Qpsk,
		Qam16,
		Qam256
	}

	public enum RFmxNRMXModAccSynchronizationMode
	{
		Slot
	}

	public enum RFmxNRMXModAccMeasurementLengthUnit
	{
		Slot
	}

	public enum RFmxNRMXModAccFrequencyErrorEstimation
	{
		Normal
	}

	public enum RFmxNRMXModAccEvmUnit
	{
		Percentage
	}

	public enum RFmxNRMXModAccAveragingEnabled
	{
		False
	}

	public enum RFmxNRMXAcpAveragingEnabled
	{
		True = 1
	}
}
