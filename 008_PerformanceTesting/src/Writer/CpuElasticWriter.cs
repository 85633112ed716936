/*
 * Sends each CPU message built by CpuJsonWriter through TcpWriterUtils to the configured host and
 * port. The defaults, null and -1, are passed on unchanged, and completion reporting is left to
 * SendMessage.
 */
using System;
using JsonFx.Json;

namespace PerformanceTesting.Writer
{
    public class CpuElasticWriter : CpuJsonWriter
    {
        private readonly string host;

        private readonly int port;
        public CpuElasticWriter(string host = null, int port = -1)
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
