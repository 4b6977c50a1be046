/*
 * Pairs a given output with a maximum frequency that defaults to 400.0.
 */
using PLC.YKM;

namespace PLC.Dispensing
{
	public class DistanceValve
	{
		public YK_Y Out;

		public double fFreq_Max;

		public DistanceValve(YK_Y Out)
		{
			fFreq_Max = 400.0;
			this.Out = Out;
		}
	}
}
