/*
 * Keeps at most one live ApeNetworkConnection and runs connect and close work on new threads so
 * callers are not blocked. ConnectAsync replaces any current connection: it hands the old one to a
 * closing thread, then connects a fresh TCP connection on its own thread. DisconnectAsync only
 * closes. Every public method takes currentConnectionLock, so replacing the field and sending
 * never interleave.
 */
using System.Threading;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using comms;

namespace comms
{
    public class ApeNetworkClient
    {
        private ApeNetworkConnection connection;
        private NetTestConfig config;
        private ApeConnectionListener listener;
        private INetTestLoggable logger;

        /// <summary>
        /// Guards the connection field, and SendAsync calls Send while holding it, so a send cannot
        /// reach a connection that is being replaced.
        /// </summary>
        private object currentConnectionLock = new object();

        public ApeNetworkClient(NetTestConfig _config, ApeConnectionListener _listener, INetTestLoggable _logger)
        {
            config = _config;
            listener = _listener;
            logger = _logger;
            
        }
        
		public void ConnectAsync()
		{
            lock (currentConnectionLock)
            {
                if (connection != null)
                {
                    // The thread's delegate captures the old connection before the field is
                    // cleared, so that connection still gets closed.
                    Thread closeThread = new Thread(connection.Close);
                    connection = null;
                    closeThread.Start();
                }
                // Always creates the TCP variant; the UDP class is never chosen here.
                connection = new ApeNetworkTcpConnection(config, listener, logger);
                Thread thread = new Thread(connection.Connect);
                thread.Start();
            }
        }

        public void DisconnectAsync()
        {
            lock (currentConnectionLock)
            {
                if (connection != null)
                {
                    Thread closeThread = new Thread(connection.Close);
                    connection = null;
                    closeThread.Start();
                }
            }
        }
        public void SendAsync(byte[] payload)
        {
            lock (currentConnectionLock)
            {
                if (connection != null)
                {
                    connection.Send(payload);
                }
            }
        }
        private static void CloseCurrentConnection(ApeNetworkConnection connection)
        {
            connection.Close();
        }
    }

}
