/*
 * Receives triggered messages and can dismiss the current one.
 */
namespace Swrve.Messaging
{
	public interface ISwrveTriggeredMessageListener
	{
		void OnMessageTriggered(SwrveMessage message);
		void DismissCurrentMessage();
	}
}
