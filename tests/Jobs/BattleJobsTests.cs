using System.Linq;
using com.torvinex.wolf.config;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>
    /// A campaign battle from the campaign map through deploy to its saved result; a PvP attack offline fought as the
    /// local battle and replayed from its result screen.
    /// </summary>
    [Collection("Engine")]
    public class BattleJobsTests
    {
        [Fact]
        public void ACampaignBattleIsPaidFromTheMapFoughtAndSavedButNotStartedWithoutTheFee()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                config.battleConfig.battleSecondsGiven = 180;
                config.buildings[0].mana = 100;
                config.buildings[1].mana = 50;
                VillageLayout layout = new VillageLayout();
                layout.entities = new[]
                {
                    new LayoutEntity { type = LayoutEntityType.Building, entityId = "castle", x = 20, y = 20, owner = 0, id = 1 },
                    new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage", x = 14, y = 20, owner = 0, id = 2 },
                };
                config.campaignLevels = config.campaignLevels.Concat(new[]
                {
                    new CampaignLevel { id = "outpost", name = "Outpost", layout = layout, loot = new[] { Gold(500) }, canvas_id = "home" },
                }).ToArray();
                config.campaignGroups = new[]
                {
                    new CampaignGroup { id = "story", campaignNodes = new[] { new CampaignNode { id = "n-1", campaignLevel_id = "outpost", battleCost = new CurrencyReward { resource = Gold(50) } } } },
                };
                config.troops = new[] { new TroopTemplate { id = "grunt", name = "grunt", hp = 100, speed = 2, physicalRadius = 0.5f, level = 1 } };
                config.banners = new[] { new BannerTemplate { id = "grunt-banner", name = "grunt-banner", numTroopSlots = 1, defaultTroop_id = "grunt" } };
            }))
            {
                Assert.True(Arrive(game), Why(game));

                Session.Instance.Scenes.GoToCampaignMap(global::Config.Shared.GetCampaignGroupById("story"));
                Assert.True(game.StepUntil(() => CampaignMap.Current != null, 600) && Arrive(game), Why(game));
                CampaignMapNodeView view = UnityEngine.Object.FindObjectsOfType<CampaignMapNodeView>().Single();
                CampaignMapNodeUI nodeUi = Open<CampaignMapNodeUI>("CampaignMapNodeUI");
                nodeUi.SetView(view);
                game.Resources.Set(ResourceType.Gold, 20);
                nodeUi.BattleClicked();
                game.Step(5);
                Assert.Null(Queued<StartCampaignCommand>());
                Assert.False(TileWorld.Primary != null && TileWorld.Primary.Setup is CampaignWorldSetup);
                RequirementDialog needGold = UnityEngine.Object.FindObjectsOfType<RequirementDialog>().Single();
                needGold.Close();

                game.Resources.Set(ResourceType.Gold, 1000);
                nodeUi.BattleClicked();

                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is CampaignWorldSetup, 600) && Arrive(game), Why(game));
                PlayerCampaignNode node = view.Node;
                Assert.True(node.Started);
                Assert.Equal("n-1", Queued<StartCampaignCommand>().Req.startCampaignBattle.campaignNodeId);

                TileWorld battle = TileWorld.Primary;
                BattleDirector director = battle.FindComponent<BattleDirector>();
                battle.AttackerState.GiveSquadsAction(new GiveSquadsAction(global::Config.GameHandle.Root) { troop_id = "grunt", banner_id = "grunt-banner" });
                DeployTroopButton deploy = Open<DeployTroopButton>("DeployTroopButton");
                deploy.SetSquad(battle.AttackerState.SquadsGiven.Last(), 0);
                Assert.True(deploy.TryDeploy(new TilePosition(2, 2)));
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Started, 60), Why(game));
                Assert.NotNull(Queued<PayForCampaignBattleCommand>());
                Assert.Equal(950, game.Resources.Get(ResourceType.Gold));

                // What the battle HUD's exit button calls (BaseBattleHud.RetreatBattle); the HUD prefab is not held.
                director.Retreat();
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Finished, 300), Why(game));
                game.Step(5);

                Assert.Equal("n-1", Queued<SaveCampaignCommand>().Req.saveCampaignBattle.battleLog.campaignNodeId);
                Assert.False(node.Completed);
            }
        }

        [Fact]
        public void APvPAttackOfflineFightsTheLocalBattleAndItsResultScreenReplaysIt()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // Replay is offered once the tutorial is over (BattleResultScreen).
                config.playerSwitches = new[] { new PlayerSwitch { id = "tutorialfinished" } };
            }))
            {
                Assert.True(Arrive(game), Why(game));
                Session.Instance.Scenes.GoToWorldMap();
                Assert.True(game.StepUntil(() => MapView.CurrentMap is WorldMap, 600) && Arrive(game), Why(game));
                ((WorldMapUI)MapView.CurrentMap.HudUi).OpenPVP();
                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is PVPWorldSetup, 600) && Arrive(game), Why(game));

                TileWorld battle = TileWorld.Primary;
                BattleDirector director = battle.FindComponent<BattleDirector>();
                director.Retreat();
                BattleResultScreen screen = null;
                Assert.True(game.StepUntil(() => (screen = RootUI.Instance.GetCurrentDialog() as BattleResultScreen) != null, 600), Why(game));

                game.Step();
                // The screen's prefab wires its Replay button to ReplayClicked.
                ButtonSymbol replayButton = Field<ButtonSymbol>(screen, "replayButton");
                replayButton.ClickTarget = screen.gameObject;
                replayButton.ClickFunctionName = "ReplayClicked";
                Press(replayButton);
                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is ReplayWorldSetup, 600), Why(game));
                ReplayWorldSetup replay = (ReplayWorldSetup)TileWorld.Primary.Setup;
                Assert.True(replay.IsDirectFromBattle);
                Assert.Same(battle.Setup.Layout, replay.Layout);
                Assert.NotSame(battle, TileWorld.Primary);
            }
        }
    }
}
