using System;
using System.Collections.Generic;
using PerformanceTesting.Recorder;

/// <summary>
/// Writer for counters
/// </summary>
public interface ICounterWriter
{
    /// <summary>
    /// Writes the contents of a count recorder.
    /// </summary>
    void Write(CountRecorder recorder, Action onComplete, Dictionary<string, string> gameData);
}
