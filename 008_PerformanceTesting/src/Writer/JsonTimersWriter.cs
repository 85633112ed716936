using JsonFx.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Base class for exporting Timers as json
    /// </summary>
    public abstract class JsonTimersWriter : ITimersWriter
    {
        #region Public Methods
        /// <summary>
        /// Write
        /// </summary>
        /// <param name="timers">Timers</param>
        public void Write(List<Timer> timers, Action onComplete, Dictionary<string, string> gameData)
        {
            // One message is exported per timer, so onComplete can be called once per timer.
            foreach (Timer timer in timers)
            {
                //Create fields
                Dictionary<string, object> fields = WriterTools.CreateFields("Timer", timer.EventName, gameData, timer.CustomEventData);
                // Elapsed time is taken at write time; a timer that is still running reports its
                // time up to this moment.
                fields.Add("time", timer.Watch.Elapsed.TotalSeconds);

                //Create json structure
                Dictionary<string, object> jsonMessage = new Dictionary<string, object>
                {
                    { "@perf", fields },
                };

                //Serialize json
                string serializedMsg = JsonWriter.Serialize(jsonMessage);
                // Messages are newline-terminated so that files or TCP streams hold one JSON
                // object per line.
                byte[] serializedBytes = Encoding.UTF8.GetBytes(serializedMsg + "\n");

                //Export json
                ExportJson(serializedBytes, onComplete, timer.EventName);
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Export json
        /// </summary>
        /// <param name="message">Json message</param>
        protected abstract void ExportJson(byte[] message, Action onComplete, string eventName);
        #endregion
    }
}
