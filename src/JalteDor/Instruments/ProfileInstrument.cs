/*
 * Base of the profiling instruments, each built around the runner it profiles with.
 */
using JalteDor.Core;

namespace JalteDor.Instruments
{
	public abstract class ProfileInstrument
	{
		protected ProfileInstrument(ProfilerService runner)
		{
			Runner = runner;
		}

		public ProfilerService Runner { get; }
	}
}
