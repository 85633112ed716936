/*
 * Keeps named tallies. Each Increment or Decrement finds the bucket whose name and custom data
 * match, creating it at zero on first use, and adjusts it by one. Counters owns one instance, and
 * JsonCounterWriter reads Counts.
 */
using System.Collections.Generic;

namespace PerformanceTesting.Recorder
{
    public class CountRecorder
    {
        public List<CountBucket> Counts { get; private set; }

        public CountRecorder()
        {
        	Counts = new List<CountBucket>();
        }

        public void Increment(string eventName, Dictionary<string, string> customEventData = null)
        {
            var bucket = GetBucket(eventName, customEventData);

            bucket.Count++;
        }

        public void Decrement(string eventName, Dictionary<string, string> customEventData = null)
        {
            var bucket = GetBucket(eventName, customEventData);

            bucket.Count--;
        }

        /// <summary>
        /// Linear search using RecorderEvent.AreEqual. A null dictionary and an empty dictionary do
        /// not match, so they create separate buckets.
        /// </summary>
        private CountBucket GetBucket(string eventName, Dictionary<string, string> customEventData)
        {
            var length = Counts.Count;
            for (var i = 0; i < length; ++i)
            {
                if (Counts[i].AreEqual(eventName, customEventData))
                {
                    return Counts[i];
                }
            } 
            
            var newBucket = new CountBucket(eventName, customEventData);
            Counts.Add(newBucket);
            return newBucket;
        }
    }
}
