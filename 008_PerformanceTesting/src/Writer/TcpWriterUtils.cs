using System;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Help functions 
    /// </summary>
    public static class TcpWriterUtils
    {
        #region Private Classes
        /// <summary>
        /// Private class for sending TCP message
        /// </summary>
        private class Message
        {
            #region Public properties
            public readonly byte[] Bytes;
            public readonly string Host;
            public readonly int Port;
            /// <summary>
            /// Mutable because the callback is only read on the pool thread after the send.
            /// </summary>
            public Action OnComplete;
            #endregion

            #region Constructor
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="message">Byte buffer to send</param>
            /// <param name="host">Host (IP) to send the TCP message to</param>
            /// <param name="port">Port number to use</param>
            public Message(byte[] message, string host, int port, Action onComplete)
            {
                this.Bytes = message;
                // An empty or null host falls back to the default host. Only -1 selects the
                // default port; other invalid values are passed through unchanged.
                this.Host = (string.IsNullOrEmpty(host)) ? RecorderContants.DefaultHost : host;
                this.Port = (port == -1) ? RecorderContants.DefaultPort : port;
                this.OnComplete = onComplete;
            }
            #endregion
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Start an asynchronous task to send a TCP message to an IP
        /// </summary>
        /// <param name="message">Byte buffer to send</param>
        /// <param name="host">Host (IP) to send the TCP message to</param>
        /// <param name="port">Port number to use</param>
        public static void SendMessage(byte[] message, string host, int port, Action onComplete)
        {
            // The work is queued on the thread pool, so neither delivery nor its order relative to
            // other messages is guaranteed.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoSendMessage), new Message(message, host, port, onComplete));
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Send TCP message
        /// </summary>
        /// <param name="message">Object, must be a TcpWriterUtils.Message</param>
        private static void DoSendMessage(object message)
        {
            try
            {
                //Get the parameters for this message
                var msg = message as Message;

                //Connect to the server
                TcpClient tcpClient = new TcpClient();
                // Runs on a pool thread. Only SocketException and IOException are caught below, so
                // other exceptions, such as a null host, escape the worker.
                tcpClient.Connect(msg.Host, msg.Port);

                //Write out the buffer to the stream
                using (NetworkStream networkStream = tcpClient.GetStream())
                {
                    networkStream.Write(msg.Bytes, 0, msg.Bytes.Length);
                }

                //Cleanup
                tcpClient.Close();

                // onComplete runs on the pool thread, not Unity's main thread, so it must not
                // touch Unity objects. It is skipped when the send fails.
                if(msg.OnComplete != null)
                {
                    msg.OnComplete();
                }
            }
            catch (SocketException e)
            {
                // Errors are only logged; the message is dropped without a retry and onComplete is
                // not called.
                Debug.LogError("Failed to upload data " + e.Message);
            }
            catch (System.IO.IOException e)
            {
                Debug.LogError("Failed to upload data " + e.Message);
            }
        }
        #endregion
    }
}
