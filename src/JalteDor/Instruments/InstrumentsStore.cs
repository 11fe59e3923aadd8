/*
 * Base of the stores that create profiling instruments around one runner.
 */
using System.Collections.Generic;
using JalteDor.Core;

namespace JalteDor.Instruments
{
	public abstract class InstrumentsStore
	{
		protected InstrumentsStore(ProfilerService runner)
		{
			Runner = runner;
		}

		public ProfilerService Runner { get; }

		public abstract ProfileInstrument GetInstrument(string name);

		public abstract List<ProfileInstrument> GetInstruments();
	}
}
