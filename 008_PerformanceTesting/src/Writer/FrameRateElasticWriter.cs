/*
 * Sends each frame-rate message through TcpWriterUtils to the configured host and port, forwarding
 * outputAllFrames to FrameRateJsonWriter. The defaults, null and -1, are passed on unchanged, and
 * completion reporting is left to SendMessage.
 */
using System;
using JsonFx.Json;

namespace PerformanceTesting.Writer
{
    public class FrameRateElasticWriter : FrameRateJsonWriter
    {
        private readonly string host;

        private readonly int port;
        public FrameRateElasticWriter(string host = null, int port = -1, bool outputAllFrames = false) : base(outputAllFrames)
        {
            this.host = host;
            this.port = port;
        }

        protected override void ExportJson(byte[] message, Action onComplete, string eventName)
        {
            TcpWriterUtils.SendMessage(message, host, port, onComplete);
        }
    }
}
