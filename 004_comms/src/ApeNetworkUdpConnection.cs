/*
 * Sends and receives whole datagrams through the ApeNetworkConnection contract, with no length
 * framing and no handshake. Connect fixes the remote endpoint, marks the connection live and
 * starts a chain of receive callbacks. Each callback re-arms the next receive while connected
 * stays true.
 */
using System.Net.Sockets;
using System;
using System.Net;

namespace comms
{
    public class ApeNetworkUdpConnection : ApeNetworkConnection
    {
        private UdpClient udpClient;
        private NetTestConfig config;
        private ApeConnectionListener listener;
        public INetTestLoggable logger;

        /// <summary>
        /// The state that IsConnected reports. With no UDP session, it only tracks that Connect has
        /// run and Close has not.
        /// </summary>
        private bool connected = false;

        public ApeNetworkUdpConnection(NetTestConfig _config, ApeConnectionListener _listener, INetTestLoggable _logger)
        {
        	udpClient = new UdpClient();
            config = _config;
            listener = _listener;
            logger = _logger;
            
        }
        public void Connect()
        {
        	udpClient.Connect(config.host, config.port);
            // OnConnected fires on the caller's thread right after Connect, before any packet is
            // exchanged.
            connected = true;
            udpClient.BeginReceive(Receive, null);
            if (listener != null)
            {
                listener.OnConnected();
            }
        }

        /// <summary>
        /// Each callback delivers one datagram and, while the connection is still marked connected,
        /// starts the next receive.
        /// </summary>
        private void Receive(IAsyncResult result)
        {
            try
            {
                IPEndPoint ip = new IPEndPoint(IPAddress.Any, 0);
                byte[] bytes = udpClient.EndReceive(result, ref ip);
                listener.OnReceived(bytes);

            }
            catch (Exception e)
            {
                // Close clears connected before closing the socket, so the exception from the
                // pending receive is not reported as a receive error.
                if (connected)
                    listener.OnReceiveError(e);
            }
            if (connected)
                udpClient.BeginReceive(Receive, null);
        }

        public void Close()
        {
            connected = false;
        	if (udpClient!=null)
                udpClient.Close();

            if (listener != null)
                listener.OnDisconnected();
        }

        public void Send(byte[] payload)
        {
        	try
        	{
                // The whole payload goes out as one datagram; a failure reports OnSendError but
                // leaves the connection open.
                udpClient.Send(payload, payload.Length);
        	}
        	catch (Exception)
        	{
                listener.OnSendError(payload);
        	}
        }

        public bool IsConnected()
        {
            return connected;

        }
    }
}
