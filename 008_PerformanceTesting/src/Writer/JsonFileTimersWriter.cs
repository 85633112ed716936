using System;
using System.IO;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Json file writer for Timers
    /// </summary>
    public class JsonFileTimersWriter : JsonTimersWriter
    {
        private readonly string outputFilePath;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filePath">File path to write json file to</param>
        public JsonFileTimersWriter(string filePath)
        {
            this.outputFilePath = filePath;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Export json to a file
        /// </summary>
        /// <param name="msg">Json message</param>
        protected override void ExportJson(byte[] msg, Action onComplete, string eventName)
        {
            string path;
            try
            {
                // The path is a plain concatenation, so outputFilePath needs its own trailing
                // separator. Timers that share an event name overwrite the same file.
                path = this.outputFilePath + eventName + ".json";
                // File.Create truncates any existing file, so each export replaces the previous
                // content.
                using (FileStream fs = File.Create(path, msg.Length))
                {
                    fs.Write(msg, 0, msg.Length);
                }
            }
            catch (Exception)
            {
                //Failed to export
            }
            
            // onComplete runs even when the write failed, because any exception was swallowed
            // above.
            if(onComplete != null)
            {
                onComplete.Invoke();
            }
        }
        #endregion
    }
}
