using System;
using System.Collections.Generic;

namespace PerformanceTesting
{
    /// <summary>
    /// Writer for a recorder
    /// </summary>
    public interface IWriter
    {
        /// <summary>
        /// Implementations ignore recorders of types they do not handle.
        /// </summary>
        void Write(IRecorder recorder, Action onComplete, Dictionary<string, string> gameData);
    }
}
