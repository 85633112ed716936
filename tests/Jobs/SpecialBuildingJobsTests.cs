using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    // Jobs of buildings with a special part (charges, a roost's troop, a rune), through the panels a tap on them opens.
    [Collection("Engine")]
    public class SpecialBuildingJobsTests
    {
        [Fact]
        public void WellIsChargedForGoldUntilGoldRunsShort()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                TileEntity well = game.Find("well");
                ButtonSymbol boost = OfflineGame.Button(game.Tap<CanvasCtxChargable>(well), "BoostButton");

                OfflineGame.Click(boost);
                EntityBuildingCharges charges = well.FindComponent<EntityBuildingCharges>();
                Assert.Equal(1, charges.Charges);
                Assert.Equal(JobRecords.Gold - 300, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.ChargeBuilding));
                Assert.Equal(1, req.chargeBuilding.newCharge);

                // The second charge costs 500 gold: refused with 400.
                game.Resources.Set(ResourceType.Gold, 400);
                OfflineGame.Click(boost);
                Assert.Equal(1, charges.Charges);
                Assert.Equal(400, game.Resources.Get(ResourceType.Gold));
                Assert.Single(game.Queued(ReqRepType.ChargeBuilding));
            }
        }

        [Fact]
        public void WellChargeRunsOutWhenItsTimeHasPassed()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // The well's first charge lasts 600 seconds: still on at 599, gone at 601.
                TileEntity well = game.Find("well");
                OfflineGame.Click(OfflineGame.Button(game.Tap<CanvasCtxChargable>(well), "BoostButton"));
                EntityBuildingCharges charges = well.FindComponent<EntityBuildingCharges>();
                Assert.Equal(1, charges.Charges);
                game.PassTime(599);
                Assert.Equal(1, charges.Charges);
                game.PassTime(2);
                game.Step(2);
                Assert.Equal(0, charges.Charges);
            }
        }

        [Fact]
        public void RoostTroopIsChangedByTheDragonChosenAndNotResentWhenChosenAgain()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // The roost's panel opens the dragon choice, which lists the dragon of the player's titan; it is tapped.
                game.Profile.Titans.SetTitanLevel("dragonrider", 1);
                ButtonSymbol change = OfflineGame.Button(game.Tap<CanvasCtxTitanJunction>(game.Find("roost")), "changeButton");
                System.Action chooseDragon = delegate
                {
                    OfflineGame.Click(change);
                    game.Step(5);
                    OfflineGame.Click(((DragonSelectBrowser)RootUI.Instance.GetCurrentDialog()).GetComponentInChildren<DragonSelectItem>().GetComponent<ButtonSymbol>());
                };

                chooseDragon();
                TroopTemplate dragon = global::Config.Shared.GetTroopById("dragon");
                Assert.Same(dragon, game.Find("roost").TroopJunction.Troop);
                Assert.Equal("dragon", game.Profile.Troops.BattleSetup.dragonId);
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.ChangeBuilding));
                Assert.Equal("dragon", Assert.Single(req.changeBuilding.buildingsToChange).troopId);

                chooseDragon();
                Assert.Single(game.Queued(ReqRepType.ChangeBuilding));
            }
        }

        // Two griffins lent have both run out while the roost holds the one lent longer: the roost goes back to the player's
        // dragon.
        [Fact]
        public void TheRoostGoesBackToTheDragonWhenItsGriffinRunsOutWithAnother()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                game.Profile.Titans.SetTitanLevel("dragonrider", 1);
                comms.ChangeBuildingCommand.ChangeTroop(game.Find("roost").Building, global::Config.Shared.GetTroopById("griffin"));
                // Lent five minutes ago for one and two minutes, as after a long pause.
                game.Profile.Griffins.Add(new TimeLimitedGriffinReward { griffin_id = "otherGriffin", durationSeconds = 60 }, game.Profile, ServerTime.Now.AddMinutes(-5));
                game.Profile.Griffins.Add(new TimeLimitedGriffinReward { griffin_id = "griffin", durationSeconds = 120 }, game.Profile, ServerTime.Now.AddMinutes(-5));

                game.Step(2);
                Assert.Equal(0, game.Profile.Griffins.Count);
                Assert.Same(global::Config.Shared.GetTroopById("dragon"), game.Find("roost").TroopJunction.Troop);
            }
        }

        [Fact]
        public void MithrilRuneIsSetRaisedForMithrilAndClearedForGems()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                TileEntity bastion = game.Find("bastion");
                MithrilUpgradeData rune = global::Config.Shared.mithrilUpgradeData[0];
                game.Profile.Info.OwnedMithril = 100;
                game.Resources.Set(ResourceType.Mithril, 70);

                // The bastion's rune button opens the select dialog; the rune chosen there is set at level 1 for its first cost.
                CanvasCtxMithril panel = game.Tap<CanvasCtxMithril>(bastion);
                OfflineGame.Click(panel.mithrilComponent.MithrilButton.GetComponent<ButtonSymbol>());
                game.Step(5);
                MithrilUpgradeTreeInfo choice = ((MithrilSelectDialog)RootUI.Instance.GetCurrentDialog()).GetComponentInChildren<MithrilUpgradeTreeInfo>();
                OfflineGame.Click(OfflineGame.Button(choice, "UpgradeMithrilButtonResources"));
                Assert.Same(rune, bastion.Mithril.Data);
                Assert.Equal(1, bastion.Mithril.Level);
                Assert.Equal(30, game.Resources.Get(ResourceType.Mithril));

                // Back from the dialog, the panel shows the rune's upgrade panel.
                game.Step(5);
                CanvasCtxMithrilUpgrade upgrade = panel.GetComponentInChildren<CanvasCtxMithrilUpgrade>();
                game.Resources.Set(ResourceType.Mithril, 60);
                OfflineGame.Click(OfflineGame.Button(upgrade, "UpgradeMithrilButtonResources"));
                Assert.Equal(2, bastion.Mithril.Level);
                Assert.Equal(0, game.Resources.Get(ResourceType.Mithril));
                WolfServiceReq set = game.Queued(ReqRepType.SetBuildingMithril)[1];
                Assert.Equal(2, set.setBuildingMithril.mithrilLevel);
                Assert.Equal("ironrune", set.setBuildingMithril.mithrilDataId);

                // Without the gems the clear costs, the rune stays; with them it goes and the mithril used comes back.
                ButtonSymbol remove = OfflineGame.Button(upgrade, "RemoveMithrilButtonResources");
                game.Resources.Set(ResourceType.Premium, 10);
                OfflineGame.Click(remove);
                Assert.Equal(2, bastion.Mithril.Level);
                game.Resources.Set(ResourceType.Premium, JobRecords.Gems);
                OfflineGame.Click(remove);
                OfflineGame.ConfirmPremium();
                Assert.Null(bastion.Mithril.Data);
                Assert.Equal(100, game.Resources.Get(ResourceType.Mithril));
                Assert.Equal(JobRecords.Gems - 20, game.Resources.Get(ResourceType.Premium));
                Assert.Equal(11, Assert.Single(game.Queued(ReqRepType.ClearBuildingMithril)).clearBuildingMithril.buildingId);
            }
        }
    }
}
