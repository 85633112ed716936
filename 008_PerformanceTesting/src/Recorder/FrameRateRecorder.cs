/*
 * Records frame durations for named events. Start and Stop find or create a bucket and toggle it.
 * Each Collect, called once a frame through Runner.Update, appends Time.unscaledDeltaTime to every
 * active bucket. Unlike the other recorders, it has no support flag and is always live.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PerformanceTesting.Recorder
{
	public class FrameRateRecorder : IRecorder
	{
        public List<FrameBucket> Events { get; private set; }

        public FrameRateRecorder()
        {
            Events = new List<FrameBucket>(RecorderContants.DefaultEventCount);
        }

        public void Start(string eventName, Dictionary<string, string> customEventData = null)
        {
            var bucket = GetBucket(eventName, customEventData);
            bucket.Active = true;
        }

        public void Stop(string eventName, Dictionary<string, string> customEventData = null)
        {
            var bucket = GetBucket(eventName, customEventData);
            bucket.Active = false;
        }

        public void Collect()
        {
            var count = Events.Count;
            for (var i = 0; i < count; ++ i)
            {
                if (Events[i].Active)
                {
                    // Unscaled time ignores Time.timeScale, so pausing or slowing the game does
                    // not distort the samples.
                    Events[i].Frames.Add(Time.unscaledDeltaTime);
                }
            }
        }

        private FrameBucket GetBucket(string eventName, Dictionary<string, string> customEventData)
        {
            var length = Events.Count;
            for (var i = 0; i < length; ++i)
            {
                if (Events[i].AreEqual(eventName, customEventData))
                {
                    return Events[i];
                }
            }

            var newBucket = new FrameBucket(eventName, customEventData);
            Events.Add(newBucket);
            return newBucket;
        }

        /// <summary>
        /// Runner.Write expects this many completions from each writer of this recorder.
        /// </summary>
        public int EventCount()
        {
            return Events.Count;
        }
    }
}
