/*
 * Callbacks for a message format being shown, showing and dismissed.
 */
namespace Swrve.Messaging
{
	public interface ISwrveMessageListener
	{
		void OnShow( SwrveMessageFormat format );
		void OnShowing( SwrveMessageFormat format );
		void OnDismiss(SwrveMessageFormat format);
	}
}
