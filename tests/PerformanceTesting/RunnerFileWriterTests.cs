using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using PerformanceTesting;
using PerformanceTesting.Recorder;
using PerformanceTesting.Writer;
using UnityEngine;
using Xunit;

namespace Tests.PerformanceTesting
{
    [Collection("UnityEngine frame loop")]
    public class RunnerFileWriterTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "perf-" + Guid.NewGuid().ToString("N"));

        public RunnerFileWriterTests()
        {
            Directory.CreateDirectory(dir);
            Engine.Reset();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static void RunFrames(Runner runner, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Step(1f / 30f);
                runner.Update();
            }
        }

        private static JsonElement ReadSingleLine(string path)
        {
            string text = File.ReadAllText(path);
            Assert.EndsWith("\n", text);
            Assert.Single(text.TrimEnd('\n').Split('\n'));
            return JsonDocument.Parse(text).RootElement.GetProperty("@perf");
        }

        [Fact]
        public void FramesRecordedBetweenStartAndStopAreWrittenAsOneJsonLine()
        {
            var runner = new Runner();
            runner.Initialise(new Dictionary<string, string> { { "build", "7" } });
            runner.Add(new FrameRateRecorder(), new FrameRateFileWriter(Path.Combine(dir, "fps_")));

            RunFrames(runner, 2);
            runner.StartEvent("battle");
            RunFrames(runner, 5);
            runner.StopEvent("battle");
            RunFrames(runner, 3);
            runner.Write();

            JsonElement perf = ReadSingleLine(Path.Combine(dir, "fps_battle.json"));
            Assert.Equal("FPS", perf.GetProperty("type").GetString());
            Assert.Equal("battle", perf.GetProperty("event").GetString());
            Assert.Equal("7", perf.GetProperty("build").GetString());
            Assert.Equal(30.0, perf.GetProperty("averageFPS").GetDouble(), 2);
            Assert.Equal(5, perf.GetProperty("bucket_26_30").GetInt32());
            Assert.Equal(0, perf.GetProperty("bucket_56_60").GetInt32());
        }

        [Fact]
        public void CountersAreWrittenWithTheirNetCount()
        {
            var runner = new Runner();
            runner.Add(new JsonFileCountWriter(Path.Combine(dir, "count_")));

            runner.IncrementCount("taps");
            runner.IncrementCount("taps");
            runner.IncrementCount("taps");
            runner.DecrementCount("taps");
            runner.Write();

            JsonElement perf = ReadSingleLine(Path.Combine(dir, "count_taps.json"));
            Assert.Equal("Count", perf.GetProperty("type").GetString());
            Assert.Equal("2", perf.GetProperty("count").GetString());
        }

        [Fact]
        public void AFailedFileWriteStillLetsWriteReturn()
        {
            var runner = new Runner();
            runner.Add(new FrameRateRecorder(), new FrameRateFileWriter(Path.Combine(dir, "missing", "fps_")));
            runner.StartEvent("menu");
            RunFrames(runner, 2);

            runner.Write();

            Assert.False(Directory.Exists(Path.Combine(dir, "missing")));
        }
    }
}
