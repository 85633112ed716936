/*
 * Holds the camera samples for one combination of event name and custom data. Position and Forward
 * grow in step, one entry each per collect while Active is true, starting at DefaultBucketSize
 * capacity.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PerformanceTesting.Recorder
{
    public class CameraBucket : RecorderEvent
    {
        public readonly List<Vector3> Forward;
        public readonly List<Vector3> Position;

        public CameraBucket(string eventName, Dictionary<string, string> customEventData)
        {
            EventName = eventName;
            CustomEventData = customEventData;

            Position = new List<Vector3>(RecorderContants.DefaultBucketSize);
            Forward = new List<Vector3>(RecorderContants.DefaultBucketSize);
        }

        public bool Active { get; set; }
    }
}
