using System;

namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Json TCP writer for Timers
    /// </summary>
    public class JsonElasticTimersWriter : JsonTimersWriter
    {
        private readonly string host;
        private readonly int port;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="host">Host for Elastic server, default host if empty</param>
        /// <param name="port">Port number for Elastic server, default port if -1</param>
        public JsonElasticTimersWriter(string host = null, int port = -1)
        {
            // A null or empty host and a port of -1 are kept as they are; TcpWriterUtils swaps in
            // the defaults when the message is sent.
            this.host = host;
            this.port = port;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Export json as a tcp message
        /// </summary>
        /// <param name="message">Json message</param>
        protected override void ExportJson(byte[] message, Action onComplete, string eventName)
        {
            // This returns straight away. The send runs on the thread pool, and onComplete only
            // fires there, after a successful send.
            TcpWriterUtils.SendMessage(message, host, port, onComplete);
        }
        #endregion
    }
}
