/*
 * Converts frame durations into frames-per-second values averaged over blocks of 30 frames,
 * returning one integer per block. An empty bucket gives an empty array.
 */
using PerformanceTesting.Recorder;
using UnityEngine;
using System.Collections.Generic;

namespace PerformanceTesting.Writer
{
    public static class FrameRateWriterTools
    {
        public static int[] AggregateFrames(FrameBucket recorderEvent)
        {
            var frames = new List<int>();
            var frameCount = recorderEvent.Frames.Count;

            for (var i = 0; i < frameCount; i += 30)
            {
                var sum = 0;

                var count = Mathf.Min(30, frameCount - i);

                var actualCount = 0;
                for (var j = 0; j < count; ++j)
                {
                    // Each frame is rounded to whole fps before summing. For example, thirty 1/60
                    // s frames sum to 1800 and average 60. A final block of 5 frames is divided by
                    // 5, and the integer division truncates.
                    sum += Mathf.RoundToInt(1f / recorderEvent.Frames[i + j]);
                    actualCount++;
                }

                var average = sum / count;
                frames.Add(average);
            }

            return frames.ToArray();
        }
    }
}
