/*
 * Collects named counts in one CountRecorder and hands that recorder to every configured counter
 * writer when Write is called. Increment and Decrement only change in-memory buckets, and nothing
 * is sent until Write. The value Write returns is the number of completion callbacks the caller
 * should expect, and Runner.Write waits for that many.
 */
using System;
using System.Collections.Generic;
using PerformanceTesting.Recorder;

namespace PerformanceTesting
{
    public class Counters
    {
        /// <summary>
        /// All writers share this recorder. Its buckets persist across Write calls because nothing
        /// here clears them.
        /// </summary>
        private CountRecorder recorder = new CountRecorder();
        private List<ICounterWriter> writers;

        public Counters(ICounterWriter timersWriter)
        {
            writers = new List<ICounterWriter> { timersWriter };
        }

        public Counters(IEnumerable<ICounterWriter> timerWriters)
        {
            writers = new List<ICounterWriter>(timerWriters);
        }

        public void Increment(string eventName, Dictionary<string, string> customEventData = null)
        {
            recorder.Increment(eventName, customEventData);
        }

        public void Decrement(string eventName, Dictionary<string, string> customEventData = null)
        {
            recorder.Decrement(eventName, customEventData);
        }

        /// <summary>
        /// The bucket count is added once per writer, matching one message per bucket per writer.
        /// For example, 3 buckets and 2 writers return 6. With no buckets, no writer is called and
        /// 0 is returned.
        /// </summary>
        public int Write(Action onComplete, Dictionary<string, string> gameData)
        {
            var count = 0;

            var numWriters = writers.Count;
            for (var j = 0; j < numWriters; ++j)
            {
                if (recorder.Counts != null && recorder.Counts.Count > 0)
                {
                    count += recorder.Counts.Count;
                    writers[j].Write(recorder, onComplete, gameData);
                }
            }
            
            return count;
        }
    }
}
