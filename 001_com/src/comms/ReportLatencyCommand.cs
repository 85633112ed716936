/*
 * Queues a prepared latency report. CreateAndEnqueue stores it, and Execute puts it into the
 * request as given.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Sends a latency report gathered by NetworkLatencyReporter.
    /// </summary>
    public class ReportLatencyCommand : WolfServiceCommand
    {
        private ReqLatencyReport report;

        public ReportLatencyCommand()
        {
        }

        public static void CreateAndEnqueue(ReqLatencyReport report)
        {
            Session.Instance.Network.Enqueue(new ReportLatencyCommand { report = report });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.latencyReport = report;
        }
    }
}
