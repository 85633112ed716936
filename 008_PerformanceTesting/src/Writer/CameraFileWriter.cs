/*
 * Writes each camera message to its own JSON file. Write errors are swallowed, and onComplete is
 * still called so Runner.Write's count is met.
 */
using System;
using System.IO;
using JsonFx.Json;

namespace PerformanceTesting.Writer
{
    public class CameraFileWriter : CameraJsonWriter
    {
        private readonly string outputFilePath;

        public CameraFileWriter(string filePath)
        {
            outputFilePath = filePath;
        }

        protected override void ExportJson(byte[] msg, Action onComplete, string eventName)
        {
            try
            {
                // The path is plain concatenation, so "out/" and "Walk" give "out/Walk.json".
                // Buckets with the same event name share this path, and File.Create overwrites, so
                // only the last one remains.
                var path = outputFilePath + eventName + ".json";

                using (var fs = File.Create(path, msg.Length))
                {
                    fs.Write(msg, 0, msg.Length);
                }
            }
            catch (Exception)
            {
                // Don't crash on file write
            }

            // Call on complete
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
