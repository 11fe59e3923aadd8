/*
 * The Mac allocations instrument.
 */
using JalteDor.Core;
using JalteDor.Instruments;

namespace JalteDor.Mac.Instruments.Allocations
{
	public class MacAllocationsInstrument : ProfileInstrument
	{
		public MacAllocationsInstrument(ProfilerService runner) : base(runner)
		{
		}
	}
}
