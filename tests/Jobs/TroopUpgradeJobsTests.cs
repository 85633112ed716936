/*
 * Runs a troop upgrade in an offline game from start to finish. Tapping the smithy opens its
 * troops page, and that page's upgrade slot opens the upgrade dialog whose button starts the
 * upgrade. The blacksmith's main panel button then skips the upgrade for gems or, once the time
 * has passed, finishes it. Each test checks the upgrading troop, the owned level, the resources
 * and the requests queued. UpgradeButton also asserts which level the dialog offers, so a run on
 * the wrong troop fails before anything is clicked.
 */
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
        // The upgrade dialog the blacksmith's troop slot opens (its troops page), showing the troop's next level.
        private static ButtonSymbol UpgradeButton(OfflineGame game, string nextLevelId)
        {
            // The first upgrade slot on the smithy's troops page is clicked, and that click opens
            // the dialog read just below.
            CanvasCtxBlacksmithTroops troops = game.Tap<CanvasCtxBlacksmithTroops>(game.Find("smithy"));
            OfflineGame.Click(troops.GetComponentInChildren<PortalTroopUpgradeSlot>().GetComponent<ButtonSymbol>());
            TroopUpgradeDialog dialog = (TroopUpgradeDialog)RootUI.Instance.GetCurrentDialog();
            // The dialog's detail panel must show the expected next level before its button is
            // returned; Field reads the named detailsPanel member.
            Assert.Equal(nextLevelId, MoreJobRecords.Field<TroopDetailPanel>(dialog, "detailsPanel").Troop.id);
            return OfflineGame.Button(dialog, "upgradeButton");
        }

        // The dialog on show closed by its close button once it has started.
        private static void CloseDialog(OfflineGame game)
        {
            // One step lets the dialog start, and only then is its close button clicked.
            game.Step();
            OfflineGame.Click(RootUI.Instance.GetCurrentDialog().Dialog.CloseButton);
        }

        [Fact]
        public void TroopUpgradeIsStartedForGoldAndNotWithoutIt()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // 200 gold is short of the 300 the start costs, as the later assert shows.
                game.Resources.Set(ResourceType.Gold, 200);
                ButtonSymbol upgrade = UpgradeButton(game, "archer2");
                OfflineGame.Click(upgrade);
                // The refused start leaves no upgrading troop and queues no UpgradeTroop request.
                Assert.Null(game.Profile.Troops.FindUpgradingTroop());
                Assert.Empty(game.Queued(ReqRepType.UpgradeTroop));

                // The requirement dialog for the gold short closed, the upgrade is tapped again with gold enough.
                CloseDialog(game);
                game.Resources.Set(ResourceType.Gold, JobRecords.Gold);
                OfflineGame.Click(upgrade);
                Assert.Equal("archer2", game.Profile.Troops.FindUpgradingTroop().id);
                Assert.Equal(JobRecords.Gold - 300, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.UpgradeTroop));
                // The request names both the troop being upgraded and its target level.
                Assert.Equal("archer1", req.upgradeTroop.troopId);
                Assert.Equal("archer2", req.upgradeTroop.upgradeTargetTroopId);
            }
        }

        [Fact]
        public void TroopWhoseNextLevelHasNoRequirementIsOfferedAndUpgraded()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                JobRecords.Add(config);
                // Clearing archer2's requirement checks that an upgrade without one is still
                // offered and can start.
                System.Array.Find(config.troops, troop => troop.id == "archer2").requirement_id = null;
            }, new com.torvinex.wolf.liveconfig.LiveConfig { featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig() }))
            {
                OfflineGame.Click(UpgradeButton(game, "archer2"));
                Assert.Equal("archer2", game.Profile.Troops.FindUpgradingTroop().id);
            }
        }

        [Fact]
        public void TroopUpgradeIsSkippedForGemsAndFinishedWhenItsTimeHasPassed()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                UpgradePath archers = global::Config.Shared.GetTroopById("archer1").upgradePath;
                OfflineGame.Click(UpgradeButton(game, "archer2"));
                // The same panel button is used for both the skip and the finish.
                ButtonSymbol panelButton = OfflineGame.Button(game.Tap<CanvasContextBlacksmith>(game.Find("smithy")), "button");

                // No gems: the skip is refused.
                game.Resources.Set(ResourceType.Premium, 0);
                OfflineGame.Click(panelButton);
                Assert.Empty(game.Queued(ReqRepType.PayToSkipTroop));
                Assert.Equal(1, game.Profile.Troops.GetOwnedTroopLevel(archers));
                CloseDialog(game); // the requirement dialog for the gems short

                game.Resources.Set(ResourceType.Premium, JobRecords.Gems);
                OfflineGame.Click(panelButton);
                OfflineGame.ConfirmPremium();
                game.Step(5);
                ReqPayToSkipTroop skip = Assert.Single(game.Queued(ReqRepType.PayToSkipTroop)).payToSkipTroop;
                Assert.Equal(ResourceType.Premium, skip.spent.type);
                // The expected gems are taken from the amount the request reports as spent, so no
                // skip price is written into the test.
                Assert.True(skip.spent.amount > 0);
                int gems = JobRecords.Gems - skip.spent.amount;
                Assert.Equal(gems, game.Resources.Get(ResourceType.Premium));
                Assert.Equal(2, game.Profile.Troops.GetOwnedTroopLevel(archers));
                Assert.Null(game.Profile.Troops.FindUpgradingTroop());

                CloseDialog(game); // the troop-upgraded dialog
                OfflineGame.Click(UpgradeButton(game, "archer3"));
                // After the time has passed, the panel button finishes the upgrade instead of
                // skipping it, and the unchanged gem count shows it charged nothing.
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

