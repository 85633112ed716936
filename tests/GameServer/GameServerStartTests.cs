using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using GameServerStandIn;
using Tests.Jobs;
using Xunit;

namespace Tests.GameServer
{
    [Collection("Engine")]
    public class GameServerStartTests
    {
        // The host runs online in its own process (the engine stand-in is one static world per process); the
        // server stand-in runs here, where AppConfig points the game (127.0.0.1:8000, config downloads at :8080).
        [Fact]
        public void OnlineStartThroughTheStandInReachesTheHomeVillage()
        {
            string resources = Path.Combine(Path.GetDirectoryName(typeof(global::Host.Program).Assembly.Location), "Resources");
            string data = Path.Combine(Path.GetTempPath(), "host-online-" + Guid.NewGuid().ToString("N"));
            AppConfig.EnvConfig env = AppConfig.envConfigs[0];
            using (GameServerStandIn.GameServer server = new GameServerStandIn.GameServer(Path.Combine(resources, "gameconfig.bytes")))
            {
                server.Log = line => { };
                server.Start(env.networkConfig.host, env.networkConfig.port, env.cmsDownloadUrl);
                try
                {
                    string log = global::Tests.Host.HostStartTests.RunHost("--online", "15", data);
                    Assert.Contains("Authenticated status: OK", log);
                    Assert.Contains("Received: OK; Sync", log);
                    Assert.Contains("GameConfig: Applying bytes for start", log);
                    Assert.Contains("Player clide:", log);
                    // The stand-in's new player has no switches: the tutorial asks the name; the HUD hides under its dialog.
                    Assert.Contains("Run actions (with requirement: home", log);
                    Assert.Contains("with buildings: castle, goldstorage; HUD not shown", log);
                }
                finally
                {
                    if (Directory.Exists(data)) Directory.Delete(data, true);
                }
            }
        }

        // In this process: the game started offline (OfflineGame) goes online to the stand-in as the login does (GoOnline,
        // then Auth once connected), and the HUD's rankings (CanvasHud.Rankings, its button's handler) ask for the players'
        // leaderboard.
        [Fact]
        public void ALeaderboardAnswerReachesItsLoaderAsAnEmptyPage()
        {
            using (GameServerStandIn.GameServer server = Server(new ConcurrentQueue<string>()))
            using (OfflineGame game = OfflineGame.Start())
            {
                GoOnline(game);
                OfflineGame.Press(WorldView.Current.HudUi, "Rankings");
                PlayerLeaderboardLoader loader = RootUI.Instance.GetCurrentDialog().GetComponentInChildren<PlayerLeaderboardLoader>();
                Assert.True(game.StepUntil(loader.HasFirstLoad, 3000), game.Log.ToString());
                Assert.Equal(0, loader.ListCount);
                Assert.DoesNotContain("\nException: ", game.Log.ToString());
            }
        }

