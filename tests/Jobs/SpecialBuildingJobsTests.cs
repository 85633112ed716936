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

                // The second charge costs 500 gold; 700 held less 300 leaves too little after a refill elsewhere.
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
    }
}
