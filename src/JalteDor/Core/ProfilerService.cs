/*
 * The profiling runner that the instruments store and its instruments are built around.
 */
namespace JalteDor.Core
{
	public class ProfilerService
	{
	}
}