        // Online through the stand-in (its answers recorded), a titan enhanced with two materials: the enhance dialog (as
        // the titan's enhance button opens it) takes the material tile tapped twice, its upgrade button spends both and
        // sends EnhanceTitan; the answer's titan lets the dialog complete (EnhanceComplete: its button off until new
        // materials are chosen), and a later request still reaches the stand-in.
        [Fact]
        public void ATitanEnhancedOnlineSpendsItsMaterialsCompletesAndLaterRequestsStillGo()
        {
            ConcurrentQueue<string> served = new ConcurrentQueue<string>();
            using (GameServerStandIn.GameServer server = Server(served))
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                MoreJobRecords.Titans(config);
                config.titans[0].allowedElementsForEnhance = new[] { TitanElementType.TitanElementFire };
                config.titanUpgradePaths[0].levels[1].costPerEnhanceMaterialXP = new Resource { type = ResourceType.Platinum, amount = 1 };
                config.enhanceMaterials = new[] { new EnhanceMaterialTemplate { id = "ore", name = "ore", experienceGiven = 10 } };
                config.uiConfig.chestContents = new ChestContentConfig { EnhanceElementAssets = new[] { new ElementSpriteByType { type = TitanElementType.TitanElementFire, uiSprite_id = MoreJobRecords.Asset(config, "UI/ore").id } } };
                config.buildings = config.buildings.Concat(new[] { new BuildingTemplate { id = "shrine", name = "shrine", type = BuildingType.Titan, width = 3, height = 3, hp = 100, level = 1, maxTitanLevel = 3 } }).ToArray();
                config.campaignLevels[0].layout.entities = config.campaignLevels[0].layout.entities.Concat(new[] { new LayoutEntity { type = LayoutEntityType.Building, entityId = "shrine", x = 26, y = 14, id = 3, building = new BuildingState() } }).ToArray();
            }))
            {
                GoOnline(game);
                game.Profile.Name = "Wolfhold";
                game.Profile.Titans.SetTitanLevel("ember", 1);
                game.Resources.Set(ResourceType.Platinum, 500);
                game.Profile.Inventory.Add(new MaterialReward(global::Config.GameHandle.Root) { material_id = "ore", quantity = 2 });

                TitanEnhanceDialog dialog = TitanEnhanceDialog.Show(global::Config.Shared.GetTitanById("ember"));
                game.Step();
                UIGrid materials = dialog.GetComponent<TitanEnhanceMaterialSelect>().materialGrid;
                OfflineGame.Click(materials.GetComponentInChildren<EnhanceDialogDraggableMaterial>().GetComponent<ButtonSymbol>());
                OfflineGame.Click(materials.GetComponentInChildren<EnhanceDialogDraggableMaterial>().GetComponent<ButtonSymbol>());
                OfflineGame.Click(dialog.UpgradeButton);
                Assert.Empty(game.Profile.Inventory.GetAllMaterials());
                Assert.Equal(480, game.Resources.Get(ResourceType.Platinum));

                Assert.True(game.StepUntil(() => !dialog.UpgradeButton.Enabled, 3000), game.Log.ToString());
                Assert.Contains(served, line => line.Contains("EnhanceTitan"));
                comms.FetchRewardsCommand.CreateAndEnqueue(game.Profile);
                Assert.True(game.StepUntil(() => served.Any(line => line.Contains("FetchRewards")), 3000), game.Log.ToString());
            }
        }

        // Online through the stand-in, the player (its clide the login's, as Sync gives it) named and creating "Wolves"
        // (CreateAllianceDialog's submit button); the HUD's alliance button (CanvasHud.OpenAlliance) takes them to the alliance
        // map, which arrives with no loading screen left, and the map HUD's members button (AllianceMapUI.OpenLeaderboards: the
        // info dialog) shows the player as leader. A second alliance created gets another id.
        [Fact]
        public void ACreatedAllianceOpensItsMapAndListsItsCreatorAsLeader()
        {
            using (GameServerStandIn.GameServer server = Server(new ConcurrentQueue<string>()))
            using (OfflineGame game = OfflineGame.Start(config => config.uiConfig.allianceButtonRequirement_id = string.Empty))
            {
                GoOnline(game);
                game.Profile.Clide = DeviceSettings.AuthClide;
                comms.NamePlayerCommand.CreateAndEnqueue("Wolfhold");
                game.Resources.Set(ResourceType.Gold, 1000);
                Func<string, string> create = name =>
                {
                    CreateAllianceDialog dialog = CreateAllianceDialog.Show();
                    game.Step();
                    dialog.NameInput.value = name;
                    OfflineGame.Press(dialog, "Submit");
                    Assert.True(game.StepUntil(() => Session.Instance.MyAlliance != null && Session.Instance.MyAlliance.Name == name, 3000), game.Log.ToString());
                    return Session.Instance.MyAlliance.Id;
                };
                string wolves = create("Wolves");

                OfflineGame.Press(WorldView.Current.HudUi, "OpenAlliance");
                game.Step(10);
                Assert.True(MoreJobRecords.Arrive(game, 3000));
                Assert.NotNull(AllianceMap.Current);
                Assert.False(Transition.Transitioning);
                OfflineGame.Press(AllianceMapUI.Current, "OpenLeaderboards");
                game.Step(5);
                LeaderboardItem row = RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<LeaderboardItem>().Single(item => item.allianceMember != null);
                Assert.Equal("Wolfhold", row.NameLabel.text);
                Assert.Equal(game.Profile.Clide, row.allianceMember.Clide);
                Assert.Equal(AllianceUtils.GetCreatorRole(), row.allianceMember.Role);

                Assert.NotEqual(wolves, create("Ravens"));
            }
        }

        // Online through the stand-in, "Wolves" created (HUD alliance -> create) and left (HUD alliance -> map -> members: the
        // info dialog's leave, yes); then HUD alliance -> join: the find dialog's recommended tab lists it, its search tab lists no row
        // for "ravens" and finds it by "wol", its row opens its info, and the join button's yes joins it: past the daily reward (claimed),
        // the joined dialog, whose close goes to the alliance's map, where the members list the player.
        [Fact]
        public void ACreatedAndLeftAllianceIsFoundBySearchAndJoined()
        {
            ConcurrentQueue<string> served = new ConcurrentQueue<string>();
            using (GameServerStandIn.GameServer server = Server(served))
            using (OfflineGame game = OfflineGame.Start(config => config.uiConfig.allianceButtonRequirement_id = string.Empty))
            {
                GoOnline(game);
                game.Profile.Clide = DeviceSettings.AuthClide;
                game.Resources.Set(ResourceType.Gold, 1000);
                Func<SABaseDialog> alliance = () =>
                {
                    OfflineGame.Press(WorldView.Current.HudUi, "OpenAlliance");
                    game.Step(10);
                    return RootUI.Instance.GetCurrentDialog();
                };
                OfflineGame.Press(alliance(), "CreateClicked");
                CreateAllianceDialog create = (CreateAllianceDialog)RootUI.Instance.GetCurrentDialog();
                create.NameInput.value = "Wolves";
                OfflineGame.Press(create, "Submit");
                Assert.True(game.StepUntil(() => Session.Instance.MyAlliance != null, 3000), game.Log.ToString());
                alliance();
                Assert.True(MoreJobRecords.Arrive(game, 3000), MoreJobRecords.Why(game));
                OfflineGame.Press(AllianceMapUI.Current, "OpenLeaderboards");
                game.Step(5);
                OfflineGame.Press(RootUI.Instance.GetCurrentDialog(), "LeaveClicked");
                MoreJobRecords.Press(MoreJobRecords.TopBasicDialog().Buttons[0]);
                Assert.True(game.StepUntil(() => Session.Instance.MyAlliance == null && served.Any(line => line.Contains("LeaveAlliance")), 3000), game.Log.ToString());

                OfflineGame.Press(alliance(), "JoinClicked");
                game.Step(5);
                SABaseDialog find = RootUI.Instance.GetCurrentDialog();
                Assert.True(game.StepUntil(() => find.GetComponentsInChildren<AllianceRecommendedItem>().Length == 1, 3000), game.Log.ToString());
                SearchAllianceUI search = find.GetComponentInChildren<SearchAllianceUI>(true);
                OfflineGame.Click(MoreJobRecords.Field<SATabbedUI>(find, "tab").Tabs[1]);
                UIInput input = MoreJobRecords.Field<UIInput>(search, "input");
                input.value = "ravens";
                OfflineGame.Press(search, "OnSearchClicked");
                Assert.True(game.StepUntil(() => search.HasFirstLoad(), 3000), game.Log.ToString());
                game.Step();
                Assert.Empty(search.GetComponentsInChildren<LeaderboardItem>());
                input.value = "wol";
                game.Step();
                OfflineGame.Press(search, "OnSearchClicked");
                Assert.True(game.StepUntil(() => search.ListCount == 1, 3000), game.Log.ToString());
                game.Step();
                OfflineGame.Press(search.GetComponentInChildren<LeaderboardItem>(), "ViewPlayer");
                game.Step(5);
                AllianceInfoDialog info = (AllianceInfoDialog)RootUI.Instance.GetCurrentDialog();
                Assert.Equal("Wolves", info.ShowingAlliance.Name);
                OfflineGame.Press(info, "JoinClicked");
                MoreJobRecords.Press(MoreJobRecords.TopBasicDialog().Buttons[0]);
                Assert.True(game.StepUntil(() => RootUI.Instance.GetCurrentDialog() is DailyRewardDialog, 3000), game.Log.ToString());
                OfflineGame.Press(RootUI.Instance.GetCurrentDialog(), "OnClaimClicked");
                Assert.True(game.StepUntil(() => RootUI.Instance.GetCurrentDialog() is AllianceRoleChangeDialog, 3000), game.Log.ToString());
                Assert.Equal("Wolves", Session.Instance.MyAlliance.Name);
                game.Step();
                OfflineGame.Click(RootUI.Instance.GetCurrentDialog().Dialog.CloseButton);
                Assert.True(game.StepUntil(() => AllianceMap.Current != null, 3000) && MoreJobRecords.Arrive(game, 3000), MoreJobRecords.Why(game));
                OfflineGame.Press(AllianceMapUI.Current, "OpenLeaderboards");
                game.Step(5);
                Assert.Contains(RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<LeaderboardItem>(), row => row.allianceMember != null && row.allianceMember.Clide == game.Profile.Clide);
            }
        }

        // An install started online twice in one stand-in run, in this process as the host starts it: the first start's
        // tutorial asks the name (OfflineGame.Start names it); the second goes home with no naming dialog, the name kept.
        [Fact]
        public void ASecondOnlineStartOfAnInstallIsNotAskedItsNameAgain()
        {
            using (GameServerStandIn.GameServer server = Server(new ConcurrentQueue<string>()))
            using (OfflineGame game = OfflineGame.Start(online: true))
            {
                Assert.True(game.StepUntil(() => game.Profile.profileExtraTo.switches.Contains("tutorialfinished") && MoreJobRecords.Queued().Count == 0, 3000), game.Log.ToString());
                game.Restart();
                Assert.True(game.StepUntil(() => RootUI.Instance.GetCurrentDialog() != null || WorldView.Current.HudUi != null && WorldView.Current.HudUi.VisiblityAnimation >= 1f, 3000), game.Log.ToString());
                Assert.False(RootUI.Instance.GetCurrentDialog() is NamePlayerDialog, game.Log.ToString());
                Assert.Equal(OfflineGame.PlayerName, game.Profile.Name);
            }
        }

        // The stand-in started where AppConfig points the game, its answers recorded.
        private static GameServerStandIn.GameServer Server(ConcurrentQueue<string> served)
        {
            AppConfig.EnvConfig env = AppConfig.envConfigs[0];
            string resources = Path.Combine(Path.GetDirectoryName(typeof(global::Host.Program).Assembly.Location), "Resources");
            GameServerStandIn.GameServer server = new GameServerStandIn.GameServer(Path.Combine(resources, "gameconfig.bytes"));
            server.Log = served.Enqueue;
            server.Start(env.networkConfig.host, env.networkConfig.port, env.cmsDownloadUrl);
            return server;
        }

        // The game goes online as the login does: GoOnline, then Auth once connected.
        private static void GoOnline(OfflineGame game)
        {
            DeviceSettings.MockedComms = false;
            WolfNetwork network = Session.Instance.Network;
            network.GoOnline();
            Assert.True(game.StepUntil(network.IsOnline, 3000));
            network.Auth();
            Assert.True(game.StepUntil(network.IsOnline, 3000));
        }
    }
}
