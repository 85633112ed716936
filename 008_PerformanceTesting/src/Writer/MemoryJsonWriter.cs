/*
 * Summarizes each MemoryRecorder bucket as the average and maximum used size of the managed and
 * native heaps. These values are wrapped with WriterTools' common fields under "@perf", and one
 * newline-terminated JSON message per bucket goes to ExportJson. Nothing is written for other
 * recorder types, or while the recorder reports unsupported, which is when its EventCount is zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JsonFx.Json;
using PerformanceTesting.Recorder;

namespace PerformanceTesting.Writer
{
    public abstract class MemoryJsonWriter : IWriter
    {
        public void Write(IRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            var memoryRecorder = recorder as MemoryRecorder;
            if (memoryRecorder == null)
            {
                return;
            }

            // This check is required because MemoryUsage is null while the recorder is
            // unsupported.
            if (!memoryRecorder.IsSupported)
            {
                return;
            }
            BuildMessages(memoryRecorder, onComplete, gameData);
        }

        private void BuildMessages(MemoryRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            var count = recorder.MemoryUsage.Count;
            for (var i = 0; i < count; ++i)
            {
                var bucket = recorder.MemoryUsage[i];

                var memory = WriterTools.CreateFields("Memory", bucket.EventName, gameData, bucket.CustomEventData);

                long averageMono, maxMono;
                GetAverageMonoUsage(bucket, out averageMono, out maxMono);
                long averageNative, maxNative;
                GetAverageNativeUsage(bucket, out averageNative, out maxNative);

                // The values stay longs, so they serialize as JSON numbers, unlike the counter
                // writer's string.
                memory.Add("averageMono", averageMono);
                memory.Add("maxMono", maxMono);
                memory.Add("averageNative", averageNative);
                memory.Add("maxNative", maxNative);

                var root = new Dictionary<string, object>
                {
                    {"@perf", memory}
                };

                var json = JsonWriter.Serialize(root);

                // To avoid unnecessary quotes, encode with UTF8
                var message = Encoding.UTF8.GetBytes(json + "\n");
                ExportJson(message, onComplete, bucket.EventName);
            }
        }

        protected abstract void ExportJson(byte[] message, Action onComplete, string eventName);

        /// <summary>
        /// The average is the truncated integer mean, and the maximum starts at zero. For example,
        /// used sizes 100, 200 and 400 give an average of 233 and a maximum of 400. No frames give
        /// 0 and 0, and a maximum below zero is reported as 0.
        /// </summary>
        private void GetAverageMonoUsage(MemoryBucket bucket, out long average, out long max)
        {
            var count = bucket.Frames.Count;
            var sum = 0L;
            max = 0;

            for (var j = 0; j < count; ++j)
            {
                var usage =bucket.Frames[j].MonoUsedHeapSize;
                sum += usage;
                if (max < usage)
                {
                    max = usage;
                }
            }

            average = sum;
            if (count > 0)
            {
                average = average / count;
            }
        }

        /// <summary>
        /// Performs the same calculation as the managed-heap version, over NativeUsedHeapSize.
        /// </summary>
        private void GetAverageNativeUsage(MemoryBucket bucket, out long average, out long max)
        {
            var count = bucket.Frames.Count;
            var sum = 0L;
            max = 0;

            for (var j = 0; j < count; ++j)
            {
                var usage = bucket.Frames[j].NativeUsedHeapSize;
                sum += usage;
                if (max < usage)
                {
                    max = usage;
                }
            }

            average = sum;
            if (count > 0)
            {
                average = average / count;
            }
        }
    }
}
