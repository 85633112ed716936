/*
 * A listener that ignores every callback, for callers that need an ApeConnectionListener but want
 * no events.
 */
using System;

namespace comms
{
	public class DummyConnectionListener : ApeConnectionListener
	{
		public void OnConnectingFailure(ConnectingFailure failure) {}
		public void OnConnected() {}
		public void OnDisconnected() {}
		public void OnSendError(byte[] payload) {}
		public void OnReceived(byte[] payload) {}
		public void OnReceiveError(System.Exception e) {}
	}
}
