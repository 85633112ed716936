using System;
using System.IO;
using System.Linq;
using System.Threading;
using com.torvinex.wolf.config;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    // The screens, opened in-process after the host's offline start (Host.Program.SetUp, the shipped gameconfig
    // beside the host, scene "Main") has reached the home village.
    [Collection("Engine")]
    public class ScreenTests : IDisposable
    {
        public ScreenTests()
        {
            Engine.Reset();
            global::Config.Unload();
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-screens-" + Guid.NewGuid().ToString("N"));
            string resources = Path.Combine(Path.GetDirectoryName(typeof(global::Host.Program).Assembly.Location), "Resources");
            global::Host.Program.SetUp(resources);
            PlayerPrefs.SetInt("OfflineMode", 1);
            Engine.LoadScene("Main");
            Assert.True(FramesUntil(AtHome), "the offline start reaches the home village (loading screen: " + Transition.State + ")");
        }

        public void Dispose()
        {
            Engine.Reset();
            global::Config.Unload();
        }

        private static bool AtHome()
        {
            return WorldView.IsReady() && Session.Instance.Scenes.AtHomeLand() && !Session.Instance.Scenes.TravellingOrTransitioning;
        }

        private static bool FramesUntil(Func<bool> done, float seconds = 20f)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(seconds);
            while (!done() && DateTime.UtcNow < until)
            {
                Engine.Step(0.05f);
                Thread.Sleep(1);
            }
            return done();
        }

        private static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Engine.Step(0.05f);
        }

        // A tap on a button reaches the collider it listens on.
        private static void Click(ButtonSymbol button)
        {
            (button.InternalCollider ? button.InternalCollider.gameObject : button.gameObject).SendMessage("OnClick");
            Frames(5);
        }

        private static TileEntity Building(string id)
        {
            return WorldView.Current.World.Entities.Entities.First(e => ConfigUtils.GetId(e.Template) == id);
        }

        [Fact]
        public void TappedBuildingOpensItsUpgradePanelWhoseButtonStartsTheUpgradeOrShowsTheShortfall()
        {
            Assert.Same(WorldView.Current.Camera.theCamera, Camera.main);
            CanvasHud hud = (CanvasHud)WorldView.Current.HudUi;
            TileEntity castle = Building("castle");
            WorldView.Current.World.Editor.Select(castle);
            Frames(5);

            Assert.True(hud.ContextMenu.Opened);
            CanvasContextUpgrade panel = hud.ContextMenu.GetComponentInChildren<CanvasContextUpgrade>();
            Assert.NotNull(panel);
            Assert.Same(castle, panel.CurrentEntity);

            Click(panel.UpgradeButton.GetComponent<ButtonSymbol>());
            Assert.True(castle.Building.WorkInProgress);
            Assert.Equal(500, Session.Instance.Profile.Resources.Get(ResourceType.Gold));

            // The gold storage's next level costs more gold than there is.
            TileEntity storage = Building("goldstorage");
            WorldView.Current.World.Editor.Select(storage);
            Frames(5);
            panel = hud.ContextMenu.GetComponentInChildren<CanvasContextUpgrade>();
            Assert.Same(storage, panel.CurrentEntity);
            Click(panel.UpgradeButton.GetComponent<ButtonSymbol>());
            Assert.IsType<RequirementDialog>(RootUI.Instance.GetCurrentDialog());
            Assert.False(storage.Building.WorkInProgress);
        }

        [Fact]
        public void ScreensOpenWithTheirOwnClass()
        {
            Assert.IsType<SideBar>(SideBar.Current);

            SettingsDialog.Show();
            Frames(5);
            Assert.IsType<SettingsDialog>(RootUI.Instance.GetCurrentDialog());

            CreateAllianceDialog.Show();
            Frames(5);
            Assert.IsType<CreateAllianceDialog>(RootUI.Instance.GetCurrentDialog());

            FindAllianceDialog.Show();
            Frames(5);
            Assert.IsType<FindAllianceDialog>(RootUI.Instance.GetCurrentDialog());

            Crafting.CraftingDialogFactory.Show(Building("castle"));
            Frames(5);
            Assert.IsType<Crafting.CraftingDialog>(RootUI.Instance.GetCurrentDialog());

            HonorLeaderboard.ShowDefaultToRunning();
            Frames(5);
            Assert.IsType<HonorLeaderboard>(RootUI.Instance.GetCurrentDialog());
        }

        private static T Travel<T>(Func<Coroutine> travel) where T : MapView
        {
            travel();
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

            TileEntity storage = Building("goldstorage");
            storage.Status.SetHealth(0);
            Frames(5);
            Assert.True(storage.IsRemoved);
            Assert.DoesNotContain(storage, WorldView.Current.World.Entities.Entities);

            ((BaseBattleHud)WorldView.Current.HudUi).RetreatBattle();
            Assert.True(FramesUntil(() => RootUI.Instance.GetCurrentDialog() is BattleResultScreen), "the battle result screen");
        }

        [Fact]
        public void ConnectionErrorDialogsButtonRestartsTheLogin()
        {
            App.Instance.Errors.ThrowNonCritical("dialog-disconnected");
            Assert.True(FramesUntil(() => RootUI.Instance.GetCurrentDialog() is BasicDialog), "the connection-error dialog");
            Assert.False(WorldView.IsReady());
            BasicDialog dialog = (BasicDialog)RootUI.Instance.GetCurrentDialog();
            Assert.Single(dialog.Buttons);

            Click(dialog.Buttons[0]);
            Assert.True(FramesUntil(AtHome), "the login after the restart");
        }

        [Fact]
        public void ConsoleOfTheMainSceneGetsItsMenus()
        {
            WolfLogging.StartConsole();

            Assert.Contains("dev/Test Logstash", JBConsole.instance.Menus);
        }
    }
}
