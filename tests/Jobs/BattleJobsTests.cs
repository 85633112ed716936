using System.Linq;
using com.torvinex.wolf.config;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>
    /// A campaign battle from the campaign map through deploy to its saved result (stolen gold, node completed); a PvP
    /// attack offline fought as the local battle and replayed from its result screen.
    /// </summary>
    [Collection("Engine")]
    public class BattleJobsTests
    {
        [Fact]
        public void ACampaignBattleIsPaidFromTheMapWonWithItsGoldStolenAndSavedButNotStartedWithoutTheFee()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                config.battleConfig.battleSecondsGiven = 180;
                // As the battle validator's records: the castle (tagged so its fall wins) and the gold storage have
                // a defensive value, so troops target them; the banner's soldiers hit.
                config.buildings[0].mana = 100;
                config.buildings[0].defensiveValue = 1;
                config.buildings[0].tags = new[] { "castle" };
                config.buildings[1].mana = 50;
                config.buildings[1].defensiveValue = 1;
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
                config.abilities = new[] { new AbilityTemplate { id = "hit", cooldown = 1f, range = new FloatRange { max = 2 }, damage = new DamageInfo { min = 50, max = 50 } } };
                config.troops = new[] { new TroopTemplate { id = "soldier", name = "soldier", hp = 100, speed = 2f, physicalRadius = 0.4f, level = 1, abilities_id = new[] { "hit" } } };
                config.banners = new[] { new BannerTemplate { id = "banner", name = "banner", hp = 100, speed = 2f, defaultTroop_id = "soldier" } };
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
                // Two squads deployed by the gold storage, as the battle validator's played battle has them.
                for (int i = 0; i < 2; i++)
                {
                    battle.AttackerState.GiveSquadsAction(new GiveSquadsAction(global::Config.GameHandle.Root) { troop_id = "soldier", banner_id = "banner" });
                    DeployTroopButton deploy = Open<DeployTroopButton>("DeployTroopButton");
                    deploy.SetSquad(battle.AttackerState.SquadsGiven.Last(), 0);
                    Assert.True(deploy.TryDeploy(new TilePosition(10, 21 + 2 * i)));
                }
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Started, 60), Why(game));
                Assert.NotNull(Queued<PayForCampaignBattleCommand>());
                Assert.Equal(950, game.Resources.Get(ResourceType.Gold));

                // The squads destroy and raid the gold storage and take the castle: the village falls, the battle ends.
                TileEntity storage = game.Find("goldstorage");
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Finished, 30 * 180), Why(game));
                game.Step(5);

                Assert.True(storage.IsRemoved && director.AttackerWon);
                Assert.Equal(500, director.StolenResources.Get(ResourceType.Gold));
                Assert.Equal(950 + 500, game.Resources.Get(ResourceType.Gold));
                Assert.True(node.Completed);
                Assert.Equal(500, node.Raided.Get(ResourceType.Gold));
                Assert.Equal("n-1", Queued<SaveCampaignCommand>().Req.saveCampaignBattle.battleLog.campaignNodeId);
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
                // What the battle HUD's exit button calls (BaseBattleHud.RetreatBattle).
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
