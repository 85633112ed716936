/*
 * Drives harvesting in an offline game started by JobRecords.Start and checks each step on two
 * sides: the player's local resources and the HarvestResource, HarvestStones and FreeTopup
 * requests queued for the server. The mine test taps a producer twice in a row. The stone test
 * moves time on around a recharge point. It then asks the requirement dialog for more stones than
 * are held and presses its free-refill action.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using Xunit;

namespace Tests.Jobs
{
    // Harvesting: a producer tapped in the village, and battle stones coming back over time or refilled free.
    [Collection("Engine")]
    public class HarvestJobsTests
    {
        [Fact]
        public void MineTappedGivesItsGoldUpToItsCapAndNothingRightAfter()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                ResourceHarvestEntity mine = game.Find("mine").FindComponent<ResourceHarvestEntity>();

                Assert.True(mine.PressedOnCanvasView());
                Assert.Equal(JobRecords.Gold + 500, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.HarvestResource));
                Assert.Equal(500, req.harvestResource.harvested.amount);
                Assert.Equal(8, req.harvestResource.buildingId);

                // Tapped again at once: nothing has been produced since.
                Assert.False(mine.PressedOnCanvasView());
                Assert.Single(game.Queued(ReqRepType.HarvestResource));
            }
        }

        [Fact]
        public void BattleStoneComesBackAfterItsRechargeTimeAndNotBefore()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                game.Step(2);
                // The stones start at 6, which the free refill below treats as the cap.
                Assert.Equal(6, game.Resources.Get(ResourceType.Stones));
                // This count of harvest requests is the baseline, so the later checks see only
                // requests queued after it.
                int harvests = game.Queued(ReqRepType.HarvestStones).Count;

                game.Resources.Set(ResourceType.Stones, 3);
                // After 300 seconds the held 3 stones stay at 3 and no harvest request is queued.
                game.PassTime(300);
                Assert.Equal(3, game.Resources.Get(ResourceType.Stones));
                Assert.Equal(harvests, game.Queued(ReqRepType.HarvestStones).Count);

                // Once another 301 seconds have passed (601 in all), one stone comes back: 3
                // becomes 4.
                game.PassTime(301);
                Assert.Equal(4, game.Resources.Get(ResourceType.Stones));
                // The first harvest request queued after the baseline is taken by indexing at the
                // old count.
                WolfServiceReq req = game.Queued(ReqRepType.HarvestStones)[harvests];
                Assert.Equal(1, req.harvestStones.harvested);

                // Five stones asked with four held: the battle stone dialog's free refill (its call to action) tops them up to the cap.
                game.Profile.profileExtraTo.freeBattleStoneTopups = 1;
                Requirements.Act(ResourceType.Stones.CreateResource(5), result => { });
                RequirementDialog refill = (RequirementDialog)RootUI.Instance.GetCurrentDialog();
                Assert.True(refill.FreeTopup.activeSelf);
                refill.CTAClicked();
                Assert.Equal(6, game.Resources.Get(ResourceType.Stones));
                // The refill request carries the difference topped up: cap 6 minus the 4 held
                // gives 2.
                Assert.Equal(2, Assert.Single(game.Queued(ReqRepType.FreeTopup)).freeTopup.amount);
            }
        }
    }
}
