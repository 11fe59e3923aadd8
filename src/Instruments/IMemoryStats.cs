/*
 * The memory figures of a profiled process, as the memory-stats view shows them.
 */
namespace XamarinProfiler.Instruments
{
	public interface IMemoryStats
	{
		ulong TotalAllocatedSize { get; }
		int TotalAllocatedObjects { get; }
		int TotalAliveObjects { get; }
		ulong TotalRetainedSize { get; }
		ulong PrivateBytes { get; }
		ulong VirtualBytes { get; }
		ulong WorkingSet { get; }
	}
}
