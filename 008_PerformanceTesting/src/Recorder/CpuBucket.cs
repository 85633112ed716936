/*
 * Holds integer samples for one event name and custom-data combination. Active marks whether
 * collection currently applies to it.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class CpuBucket : RecorderEvent
    {
        public readonly List<int> Frequencies;

        public CpuBucket(string eventName, Dictionary<string, string> customEventData)
        {
            EventName = eventName;
            CustomEventData = customEventData;

            Frequencies = new List<int>(RecorderContants.DefaultBucketSize);
        }

        public bool Active { get; set; }
    }
}
