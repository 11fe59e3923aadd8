/*
 * Creates the Mac profiling instruments, each built around the store's Runner: either one picked
 * by exact match against its localized display name, or a new list holding the allocation tracker
 * and the time sampler.
 */
using JalteDor.Resources.Lang;
using System.Collections.Generic;
using JalteDor.Instruments;
using JalteDor.Core;
using JalteDor.Mac.Instruments.Allocations;
using JalteDor.Mac.Instruments.Time;

namespace JalteDor.Mac.Instruments
{
	public class MacInstrumentsStore : InstrumentsStore
	{
		public MacInstrumentsStore(ProfilerService runner) : base(runner)
		{
		}

		public override ProfileInstrument GetInstrument(string name)
		{
			// The match is case-sensitive against localized text, so an untranslated name or null
			// falls through to null.
			if (name == Strings.Allocations)
				return new MacAllocationsInstrument(Runner);
			if (name == Strings.TimeProfiler)
				return new MacTimeInstrument(Runner);
			else
				return null;
		}

		/// <summary>
		/// Each call builds new instrument objects.
		/// </summary>
		public override List<ProfileInstrument> GetInstruments()
		{
			List<ProfileInstrument> instruments = new List<ProfileInstrument>();
			instruments.Add(new MacAllocationsInstrument(Runner));
			instruments.Add(new MacTimeInstrument(Runner));
			return instruments;
		}
	}
}
