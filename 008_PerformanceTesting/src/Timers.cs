using System;
using System.Collections.Generic;
using PerformanceTesting.Writer;

namespace PerformanceTesting
{
    /// <summary>
    /// Collection of named timers
    /// </summary>
    public class Timers
    {
        private List<ITimersWriter> writers;
        /// <summary>
        /// Timers are identified by event name plus custom data, and they are never removed, so
        /// repeated Start and Stop calls accumulate time.
        /// </summary>
        private List<Timer> stopwatches = new List<Timer>();

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timersWriter">Writer for the timers</param>
        public Timers(ITimersWriter timersWriter)
        {
            writers = new List<ITimersWriter> { timersWriter };
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timerWriters">Writers for the timers</param>
        public Timers(IEnumerable<ITimersWriter> timerWriters)
        {
            writers = new List<ITimersWriter>(timerWriters);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Start a timer
        /// </summary>
        /// <param name="eventName">Name of the event</param>
        /// <param name="customEventData">Individual recorded fields</param>
        public void StartTimer(string eventName, Dictionary<string, string> customEventData = null)
        {
            Timer timer = GetTimer(eventName, customEventData);
            // Restarting a stopped timer resumes it; elapsed time adds up rather than resetting.
            timer.Watch.Start();
        }

        /// <summary>
        /// Stop a timer
        /// </summary>
        /// <param name="eventName">Name of the event</param>
        /// <param name="customEventData">Individual recorded fields</param>
        public void StopTimer(string eventName, Dictionary<string, string> customEventData = null)
        {
            Timer timer = GetTimer(eventName, customEventData);
            // Stopping a timer that was never started creates it with zero elapsed time.
            timer.Watch.Stop();
        }

        /// <summary>
        /// Write all timers with every writer
        /// </summary>
        /// <returns>Number of timers written</returns>
        public int Write(Action onComplete, Dictionary<string, string> gameData)
        {
            int writeCount = 0;
            for (int writerIndex = 0, count = writers.Count; writerIndex < count; writerIndex++)
            {
                // With no timers, no writer is called, so onComplete never fires; callers can
                // check for a return value of 0.
                if (stopwatches.Count > 0)
                {
                    // Timers are counted once per writer, e.g. 3 timers with 2 writers returns 6.
                    writeCount += stopwatches.Count;
                    writers[writerIndex].Write(stopwatches, onComplete, gameData);
                }
            }

            return writeCount;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Find a timer, create it if it doesn't exist
        /// </summary>
        /// <param name="eventName">Name of the event</param>
        /// <param name="customEventData">Individual recorded fields</param>
        /// <returns>Timer for the event</returns>
        private Timer GetTimer(string eventName, Dictionary<string, string> customEventData)
        {
            for (int i = 0, count = stopwatches.Count; i < count; i++)
            {
                // Matching uses both the name and the custom data, so the same name with different
                // data gives a separate timer.
                if (stopwatches[i].AreEqual(eventName, customEventData))
                {
                    return stopwatches[i];
                }
            }

            Timer timer = new Timer(eventName, customEventData);
            // A lookup always succeeds: an unknown key creates and stores a new timer.
            stopwatches.Add(timer);
            return timer;
        }
        #endregion
    }
}
