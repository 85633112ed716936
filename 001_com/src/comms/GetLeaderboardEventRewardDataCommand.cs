/*
 * Requests reward data for a leaderboard event and a points event. Both ids are sent as set, and
 * both default to empty strings.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    internal class GetLeaderboardEventRewardDataCommand : WolfServiceCommand
    {
        public string LeaderboardEventId = string.Empty;
        public string PointsEventId = string.Empty;

        protected override void Execute(WolfServiceReq req)
        {
            var request = new ReqLeaderboardEventRewardData
            {
                leaderboardEventId = LeaderboardEventId,
                pointsEventId = PointsEventId,
            };

            req.leaderboardEventRewards = request;
        }
    }
}
