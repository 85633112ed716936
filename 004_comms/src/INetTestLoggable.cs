/*
 * A sink for network log messages and network errors.
 */
namespace comms
{
	public interface INetTestLoggable
	{
		void LogNetwork(string message);
		void LogNetworkError(string message);
	}
}
