/*
 * Runs one TCP connection, optionally wrapped in TLS, that frames outgoing payloads with
 * ApeNetworkEncoder and reads incoming frames on a separate thread through ApeNetworkDecoder.
 * Connect runs the blocking socket connect on a helper thread and waits for it up to the
 * configured timeout. When that succeeds, InitConnection builds the plain or TLS stream, and
 * OnStreamReady starts the reader and reports OnConnected. The decoder calls back into this class
 * as its StreamReadListener. Send and read failures end in Close, which reports OnDisconnected.
 */
using System.Threading;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System;

namespace comms
{
    public class ApeNetworkTcpConnection : StreamReadListener, ApeNetworkConnection
	{
        private NetTestConfig config;
        private ApeConnectionListener listener;
		public INetTestLoggable logger;

		private TcpClient tcpClient;
		/// <summary>
		/// Either the raw NetworkStream or the SslStream that wraps it; encoder writes and decoder
		/// reads both go through it.
		/// </summary>
		private Stream stream;

		private ApeNetworkDecoder decoder;
		private ApeNetworkEncoder encoder;

        public ApeNetworkTcpConnection(NetTestConfig _config, ApeConnectionListener _listener, INetTestLoggable _logger)
		{
            tcpClient = new TcpClient();
            config = _config;
            listener = _listener;
            logger = _logger;
            encoder = new ApeNetworkEncoder(config.frameLengthSize);
		}
		/// <summary>
		/// Stops the decoder, closes the socket only if it is still connected, and reports
		/// OnDisconnected whenever a listener is set, so repeated calls report it repeatedly.
		/// </summary>
		public void Close()
		{
            if (decoder != null)
                decoder.Close();

            if (tcpClient != null && tcpClient.Connected)
                tcpClient.Close();

            if (listener != null)
                listener.OnDisconnected();
		}
		/// <summary>
		/// Runs on the connect thread after tcpClient.Connect. A socket that did not connect is
		/// closed, and a failure while setting up the stream reports Error before closing.
		/// </summary>
		private void InitConnection()
		{
			if (tcpClient.Connected == false)
			{
				Close();
			}
			else
			{
				try
				{
					if (config.useSsl)
					{
						InitSSLStream();
					}
					else
					{
						InitNonSSLStream();
					}
				}
				catch (Exception e)
				{
                    if (logger != null)
                        logger.LogNetworkError(e.Message);
					if (listener != null)
					{
						listener.OnConnectingFailure(ConnectingFailure.Error);
					}
					Close();

				}
            }
		}
		public bool IsConnected()
		{
			return (tcpClient.Connected);
		}
		public void Connect()
		{
			logger.LogNetwork("Connecting " + config.host + ":" + config.port);
			try
			{
				// tcpClient.Connect has no timeout of its own, so it runs on a helper thread that
				// the caller waits on with Join; exceptions inside that thread are only logged.
				Thread connectThread = new Thread(
	  				() => 
					{
            			try
            			{
						    tcpClient.Connect(config.host, config.port);
						    InitConnection();
						}
            			catch (Exception e)
            			{
                            logger.LogNetwork("Failed in connect " + e.Message);
            			}

					});

				connectThread.Start();
				logger.LogNetwork("Waiting");
				// With timeoutSeconds 9 the wait is 9000 ms; Join returns false if the thread is
				// still running at that point.
				bool joined = connectThread.Join(config.timeoutSeconds * 1000);
				if (!joined)
				{
                    logger.LogNetwork("Timeout in connect");
                    try
                    {
                        // Any exception thrown by Abort is swallowed.
                        connectThread.Abort();
                    }
                    catch (Exception)
                    {
                    }
                            
				}
                logger.LogNetwork("Connected = "+ joined.ToString() +" "+ (tcpClient!=null?tcpClient.Connected.ToString():"null"));

				// A timed-out wait and a connect that threw inside the helper thread (joined but
				// not connected) are both reported as TimeOut.
				if (joined == false || tcpClient.Connected == false)
				{
			        if (listener != null)
			        {
						listener.OnConnectingFailure(ConnectingFailure.TimeOut);
        			}
				}
			}
			catch (Exception e)
			{
				logger.LogNetworkError("Connect failed " + e.Message + e.StackTrace);
                listener.OnConnectingFailure(ConnectingFailure.Error);
			}


		}
        /// <summary>
        /// Checks the socket first; a disconnected client reports OnDisconnected instead of a send
        /// error.
        /// </summary>
        public void Send(byte[] payload)
        {
			if (tcpClient.Connected == false)
			{
				if (listener != null)
                    listener.OnDisconnected();
				return;
			}
            try
            {
                byte[] encoded = encoder.Encode(payload);
                // The write completes asynchronously. Failures from BeginWrite, or from EndWrite
                // in the callback, both go to OnSendError with the original unframed payload.
                stream.BeginWrite(encoded, 0, encoded.Length, delegate (IAsyncResult result)
                {
                    try
                    {
                        if (stream != null)
                            stream.EndWrite(result);
                    }
                    catch (Exception e)
                    {
                        OnSendError(payload, e);
                    }
                }, null);
            }
            catch (Exception e)
            {
                OnSendError(payload, e);
            }
        }

