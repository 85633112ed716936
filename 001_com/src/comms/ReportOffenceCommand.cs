/*
 * Builds an offence report in one of two factory methods and queues it; Execute only places the
 * prepared report in the request. ReportPlayer fills the player id, the caller's reason and the
 * message. ReportAllianceName fills the alliance id and fixes the reason.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Reports a player (for a name or a chat message, sent with the offending notification) or an
    /// alliance's name.
    /// </summary>
    public class ReportOffenceCommand : WolfServiceCommand
    {
        private ReqReportOffence report;

        public ReportOffenceCommand()
        {
        }

        /// <summary>
        /// reportedMessage is sent as given, so a null message sends a report without one.
        /// </summary>
        public static void ReportPlayer(string clide, ReportReason reason, NotificationTO reportedMessage)
        {
            Session.Instance.Network.Enqueue(new ReportOffenceCommand
            {
                report = new ReqReportOffence
                {
                    clide = clide,
                    reason = reason,
                    reportedMessage = reportedMessage
                }
            });
        }

        /// <summary>
        /// Only allianceId and reason are set. The player id and message stay at their defaults.
        /// </summary>
        public static void ReportAllianceName(string allianceId)
        {
            Session.Instance.Network.Enqueue(new ReportOffenceCommand
            {
                report = new ReqReportOffence
                {
                    allianceId = allianceId,
                    reason = ReportReason.OffensiveAllianceName
                }
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.reportOffence = report;
        }
    }
}
