/*
 * Runs one round-trip latency test. It connects over TCP or UDP, sends numbered messages one at a
 * time, waits for each echo, and collects counts and timings in a SimulationResult. runSimulation
 * copies the request into a config and the result, then calls RunTest on the same thread, which
 * blocks until the test ends. Connection events arrive through the ApeConnectionListener methods,
 * often on other threads, and update lastReceivedId and result while RunTest polls them. AbortTest
 * closes the connection and suppresses onFinish.
 */
using System;
using System.Threading;

using JsonFx.Json;

namespace comms
{
    public interface NetTestInfoProvider
    {
        NetworkInformation GetNetworkInfo();
    }


    public class NetworkSimulator : ApeConnectionListener
	{

        /// <summary>
        /// lastSendId is written by RunTest and lastReceivedId by OnReceived on the receiving
        /// thread; WaitForReceive compares the two.
        /// </summary>
        public int lastSendId = 0;
        public int lastReceivedId = 0;
        private SimulationResult result = new SimulationResult();
		/// <summary>
		/// Scratch buffer for the four id bytes of each received payload.
		/// </summary>
		private byte[] intAsBytes = new byte[4];
        public Action<SimulationResult> onFinish;
        private SimulationRequest request;

        private DateTime startConnect;

        private DateTime lastSendTime;
		private ApeNetworkConnection connection;
		private byte[] sendBytes;

        private INetTestLoggable logger;
		private bool aborted;

        private NetTestInfoProvider infoProvider;

        public void runSimulation( INetTestLoggable logger, NetTestInfoProvider netInfoProvider, SimulationRequest request, Action<SimulationResult> onFinish)
		{
            this.logger = logger;
            this.request = request;
            this.onFinish = onFinish;
            infoProvider = netInfoProvider;

		    NetTestConfig config;
		    config = new NetTestConfig();
            config.host = request.targetHost;
            config.port = request.targetport;
            config.timeoutSeconds = request.connectTimeout;
            // Any value other than "tcp" selects UDP.
            if (request.connectionType == "tcp")
		    {
				connection = new ApeNetworkTcpConnection(config, this, logger);
		    }
		    else
		    {
				connection = new ApeNetworkUdpConnection(config, this, logger);
		    }

		    // Bytes 0–3 carry the message id and bytes 4–7 the size the server is asked to reply
		    // with, so at least 8 bytes are sent; for example, sendSizeBytes 4 gives 8.
		    sendBytes = new byte[Math.Max(8, request.sendSizeBytes)];
		    byte[] lenbuf = NetTestUtils.intToByteArray(request.receiveSizeBytes);
			Buffer.BlockCopy(lenbuf, 0, sendBytes, 4, lenbuf.Length);

            result.testName = request.testName;
            result.sessionId = request.sessionId;
            result.utcOffset = request.utcOffset;
            result.sendSize = sendBytes.Length;
            result.receiveSize = request.receiveSizeBytes;
            result.targetHost = request.targetHost;
            result.targetSend = request.sendCount;
            result.sendDelay = request.sendDelay;


            result.connectType = request.connectionType;
            result.netInfo = netInfoProvider.GetNetworkInfo();

		    RunTest();
		}
        
		public void OnConnected()
		{
            logger.LogNetwork("OnConnected");
			// For TCP this includes the 150 ms pause the connection takes before calling
			// OnConnected.
			result.connectTimeMs = (DateTime.Now - startConnect).TotalMilliseconds;
		}
			
        public void AbortTest()
        {
            aborted = true;
            logger.LogNetwork("aborted");
            if (connection!=null)
                connection.Close();
        }
		public void OnConnectingFailure(ConnectingFailure failure)
		{
            logger.LogNetwork("OnConnectionFailure");
			result.connectTimeMs = (DateTime.Now - startConnect).TotalMilliseconds;
			result.connectFailure = failure.ToString();
		}
		
		
		public void OnDisconnected()
		{
            logger.LogNetwork("OnDisconnected");
		}
		
		public void OnReceived(byte[] payload)
		{
            logger.LogNetwork("OnReceived "+payload.Length);
		    if (payload.Length < 4)
		        return;
            Buffer.BlockCopy(payload, 0, intAsBytes, 0, 4);
            lastReceivedId = NetTestUtils.byteArrayToInt(intAsBytes);
			// Only the echo of the most recent message counts, so a late reply to an earlier id is
			// dropped. A time is recorded only for a reply of exactly receiveSizeBytes, 2000 by
			// default.
			if (lastReceivedId == lastSendId)
			{
				result.receivedCount++;
				if (payload.Length==request.receiveSizeBytes)
					result.sendTimes.Add((DateTime.Now - lastSendTime).TotalMilliseconds);
			}
		}
		
		public void OnReceiveError(Exception e)
		{
            logger.LogNetwork("OnReceiveError");
			result.receiveErrors++;
		}
		
		public void OnSendError(byte[] payload)
		{
            logger.LogNetwork("OnSendError");
			result.sendErrors++;
		}
		
        /// <summary>
        /// Polls every 50 ms until the reply id matches, the connection drops, the knockout time
        /// passes or the test is aborted. With knockOutTimeMs 10000, that is about 200 polls before
        /// a knockout is counted.
        /// </summary>
        public void WaitForReceive(int sendId)
		{
            DateTime failReceiveTime = DateTime.Now.AddMilliseconds(request.knockOutTimeMs);
            while (connection.IsConnected() && lastSendId != lastReceivedId)
            {
                if (DateTime.Now > failReceiveTime || aborted)
                {
                    logger.LogNetwork("KnockOut " + sendId);
                    result.knockouts++;
                    break;
                }
                Thread.Sleep(50);
            }
		}

        public void RunTest()
        {
            logger.LogNetwork("Test Started");
            startConnect = DateTime.Now;
            connection.Connect();
            // For TCP, Connect blocks until the socket connects or times out; a failed connect
            // leaves IsConnected false, so no message is sent.
            while (connection.IsConnected() && lastSendId < request.sendCount && !aborted)
            {
                lastSendId++;
                byte[] intBytes = NetTestUtils.intToByteArray(lastSendId);
                // Reuses sendBytes and overwrites only the id, so bytes 4–7 keep the requested
                // reply size.
                Buffer.BlockCopy(intBytes, 0, sendBytes, 0, intBytes.Length);

                lastSendTime = DateTime.Now;
                connection.Send(sendBytes);
                result.sendCount++;
                WaitForReceive(lastSendId);
                Thread.Sleep(request.sendDelay);
            }
            logger.LogNetwork(JsonWriter.Serialize(result.AsDictionary()));
            logger.LogNetwork("Test Finished");
            // Network info is read again after the run, replacing the value taken at the start.
            result.netInfo = infoProvider.GetNetworkInfo();
            // An aborted test still logs its result and closes the connection, but never calls
            // onFinish.
            if (onFinish!=null && !aborted)
            {
                onFinish(result);
            }
            connection.Close();
        }
    }
}
