using System.Collections.Generic;

namespace NationalInstruments.RFStepTemplates.Common.Parameters
{
	/// <summary>
	/// DC supply pins and whether DC current and PAE are measured on them. Both pin lists start
	/// empty, so collection initializers can add to them.
	/// </summary>
	public class DCPowerParameters
	{
		public List<string> DCPins { get; set; } = new List<string>();
		public bool DCMeasurementEnabled { get; set; }
		public List<string> PAEDCPins { get; set; } = new List<string>();
		public bool PAEMeasurementEnabled { get; set; }
	}
}
