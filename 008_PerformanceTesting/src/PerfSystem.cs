/*
 * Pairs one recorder with the writers that export its data, so Runner can collect from it and
 * write it as a unit. The writers are copied into a new list.
 */
using System.Collections.Generic;
using PerformanceTesting.Recorder;

namespace PerformanceTesting
{
    internal struct PerfSystem
    {
        public readonly IRecorder Recorder;
        public readonly List<IWriter> Writers;

        public PerfSystem(IRecorder recorder, IEnumerable<IWriter> writers)
        {
            Recorder = recorder;
            Writers = new List<IWriter>(writers);
        }
    }
}
