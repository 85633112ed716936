/*
 * Drives the game's screens in-process through the offline start, asserting which panel, dialog,
 * map or HUD class appears after each action. Because xUnit builds a new instance for each test,
 * each test starts its own OfflineGame and waits until it reaches the home village. Dispose then
 * tears it down. Actions are followed by stepping frames, either a fixed 5 or until a condition
 * holds within 600 frames. The "Engine" collection keeps these tests from running in parallel with
 * each other.
 */
using System;
using com.torvinex.wolf.config;
using Tests.Jobs;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    // The screens, opened in-process after the host's offline start (Tests.Jobs.OfflineGame: Host.Program.SetUp,
    // host's start config, scene "Main") has reached the home village.
    [Collection("Engine")]
    public class ScreenTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own game, which Dispose releases.
        /// </summary>
        private readonly OfflineGame game = OfflineGame.Start();

        public ScreenTests()
        {
            // The failure message includes the loading screen's state, showing where the start
            // stalled.
            Assert.True(FramesUntil(AtHome), "the offline start reaches the home village (loading screen: " + Transition.State + ")");
        }

        public void Dispose()
        {
            game.Dispose();
        }

        private static bool AtHome()
        {
            // All three must hold: the world view is ready, the home land is the current scene,
            // and no travel or transition is still running.
            return WorldView.IsReady() && Session.Instance.Scenes.AtHomeLand() && !Session.Instance.Scenes.TravellingOrTransitioning;
        }

        private bool FramesUntil(Func<bool> done)
        {
            // Gives up after 600 frames, so a condition that never holds fails the assertion
            // instead of hanging.
            return game.StepUntil(done, 600);
        }

        // A tap on a button reaches the collider it listens on.
        private void Click(ButtonSymbol button)
        {
            OfflineGame.Click(button);
            // Five frames let the tap's effects happen before the caller asserts on them.
            game.Step(5);
        }

        [Fact]
        public void TappedBuildingOpensItsUpgradePanelWhoseButtonStartsTheUpgradeOrShowsTheShortfall()
        {
            Assert.Same(WorldView.Current.Camera.theCamera, Camera.main);
            CanvasHud hud = (CanvasHud)WorldView.Current.HudUi;
            TileEntity castle = game.Find("castle");
            // Selecting the entity through the world editor stands in for tapping it on the map.
            WorldView.Current.World.Editor.Select(castle);
            game.Step(5);

            Assert.True(hud.ContextMenu.Opened);
            CanvasContextUpgrade panel = hud.ContextMenu.GetComponentInChildren<CanvasContextUpgrade>();
            Assert.NotNull(panel);
            Assert.Same(castle, panel.CurrentEntity);

            Click(panel.UpgradeButton.GetComponent<ButtonSymbol>());
            Assert.True(castle.Building.WorkInProgress);
            // 500 is the gold expected to remain once the castle upgrade has started.
            Assert.Equal(500, Session.Instance.Profile.Resources.Get(ResourceType.Gold));

            // The gold storage's next level costs more gold than there is.
            TileEntity storage = game.Find("goldstorage");
            WorldView.Current.World.Editor.Select(storage);
            game.Step(5);
            panel = hud.ContextMenu.GetComponentInChildren<CanvasContextUpgrade>();
            Assert.Same(storage, panel.CurrentEntity);
            Click(panel.UpgradeButton.GetComponent<ButtonSymbol>());
            // A requirement dialog appears instead of an upgrade.
            Assert.IsType<RequirementDialog>(RootUI.Instance.GetCurrentDialog());
            Assert.False(storage.Building.WorkInProgress);
        }

        [Fact]
        public void ScreensOpenWithTheirOwnClass()
        {
            Assert.IsType<SideBar>(SideBar.Current);

            // Each screen is opened through its static entry point, and after 5 frames the current
            // dialog must be of that exact class.
            SettingsDialog.Show();
            game.Step(5);
            Assert.IsType<SettingsDialog>(RootUI.Instance.GetCurrentDialog());

            CreateAllianceDialog.Show();
            game.Step(5);
            Assert.IsType<CreateAllianceDialog>(RootUI.Instance.GetCurrentDialog());

            FindAllianceDialog.Show();
            game.Step(5);
            Assert.IsType<FindAllianceDialog>(RootUI.Instance.GetCurrentDialog());

            Crafting.CraftingDialogFactory.Show(game.Find("castle"));
            game.Step(5);
            Assert.IsType<Crafting.CraftingDialog>(RootUI.Instance.GetCurrentDialog());

            HonorLeaderboard.ShowDefaultToRunning();
            game.Step(5);
            Assert.IsType<HonorLeaderboard>(RootUI.Instance.GetCurrentDialog());
            // Its players' tab asks for the leaderboard; offline the request ends in its offline callback, which leaves
            // the tab free to ask again when it is shown again.
            PlayerLeaderboardLoader players = RootUI.Instance.GetCurrentDialog().GetComponentInChildren<PlayerLeaderboardLoader>();
            Assert.False(players.IsLoading());
            bool failed = false;
            // The handler is attached before reactivation, so a failure raised when the tab is
            // shown again is caught.
            players.Failed += () => failed = true;
            // Deactivating and reactivating the object shows the tab again, which makes it ask for
            // the leaderboard once more.
            players.gameObject.SetActive(false);
            players.gameObject.SetActive(true);
            Assert.True(failed);
        }

        [Fact]
        public void AKingdomLeagueRewardCellNamesADemotionToTheBottomLeague()
        {
            // A section cell of the kingdom league's leaderboard (KingdomLeagueLeaderboardPanel) in a league 1 contest, its
            // reward moving to league 0.
            InlineIconSymbol icon = new GameObject("inlineIcon").AddComponent<InlineIconSymbol>();
            // The cell writes its reward text into this label, so the label must exist before
            // PopulateReward runs.
            icon.InternalRightLabel = new GameObject("right").AddComponent<UILabel>();
            LeaderboardSectionCell cell = new GameObject("cell").AddComponent<LeaderboardSectionCell>();
            // Puts the icon into the cell's "inlineIcon" field by name, since the cell is built
            // bare rather than loaded from a screen.
            OfflineGame.SetField(cell, "inlineIcon", icon);

            // Reward league 0 against contest league 1: the target is lower, so the text names a
            // demotion.
            cell.PopulateReward(new System.Collections.Generic.List<BaseReward> { new LeagueLevelReward { level = 0 } }, 1);
            Assert.Equal("Demote to League 0", icon.InternalRightLabel.text);
        }

        private T Travel<T>(Func<Coroutine> travel) where T : MapView
        {
            // The returned coroutine is not awaited here. Travel proceeds as FramesUntil steps
            // frames.
            travel();
            // Waits for both the new map type and the end of the transition, since the map may be
            // set before travel finishes.
            Assert.True(FramesUntil(() => MapView.CurrentMap is T && !Session.Instance.Scenes.TravellingOrTransitioning), "travel to " + typeof(T).Name);
            return (T)MapView.CurrentMap;
        }

        [Fact]
        public void TravelShowsEachMapWithItsHud()
        {
            WorldMap world = Travel<WorldMap>(() => Session.Instance.Scenes.GoToWorldMap());
            Assert.IsType<WorldMapUI>(world.HudUi);
            Assert.Same(world.Camera.theCamera, Camera.main);

            AllianceMap alliance = Travel<AllianceMap>(() => Session.Instance.Scenes.GoToAllianceMap());
            Assert.IsType<AllianceMapUI>(alliance.HudUi);

            // The campaign group comes from the host's start config, whose first node is expected
            // to have the template id "camp".
            CampaignMap campaign = Travel<CampaignMap>(() => Session.Instance.Scenes.GoToCampaignMap(global::Config.Shared.GetCampaignGroupById(global::Host.StartConfig.Campaign)));
            Assert.IsType<CampaignMapUI>(campaign.HudUi);
            Assert.Equal("camp", campaign.Campaign.Nodes[0].NodeTemplate.id);
        }

        [Fact]
        public void InACampaignBattleADestroyedBuildingIsRemovedAndTheResultScreenOpens()
        {
            CampaignMap map = Travel<CampaignMap>(() => Session.Instance.Scenes.GoToCampaignMap(global::Config.Shared.GetCampaignGroupById(global::Host.StartConfig.Campaign)));
            map.Campaign.Nodes[0].Play();
            Assert.True(FramesUntil(() => Session.Instance.Scenes.AtBattle() && !Session.Instance.Scenes.TravellingOrTransitioning), "the campaign battle");

            TileEntity storage = game.Find("goldstorage");
            // Zero health is expected to remove the building within 5 frames, taking it out of the
            // world's entity list.
            storage.Status.SetHealth(0);
            game.Step(5);
            Assert.True(storage.IsRemoved);
            Assert.DoesNotContain(storage, WorldView.Current.World.Entities.Entities);

            ((BaseBattleHud)WorldView.Current.HudUi).RetreatBattle();
            Assert.True(FramesUntil(() => RootUI.Instance.GetCurrentDialog() is BattleResultScreen), "the battle result screen");
        }

        [Fact]
        public void ConnectionErrorDialogsButtonRestartsTheLogin()
        {
            // A non-critical error with this key is expected to bring up a single-button dialog
            // and tear down the world view.
            App.Instance.Errors.ThrowNonCritical("dialog-disconnected");
            Assert.True(FramesUntil(() => RootUI.Instance.GetCurrentDialog() is BasicDialog), "the connection-error dialog");
            Assert.False(WorldView.IsReady());
            BasicDialog dialog = (BasicDialog)RootUI.Instance.GetCurrentDialog();
            Assert.Single(dialog.Buttons);

            // Its only button restarts the login, which must bring the game back to the home
            // village.
            Click(dialog.Buttons[0]);
            Assert.True(FramesUntil(AtHome), "the login after the restart");
        }

        [Fact]
        public void ConsoleOfTheMainSceneGetsItsMenus()
        {
            // Starting the console is expected to register the scene's menus, including the
            // "dev/Test Logstash" entry.
            WolfLogging.StartConsole();

            Assert.Contains("dev/Test Logstash", JBConsole.instance.Menus);
        }
    }
}
