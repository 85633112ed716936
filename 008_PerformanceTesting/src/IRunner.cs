/*
 * Declares a runner that pairs recorders with writers, registers timer and counter writers, and
 * passes named events, timers and counter changes through, each optionally tagged with custom
 * data.
 */
using System.Collections.Generic;
using PerformanceTesting.Writer;

namespace PerformanceTesting
{
    /// <summary>
    /// Runner for recorders, timers and counters
    /// </summary>
    public interface IRunner
    {
        /// <summary>
        /// The gameData entries match the gameData argument of each writer's Write;
        /// WriterTools.CreateFields adds them to every JSON message it builds.
        /// </summary>
        void Initialise(Dictionary<string, string> gameData);
        void Add(IRecorder recorder, IWriter writer);
        void Add(IRecorder recorder, IEnumerable<IWriter> writers);
        void Add(ITimersWriter timersWriter);
        void Add(IEnumerable<ITimersWriter> timerWriters);
        void Add(ICounterWriter counterWriter);
        void Add(IEnumerable<ICounterWriter> counterWriters);
        void StartEvent(string eventName, Dictionary<string, string> customEventData = null);
        void StopEvent(string eventName, Dictionary<string, string> customEventData = null);
        void Update();
        void Write();
        void StartTimer(string eventName, Dictionary<string, string> customEventData = null);
        void StopTimer(string eventName, Dictionary<string, string> customEventData = null);
        void IncrementCount(string eventName, Dictionary<string, string> customEventData = null);
        void DecrementCount(string eventName, Dictionary<string, string> customEventData = null);
    }
}
