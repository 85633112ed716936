/*
 * Listener invoked with the custom action string of a pressed button.
 */
namespace Swrve.Messaging
{
	public interface ISwrveCustomButtonListener
	{
		void OnAction(string customAction);
	}
}
