/*
 * A callback pair for the outcome of connecting: a failure kind or success.
 */
namespace comms
{
	public interface NetTestListener
	{
		void OnConnectingFailure(ConnectingFailure failure);
        void OnConnected();
	}
}
