/*
 * Holds one signed tally for an event name and custom-data combination. It starts at zero and can
 * go negative.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class CountBucket : RecorderEvent
    {
        public int Count;

        public CountBucket(string eventName, Dictionary<string, string> customEventData)
        {
            EventName = eventName;
            CustomEventData = customEventData;

            Count = 0;
        }
    }
}
