/*
 * Turns each CameraRecorder bucket into one newline-terminated JSON object under the "@perf" key.
 * Each object holds the common fields from WriterTools plus downsampled position and forward
 * arrays, and its bytes go to ExportJson. Subclasses decide where the bytes go and must call
 * onComplete once per message so Runner.Write can finish.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JsonFx.Json;
using PerformanceTesting.Recorder;
using UnityEngine;

namespace PerformanceTesting.Writer
{
    public abstract class CameraJsonWriter : IWriter
    {
        public void Write(IRecorder recorder, Action onComplete, Dictionary<string, string> gameData)
        {
            // Any other recorder type is skipped without calling onComplete, so this writer must
            // be paired with a CameraRecorder.
            var cameraRecorder = recorder as CameraRecorder;
            if (cameraRecorder == null)
            {
                return;
            }

            BuildMessages(cameraRecorder, onComplete, gameData);
        }

        /// <summary>
        /// Produces one message per bucket, including inactive and empty buckets, which yield empty
        /// arrays.
        /// </summary>
        private void BuildMessages(CameraRecorder recorder, Action onComplete, Dictionary<string, string> gameData) {
            var count = recorder.CameraInfo.Count;
            for (var i = 0; i < count; ++i)
            {
                var bucket = recorder.CameraInfo[i];

                var camera = WriterTools.CreateFields("Camera", bucket.EventName, gameData, bucket.CustomEventData);

                camera.Add("position", CameraWriterTools.AggregatePositions(bucket));
                camera.Add("forward", CameraWriterTools.AggregateForwards(bucket));

                var root = new Dictionary<string, object>
                {
                    {"@perf", camera}
                };

                var json = JsonWriter.Serialize(root);

                // To avoid unnecessary quotes, encode with UTF8
                var message = Encoding.UTF8.GetBytes(json + "\n");

                ExportJson(message, onComplete, bucket.EventName);
            }
        }

        protected abstract void ExportJson(byte[] msg, Action onComplete, string eventName);
    }
}
