/*
 * Holds the counts and round-trip times of one test and turns them into a flat dictionary for
 * logging. AsDictionary first recomputes the statistics with calculateStats, then adds every field
 * and a histogram of response times. The first recorded time is kept apart as firstSendTime. It is
 * left out of the minimum, maximum, average, deviation and histogram.
 */
using System;
using System.Collections.Generic;


namespace comms
{
    public class SimulationResult
    {

        /// <summary>
        /// Round-trip times in milliseconds, in the order the replies arrived.
        /// </summary>
        public List<double> sendTimes;
        public NetworkInformation netInfo;
        public String connectType;
        public double connectTimeMs; // 0
        public string connectFailure;

        public long sendErrors; // 0
        public long receiveErrors; // 0

        public int sendCount; // 0
        public int receivedCount; // 0

        public double firstSendTime; // 0

        public double minSendTime; // 0
        public double maxSendTime; // 0
        public double averageSendTime; // 0

        public int sendSize; // 0
        public int sendDelay;

        public int receiveSize; // 0
        public int targetSend;
        public int knockouts;
        public string targetHost;
        public double deviation;
        public string sessionId;
        public string testName;
        public double utcOffset;

        /// <summary>
        /// Ascending bucket bounds in milliseconds; the histogram takes the first bound a time
        /// falls below, so their order matters.
        /// </summary>
        private List<int> countIntervals;

        public SimulationResult()
        {
            sendTimes = new List<double>();
            List<int> counts = new List<int>();

            counts.Add(50);
            counts.Add(100);
            counts.Add(200);
            counts.Add(400);
            counts.Add(600);
            counts.Add(800);
            counts.Add(1000);
            counts.Add(1200);
            counts.Add(1500);
            counts.Add(2000);
            counts.Add(2500);
            counts.Add(3000);
            counts.Add(3500);
            counts.Add(4000);
            counts.Add(6000);
            counts.Add(8000);
            counts.Add(10000);
            countIntervals = counts;
        }

		/// <summary>
		/// Uses the samples from index 1 on. For times [30, 10, 20, 30], first is 30, min 10, max
		/// 30, average 60/3 = 20 and deviation √(200/3) ≈ 8.16. Each division is by Count − 1, the
		/// number of samples used.
		/// </summary>
		private void calculateStats()
		{
 			double sum = 0;
			if (sendTimes.Count > 0) 
				firstSendTime = sendTimes[0];
			for (int i=1;i<sendTimes.Count;i++)
			{
				double time = sendTimes[i];
				sum += time;
				if (i==1)
				{
					minSendTime = time;
					maxSendTime = time;
				}
				else {
					if (time > maxSendTime) {
						maxSendTime = time;
					}
					if (time < minSendTime) {
						minSendTime = time;
					}
				}
			}
			// With exactly one sample this is 0/0, so the average and deviation become NaN; min
			// and max keep their earlier values.
			averageSendTime = sum/(sendTimes.Count-1);
			double dev = 0;
			for (int i=1;i<sendTimes.Count;i++) {
				dev += Math.Pow(averageSendTime - sendTimes[i],2);
				}
        	deviation = Math.Sqrt(dev/(sendTimes.Count-1));
		}
		
		/// <summary>
		/// Values are stored boxed, so the int cast relies on the first call having stored an int.
		/// </summary>
		private void incCount(string key, Dictionary<string, object> counts)
		{
			if (counts.ContainsKey(key))
			{
				counts[key] = ((int) counts[key]) + 1;
			}
			else
			{
				counts[key] = 1;
			}
		}
		public Dictionary<String, object> AsDictionary()
		{
            calculateStats();
		    // Without netInfo, the five device fields are stored as null.
		    String deviceName = netInfo!=null ? netInfo.deviceName:null;
		    String connectionStatus = netInfo != null ? netInfo.connectionStatus.ToString() : null;
            String networkReachability = netInfo != null ? netInfo.networkReachability.ToString() : null;
            String networkType =  netInfo!=null? netInfo.networkType:null;
            String networkIsoCode = netInfo != null ? netInfo.networkSimIsoCode : null;
            Dictionary<String, object> counts = new Dictionary<string, object>();

            counts.Add("testName", testName);
            counts.Add("utcOffset", utcOffset);
			counts.Add("sessionId", sessionId);
			counts.Add("deviceInfo", deviceName);
			counts.Add("connectionStatus", connectionStatus);
			counts.Add("networkReachability", networkReachability);
			counts.Add("networkType", networkType);
			counts.Add("networkIsoCode", networkIsoCode);
			counts.Add("connectType",  connectType);
			counts.Add("connectTimeMs",  connectTimeMs);
			counts.Add("connectFailure",  connectFailure);
			counts.Add("sendErrors",  sendErrors);
			counts.Add("receiveErrors",  receiveErrors);
			// Some keys differ from the field names: receivedCount is stored as receiveCount, and
			// the device name as deviceInfo.
			counts.Add("receiveCount",  receivedCount);
			
			
			counts.Add("firstSendTime",  firstSendTime);
			counts.Add("minTime",  minSendTime);
			counts.Add("maxTime",  maxSendTime);
			counts.Add("avgTime",  averageSendTime);
			counts.Add("std", deviation);
			
			counts.Add("sendSizeBytes", sendSize);
			counts.Add("receiveSizeBytes", receiveSize);
			
			counts.Add("knockouts", knockouts);
			counts.Add("targetSendCount", targetSend);
			counts.Add("sendCount", sendCount);
            counts.Add("sendDelay", sendDelay);
			counts.Add("targetHost", targetHost);

			// A 120 ms time lands in countBelow200. Times of 10000 ms or more get no bucket, and
			// only buckets that were hit appear as keys.
			for (int i=1;i<sendTimes.Count;i++)
			{
				double diff = sendTimes[i];
				for (int j=0;j<countIntervals.Count;j++)
				{
					if (diff < countIntervals[j])
					{
						incCount("countBelow"+countIntervals[j], counts);
						break;
					}
                }
			}
			return counts;
		}
	}


}
