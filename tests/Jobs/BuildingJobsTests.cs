/*
 * Tests that drive building jobs in the offline game started with JobRecords' records, acting as a
 * player would: they press HUD and shop buttons, call context panels' click handlers and use the
 * world editor. They then check the world's entities, the profile's resources and the requests
 * waiting in the session's command queue. Each test starts its own game in a using block, so
 * Dispose shuts the engine down and deletes the game's folder. The "Engine" collection keeps xUnit
 * from running these tests at the same time as other tests in that collection.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    // Jobs on the village's buildings, from the offline start through the handlers their buttons call.
    [Collection("Engine")]
    public class BuildingJobsTests
    {
        // The shop as the HUD's shop button opens it: its category's button opens the category's screen, whose item's
        // button is returned.
        private static ButtonSymbol ShopItem(OfflineGame game)
        {
            // A frame runs after each press, so the dialog the press opened is on show before the
            // next line reads it as the current dialog.
            game.Step();
            OfflineGame.Press(WorldView.Current.HudUi, "OpenShop");
            game.Step();
            // JobRecords replaces the shop categories with one, "defence", which holds one item,
            // tower1, so the first category and first item found are those.
            OfflineGame.Click(((ShopDialog)RootUI.Instance.GetCurrentDialog()).Grid.GetComponentInChildren<ShopDialogCategory>().Portrait.Button);
            game.Step();
            return RootUI.Instance.GetCurrentDialog().GetComponentInChildren<ShopCategoryDialogItem>().Portrait.Button;
        }

        [Fact]
        public void TowerBoughtInTheShopIsPlacedAndBuiltForItsGold()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // Counted first so that the check below is relative: the layout already holds one
                // tower1, and the start config may hold more.
                int towers = game.Count("tower1");
                OfflineGame.Click(ShopItem(game));
                WorldEditor editor = game.World.Editor;
                Assert.True(editor.EditMode);
                // The click only starts a placement, and committing the edit places the tower and
                // charges for it.
                Assert.Equal("tower1", ConfigUtils.GetId(editor.PlacingEntity.Template));
                editor.CommitEditMode();

                Assert.Equal(towers + 1, game.Count("tower1"));
                // tower1 costs 100 gold, so the balance goes from 1000 to 900.
                Assert.Equal(JobRecords.Gold - 100, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.BuyBuilding));
                Assert.Equal("tower1", req.buyBuilding.targetTemplateId);

                // With too little gold the item starts no placement: its requirement dialog asks for the gold.
                game.Resources.Set(ResourceType.Gold, 50);
                editor.CancelEditMode();
                OfflineGame.Click(ShopItem(game));
                // 50 gold is less than tower1's cost of 100, so no placement begins.
                Assert.Null(editor.PlacingEntity);
                Assert.IsType<RequirementDialog>(RootUI.Instance.GetCurrentDialog());
                // The refused purchase charges nothing.
                Assert.Equal(50, game.Resources.Get(ResourceType.Gold));
            }
        }

        // The building's context panel as the context menu opens it: added to its holder, then populated.
        private static CanvasContextUpgrade UpgradePanel(TileEntity building)
        {
            // A new panel is built on a new GameObject for each click, so every call goes through
            // a freshly populated panel instead of the one the HUD holds.
            CanvasContextUpgrade panel = new GameObject("CanvasContextUpgrade").AddComponent<CanvasContextUpgrade>();
            panel.Populate(building);
            return panel;
        }

        [Fact]
        public void TowerUpgradeStartsForGoldAndIsFinishedWhenItsTimeHasPassed()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // This is the level-1 tower from the layout, with layout id 4.
                TileEntity tower = game.Find("tower1");

                // Too little gold for the next level: nothing starts.
                game.Resources.Set(ResourceType.Gold, 150);
                // The next level, tower2, costs 200 gold, which is more than the 150 set above.
                UpgradePanel(tower).UpgradeButtonClicked();
                Assert.False(tower.Building.WorkInProgress);
                Assert.Empty(game.Queued(ReqRepType.UpgradeBuilding));

                game.Resources.Set(ResourceType.Gold, JobRecords.Gold);
                UpgradePanel(tower).UpgradeButtonClicked();
                Assert.True(tower.Building.WorkInProgress);
                // The upgrade charges tower2's cost: 1000 - 200 = 800.
                Assert.Equal(JobRecords.Gold - 200, game.Resources.Get(ResourceType.Gold));
                Assert.Single(game.Queued(ReqRepType.UpgradeBuilding));

                // 601 seconds passes tower2's upgradeSecs of 600 with one second to spare.
                game.PassTime(601);
                // By now the entity may carry either template, so both are looked up. Clicking the
                // button on finished work queues the finish request.
                UpgradePanel(game.Find("tower1") ?? game.Find("tower2")).UpgradeButtonClicked();
                game.Step(5);
                Assert.Single(game.Queued(ReqRepType.FinishBuilding));
                Assert.Equal(0, game.Count("tower1"));
                Assert.False(game.Find("tower2").Building.WorkInProgress);
            }
        }

        [Fact]
        public void BuildingWorkIsSkippedForGemsAndNotWithoutThem()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                TileEntity tower = game.Find("tower1");
                UpgradePanel(tower).UpgradeButtonClicked();
                // The cost is read right after the 600-second upgrade starts, while nearly all of
                // its time remains.
                int skipCost = tower.Building.GetSkipWorkCost();
                Assert.True(skipCost > 0);

                game.Resources.Set(ResourceType.Premium, 0);
                // With no gems, clicking the button while the work runs neither skips it nor
                // queues a skip request.
                UpgradePanel(tower).UpgradeButtonClicked();
                Assert.True(tower.Building.WorkInProgress);
                Assert.Empty(game.Queued(ReqRepType.PayToSkipBuilding));

                game.Resources.Set(ResourceType.Premium, JobRecords.Gems);
                UpgradePanel(tower).UpgradeButtonClicked();
                // With gems the click opens a confirm dialog for the premium spend, and the game
                // goes on only after it is confirmed.
                OfflineGame.ConfirmPremium();
                game.Step(5);
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.PayToSkipBuilding));
                Assert.Equal("tower2", req.payToSkipBuilding.upgradeTargetTemplateId);
                Assert.Equal(JobRecords.Gems - req.payToSkipBuilding.spent.amount, game.Resources.Get(ResourceType.Premium));
                // The spend is at least 1 and no more than the cost read when the work began,
                // since frames have run since then.
                Assert.InRange(req.payToSkipBuilding.spent.amount, 1, skipCost);
                Assert.False(game.Find("tower2").Building.WorkInProgress);
            }
        }

        [Fact]
        public void DecorationIsSoldForItsValueAndOtherBuildingsAreNot()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // The statue is the only Decoration in JobRecords, with a sell value of 50 gold.
                CanvasContextSell panel = game.Tap<CanvasContextSell>(game.Find("statue"));
                OfflineGame.Click(OfflineGame.Button(panel, "sellButton"));
                // The sell button opens a confirm dialog, and the sale goes through only after its
                // "Sell" button is pressed.
                game.PressDialogButton("Sell");

                Assert.Equal(0, game.Count("statue"));
                Assert.Equal(JobRecords.Gold + 50, game.Resources.Get(ResourceType.Gold));
                WolfServiceReq req = Assert.Single(game.Queued(ReqRepType.SellBuilding));
                // 5 is the statue's layout id in JobRecords.
                Assert.Equal(5, req.sellBuilding.buildingId);

                // A tower is no decoration: the sale is refused.
                game.Step(10);
                // The same panel is populated again with the tower. The tower also has a sell
                // value, but its type is Default.
                panel.Populate(game.Find("tower1"));
                panel.SellButtonClicked();
                game.PressDialogButton("Sell");
                Assert.Equal(1, game.Count("tower1"));
                // The statue's request is still the only one, so the tower's sale was never
                // queued.
                Assert.Single(game.Queued(ReqRepType.SellBuilding));
            }
        }

        // A drag of the selected building in edit mode, from its tile to another.
        private static void Drag(WorldEditor editor, TileEntity entity, Vector3 to)
        {
            // The drag starts from the entity's own top-left position, so the editor picks up the
            // selected building there.
            Vector3 at = entity.Position.TopLeft;
            editor.StartMoving(at);
            editor.UpdateMoving(to);
            editor.StopMoving();
        }

        [Fact]
        public void BuildingMovedInEditModeIsSentAndNotOntoAnOccupiedTile()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                WorldEditor editor = game.World.Editor;
                TileEntity statue = game.Find("statue");
                // Saved before any move, because both drags and the assertions below are measured
                // from it.
                Vector3 from = statue.Position.TopLeft;

                // Onto the tower's tiles: the move stays invalid and the edit cannot be committed.
                editor.StartEditMode();
                editor.Select(statue);
                // The statue is 1x1 and the tower is 2x2, so the tower's top-left tile is
                // occupied.
                Drag(editor, statue, game.Find("tower1").Position.TopLeft);
                Assert.False(editor.CanCommitEditMode());
                // A commit is tried anyway, to show that an invalid move sends nothing.
                editor.CommitEditMode();
                Assert.Empty(game.Queued(ReqRepType.EditVillage));

                // A second drag from the statue's current place shifts it 3 along x from where it
                // started.
                Drag(editor, statue, from + new Vector3(3, 0, 0));
                editor.CommitEditMode();

                Assert.False(editor.EditMode);
                Assert.Equal(from + new Vector3(3, 0, 0), statue.Position.TopLeft);
                // The nested Single calls require exactly one EditVillage request holding exactly
                // one building move.
                MoveBuildingTO move = Assert.Single(Assert.Single(game.Queued(ReqRepType.EditVillage)).editVillage.moveBuildings);
                Assert.Equal(from.x + 3, move.newX);
                Assert.Equal(from.x, move.previousX);
            }
        }
    }
}

