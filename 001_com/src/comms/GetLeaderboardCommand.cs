/*
 * Requests a page of a leaderboard. Type and offset are always sent, and so is the points event
 * id, even when it is empty.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;

namespace comms
{
    internal class GetLeaderboardCommand : WolfServiceCommand
    {
        public LeaderboardType Type;
        public int Offset;
        public int Count = 20;
        public string LeaderboardEventId = string.Empty;
        public string PointsEventId = string.Empty;
        public string RelicId = string.Empty;

        protected override void Execute(WolfServiceReq req)
        {
            var command = new ReqLeaderboard()
            {
                type = Type,
                offset = Offset,
                pointsEventId = PointsEventId,
            };

            // The relic id is sent only when it is not null or empty.
            if (!string.IsNullOrEmpty(RelicId))
            {
                command.relicId = RelicId;
            }

            // The count is sent only when positive. It defaults to 20, so setting it to 0 leaves
            // the field unset in the request.
            if (Count > 0)
            {
                command.count = Count;
            }

            req.leaderboard = command;
        }
    }
}
