/*
 * Sends an empty leaderboard dashboard request. It also builds fake player and alliance
 * leaderboard data, filled from a per-process seed and loop counters. The player data includes a
 * fixed entry for the current profile.
 */
using com.torvinex.wolf.commands;
using System;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using Wolf;

namespace comms
{
    internal class GetLeaderboardDashboardCommand : WolfServiceCommand
    {
        /// <summary>
        /// Set once per process from the low 16 bits of the current file time, so it ranges from 0
        /// to 65535. Mock flags then stay the same across calls within a run.
        /// </summary>
        private static int seed = (int)(DateTime.Now.ToFileTime() & 0xffff);
        public int Count = 3;

        protected override void Execute(WolfServiceReq req)
        {
            var command = new ReqLeaderboardDashboard();
            req.leaderboardDashboard = command;
        }

        public static LeaderboardDataTO CreateMockedData(LeaderboardType type, int Count, int Offset = 0)
        {
            var leaderboardDataTO = new LeaderboardDataTO();

            leaderboardDataTO.myPosition = 1234;
            leaderboardDataTO.type = type;
            var items = new List<PlayerLeaderBoardItemTO>();

            // No items are produced when Offset + Count is 100 or more. For example, Offset 90
            // with Count 20 gives an empty list.
            for (int i = 0; i < Count && Offset + Count < 100; ++i)    // 100 as the server is fixed to return
            {
                var item = new PlayerLeaderBoardItemTO();

                int number = Offset + i;
                // Position counts from Offset, while rewardPosition counts within this page. With
                // Offset 20, the first item has position 21 and rewardPosition 1.
                item.position = number + 1;
                item.rewardPosition = i + 1;
                // Scores fall off by index: 1000000, 500000, 333333 and so on.
                item.score = 1000000 / (i + 1);

                // For example, seed 4096, number 0 and type 1 give random 4097. 4097 >> 12 is 1,
                // so the alliance flag index is 4097 ^ 1 = 4096.
                int random = (int)(seed + number + type);
                item.player = new PlayerTO
                {
                    alliance = new AllianceTO
                    {
                        id = "alliance" + number,
                        name = "Alliance " + number,
                        flag = ConfigUtils.RandomAllianceFlag(random ^ ((random >> 12)))
                    },
                    profile = new ProfileTO
                    {
                        clide = "CLIDE" + number,
                        name = NameGen.MakeName(),
                        flag = ConfigUtils.RandomPersonalFlag(number)
                    }
                };

                items.Add(item);
            }

            ArrayUtils.AddToArray(ref leaderboardDataTO.items, items);

            // The next snapshot is expected one minute from now.
            leaderboardDataTO.nextExpectedSnapshotTime = ServerTime.NowMs + 60 * 1000;

            // The current profile's entry always has position 10 and score 100000. It includes an
            // alliance only when the profile belongs to one.
            leaderboardDataTO.myItem = new PlayerLeaderBoardItemTO()
            {
                player = new PlayerTO()
                {
                    profile = new ProfileTO()
                    {
                        clide = UserProfile.Current.Clide,
                        name = UserProfile.Current.Name,
                        flag = UserProfile.Current.Info.Flag,
                    },
                    alliance = UserProfile.Current.InAlliance ? UserProfile.Current.Alliance.PopulateToTO() : null
                },
                position = 10,
                rewardPosition = 10,
                score = 100000
            };

            return leaderboardDataTO;
        }

        public static LeaderboardDataTO CreateMockedAllianceData(LeaderboardType type, int Count, int Offset = 0)
        {
            var leaderboardDataTO = new LeaderboardDataTO();

            leaderboardDataTO.myPosition = 1234;
            leaderboardDataTO.type = type;
            var items = new List<AllianceSearchTO>();

            for (int i = 0; i < Count && Offset + Count < 100; ++i)    // 100 as the server is fixed to return
            {
                int number = Offset + i;
                // The alliance flag index here is random without the shift-and-XOR mixing used for
                // player data.
                int random = (int)(seed + number + type);
                var item = new AllianceSearchTO
                {
                    alliance = new AllianceTO
                    {
                        id = number.ToString(),
                        name = "Alliance " + number,
                        honor = 100000 / (i + 1),
                        level = i,
                        modifyTime = (ulong)(BasicServerTime.Instance.GetCurrentTimeLongMs()),
                        warsWon = 87654 / (i + 1),
                        flag = ConfigUtils.RandomAllianceFlag(random)
                    }
                };

                items.Add(item);
            }

            // Alliance mock data fills allianceItems and sets no myItem.
            ArrayUtils.AddToArray(ref leaderboardDataTO.allianceItems, items);
            return leaderboardDataTO;
        }
    }
}
