/*
 * Reduces camera samples to one value per block of 30: the midpoint of the block's first and last
 * position, and the normalized average of its first and last forward vectors. Results are flat
 * float arrays of x, y, z triples.
 */
using PerformanceTesting.Recorder;
using UnityEngine;
using System.Collections.Generic;

namespace PerformanceTesting.Writer
{
    public static class CameraWriterTools
    {
        public static float[] AggregatePositions(CameraBucket recorderEvent)
        {
            var positions = new List<float>();

            // A new block starts every 30 samples, and the last block may be short. For example,
            // 65 samples give blocks 0-29, 30-59 and 60-64, which produce 9 floats. An empty list
            // gives an empty array.
            for (var i = 0; i < recorderEvent.Position.Count; i += 30)
            {
                var lastIndex = Mathf.Min((recorderEvent.Position.Count - 1), i + 29);
                var firstPosition = recorderEvent.Position[i];
                var lastPosition = recorderEvent.Position[lastIndex];

                var midpoint = firstPosition + ((lastPosition - firstPosition) * 0.5f);

                positions.Add(midpoint.x);
                positions.Add(midpoint.y);
                positions.Add(midpoint.z);
            }

            return positions.ToArray();
        }

        public static float[] AggregateForwards(CameraBucket recorderEvent)
        {
            var forwards = new List<float>();

            for (var i = 0; i < recorderEvent.Forward.Count; i += 30)
            {
                var lastIndex = Mathf.Min((recorderEvent.Forward.Count - 1), i + 29);
                var firstForward = recorderEvent.Forward[i];
                var lastForward = recorderEvent.Forward[lastIndex];

                // Averaging and then normalizing keeps a unit direction. Only the block's two
                // endpoints are used.
                var forward = (firstForward + lastForward) * 0.5f;
                forward = forward.normalized;

                forwards.Add(forward.x);
                forwards.Add(forward.y);
                forwards.Add(forward.z);
            }

            return forwards.ToArray();
        }
    }
}
