/*
 * Listener given an app store URL that returns a bool to its caller.
 */
namespace Swrve.Messaging
{
	public interface ISwrveInstallButtonListener
	{
		bool OnAction(string gameAppStoreUrl);
	}
}
