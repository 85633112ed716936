using System.Linq;
using com.torvinex.wolf.config;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>A campaign battle from the campaign map to its saved result.</summary>
    [Collection("Engine")]
    public class BattleJobsTests
    {
        [Fact]
        public void ACampaignBattleIsStartedFromTheMapAndSavedWhenItEnds()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                config.uiConfig.campaignMapPrefab_id = Asset(config, "campaign_map").id;
                config.globals.defaultCampaignMapNode_id = Asset(config, "campaign_node").id;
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
                config.campaignGroups = new[] { new CampaignGroup { id = "story", campaignNodes = new[] { new CampaignNode { id = "n-1", campaignLevel_id = "outpost" } } } };
            }))
            {
                Link<CampaignMapNodeView>("campaign_node");
                CampaignMap map = Link<CampaignMap>("campaign_map");
                new UnityEngine.GameObject("spawn-1").transform.SetParent(Field<UnityEngine.Transform>(map, "spawnPositions"), false);
                Assert.True(Arrive(game), Why(game));

                Session.Instance.Scenes.GoToCampaignMap(global::Config.Shared.GetCampaignGroupById("story"));
                Assert.True(game.StepUntil(() => CampaignMap.Current != null, 600) && Arrive(game), Why(game));
                CampaignMapNodeView view = UnityEngine.Object.FindObjectsOfType<CampaignMapNodeView>().Single();
                CampaignMapNodeUI nodeUi = Open<CampaignMapNodeUI>("CampaignMapNodeUI");
                nodeUi.SetView(view);
                nodeUi.BattleClicked();

                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is CampaignWorldSetup, 600) && Arrive(game), Why(game));
                PlayerCampaignNode node = view.Node;
                Assert.True(node.Started);
                Assert.Equal("n-1", Queued<StartCampaignCommand>().Req.startCampaignBattle.campaignNodeId);

                TileWorld battle = TileWorld.Primary;
                BattleDirector director = battle.FindComponent<BattleDirector>();
                BaseBattleHud hud = UnityEngine.Object.FindObjectsOfType<BaseBattleHud>().FirstOrDefault();
                if (hud != null) hud.RetreatBattle(); else director.Retreat();
                Assert.True(game.StepUntil(() => director.Stage == BattleDirectorStage.Finished, 300), Why(game));
                game.Step(5);

                Assert.Equal("n-1", Queued<SaveCampaignCommand>().Req.saveCampaignBattle.battleLog.campaignNodeId);
                Assert.False(node.Completed);
            }
        }
    }
}
