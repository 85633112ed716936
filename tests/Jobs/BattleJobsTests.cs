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
                // The start's campaign level (its castle and gold storage, 100 gold of loot, its battle HUD on the start).
                config.campaignGroups = new[]
                {
                    new CampaignGroup { id = "story", campaignNodes = new[] { new CampaignNode { id = "n-1", campaignLevel_id = "camp", battleCost = new CurrencyReward { resource = Gold(50) } } } },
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
                // Two squads, each deployed as the player does: its button on the HUD's squads bar pressed and released over
                // a map position by the gold storage.
                BattleSquadsBar squadsBar = UnityEngine.Object.FindObjectsOfType<BattleSquadsBar>().Single();
                for (int i = 0; i < 2; i++)
                {
                    battle.AttackerState.GiveSquadsAction(new GiveSquadsAction(global::Config.GameHandle.Root) { troop_id = "soldier", banner_id = "banner" });
                    // The bar makes the squad's button and loads its troops (a loading screen) on the next frames.
                    game.Step();
                    Assert.True(Arrive(game), Why(game));
                    // The touch arrives at the button's collider (ButtonSymbol.InternalCollider).
                    ButtonSymbol button = squadsBar.GetComponentsInChildren<DeployTroopButton>().Single(b => b.ActiveTroopSquad == battle.AttackerState.SquadsGiven.Last()).GetComponent<ButtonSymbol>();
                    UnityEngine.Input.mousePosition = WorldView.Current.Camera.theCamera.WorldToScreenPoint(TileViewUtils.ModelToView(new UnityEngine.Vector3(10, 21 + 2 * i)));
                    button.InternalCollider.SendMessage("OnPress", true);
                    button.InternalCollider.SendMessage("OnPress", false);
                    Assert.Equal(Squad.SquadSpendState.Queued, battle.AttackerState.SquadsGiven.Last().State);
                }
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Started, 60), Why(game));
                Assert.NotNull(Queued<PayForCampaignBattleCommand>());
                Assert.Equal(950, game.Resources.Get(ResourceType.Gold));

                // The squads destroy and raid the gold storage and take the castle: the village falls, the battle ends.
                TileEntity storage = game.Find("goldstorage");
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Finished, 30 * 180), Why(game));
                game.Step(5);

                Assert.True(storage.IsRemoved && director.AttackerWon);
                Assert.Equal(100, director.StolenResources.Get(ResourceType.Gold));
                Assert.Equal(950 + 100, game.Resources.Get(ResourceType.Gold));
                Assert.True(node.Completed);
                Assert.Equal(100, node.Raided.Get(ResourceType.Gold));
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
                OfflineGame.Press(MapView.CurrentMap.HudUi, "OpenPVP");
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
