/*
 * The Mac time-sampling instrument.
 */
using JalteDor.Core;
using JalteDor.Instruments;

namespace JalteDor.Mac.Instruments.Time
{
	public class MacTimeInstrument : ProfileInstrument
	{
		public MacTimeInstrument(ProfilerService runner) : base(runner)
		{
		}
	}
}
