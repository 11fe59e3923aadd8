// Does AppKit's part for the front end: builds its classes as the nib loader would, puts the views
// into the main window, feeds them the user's actions through the stand-in and prints what comes back.
using System;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using JalteDor.Core;
using JalteDor.Mac.Instruments;
using XamarinProfiler.Instruments;
using XamarinProfiler.Mac;
using XamarinProfiler.Mac.Instruments.Allocations;
using XamarinProfiler.Mac.Instruments.Views;
using XamarinProfiler.Mac.Views;
using XamarinProfiler.Mac.Views.DetailArea;
using XamarinProfiler.Mac.Views.InstrumentArea;

var window = new MainWindow ((IntPtr)1);
new AboutWindow (new NSCoder ()).AwakeFromNib ();
var content = window.ContentView = new KeyLog ();

var environment = new EnvironmentEditorView ((IntPtr)2);
content.AddSubview (environment);
environment.AddRow ("PATH", "/usr/bin");
environment.AddRow ("HOME", "/root");
Button (1, 0).PerformClick ();
((NSTextField)Row (2).Subviews[0]).TypeText ("LANG");
Button (0, 1).PerformClick ();
environment.EnumerateVariables ((key, value) => Console.WriteLine ($"environment: {key}={value}"));

var numeric = new NumericTextField ((IntPtr)3) { MinValue = 1 };
content.AddSubview (numeric);
numeric.ValidatedEditingEnded += (sender, e) => Console.WriteLine ($"numeric: ValidatedEditingEnded, value {numeric.StringValue}");
foreach (var text in new[] { "abc", "12" }) {
	var editor = new NSText { Value = text };
	if (numeric.ShouldBeginEditing (editor))
		Console.WriteLine ($"numeric: \"{text}\" ends the edit: {editor.EndEditing ()}");
}

var stats = new MemoryStatsView ((IntPtr)4);
content.AddSubview (stats);
stats.SetMemoryStats (new Stats (1536, 1234, 1000, 512, 5UL << 20, 3UL << 30, 40UL << 20));
var fields = stats.Subviews.Cast<NSTextField> ().ToArray ();
for (int i = 0; i < fields.Length; i += 2)
	Console.WriteLine ($"memory: {fields[i].StringValue}: {fields[i + 1].StringValue}");

var store = new MacInstrumentsStore (new ProfilerService ());
foreach (var name in new[] { "Allocations", "Time Profiler", "time profiler" })
	Console.WriteLine ($"instrument \"{name}\": {store.GetInstrument (name)?.GetType ().Name ?? "none"}");
Console.WriteLine ($"instruments: {string.Join (", ", store.GetInstruments ().Select (i => i.GetType ().Name))}");

var tab = new InspectorAreaTabViewItem (new InspectorView { Image = new NSImage (new CGSize (16, 16)), Label = "Call Tree" });
Console.WriteLine ($"tab item: image {tab.Image.Size.Width}x{tab.Image.Size.Height}, label {tab.Label}");

var area = new InstrumentAreaView ((IntPtr)5);
content.AddSubview (area);
area.LeftArrowKeyPressed += (sender, e) => Console.WriteLine ($"keys: LeftArrowKeyPressed ({e.KeyCode})");
area.RightArrowKeyPressed += (sender, e) => Console.WriteLine ($"keys: RightArrowKeyPressed ({e.KeyCode})");
foreach (var key in new[] { NSKey.LeftArrow, NSKey.RightArrow, NSKey.Return })
	area.KeyDown (new NSEvent ((ushort)key));

new GradientTableHeaderCell ((IntPtr)6) { Title = "Name" }.DrawWithFrame (new CGRect (0, 0, 100, 17), content);
var segments = new TintedSegmentedCell ((IntPtr)7) { SelectedSegment = 0 };
segments.SetImage (new NSImage (new CGSize (16, 16)), 0);
segments.SetLabel ("Calls", 0);
segments.SetLabel ("Tree", 1);
foreach (var tabs in new[] { true, false }) {
	segments.DrawTabLines = tabs;
	segments.DrawSegment (0, new CGRect (10, 0, 60, 20), content);
	segments.DrawSegment (1, new CGRect (70, 0, 60, 20), content);
}
var separator = new LineSeparator { Frame = new CGRect (0, 0, 200, 4) };
content.AddSubview (separator);
separator.DrawRect (separator.Frame);
DrawingLog.Lines.ForEach (line => Console.WriteLine ($"drawn: {line}"));

var step = new NewSessionTabView (new NewSessionDialogContext ());
step.ValidateRequested += () => Console.WriteLine ("new session: ValidateRequested raised");
Console.WriteLine ($"new session: context {step.Context.GetType ().Name}, back {step.CanGoBack}, forward {step.CanGoForward}, " +
	$"start {step.CanStartProfiling}, update {step.UpdateView ()}, options {step.FillOptions ()}");
step.OnValidateRequested ();

var padding = new ViewPadding (1, 2, 3);
Console.WriteLine ($"padding: left {padding.Left}, top {padding.Top}, right {padding.Right}, bottom {padding.Bottom?.ToString () ?? "none"}");

EnvironmentEditorRowView Row (int index) => (EnvironmentEditorRowView)environment.ArrangedSubviews[index];
NSButton Button (int row, int index) => Row (row).Subviews.OfType<NSButton> ().ElementAt (index);

class KeyLog : NSView
{
	public override void KeyDown (NSEvent theEvent) => Console.WriteLine ($"keys: {theEvent.KeyCode} reached the window's content view");
}

record Stats (ulong TotalAllocatedSize, int TotalAllocatedObjects, int TotalAliveObjects, ulong TotalRetainedSize,
	ulong PrivateBytes, ulong VirtualBytes, ulong WorkingSet) : IMemoryStats;
