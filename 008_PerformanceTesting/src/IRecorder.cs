/*
 * Declares a recorder of named performance events: each event is started and stopped, optionally
 * tagged with custom data, then collected and counted.
 */
using System.Collections.Generic;

namespace PerformanceTesting
{
    /// <summary>
    /// Recorder for performance events
    /// </summary>
    public interface IRecorder
    {
        void Start(string eventName, Dictionary<string, string> customEventData = null);
        void Stop(string eventName, Dictionary<string, string> customEventData = null);
        void Collect();
        int EventCount();
    }
}
