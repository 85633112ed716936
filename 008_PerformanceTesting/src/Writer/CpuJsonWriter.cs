using JsonFx.Json;
using PerformanceTesting.Recorder;
using System;
using System.Collections.Generic;
using System.Text;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Json writer for CPU messages
    /// </summary>
    public abstract class CpuJsonWriter : IWriter
    {
        #region Public Methods
        /// <summary>
        /// Accepts any recorder but only acts on a CpuRecorder; other recorders are ignored without
        /// error and onComplete is not called.
        /// </summary>
        public void Write(IRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            CpuRecorder cpuRecorder = recorder as CpuRecorder;

            if (cpuRecorder == null)
            {
                return;
            }

            // When CPU frequency reading is unsupported, nothing is exported and onComplete is
            // never invoked, so callers must not wait on it.
            if (!cpuRecorder.IsSupported)
            {
                return;
            }

            BuildMessages(cpuRecorder, onComplete, gameData);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Build json messages
        /// </summary>
        /// <param name="recorder">Recorder to be processed</param>
        private void BuildMessages(CpuRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            //Log usage for each bucket
            for (int eventIndex = 0, count = recorder.CpuFrequencies.Count; eventIndex < count; eventIndex++)
            {
                // One JSON message is produced and exported per bucket, so onComplete may fire
                // once per bucket rather than once per Write.
                CpuBucket eventBucket = recorder.CpuFrequencies[eventIndex];

                //Create fields for json
                Dictionary<string, object> fields = WriterTools.CreateFields("CpuFrequency", eventBucket.EventName, gameData, eventBucket.CustomEventData);
                int averageFreq = GetAverageCpuFrequency(eventBucket);
                fields.Add("averageFrequency", averageFreq);

                //Create json structure
                Dictionary<string, object> jsonMessage = new Dictionary<string, object>
                {
                    { "@perf", fields },
                };

                //Serialize json
                string serializedMsg = JsonWriter.Serialize(jsonMessage);
                // The trailing newline makes each message one line, so several messages can be
                // appended or streamed back to back.
                byte[] serializedBytes = Encoding.UTF8.GetBytes(serializedMsg + "\n");

                //Export json
                ExportJson(serializedBytes, onComplete, eventBucket.EventName);
            }
        }

        /// <summary>
        /// Calculate average CPU frequency from all samples
        /// </summary>
        /// <param name="bucket">Bucket for event</param>
        /// <returns>Average CPU frequency</returns>
        private int GetAverageCpuFrequency(CpuBucket bucket)
        {
            // Integer arithmetic: the sum can overflow for very many samples, and the division
            // truncates, e.g. samples 1000 and 1001 average to 1000.
            int count = bucket.Frequencies.Count;

            //Calculate average CPU frequency from all samples
            int averageCpuFrequency = 0;
            for (int i = 0; i < count; i++)
            {
                averageCpuFrequency += bucket.Frequencies[i];
            }

            // An empty bucket reports 0 instead of dividing by zero.
            if (count > 0)
            {
                averageCpuFrequency /= count;
            }

            return averageCpuFrequency;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Export json
        /// </summary>
        /// <param name="message">Json message</param>
        protected abstract void ExportJson(byte[] message, Action onComplete, string eventName);
        #endregion
    }
}
