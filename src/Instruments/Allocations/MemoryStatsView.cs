/*
 * Shows seven memory figures as labeled lines on a StatsView. Every constructor adds the lines,
 * and either SetMemoryStats overload later fills them on the main thread, finding each line by the
 * label string it was added with.
 */
using System;
using Foundation;
using XamarinProfiler.Instruments;
using XamarinProfiler.Mac.Instruments.Views;
using Xamarin.Profiler.Resources.Lang;

namespace XamarinProfiler.Mac.Instruments.Allocations
{
	public class MemoryStatsView : StatsView
	{
		public MemoryStatsView(nint handle)
			: base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public MemoryStatsView(NSCoder coder)
			: base(coder)
		{
			Initialize();
		}

		public MemoryStatsView()
		{
			Initialize();
		}

		/// <summary>
		/// SetMemoryStats writes to lines by these same labels, so both places must use matching
		/// strings.
		/// </summary>
		public void Initialize()
		{
			AddStatsLine(Strings.TotalAllocatedMemory);
			AddStatsLine(Strings.ObjectsAllocated);
			AddStatsLine(Strings.LiveObjects);
			AddStatsLine(Strings.TotalRetainedSize);
			AddStatsLine(Strings.PrivateBytes);
			AddStatsLine(Strings.VirtualBytes);
			AddStatsLine(Strings.WorkingSet);
		}

		/// <summary>
		/// Unpacks the interface into the overload below; a null stats throws when its first
		/// property is read.
		/// </summary>
		public void SetMemoryStats (IMemoryStats stats)
		{
			SetMemoryStats (stats.TotalAllocatedSize, stats.TotalAllocatedObjects, stats.TotalAliveObjects,
				stats.TotalRetainedSize, stats.PrivateBytes, stats.VirtualBytes, stats.WorkingSet);
		}

		public void SetMemoryStats(ulong totalAllocatedSize, int totalAllocatedObjects, int totalAliveObjects,
			ulong totalRetainedSize, ulong privateBytes, ulong virtualBytes, ulong workingSet)
		{
			// The lambda captures the values and writes them later on the main thread, where
			// AppKit view updates must run.
			InvokeOnMainThread(() =>
			{
				SetSizeValue(Strings.TotalAllocatedMemory, totalAllocatedSize);
				SetCountValue(Strings.ObjectsAllocated, totalAllocatedObjects);
				SetCountValue(Strings.LiveObjects, totalAliveObjects);
				SetSizeValue(Strings.TotalRetainedSize, totalRetainedSize);
				SetSizeValue(Strings.PrivateBytes, privateBytes);
				SetSizeValue(Strings.VirtualBytes, virtualBytes);
				SetSizeValue(Strings.WorkingSet, workingSet);
			});
		}
	}
}
