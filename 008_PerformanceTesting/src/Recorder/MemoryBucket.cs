/*
 * Holds heap-size snapshots for one event name and custom-data combination. MemoryJsonWriter reads
 * only the used sizes from each Frame.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class MemoryBucket : RecorderEvent
    {
        /// <summary>
        /// Stores total and used sizes for the managed and native heaps as longs.
        /// </summary>
        public struct Frame
        {
            public long MonoHeapSize;
            public long MonoUsedHeapSize;
            public long NativeHeapSize;
            public long NativeUsedHeapSize;
        }

        public List<Frame> Frames;

        public MemoryBucket(string eventName, Dictionary<string, string> customEventData)
        {
            EventName = eventName;
            CustomEventData = customEventData;
            Frames = new List<Frame>(RecorderContants.DefaultBucketSize);
        }

        public bool Active { get; set; }
    }
}
