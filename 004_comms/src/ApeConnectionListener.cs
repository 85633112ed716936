/*
 * Defines the kinds of connect failure and the callbacks a connection uses to report connecting,
 * disconnecting, sending and receiving.
 */
using System;

namespace comms
{
	public enum ConnectingFailure
	{
		TimeOut,
		InvalidConnectionState,
		SSLFailed,
		Error
	}

	public interface ApeConnectionListener
	{
		void OnConnectingFailure(ConnectingFailure failure);
		void OnConnected();
		void OnDisconnected();
		void OnSendError(byte[] payload);
		void OnReceived(byte[] payload);
		void OnReceiveError(System.Exception e);
	}
}
