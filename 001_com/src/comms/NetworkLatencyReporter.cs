/*
 * Tracks the fastest and slowest RPC round-trip times and collects report items for RPC names
 * listed in Globals.latencyRPCNamesToReport. Update, called from WolfNetwork.Update, sends the
 * collected items as one ReqLatencyReport once the configured interval has passed since the last
 * report, then clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Config;
using com.torvinex.wolf.commands;

namespace comms
{
    public class NetworkLatencyReporter
    {
        private float lastReportedTime = 0;
        public int MaxMsTakenToSend { get; private set; }
        public int MinMsTakenToSend { get; private set; }
        private Dictionary<string, LatencyReportItem> reportsByType = new Dictionary<string, LatencyReportItem>();

        public void Record(string rpcName, DateTime sentTime)
        {
            var millisecondsTaken = (int)(DateTime.Now - sentTime).TotalMilliseconds;
            Record(rpcName, millisecondsTaken);
        }

        public void Record(string rpcName, int millisecondsTaken)
        {
            MaxMsTakenToSend = Math.Max(millisecondsTaken, MaxMsTakenToSend);
            // Zero means no sample yet, so the first sample becomes the minimum; a real 0 ms
            // sample is treated the same way and replaced by the next one.
            MinMsTakenToSend = MinMsTakenToSend == 0 ? millisecondsTaken : Mathf.Min(millisecondsTaken, MinMsTakenToSend);

            bool shouldReport = false;
            if (Globals.latencyRPCNamesToReport != null && Globals.latencyRPCNamesToReport.Contains(rpcName))
                shouldReport = true;

            // An interval of zero or less turns collection off, so Update never has items to send.
            if (shouldReport && UpdateIntervalSeconds > 0f)
            {
                LatencyReportItem reportItem;
                // Only the first sample of each name in a reporting period creates an item; later
                // samples for that name leave it unchanged until the next report.
                if (!reportsByType.TryGetValue(rpcName, out reportItem))
                {
                    reportItem = new LatencyReportItem();
                    reportsByType[rpcName] = reportItem;
                    reportItem.rpcName = rpcName;
                    reportItem.firstMs = millisecondsTaken;
                }
            }
        }

        private float UpdateIntervalSeconds
        {
            get
            {
                return DeviceConfig.latencyReportFrequencySecs;
            }
        }

        public void Update()
        {
            if (reportsByType.Count > 0)
            {
                float time = Time.realtimeSinceStartup;
                // Example: with a 60-second interval and the last report at 100 s, items are sent
                // on the first Update at or after 160 s. Because lastReportedTime starts at 0, the
                // first report goes out once the interval has passed since launch.
                if (time >= lastReportedTime + UpdateIntervalSeconds)
                {
                    SendReport();
                }
            }
        }

        private void SendReport()
        {
            if (reportsByType.Count > 0)
            {
                lastReportedTime = Time.realtimeSinceStartup;

                var cmd = new ReqLatencyReport();
                cmd.countryCode = SyncCommand.GetCountryCode2LetterIso3166();
                cmd.items = reportsByType.Values.ToArray();
                // Cleared after copying to an array, so items recorded afterwards start the next
                // report.
                reportsByType.Clear();

                ReportLatencyCommand.CreateAndEnqueue(cmd);
            }
        }
    }
}
