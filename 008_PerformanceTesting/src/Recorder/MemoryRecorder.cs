/*
 * Manages memory buckets for named events behind an IsSupported flag that the constructor sets to
 * false. While the flag is false, MemoryUsage stays null, Start, Stop and Collect return at once,
 * and EventCount reports zero, so Runner.Write does not wait on memory writers. When the flag is
 * true, Start and Stop find or create a bucket and toggle Active, and Collect walks the active
 * buckets.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class MemoryRecorder : IRecorder
    {
        public MemoryRecorder()
        {
            // Every member that reads MemoryUsage checks this flag first, because the list is only
            // created when it is true.
            IsSupported = false;
            if (IsSupported)
            {
                MemoryUsage = new List<MemoryBucket>(RecorderContants.DefaultEventCount);
            }
        }

        public List<MemoryBucket> MemoryUsage { get; private set; }
        public bool IsSupported { get; private set; }

        public void Start(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (!IsSupported)
            {
                return;
            }

            var bucket = GetBucket(eventName, customEventData);
            bucket.Active = true;
        }

        public void Stop(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (!IsSupported)
            {
                return;
            }

            var bucket = GetBucket(eventName, customEventData);
            bucket.Active = false;
        }

        public void Collect()
        {
            if (!IsSupported)
            {
                return;
            }

            var count = MemoryUsage.Count;
            for (var i = 0; i < count; ++i)
            {
                if (MemoryUsage[i].Active)
                {
                }
            }
        }

        /// <summary>
        /// Uses the same matching as the other recorders: it returns the first bucket whose name
        /// and custom data pass AreEqual, or appends a new one.
        /// </summary>
        private MemoryBucket GetBucket(string eventName, Dictionary<string, string> customEventData)
        {
            var length = MemoryUsage.Count;
            for (var i = 0; i < length; ++i)
            {
                if (MemoryUsage[i].AreEqual(eventName, customEventData))
                {
                    return MemoryUsage[i];
                }
            }

            var newBucket = new MemoryBucket(eventName, customEventData);
            MemoryUsage.Add(newBucket);
            return newBucket;
        }

        public int EventCount()
        {
            // Zero while unsupported. Otherwise Runner.Write expects one completion per bucket
            // from each writer.
            return IsSupported ? MemoryUsage.Count : 0;
        }
    }
}
