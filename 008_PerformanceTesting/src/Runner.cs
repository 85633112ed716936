/*
 * Coordinates all recording and export. Callers register recorder and writer pairs plus optional
 * timer and counter writers, then call StartEvent and StopEvent around the code being measured.
 * Update collects a sample from every recorder and is meant to run once per frame, as
 * RunnerComponent does. Write hands every recorder to its writers, adds timer and counter output,
 * and blocks until the completion callbacks reach the expected total. Only the most recent timer
 * and counter registrations are kept.
 */
using System.Collections.Generic;
using System.Threading;
using PerformanceTesting.Recorder;
using PerformanceTesting.Writer;

namespace PerformanceTesting
{
    public class Runner : IRunner
    {
        private List<PerfSystem> perfSystems = new List<PerfSystem>();
        private Timers timers;
        private Counters counters;
        private Dictionary<string, string> GameData;

        /// <summary>
        /// Completion callbacks may arrive from other threads, so this field is changed only
        /// through Interlocked.
        /// </summary>
        private int writeCount;

        public Runner()
        {
        }

        /// <summary>
        /// This game data is passed unchanged to every writer on Write, and it may be null.
        /// </summary>
        public void Initialise(Dictionary<string, string> gameData)
        {
            GameData = gameData;
        }

        public void Add(IRecorder recorder, IWriter writer)
        {
            perfSystems.Add(new PerfSystem(recorder, new[] {writer}));
        }

        public void Add(IRecorder recorder, IEnumerable<IWriter> writers)
        {
            perfSystems.Add(new PerfSystem(recorder, writers));
        }

        /// <summary>
        /// Replaces any earlier Timers instance, along with the timers it recorded.
        /// </summary>
        public void Add(ITimersWriter timersWriter)
        {
            timers = new Timers(timersWriter);
        }

        public void Add(IEnumerable<ITimersWriter> timerWriters)
        {
            timers = new Timers(timerWriters);
        }

        /// <summary>
        /// Replaces any earlier Counters instance, discarding its tallies.
        /// </summary>
        public void Add(ICounterWriter counterWriter)
        {
            counters = new Counters(counterWriter);
        }

        public void Add(IEnumerable<ICounterWriter> counterWriters)
        {
            counters = new Counters(counterWriters);
        }

        /// <summary>
        /// Every registered recorder gets the same event, so one name can be active in the frame,
        /// camera and other recorders at once.
        /// </summary>
        public void StartEvent(string eventName, Dictionary<string, string> customEventData = null)
        {
            var numSystems = perfSystems.Count;
            for (var k = 0; k < numSystems; ++ k)
            {
                perfSystems[k].Recorder.Start(eventName, customEventData);
            }
        }

        public void StopEvent(string eventName, Dictionary<string, string> customEventData = null)
        {
            var numSystems = perfSystems.Count;
            for (var k = 0; k < numSystems; ++k)
            {
                perfSystems[k].Recorder.Stop(eventName, customEventData);
            }
        }

        public void Update()
        {
            var numSystems = perfSystems.Count;
            for (var k = 0; k < numSystems; ++k)
            {
                perfSystems[k].Recorder.Collect();
            }
        }

        /// <summary>
        /// The counter is reset before any writer starts, so every callback from this call is
        /// counted.
        /// </summary>
        public void Write()
        {
            OnWritesStart();

            var count = 0;

            var numSystems = perfSystems.Count;
            for (var k = 0; k < numSystems; ++k)
            {
                var perfSystem = perfSystems[k];

                var numWriters = perfSystem.Writers.Count;
                for (var j = 0; j < numWriters; ++j)
                {
                    perfSystem.Writers[j].Write(perfSystem.Recorder, OnWriteComplete, GameData);
                    // Each writer is expected to call back once per bucket. For example, 4 buckets
                    // and 2 writers add 8.
                    count += perfSystem.Recorder.EventCount();
                }
            }

            if (timers != null)
            {
                count += timers.Write(OnWriteComplete, GameData);
            }

            if (counters != null)
            {
                count += counters.Write(OnWriteComplete, GameData);
            }

            // Polls once a second on the calling thread. The loop exits only once writeCount
            // reaches the expected count.
            while (writeCount < count)
            {
                Thread.Sleep(1000);
            }
        }

        private void OnWritesStart()
        {
            Interlocked.Exchange(ref writeCount, 0);
        }

        private void OnWriteComplete()
        {
            Interlocked.Increment(ref writeCount);
        }

        /// <summary>
        /// Does nothing until a timers writer has been added. The counter methods below follow the
        /// same rule.
        /// </summary>
        public void StartTimer(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (timers != null)
            {
                timers.StartTimer(eventName, customEventData);
            }
        }

        public void StopTimer(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (timers != null)
            {
                timers.StopTimer(eventName, customEventData);
            }
        }

        public void IncrementCount(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (counters != null)
            {
                counters.Increment(eventName, customEventData);
            }
        }

        public void DecrementCount(string eventName, Dictionary<string, string> customEventData = null)
        {
            if (counters != null)
            {
                counters.Decrement(eventName, customEventData);
            }
        }
    }
}
