/*
 * Defines the identity every bucket shares, an event name plus optional custom data, and the
 * equality test the recorders use to find an existing bucket. Also holds default sizes used as
 * initial list capacities.
 */
using System.Collections.Generic;

namespace PerformanceTesting
{
    public abstract class RecorderEvent
    {
        public string EventName { get; protected set; }
        public Dictionary<string, string> CustomEventData { get; protected set; }

        /// <summary>
        /// The comparison ignores key order, so {a:1,b:2} matches {b:2,a:1}. Null matches only
        /// null, not an empty dictionary. Key lookup uses the argument's comparer.
        /// </summary>
        public bool AreEqual(string eventName, Dictionary<string, string> customEventData)
        {
            if (EventName != eventName)
            {
                return false;
            }
            
            if (CustomEventData == null && customEventData == null)
            {
                return true;
            }

            if (CustomEventData == null || customEventData == null || CustomEventData.Count != customEventData.Count)
            {
                return false;
            }

            foreach (var data in CustomEventData)
            {
                if (!customEventData.ContainsKey(data.Key))
                {
                    return false;
                }

                if (customEventData[data.Key] != data.Value) {
                	return false;
                }
            }

            return true;
        }
    }

    public static class RecorderContants
    {
        /// <summary>
        /// Initial capacity for each bucket's sample list. The lists still grow beyond it.
        /// </summary>
        public static readonly int DefaultBucketSize = 1024;
      
        /// <summary>
        /// Initial capacity for a recorder's bucket list.
        /// </summary>
        public static readonly int DefaultEventCount = 64;

        public static readonly string DefaultHost = "metrics-host.example";

        public static readonly int DefaultPort = 9999;
    }
}
