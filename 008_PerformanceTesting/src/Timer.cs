/*
 * A bucket that pairs an event name and custom data with its own Stopwatch. It is matched through
 * RecorderEvent.AreEqual like the other buckets.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace PerformanceTesting
{
    public class Timer : RecorderEvent
    {
        public Timer(string eventName, Dictionary<string, string> customEventData = null)
        {
            EventName = eventName;
            CustomEventData = customEventData;
            Watch = new Stopwatch();
        }

        public Stopwatch Watch { get; set; }
    }
}
