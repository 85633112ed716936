/*
 * Implements IRecorder for CPU samples, but the constructor sets IsSupported to false. As a result
 * CpuFrequencies is never allocated, and Start and Stop return before touching it. Collect has no
 * body, and EventCount reports zero.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class CpuRecorder : IRecorder
    {
        public CpuRecorder()
        {
            // While this is false, CpuFrequencies stays null, so every path that reads it must
            // stay behind an IsSupported check.
            IsSupported = false;
            if (IsSupported)
            {
                CpuFrequencies = new List<CpuBucket>(RecorderContants.DefaultEventCount);
            }
        }

        public List<CpuBucket> CpuFrequencies { get; private set; }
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
        }

        /// <summary>
        /// Only reached when IsSupported is true, because otherwise the list is null.
        /// </summary>
        private CpuBucket GetBucket(string eventName, Dictionary<string, string> customEventData)
        {
            var length = CpuFrequencies.Count;
            for (var i = 0; i < length; ++i)
            {
                if (CpuFrequencies[i].AreEqual(eventName, customEventData))
                {
                    return CpuFrequencies[i];
                }
            }

            var newBucket = new CpuBucket(eventName, customEventData);
            CpuFrequencies.Add(newBucket);
            return newBucket;
        }

        /// <summary>
        /// Returning zero while unsupported keeps Runner.Write from waiting for completions from
        /// this recorder's writers.
        /// </summary>
        public int EventCount()
        {
            return IsSupported ? CpuFrequencies.Count : 0;
        }
    }
}