		/// <summary>
		/// Close runs only inside the listener check, so without a listener an error is only
		/// logged.
		/// </summary>
		private void OnSendError(byte[] payload, Exception e)
		{
            if (logger!=null)
                logger.LogNetworkError(e.Message);
			if (listener != null)
			{
				listener.OnSendError(payload);
				Close();
			}

		}
		/// <summary>
		/// Called on the connect thread for plain TCP and from the handshake callback for TLS. The
		/// reader thread starts before OnConnected, with a 150 ms pause between the two.
		/// </summary>
		private void OnStreamReady()
		{
			decoder = new ApeNetworkDecoder(stream, this, config.frameLengthSize);
			Thread readThread = new Thread(
				() =>
				{
                decoder.ReadMessageContinuously();

				}
			);
			readThread.Start();
            Thread.Sleep(150);
			if (listener != null)
			{
				listener.OnConnected();
			}
		}
		private void InitNonSSLStream()
		{
            if (logger!=null)
			    logger.LogNetwork("Connected. No SSL.");
			stream = tcpClient.GetStream();
			OnStreamReady();
		}
		/// <summary>
		/// Returns as soon as the handshake has started. OnStreamReady comes later from the
		/// callback, or SSLFailed is reported if EndAuthenticateAsClient throws.
		/// </summary>
		private void InitSSLStream()
		{
            SslStream secureStream = new SslStream(tcpClient.GetStream(), false, ValidateServerCertificate, null);
			stream = secureStream;
		    // Uses config.host as the server name checked against the certificate, allows only TLS
		    // 1.2 and skips revocation checking.
		    secureStream.BeginAuthenticateAsClient(config.host, null, System.Security.Authentication.SslProtocols.Tls12, false, delegate (IAsyncResult streamResult)
		    {
		        try
		        {
                    if (logger!=null)
					    logger.LogNetwork("auth completeaa");
		            secureStream.EndAuthenticateAsClient(streamResult);
                    if (logger!=null)
					    logger.LogNetwork("auth completexx");
		            if (streamResult.IsCompleted)
                    {
                        if (logger != null)
                            logger.LogNetwork("stream ready");
						OnStreamReady();
                    }
		            else
		            {
                        if (logger!=null)
                            logger.LogNetwork("SSL failed " + streamResult.AsyncState);
			            if (listener != null)
                            listener.OnConnectingFailure(ConnectingFailure.SSLFailed);
		            }
		        }
                catch (Exception e)
				{
                    if (logger!=null)
                        logger.LogNetwork("SSL failed2 " + e.StackTrace);
		            if (listener != null)
			            listener.OnConnectingFailure(ConnectingFailure.SSLFailed);
		        }
                if (logger!=null)
                    logger.LogNetwork("auth complete2");
            }, null);
            if (logger!=null)
                    logger.LogNetwork("auth started");
        }
		/// <summary>
		/// Accepts the server certificate only when the platform reported no policy errors.
		/// </summary>
		private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return (sslPolicyErrors == SslPolicyErrors.None);
		}
		public void OnPayLoadReceived(byte[] payload)
		{
            if (listener != null)
                listener.OnReceived(payload);
		}
		/// <summary>
		/// Reports OnReceiveError first; Close then adds OnDisconnected.
		/// </summary>
		public void OnEndWithError(Exception e)
		{
            if (logger!=null)
                logger.LogNetworkError("End with error "+e.Message);
			if (listener != null)
				listener.OnReceiveError(e);
			Close();
		}

    }
}
