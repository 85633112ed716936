/*
 * Requests detail for an alliance's entry on a leaderboard event. The caller sets the alliance id
 * and the event id before the command runs.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    internal class GetLeaderboardItemDetailCommand : WolfServiceCommand
    {
        public string AllianceId;
        public string LeaderboardEventId;

        protected override void Execute(WolfServiceReq req)
        {
            var request = new ReqLeaderboardItemDetail
            {
                allianceId = AllianceId,
                leaderboardEventId = LeaderboardEventId,
            };

            req.leaderboardItemDetail = request;
        }
    }
}
