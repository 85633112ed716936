/*
 * Samples a camera's position and forward direction into per-event buckets while those events are
 * active. Start and Stop find or create the bucket for an event and toggle it, and each Collect
 * call appends one sample to every active bucket. All three calls do nothing while no camera is
 * set. CameraJsonWriter later reads CameraInfo to build its messages.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PerformanceTesting.Recorder
{
    public class CameraRecorder : IRecorder
    {
        private Camera cam;

        public CameraRecorder(Camera camera = null)
        {
            IsSupported = true;
            if (IsSupported)
            {
                CameraInfo = new List<CameraBucket>(RecorderContants.DefaultEventCount);
            }

            // A null argument falls back to Camera.main, which can itself be null.
            cam = camera == null ? Camera.main : camera;
        }

        public List<CameraBucket> CameraInfo { get; private set; }
        public bool IsSupported { get; private set; }

        /// <summary>
        /// Passing null here turns Start, Stop and Collect into no-ops.
        /// </summary>
        public void SetCamera(Camera camera)
        {
            cam = camera;
        }

        public void Start(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (!IsSupported || cam == null)
            {
                return;
            }

            var bucket = GetBucket(eventName, customEventData);
            bucket.Active = true;
        }

        public void Stop(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (!IsSupported || cam == null)
            {
                return;
            }

            var bucket = GetBucket(eventName, customEventData);
            bucket.Active = false;
        }

        public void Collect()
        {
            if (!IsSupported || cam == null)
            {
                return;
            }

            // Read once per call so every active bucket receives the same sample.
            var position = cam.transform.position;
            var forward = cam.transform.forward;

            var count = CameraInfo.Count;
            for (var i = 0; i < count; ++i)
            {
                if (CameraInfo[i].Active)
                {
                    CameraInfo[i].Position.Add(position);
                    CameraInfo[i].Forward.Add(forward);
                }
            }
        }

        private CameraBucket GetBucket(string eventName, Dictionary<string, string> customEventData)
        {
            if (customEventData == null)
            {
                customEventData = new Dictionary<string, string>();
            }
            // Writes the camera object's name into the dictionary, including one the caller
            // supplied. This makes the same event on different cameras land in separate buckets.
            customEventData["camera"] = cam.gameObject.name;

            var length = CameraInfo.Count;
            for (var i = 0; i < length; ++i)
            {
                if (CameraInfo[i].AreEqual(eventName, customEventData))
                {
                    return CameraInfo[i];
                }
            }

            var newBucket = new CameraBucket(eventName, customEventData);
            CameraInfo.Add(newBucket);
            return newBucket;
        }

        /// <summary>
        /// Runner.Write uses this as the number of completions to expect from each writer of this
        /// recorder.
        /// </summary>
        public int EventCount()
        {
            return CameraInfo.Count;
        }
    }
}
