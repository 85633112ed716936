using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>
    /// A campaign battle from the campaign map through deploy to its saved result (stolen gold, node completed) and back;
    /// a PvP attack offline fought as the local battle (its boost selector's info slide) and replayed from its result
    /// screen; a squad's troop changed in the battle HUD's troop selector; a battle log row's replay; the battle log with no battles.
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
                    new CampaignGroup { id = "story", mapViewPrefab_id = global::Host.StartConfig.CampaignNodeAsset, campaignNodes = new[] { new CampaignNode { id = "n-1", campaignLevel_id = "camp", battleCost = new CurrencyReward { resource = Gold(50) } } } },
                };
                config.abilities = new[] { new AbilityTemplate { id = "hit", cooldown = 1f, range = new FloatRange { max = 2 }, damage = new DamageInfo { min = 50, max = 50 } } };
                config.troops = new[] { new TroopTemplate { id = "soldier", name = "soldier", hp = 100, speed = 2f, physicalRadius = 0.4f, level = 1, abilities_id = new[] { "hit" } } };
                config.banners = new[] { new BannerTemplate { id = "banner", name = "banner", hp = 100, speed = 2f, defaultTroop_id = "soldier" } };
                // A trigger on the soldier's deploy (not world bound: when it is queued) counts the deploys.
                CampaignLevel camp = config.campaignLevels.Single(l => l.id == "camp");
                camp.triggers = camp.triggers.Append(new WorldTrigger { name = "deployed", events = new WorldEvent[] { new WorldDeployEvent { deployId = "soldier" } }, actions = new BaseAction[] { new WorldVariableAction { key = "deployed", value = 1 } } }).ToArray();
            }))
            {
                Assert.True(Arrive(game), Why(game));

                // The home HUD's map button goes to the world map; its campaign's node tapped opens the campaign map,
                // whose node tapped shows its panel.
                OfflineGame.Press(WorldView.Current.HudUi, "BattleClicked");
                Assert.True(game.StepUntil(() => MapView.CurrentMap is WorldMap, 600) && Arrive(game), Why(game));
                UnityEngine.Object.FindObjectsOfType<WorldMapNodeView>().Single(n => n.CampaignGroup != null).OnMouseUpAsButton();
                Assert.True(game.StepUntil(() => CampaignMap.Current != null, 600) && Arrive(game), Why(game));
                CampaignMapNodeView view = UnityEngine.Object.FindObjectsOfType<CampaignMapNodeView>().Single();
                view.OnMouseUpAsButton();
                CampaignMapNodeUI nodeUi = UnityEngine.Object.FindObjectsOfType<CampaignMapNodeUI>().Single();
                game.Resources.Set(ResourceType.Gold, 20);
                OfflineGame.Press(nodeUi, "BattleClicked");
                game.Step(5);
                Assert.Null(Queued<StartCampaignCommand>());
                Assert.False(TileWorld.Primary != null && TileWorld.Primary.Setup is CampaignWorldSetup);
                RequirementDialog needGold = UnityEngine.Object.FindObjectsOfType<RequirementDialog>().Single();
                needGold.Close();

                game.Resources.Set(ResourceType.Gold, 1000);
                // The panel shows again once the dialog has gone.
                game.Step(5);
                OfflineGame.Press(nodeUi, "BattleClicked");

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
                // Each squad's deploy fires the trigger once, though the deploy is raised again as it is applied.
                Assert.True(game.StepUntil(() => battle.AttackerState.SquadsGiven.All(s => s.State == Squad.SquadSpendState.Spent), 600), Why(game));
                Assert.Equal(2f, battle.Triggers.GetVariable("deployed"));
                Assert.NotNull(Queued<PayForCampaignBattleCommand>());
                Assert.Equal(950, game.Resources.Get(ResourceType.Gold));
                // A soldier's hit with life steal takes its damage from the castle once.
                TileEntity castle = game.Find("castle");
                Assert.True(game.StepUntil(() => battle.Entities.Entities.Any(e => e.TemplateAsTroop != null), 600), Why(game));
                TileEntity soldier = battle.Entities.Entities.First(e => e.TemplateAsTroop != null);
                float castleHealth = castle.Status.Health;
                new global::Abilities.AbilityDamage(battle).DoDamage(new CastData(soldier, castle, castle.CenterPosition), new DamageInfo { min = 10, max = 10 }, soldier, 0.5f);
                Assert.Equal(castleHealth - 10, castle.Status.Health);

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

                // The result screen's home button returns to the campaign map, whose map button leaves for the world map.
                BattleResultScreen screen = null;
                Assert.True(game.StepUntil(() => (screen = RootUI.Instance.GetCurrentDialog() as BattleResultScreen) != null, 600), Why(game));
                game.Step();
                OfflineGame.Press(screen, "HomeClicked");
                Assert.True(game.StepUntil(() => CampaignMap.Current != null, 600) && Arrive(game), Why(game));
                OfflineGame.Press(MapView.CurrentMap.HudUi, "MapClicked");
                Assert.True(game.StepUntil(() => MapView.CurrentMap is WorldMap, 600) && Arrive(game), Why(game));
            }
        }

        [Fact]
        public void APvPAttackOfflineFightsTheLocalBattleAndItsResultScreenReplaysIt()
        {
            // Replay is offered with the start config's switch record "tutorialfinished" (BattleResultScreen).
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(Arrive(game), Why(game));
                OfflineGame.Press(WorldView.Current.HudUi, "BattleClicked");
                Assert.True(game.StepUntil(() => MapView.CurrentMap is WorldMap, 600) && Arrive(game), Why(game));
                OfflineGame.Press(MapView.CurrentMap.HudUi, "OpenPVP");
                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is PVPWorldSetup, 600) && Arrive(game), Why(game));

                TileWorld battle = TileWorld.Primary;
                BattleDirector director = battle.FindComponent<BattleDirector>();
                // The battle HUD's boost button opens the boost selector, whose more-info opens the start config's slide.
                OfflineGame.Press(UnityEngine.Object.FindObjectsOfType<BattleHud>().Single(), "OnSelectBoost");
                game.Step();
                OfflineGame.Press(UnityEngine.Object.FindObjectsOfType<BoostSelectorDialog>().Single(), "OnMoreInfo");
                game.Step(2);
                TutorialSlideDialog slide = (TutorialSlideDialog)RootUI.Instance.GetCurrentDialog();
                TutorialSlidePanel item = slide.GetComponentsInChildren<TutorialSlidePanel>().Single();
                Assert.Equal("Battle boosts", Field<UILabel>(slide, "titleLabel").text);
                Assert.Equal("Boosts", Field<UILabel>(item, "titleLabel").text);
                Assert.Equal("A boost chosen before the battle helps your troops in it.", Field<UILabel>(item, "descLabel").text);

                OfflineGame.Press(slide, "ContinueClicked");
                Assert.True(game.StepUntil(() => !slide, 60), Why(game));
                SABaseDialog selector = Assert.IsType<BoostSelectorDialog>(RootUI.Instance.GetCurrentDialog());
                // A tap on the backdrop closes the selector (RootUI.OnBackgroundClicked).
                Field<UIWidget>(RootUI.Instance, "backgroundWidget").SendMessage("OnClick");
                Assert.True(game.StepUntil(() => !selector && UnityEngine.Object.FindObjectsOfType<BattleHud>().Any(), 60), Why(game));
                // The battle HUD's exit button, tapped twice (ExitBattleButton: the second tap confirms the retreat).
                ButtonSymbol exit = UnityEngine.Object.FindObjectsOfType<BattleHud>().Single().ExitButton.GetComponent<ButtonSymbol>();
                OfflineGame.Click(exit);
                OfflineGame.Click(exit);
                BattleResultScreen screen = null;
                Assert.True(game.StepUntil(() => (screen = RootUI.Instance.GetCurrentDialog() as BattleResultScreen) != null, 600), Why(game));

                game.Step();
                OfflineGame.Press(screen, "ReplayClicked");
                Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is ReplayWorldSetup, 600), Why(game));
                ReplayWorldSetup replay = (ReplayWorldSetup)TileWorld.Primary.Setup;
                Assert.True(replay.IsDirectFromBattle);
                Assert.Same(battle.Setup.Layout, replay.Layout);
                Assert.NotSame(battle, TileWorld.Primary);
            }
        }

        // The start's campaign battle: its node on the world map, then its node's panel on the campaign map.
        static void EnterTheCampaignBattle(OfflineGame game)
        {
            OfflineGame.Press(WorldView.Current.HudUi, "BattleClicked");
            Assert.True(game.StepUntil(() => MapView.CurrentMap is WorldMap, 600) && Arrive(game), Why(game));
            UnityEngine.Object.FindObjectsOfType<WorldMapNodeView>().Single(n => n.CampaignGroup != null).OnMouseUpAsButton();
            Assert.True(game.StepUntil(() => CampaignMap.Current != null, 600) && Arrive(game), Why(game));
            UnityEngine.Object.FindObjectsOfType<CampaignMapNodeView>().Single().OnMouseUpAsButton();
            OfflineGame.Press(UnityEngine.Object.FindObjectsOfType<CampaignMapNodeUI>().Single(), "BattleClicked");
            Assert.True(game.StepUntil(() => TileWorld.Primary != null && TileWorld.Primary.Setup is CampaignWorldSetup, 600) && Arrive(game), Why(game));
        }

        [Fact]
        public void TheBattleHudsTroopSelectorChangesASquadsTroopAndKeepsItForTheNextBattle()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // The castle carries a banner; the castle and gold storage unlock a troop each.
                config.upgradePaths = new[] { new UpgradePath { id = "soldier", name = "soldier" }, new UpgradePath { id = "archer", name = "archer" } };
                config.troops = new[]
                {
                    new TroopTemplate { id = "soldier", name = "soldier", upgradePath_id = "soldier", level = 1, hp = 100, offensivePower = 1 },
                    new TroopTemplate { id = "archer", name = "archer", upgradePath_id = "archer", level = 1, hp = 50, offensivePower = 1 },
                };
                config.banners = new[] { new BannerTemplate { id = "banner", name = "banner", hp = 100, numTroopSlots = 4 } };
                config.buildings[0].banner_id = "banner";
                config.buildings[0].providesTroop_id = "soldier";
                config.buildings[1].providesTroop_id = "archer";
            }))
            {
                Assert.True(Arrive(game), Why(game));
                EnterTheCampaignBattle(game);
                WorldSetup setup = TileWorld.Primary.Setup;
                string other = setup.SquadsGiven.Single().PortalTroop.id == "soldier" ? "archer" : "soldier";

                OfflineGame.Press(UnityEngine.Object.FindObjectsOfType<BattleHud>().Single(), "ChangeSquadsClicked");
                game.Step();
                BattleSetupTroopSelector selector = UnityEngine.Object.FindObjectsOfType<BattleSetupTroopSelector>().Single();
                // The other troop dragged from the list and dropped on the squad's banner (NGUI's drag messages; the drop
                // lands on the object under the touch).
                TroopSelectorDraggableTroop troop = selector.troopsGrid.GetComponentsInChildren<TroopSelectorDraggableTroop>().Single(t => t.troopId == other);
                troop.SendMessage("OnDragStart");
                UICamera.hoveredObject = selector.bannersGrid.GetComponentsInChildren<BattleSetupBanner>().Single().gameObject;
                troop.SendMessage("OnDragEnd");
                OfflineGame.Press(selector, "ConfirmSelectionIfLegal");

                Assert.Equal(other, setup.SquadsGiven.Single().PortalTroop.id);
                // The next battle's squads (BattleWorldSetup takes PlayerTroops.GetSquads).
                Assert.Equal(other, game.Profile.Troops.GetSquads().Single().PortalTroop.id);
            }
        }

        [Fact]
        public void TheBattleHudsDragonChoiceInACampaignBattleListsNoDragonOfABannedTitan()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // The village's roost and the titan "dragonrider" riding a dragon; a second titan rides a storm, banned in the campaign level.
                JobRecords.Add(config);
                config.troops = config.troops.Append(new TroopTemplate { id = "storm", name = "storm", level = 1, hp = 100 }).ToArray();
                config.titans = config.titans.Append(new TitanTemplate { id = "stormrider", name = "stormrider", battleTroop_id = "storm" }).ToArray();
                config.campaignLevels.Single(l => l.id == "camp").bannedTitans_id = new[] { "stormrider" };
            }))
            {
                game.Profile.Titans.SetTitanLevel("dragonrider", 1);
                game.Profile.Titans.SetTitanLevel("stormrider", 1);
                ChangeBuildingCommand.ChangeTroop(game.Find("roost").Building, global::Config.Shared.GetTroopById("dragon"));
                Assert.True(Arrive(game), Why(game));
                EnterTheCampaignBattle(game);

                OfflineGame.Press(UnityEngine.Object.FindObjectsOfType<BattleHud>().Single(), "ChangeDragonClicked");
                game.Step(5);
                DragonSelectBrowser browser = (DragonSelectBrowser)RootUI.Instance.GetCurrentDialog();
                Assert.Equal(new[] { "dragonrider" }, browser.GetComponentsInChildren<DragonSelectItem>().Select(item => Field<TitanTemplate>(item, "titanTemplate").id));
            }
        }

        [Fact]
        public void AnAbilitysFusionEffectIsMadeWithAllItsPartsWhenItsCastKeepsNoListOfThem()
        {
            // Two looping parts of one fusion effect, made as an ability's cast makes it (EntityAbilityView: no list).
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Asset(config, "vfx/spark");
                // Part "a" draws its particles with a texture of its own.
                Asset(config, "vfx/spark-texture");
                config.scalingSprites = new[] { new ScalingSprite { id = "spark-texture", sprite_id = "vfx/spark-texture" } };
                config.vfx = new[] { new VfxTemplate { id = "a", prefab_id = "vfx/spark", loop = true, duration = 2, texture_id = "spark-texture" }, new VfxTemplate { id = "b", prefab_id = "vfx/spark", loop = true, duration = 3 } };
                config.vfxFusions = new[] { new VfxFusionTemplate { id = "cast", effects_id = new[] { "a", "b" } } };
            }))
            {
                Assert.True(Arrive(game), Why(game));
                UnityEngine.Resources.Load<ResourceLink>("Managed/core/vfx/spark-texture").Resource = new UnityEngine.Texture2D(4, 4);
                VfxFusionEngine.Create(global::Config.Shared.GetVfxFusionById("cast"), UnityEngine.Vector3.zero, null, null, null);
                Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<VFXAutoReleaser>().Length);
                game.Step();
                Assert.Contains(UnityEngine.Object.FindObjectsOfType<VFXAutoReleaser>(), r => r.GetComponent<UnityEngine.ParticleSystemRenderer>().sharedMaterial.mainTexture != null);
            }
        }

        [Fact]
        public void TheBattleLogListsAnAttackAndADefenceAndARowsReplayButtonAsksForItsReplay()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(Arrive(game), Why(game));
                // The profile's attack and defence, each with its replay (BattleLogDialog.Refresh lists only those).
                foreach (string name in new[] { "attacker", "defender" })
                {
                    BattleResultTO battle = new BattleResultTO { battleId = name + "-battle", attackerClide = name, attackerName = name,
                        replay = new BattleReplayTO { inputs = new[] { new PlayerInputTO() }, configVersion = global::Config.WorldConfig.battleConfigVersion, engineVersion = 30 } };
                    (name == "attacker" ? game.Profile.Records.RecentAttacks : game.Profile.Records.RecentDefences).Add(battle);
                }
                // The home HUD's battle log button.
                OfflineGame.Press(WorldView.Current.HudUi, "BattleLogClicked");
                game.Step();
                BattleLogDialog log = UnityEngine.Object.FindObjectsOfType<BattleLogDialog>().Single();
                Assert.Equal("attacker", log.Grid.GetComponentsInChildren<BattleLogItem>().Single().AttackerName.text);

                // The defences' tab lists the defence; its row tapped shows it, whose replay button asks for its replay: offline
                // the server cannot answer, so the game says so (ReplayAttackCommand).
                OfflineGame.Click(log.Tabs.Tabs[1]);
                game.Step();
                BattleLogItem row = log.Grid.GetComponentsInChildren<BattleLogItem>().Single();
                Assert.Equal("defender", row.AttackerName.text);
                OfflineGame.Click(row.GetComponent<ButtonSymbol>());
                OfflineGame.Press(log.Detail.battleLogInfos.OfType<BattleInfoReplay>().Single(), "ShowReplay");
                game.Step(5);
                Assert.Contains("Could not load replay defender-battle", game.Log.ToString());
            }
        }

        [Fact]
        public void TheBattleLogWithNoBattlesShowsNoDetailNorReplayButton()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(Arrive(game), Why(game));
                OfflineGame.Press(WorldView.Current.HudUi, "BattleLogClicked");
                game.Step(5);
                BattleLogDialog log = UnityEngine.Object.FindObjectsOfType<BattleLogDialog>().Single();
                Assert.True(log.noRecentAttacks.gameObject.activeInHierarchy);
                Assert.False(log.Detail.battleLogInfos.OfType<BattleInfoReplay>().Single().Button.gameObject.activeInHierarchy);
                Assert.DoesNotContain(game.Log.ToString().Split('\n'), line => line.StartsWith("Exception"));
            }
        }

        [Fact]
        public void ABattlesLootIsSpreadOverItsGoldStoragesNoneHoldingMoreThanItsCapacity()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                // 16000 gold over storages of 5000 and 10000: the first round gives 8000 each, which fills the first; of
                // the second round's 3000 the second storage has room for 2000 only.
                VillageLayout layout = new VillageLayout();
                layout.entities = new[]
                {
                    new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage", x = 14, y = 20, owner = 0, id = 2 },
                    new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage2", x = 20, y = 20, owner = 0, id = 3 },
                };
                RaidableTO raidable = ResourceDistributionUtils.CreateDistributedRaidable(layout, 16000);
                Assert.Equal(5000, raidable.buildings.Single(b => b.buildingId == 2).resource[0].amount);
                Assert.Equal(10000, raidable.buildings.Single(b => b.buildingId == 3).resource[0].amount);
            }
        }

        private class TileCosts : SAPathFinderControls<UnityEngine.Vector2>
        {
            public float[,] Costs;
            public override float GetTileCost(UnityEngine.Vector2 tile) { return Costs[(int)tile.x, (int)tile.y]; }
            public override float GetPassingCost(UnityEngine.Vector2 from, UnityEngine.Vector2 to) { return 0f; }
        }

        [Fact]
        public void ATroopsPathTakesTheCheapestWayRoundRoughTiles()
        {
            // A 5x3 field with two rough tiles (entering costs 1 and 2) between the start and the goal: the cheapest way
            // goes round them by the row y = 2, 4 + sqrt(2) in all, reaching a node already open more cheaply later.
            float[,] costs = new float[5, 3];
            costs[3, 0] = 1f;
            costs[3, 1] = 2f;
            var path = new SABasicPathFinder(5, 3).FindPath(new UnityEngine.Vector2(0, 2), new UnityEngine.Vector2(4, 0), new TileCosts { Costs = costs });
            float cost = 0f;
            for (int i = 1; i < path.Count; i++)
            {
                cost += (path[i] - path[i - 1]).magnitude + costs[(int)path[i].x, (int)path[i].y];
            }
            Assert.Equal(4f + System.MathF.Sqrt(2f), cost, 3);
        }

        [Fact]
        public void APooledTroopModelFollowsTheTroopItShowsAfterItsEarlierTroopDied()
        {
            using (OfflineGame game = OfflineGame.Start(config => config.troops = new[] { new TroopTemplate { id = "soldier", name = "soldier", hp = 100, speed = 2f, physicalRadius = 0.4f, level = 1 } }))
            {
                TroopTemplate soldier = global::Config.Shared.GetTroopById("soldier");
                TileEntity first = game.World.Factory.Add(soldier, game.Find("castle").Owner, 0, 10, 10);
                TileEntity second = game.World.Factory.Add(soldier, game.Find("castle").Owner, 0, 12, 12);
                // One model shows the first troop, which dies; back from the pool (EntityView) it shows the second, which moves.
                TroopViewComponent view = new UnityEngine.GameObject("soldier").AddComponent<TroopViewComponent>();
                view.Entity = first;
                view.OnInit();
                view.OnKilled();
                view.OnRelease();
                view.Entity = second;
                view.OnInit();
                second.Position.SetCenterPosition(new UnityEngine.Vector3(20, 20));
                game.Step();
                Assert.True(UnityEngine.Vector3.Distance(second.ProjectedViewPosition, view.transform.position) < 1f);
            }
        }
    }
}
