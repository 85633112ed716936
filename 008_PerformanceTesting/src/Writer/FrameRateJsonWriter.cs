using JsonFx.Json;
using PerformanceTesting.Recorder;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Json writer for frame rate messages
    /// </summary>
    public abstract class FrameRateJsonWriter : IWriter
    {
        /// <summary>
        /// When set, every message also carries the aggregated per-frame data, which makes messages
        /// larger.
        /// </summary>
        protected bool outputAllFrames;


        /// <summary>
        /// Ranges are inclusive at both ends, and 120 sits in both of the last two ranges, so a 120
        /// fps frame is counted twice. Frames above 240 fps fall in no range and are not counted.
        /// </summary>
        protected readonly Bucket[] Buckets = new Bucket[] 
        {
            new Bucket(0, 5),
            new Bucket(6, 10),
            new Bucket(11, 15),
            new Bucket(16, 20),
            new Bucket(21, 25),
            new Bucket(26, 30),
            new Bucket(31, 35),
            new Bucket(36, 40),
            new Bucket(41, 45),
            new Bucket(46, 50),
            new Bucket(51, 55),
            new Bucket(56, 60),
            new Bucket(61, 65),
            new Bucket(66, 70),
            new Bucket(71, 120),
            new Bucket(120, 240),
        };

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="outputAllFrames">If true, all frames are added to the message</param>
        public FrameRateJsonWriter(bool outputAllFrames = false)
        {
            this.outputAllFrames = outputAllFrames;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Write frame rate stats
        /// </summary>
        /// <param name="recorder">Recorder for frame rate</param>
        public void Write(IRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            FrameRateRecorder frameRecorder = recorder as FrameRateRecorder;

            if (frameRecorder == null)
            {
                return;
            }

            BuildMessages(frameRecorder, onComplete, gameData);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Build json messages
        /// </summary>
        /// <param name="recorder">Recorder to be processed</param>
        private void BuildMessages(FrameRateRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            //Log usage for each bucket
            for (int eventIndex = 0, count = recorder.Events.Count; eventIndex < count; eventIndex++)
            {
                FrameBucket eventBucket = recorder.Events[eventIndex];

                //Create fields for json
                Dictionary<string, object> fields = WriterTools.CreateFields("FPS", eventBucket.EventName, gameData, eventBucket.CustomEventData);
                float frameTime = GetAverageFrameTime(eventBucket);
                // With no frames the average frame time is 0, so this gives positive infinity, and
                // that value is what gets serialized.
                float fps = 1.0f / frameTime;
                fields.Add("averageFrameTime", frameTime);
                fields.Add("averageFPS", fps);

                if (outputAllFrames)
                {
                    // This field must be added before the bucket fields, because Dictionary.Add
                    // throws on a duplicate key.
                    fields.Add("allFrames", FrameRateWriterTools.AggregateFrames(eventBucket));
                }

                // If gameData or custom data already holds a key such as "bucket_0_5", the Add
                // inside this call throws.
                AddFrameRateBuckets(eventBucket, fields);

                //Create json structure
                Dictionary<string, object> jsonMessage = new Dictionary<string, object>
                {
                    { "@perf", fields },
                };

                //Serialize json
                string serializedMsg = JsonWriter.Serialize(jsonMessage);
                byte[] serializedBytes = Encoding.UTF8.GetBytes(serializedMsg + "\n");

                //Export json
                ExportJson(serializedBytes, onComplete, eventBucket.EventName);
            }
        }

        /// <summary>
        /// Calculate average frame time from all frames
        /// </summary>
        /// <param name="eventBucket">Bucket for event</param>
        /// <returns>Average frame time</returns>
        private float GetAverageFrameTime(FrameBucket eventBucket)
        {
            int count = eventBucket.Frames.Count;

            //Calculate average frame time from all frames
            float averageFrame = 0;
            for (int i = 0; i < count; i++)
            {
                averageFrame += eventBucket.Frames[i];
            }

            if (count > 0)
            {
                averageFrame /= count;
            }

            return averageFrame;
        }

        /// <summary>
        /// Create buckets for specific frame ranges
        /// </summary>
        /// <param name="eventBucket">Bucket for event</param>
        /// <param name="fields">Dictionary of fields</param>
        protected virtual void AddFrameRateBuckets(FrameBucket eventBucket, Dictionary<string, object> fields)
        {
            for (int i = 0; i < Buckets.Length; i++)
            {
                // Every bucket is written, even empty ones, so each message has the same set of
                // fields.
                fields.Add(Buckets[i].Name, 0);
            }

            //Go through all frames
            for (int frameIndex = 0, count = eventBucket.Frames.Count; frameIndex < count; frameIndex++)
            {
                //Calculate bucket, round to int
                int bucket = Mathf.RoundToInt(1.0f / eventBucket.Frames[frameIndex]);

                //Increment bucket
                for (int i = 0; i < Buckets.Length; i++)
                {
                    Bucket entry = Buckets[i];

                    // There is no break here on purpose: every range that matches is incremented,
                    // which is how the overlap at 120 produces a double count.
                    if (entry.InRange(bucket))
                    {
                        // Values are stored as boxed ints, so they must be unboxed as int before
                        // incrementing.
                        fields[entry.Name] = (int)fields[entry.Name] + 1;
                    }
                }
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Export json
        /// </summary>
        /// <param name="msg">Message</param>
        protected abstract void ExportJson(byte[] msg, Action onComplete, string eventName);
        #endregion

        #region Structs
        /// <summary>
        /// Struct for bucket
        /// </summary>
        protected struct Bucket
        {
            #region Public Properties
            public readonly string Name;
            public readonly int Min;
            public readonly int Max;
            #endregion

            #region Constructor
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="min">Minimum FPS</param>
            /// <param name="max">Maximum FPS</param>
            public Bucket(int min, int max)
            {
                Min = min;
                Max = max;
                // The name becomes the JSON key, e.g. Bucket(6, 10) is written as "bucket_6_10".
                Name = "bucket_" + Min + "_" + Max;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Check if fps is in this range
            /// </summary>
            /// <param name="fps">Fps to check</param>
            /// <returns>True, if fps is between Min and Max, inclusive</returns>
            public bool InRange(int fps)
            {
                return fps >= Min && fps <= Max;
            }
            #endregion
        }
        #endregion
    }
}
