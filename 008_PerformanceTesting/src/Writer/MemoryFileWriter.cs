/*
 * Writes each memory message to its own JSON file. Write errors are swallowed, and onComplete is
 * still called so Runner.Write's count is met.
 */
using System;
using System.IO;
using JsonFx.Json;

namespace PerformanceTesting.Writer
{
    public class MemoryFileWriter : MemoryJsonWriter
    {
        private readonly string outputFilePath;

        public MemoryFileWriter(string filePath)
        {
            outputFilePath = filePath;
        }

        protected override void ExportJson(byte[] msg, Action onComplete, string eventName)
        {
            try
            {
                // The path is plain concatenation, so "out/" and "Boot" give "out/Boot.json".
                // Buckets sharing an event name write to the same path, and File.Create
                // overwrites, so the last one remains.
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
