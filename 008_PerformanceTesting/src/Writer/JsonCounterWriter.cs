/*
 * Writes one newline-terminated JSON message per counter bucket, wrapping WriterTools' common
 * fields and the tally under "@perf", and hands it to ExportJson. Buckets are not reset here, so a
 * later Write sends cumulative values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JsonFx.Json;
using PerformanceTesting.Recorder;

namespace PerformanceTesting.Writer
{
    public abstract class JsonCounterWriter : ICounterWriter
    {
        public void Write(CountRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            foreach (var countBucket in recorder.Counts)
            {
                var counter = WriterTools.CreateFields("Count", countBucket.EventName, gameData, countBucket.CustomEventData);

                // The tally is serialized as a string, not a JSON number.
                counter.Add("count", countBucket.Count.ToString());

                var root = new Dictionary<string, object>
                {
                    {"@perf", counter}
                };

                var json = JsonWriter.Serialize(root);

                // To avoid unnecessary quotes, encode with UTF8
                byte[] message = Encoding.UTF8.GetBytes(json + "\n");
                ExportJson(message, onComplete, countBucket.EventName);
            }
        }

        protected abstract void ExportJson(byte[] message, Action onComplete, string eventName);
    }
}
