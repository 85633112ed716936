/*
 * Writes each counter message to its own JSON file. Write errors are swallowed, and onComplete is
 * still called so Runner.Write's count is met.
 */
using System;
using System.IO;
using JsonFx.Json;

namespace PerformanceTesting.Writer
{
    public class JsonFileCountWriter : JsonCounterWriter
    {
        private readonly string outputFilePath;

        public JsonFileCountWriter(string filePath)
        {
            outputFilePath = filePath;
        }

        protected override void ExportJson(byte[] msg, Action onComplete, string eventName)
        {
            try
            {
                // The path is plain concatenation, so "out/" and "Kills" give "out/Kills.json".
                // Counters sharing an event name but differing in custom data overwrite each
                // other's file.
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
