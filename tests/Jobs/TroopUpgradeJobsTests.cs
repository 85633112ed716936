using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    // A troop upgrade started from its dialog, then finished or skipped from the blacksmith's panel (the upgrade page of
    // the tabbed panel a tap on the blacksmith opens).
    [Collection("Engine")]
    public class TroopUpgradeJobsTests
    {
        // The upgrade dialog showing a troop's next level, as the troop list opens it.
        private static ButtonSymbol UpgradeButton(string troopId)
        {
            TroopUpgradeDialog dialog = TroopUpgradeDialog.Show();
            dialog.SetTemplate(global::Config.Shared.GetTroopById(troopId));
            return OfflineGame.Button(dialog, "upgradeButton");
        }

        [Fact]
        public void TroopUpgradeIsStartedForGoldAndNotWithoutIt()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                game.Resources.Set(ResourceType.Gold, 200);
                OfflineGame.Click(UpgradeButton("archer2"));
                Assert.Null(game.Profile.Troops.FindUpgradingTroop());
                Assert.Empty(game.Queued(ReqRepType.UpgradeTroop));

                game.Resources.Set(ResourceType.Gold, JobRecords.Gold);
                OfflineGame.Click(UpgradeButton("archer2"));
                Assert.Equal("archer2", game.Profile.Troops.FindUpgradingTroop().id);
                Assert.Equal(JobRecords.Gold - 300, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.UpgradeTroop));
                Assert.Equal("archer1", req.upgradeTroop.troopId);
                Assert.Equal("archer2", req.upgradeTroop.upgradeTargetTroopId);
            }
        }

        [Fact]
        public void TroopUpgradeIsSkippedForGemsAndFinishedWhenItsTimeHasPassed()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                UpgradePath archers = global::Config.Shared.GetTroopById("archer1").upgradePath;
                OfflineGame.Click(UpgradeButton("archer2"));
                ButtonSymbol panelButton = OfflineGame.Button(game.Tap<CanvasContextBlacksmith>(game.Find("smithy")), "button");

                // No gems: the skip is refused.
                game.Resources.Set(ResourceType.Premium, 0);
                OfflineGame.Click(panelButton);
                Assert.Empty(game.Queued(ReqRepType.PayToSkipTroop));
                Assert.Equal(1, game.Profile.Troops.GetOwnedTroopLevel(archers));

                game.Resources.Set(ResourceType.Premium, JobRecords.Gems);
                OfflineGame.Click(panelButton);
                OfflineGame.ConfirmPremium();
                game.Step(5);
                ReqPayToSkipTroop skip = Assert.Single(game.Queued(ReqRepType.PayToSkipTroop)).payToSkipTroop;
                Assert.Equal(ResourceType.Premium, skip.spent.type);
                Assert.True(skip.spent.amount > 0);
                int gems = JobRecords.Gems - skip.spent.amount;
                Assert.Equal(gems, game.Resources.Get(ResourceType.Premium));
                Assert.Equal(2, game.Profile.Troops.GetOwnedTroopLevel(archers));
                Assert.Null(game.Profile.Troops.FindUpgradingTroop());

                OfflineGame.Click(UpgradeButton("archer3"));
                game.PassTime(601);
                OfflineGame.Click(panelButton);
                game.Step(5);
                Assert.Single(game.Queued(ReqRepType.FinishTroop));
                Assert.Equal(3, game.Profile.Troops.GetOwnedTroopLevel(archers));
                Assert.Equal(gems, game.Resources.Get(ResourceType.Premium));
            }
        }
    }
}

