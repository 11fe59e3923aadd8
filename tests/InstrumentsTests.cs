using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AppKit;
using CoreGraphics;
using JalteDor.Core;
using JalteDor.Mac.Instruments;
using JalteDor.Mac.Instruments.Allocations;
using JalteDor.Mac.Instruments.Time;
using XamarinProfiler.Instruments;
using XamarinProfiler.Mac.Instruments.Allocations;
using XamarinProfiler.Mac.Instruments.Views;
using XamarinProfiler.Mac.Views.DetailArea;
using XamarinProfiler.Mac.Views.InstrumentArea;
using Xunit;

record Stats (ulong TotalAllocatedSize, int TotalAllocatedObjects, int TotalAliveObjects, ulong TotalRetainedSize,
	ulong PrivateBytes, ulong VirtualBytes, ulong WorkingSet) : IMemoryStats;

class KeyRecorder : NSView
{
	public List<ushort> Keys = new List<ushort> ();
	public override void KeyDown (NSEvent theEvent) => Keys.Add (theEvent.KeyCode);
}

public class InstrumentsTests
{
	static string[] Texts (NSView view) => view.Subviews.Cast<NSTextField> ().Select (field => field.StringValue).ToArray ();

	[Fact]
	public void MemoryStatsViewShowsSevenFormattedLines ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var view = new MemoryStatsView ();
		Assert.Equal (new[] { "Total allocated memory", "", "Objects allocated", "", "Live objects", "", "Total retained size", "",
			"Private bytes", "", "Virtual bytes", "", "Working set", "" }, Texts (view));

		view.SetMemoryStats (new Stats (1536, 1234, 12, 512, 5UL << 20, 3UL << 30, 1UL << 42));
		Assert.Equal (new[] { "Total allocated memory", "1.5 KB", "Objects allocated", "1,234", "Live objects", "12", "Total retained size", "512 bytes",
			"Private bytes", "5 MB", "Virtual bytes", "3 GB", "Working set", "4096 GB" }, Texts (view));

		var direct = new MemoryStatsView (IntPtr.Zero);
		direct.SetMemoryStats (1536, 1234, 12, 512, 5UL << 20, 3UL << 30, 1UL << 42);
		Assert.Equal (Texts (view), Texts (direct));
	}

	[Fact]
	public void StoreFindsInstrumentsByDisplayName ()
	{
		var runner = new ProfilerService ();
		var store = new MacInstrumentsStore (runner);
		Assert.Same (runner, Assert.IsType<MacAllocationsInstrument> (store.GetInstrument ("Allocations")).Runner);
		Assert.Same (runner, Assert.IsType<MacTimeInstrument> (store.GetInstrument ("Time Profiler")).Runner);
		Assert.Null (store.GetInstrument ("allocations"));
		Assert.Null (store.GetInstrument ("Memory"));
		Assert.Null (store.GetInstrument (null));

		var first = store.GetInstruments ();
		var second = store.GetInstruments ();
		Assert.Collection (first, i => Assert.IsType<MacAllocationsInstrument> (i), i => Assert.IsType<MacTimeInstrument> (i));
		Assert.All (first, i => Assert.Same (runner, i.Runner));
		Assert.NotSame (first, second);
		Assert.DoesNotContain (second, first.Contains);
	}

	[Fact]
	public void InspectorTabItemShowsItsInspectorsImageAndLabel ()
	{
		var inspector = new InspectorView { Image = new NSImage (new CGSize (16, 16)), Label = "Call Tree" };
		var item = new InspectorAreaTabViewItem (inspector);
		item.Image = new NSImage (new CGSize (8, 8));
		item.Label = "Other";
		Assert.Equal ((inspector.Image, "Call Tree", inspector), (item.Image, item.Label, item.View));
	}

	[Fact]
	public void ArrowKeysRaiseEventsAndOtherKeysReachTheSuperview ()
	{
		var parent = new KeyRecorder ();
		var area = new InstrumentAreaView (IntPtr.Zero);
		parent.AddSubview (area);
		var events = new List<string> ();
		area.LeftArrowKeyPressed += (sender, e) => events.Add ("left " + e.KeyCode);
		area.RightArrowKeyPressed += (sender, e) => events.Add ("right " + e.KeyCode);
		foreach (var key in new[] { NSKey.LeftArrow, NSKey.RightArrow, NSKey.Return })
			area.KeyDown (new NSEvent ((ushort)key));
		Assert.Equal (new[] { "left 123", "right 124" }, events);
		Assert.Equal (new ushort[] { 0x24 }, parent.Keys);
	}
}
