/*
 * The state that the steps of the new-session dialog share.
 */
namespace XamarinProfiler.Mac
{
	public class NewSessionDialogContext
	{
	}
}
