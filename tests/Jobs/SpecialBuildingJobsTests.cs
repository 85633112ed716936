using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    // Jobs of buildings with a special part (charges, a roost's troop), through the handlers their panels call.
    [Collection("Engine")]
    public class SpecialBuildingJobsTests
    {
        [Fact]
        public void WellIsChargedForGoldUntilGoldRunsShort()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                TileEntity well = game.Find("well");
                CanvasCtxChargable panel = OfflineGame.Panel<CanvasCtxChargable>();
                panel.Populate(well);

                panel.BoostClicked();
                EntityBuildingCharges charges = well.FindComponent<EntityBuildingCharges>();
                Assert.Equal(1, charges.Charges);
                Assert.Equal(JobRecords.Gold - 300, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.ChargeBuilding));
                Assert.Equal(1, req.chargeBuilding.newCharge);

                // The second charge costs 500 gold: refused with 400.
                game.Resources.Set(ResourceType.Gold, 400);
                panel.BoostClicked();
                Assert.Equal(1, charges.Charges);
                Assert.Equal(400, game.Resources.Get(ResourceType.Gold));
                Assert.Single(game.Queued(ReqRepType.ChargeBuilding));
            }
        }

        [Fact]
        public void RoostTroopIsChangedByTheDragonChosenAndNotResentWhenChosenAgain()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                TroopTemplate dragon = global::Config.Shared.GetTroopById("dragon");
                DragonSelectItem item = OfflineGame.Panel<DragonSelectItem>();
                item.SetDragon(dragon, null, 1);

                item.OnDragonSelected();
                Assert.Same(dragon, game.Find("roost").TroopJunction.Troop);
                Assert.Equal("dragon", game.Profile.Troops.BattleSetup.dragonId);
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.ChangeBuilding));
                Assert.Equal("dragon", Assert.Single(req.changeBuilding.buildingsToChange).troopId);

                item.OnDragonSelected();
                Assert.Single(game.Queued(ReqRepType.ChangeBuilding));
            }
        }

        private static GameObject[] Nodes(MithrilRuneWheel wheel)
        {
            GameObject[] nodes = new GameObject[5];
            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i] = new GameObject("Node" + i);
                nodes[i].transform.parent = wheel.transform;
            }
            return nodes;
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

                // The rune chosen in the select dialog is set at level 1 for its first cost.
                MithrilUpgradeTreeInfo choice = OfflineGame.Panel<MithrilUpgradeTreeInfo>();
                choice.Setup(OfflineGame.Panel<MithrilSelectDialog>(), rune, bastion.Building);
                choice.OnSelected();
                Assert.Same(rune, bastion.Mithril.Data);
                Assert.Equal(1, bastion.Mithril.Level);
                Assert.Equal(30, game.Resources.Get(ResourceType.Mithril));

                CanvasCtxMithrilUpgrade panel = OfflineGame.Panel<CanvasCtxMithrilUpgrade>();
                // The panel's rune wheel, as its prefab draws it: five level nodes, on, off and highlighted.
                panel.RuneWheel.NodesOn = Nodes(panel.RuneWheel);
                panel.RuneWheel.NodesOff = Nodes(panel.RuneWheel);
                panel.RuneWheel.Highlighters = Nodes(panel.RuneWheel);
                game.Resources.Set(ResourceType.Mithril, 60);
                panel.Populate(bastion);
                panel.UpgradeMithrilButtonClicked();
                Assert.Equal(2, bastion.Mithril.Level);
                Assert.Equal(0, game.Resources.Get(ResourceType.Mithril));
                WolfServiceReq set = game.Queued(ReqRepType.SetBuildingMithril)[1];
                Assert.Equal(2, set.setBuildingMithril.mithrilLevel);
                Assert.Equal("ironrune", set.setBuildingMithril.mithrilDataId);

                // Without the gems the clear costs, the rune stays; with them it goes and the mithril used comes back.
                game.Resources.Set(ResourceType.Premium, 10);
                panel.Populate(bastion);
                panel.RemoveMithrilButtonClicked();
                Assert.Equal(2, bastion.Mithril.Level);
                game.Resources.Set(ResourceType.Premium, JobRecords.Gems);
                panel.RemoveMithrilButtonClicked();
                Assert.Null(bastion.Mithril.Data);
                Assert.Equal(100, game.Resources.Get(ResourceType.Mithril));
                Assert.Equal(JobRecords.Gems - 20, game.Resources.Get(ResourceType.Premium));
                Assert.Equal(11, Assert.Single(game.Queued(ReqRepType.ClearBuildingMithril)).clearBuildingMithril.buildingId);
            }
        }
    }
}
