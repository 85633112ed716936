/*
 * Holds per-frame durations in seconds for one event name and custom-data combination, recorded
 * only while Active is true.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class FrameBucket : RecorderEvent
    {
        public readonly List<float> Frames;

        public FrameBucket(string eventName, Dictionary<string, string> customEventData)
        {
            EventName = eventName;
            CustomEventData = customEventData;

            Frames = new List<float>(RecorderContants.DefaultBucketSize);
        }

        public bool Active { get; set; }
    }
}
