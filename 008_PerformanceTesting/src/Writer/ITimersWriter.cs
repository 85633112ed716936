/*
 * Declares how a list of timers is exported; JsonTimersWriter hands onComplete to ExportJson once
 * per timer.
 */
using System;
using System.Collections.Generic;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Writer for Timers
    /// </summary>
    public interface ITimersWriter
    {
        void Write(List<Timer> timers, Action onComplete, Dictionary<string, string> gameData);
    }
}
