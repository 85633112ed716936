/*
 * Runs titan jobs in an offline game and checks the profile, resources and commands they leave.
 * Each test builds its config from the Titans records, sometimes adding titans, buildings, gear or
 * globals, then sets profile state such as titan levels and gold. It acts through an action, a
 * dialog or a panel button, calls Step so the UI and commands get frames to run, and then reads
 * the profile and the last queued command of a type. Where a feature is gated, the test sets
 * LiveConfig.featureConfig and then calls FeatureFlags.ResetCache before using it. The tests share
 * static engine state (Config, Session, RootUI), and the xUnit "Engine" collection keeps them from
 * running in parallel.
 */
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>The titan adviser chosen, the selected titan changed at the titan building, a titan upgraded, titan gear equipped, unequipped and sold, a titan prestiged.</summary>
    [Collection("Engine")]
    public class TitanJobsTests
    {
        [Fact]
        public void AnAdviserIsChosenOnlyWhenTheActionNamesATitan()
        {
            using (OfflineGame game = OfflineGame.Start(Titans))
            {
                // The first action names no titan, so after two steps no ChooseAdviserCommand may
                // be queued; Queued returns null when none is.
                Session.Instance.Actions.Run(new BaseAction[] { new ChooseAdvisorAction(global::Config.GameHandle.Root) });
                game.Step(2);
                Assert.Null(Queued<ChooseAdviserCommand>());

                Session.Instance.Actions.Run(new BaseAction[] { new ChooseAdvisorAction(global::Config.GameHandle.Root) { titan_id = "ember" } });
                game.Step(2);
                Assert.Equal("ember", game.Profile.profileExtraTo.adviserTitanId);
                // Choosing an adviser also gives that titan the level set in
                // globals.initAdvisorTitanLevel, not just the profile field.
                Assert.Equal(global::Config.Shared.globals.initAdvisorTitanLevel, game.Profile.Titans.GetTitanLevel("ember"));
                Assert.Equal("ember", Queued<ChooseAdviserCommand>().Req.selectAdvisor.titanId);
            }
        }

        [Fact]
        public void TheTitanBuildingsChangeButtonSelectsTheTitanTappedInTheChoice()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Titans(config);
                // The second titan reuses ember's upgrade path and rarity, so only its id tells it
                // apart in the choice list.
                config.titans = config.titans.Concat(new[] { new TitanTemplate { id = "frost", name = "frost", upgradePath_id = "ember-path", baseRarity_id = "common" } }).ToArray();
                config.buildings = config.buildings.Concat(new[] { new BuildingTemplate { id = "shrine", name = "shrine", type = BuildingType.Titan, width = 3, height = 3, hp = 100, level = 1 } }).ToArray();
                // The shrine is a Titan-type building placed in the first campaign level's layout
                // with id 3, so game.Find("shrine") can reach it in the started game.
                LayoutEntity shrine = new LayoutEntity { type = LayoutEntityType.Building, entityId = "shrine", x = 26, y = 14, owner = 0, id = 3, building = new BuildingState() };
                config.campaignLevels[0].layout.entities = config.campaignLevels[0].layout.entities.Concat(new[] { shrine }).ToArray();
            }))
            {
                // The player owns both titans; the first is selected. The shrine's change button lists them; the second is
                // tapped and selected in its own dialog.
                game.Profile.Titans.SetTitanLevel("ember", 1);
                game.Profile.Titans.SetTitanLevel("frost", 1);
                Assert.Equal("ember", game.Profile.Titans.GetSelectedTitan().id);
                CanvasCtxTitanChange page = game.Tap<CanvasCtxTitanChange>(game.Find("shrine"));
                OfflineGame.Click(page.transform.Find("ChangeButton").GetComponent<ButtonSymbol>());
                game.Step(5);
                TitanTemplate frost = global::Config.Shared.GetTitanById("frost");
                // Single with a predicate fails unless exactly one portrait shows frost, so both a
                // missing entry and a duplicate entry fail here.
                OfflineGame.Click(RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<PortraitPanelSymbol>().Single(titan => titan.TitanTemplate == frost).Button);
                game.Step(5);
                // Tapping a portrait only opens the single-titan dialog; the selection changes
                // when its SelectButton is clicked.
                OfflineGame.Click(((TitanCollectionSingleTitanDialog)RootUI.Instance.GetCurrentDialog()).SelectButton);
                game.Step(5);

                Assert.Equal("frost", game.Profile.Titans.GetSelectedTitan().id);
                // The new selection reaches the server as part of the previous battle setup, not
                // as its own titan command.
                Assert.Equal("frost", Queued<UpdatePreviousBattleSetupCommand>().Req.updatePreviousBattleSetup.battleSetup.titanId);
            }
        }

        [Fact]
        public void ATitanIsUpgradedForItsGoldButNotPastWhatThePlayerHas()
        {
            using (OfflineGame game = OfflineGame.Start(Titans))
            {
                TitanTemplate ember = global::Config.Shared.GetTitanById("ember");
                game.Profile.Name = "Wolfhold";
                game.Profile.Titans.SetTitanLevel("ember", 1);
                // With 500 gold, the upgrade to level 2 leaves 300, so that step costs 200.
                game.Resources.Set(ResourceType.Gold, 500);

                BattleSetupTitanUpgradeDialog dialog = Open<BattleSetupTitanUpgradeDialog>("BattleSetupTitanUpgradeDialog");
                // The dialog is set up for a target level of 2, one above the level the titan
                // already has.
                dialog.SetTitan(ember, 2);
                Press(dialog.UpgradeButton);
                game.Step();
                Assert.Equal(2, game.Profile.Titans.GetTitanLevel("ember"));
                Assert.Equal(300, game.Resources.Get(ResourceType.Gold));
                Assert.Equal(2, Queued<UpgradeTitanCommand>().Req.upgradeTitan.upgradeLevel);

                // All queued requests are counted before the second attempt, so any request sent
                // by a refused upgrade would raise the count.
                int sent = Queued().Count;
                dialog = Open<BattleSetupTitanUpgradeDialog>("BattleSetupTitanUpgradeDialog");
                dialog.SetTitan(ember, 3);
                Press(dialog.UpgradeButton);
                game.Step();
                // The upgrade to level 3 with 300 gold is refused: the level, the gold and the
                // request count all stay as they were.
                Assert.Equal(2, game.Profile.Titans.GetTitanLevel("ember"));
                Assert.Equal(300, game.Resources.Get(ResourceType.Gold));
                Assert.Equal(sent, Queued().Count);
            }
        }

        [Fact]
        public void GearIsEquippedUnequippedAndSoldButNotSoldWhileWorn()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Titans(config);
                config.titanGear = new[]
                {
                    new TitanGearTemplate { id = "helm", name = "helm", rarity_id = "common", allowedAllTitans = true, sellPrice = new Resource { type = ResourceType.Gold, amount = 30 } },
                };
            }))
            {
                // Titan gear is gated; the flag is set in live config and the cache is reset so
                // that the gear screens read the new value.
                global::Config.LiveConfig.featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig { titanGearEnabled = true };
                FeatureFlags.ResetCache();
                game.Profile.Titans.SetTitanLevel("ember", 1);
                game.Profile.TitanGear.AddNewGear(new TitanGearReward(global::Config.GameHandle.Root) { gear_id = "helm", quantity = 1 });
                TitanGearTO helm = game.Profile.TitanGear.GetAllGear().Single();
                // Gold starts at 100, so the helm's sell price of 30 shows up later as 130.
                game.Resources.Set(ResourceType.Gold, 100);

                // The titan's screen -> gear: its one free slot opens the picker, which lists the helm; the helm tapped, the
                // gear panel's button equips it in that slot.
                TitanCollectionDetailDialog.ShowTitanDialog("ember");
                game.Step();
                OfflineGame.Press(RootUI.Instance.GetCurrentDialog(), "TitanGearButtonClicked");
                game.Step();
                TitanGearDialog dialog = (TitanGearDialog)RootUI.Instance.GetCurrentDialog();
                // The titan has exactly one gear slot here; clicking its collider opens the picker
                // that lists owned gear.
                Press(dialog.GetComponentsInChildren<TitanGearSlotSymbol>().Single().ClickCollider);
                game.Step();
                TitanGearInformationDisplay row = ((TitanGearPickerDialog)RootUI.Instance.GetCurrentDialog()).GetComponentsInChildren<TitanGearInformationDisplay>().Single();
                OfflineGame.Click(row.GetComponent<ButtonSymbol>());
                game.Step();
                // The equip button belongs to the information panel of the gear dialog, read
                // through its InformationDisplay field, not to the picker.
                TitanGearInformationDisplay panel = Field<TitanGearInformationDisplay>(dialog, "InformationDisplay");
                OfflineGame.Press(panel, "OnEquipUnEquipClick");
                // The helm is in slot 0 on ember after the equip.
                Assert.Equal(0, game.Profile.TitanGear.GetSlotGearIsIn(helm));
                Assert.Equal("ember", game.Profile.TitanGear.GetTitanGearIsEquipped(helm));
                Assert.Equal("ember", Queued<TitanGearEquipCommand>().Req.titanGearEquip.titanId);

                // Selling while the helm is worn must queue no sell command.
                new TitanGearInventoryItem(game.Profile, helm, 0, 0, 0).DoSell();
                Assert.Null(Queued<TitanGearSellCommand>());

                // The worn slot shown, the gear panel's button now unequips it.
                game.Step();
                OfflineGame.Press(panel, "OnEquipUnEquipClick");
                Assert.False(game.Profile.TitanGear.IsGearEquipped(helm));
                Assert.NotNull(Queued<TitanGearUnEquipCommand>());

                // Once unequipped, the same sell removes the helm from the inventory and adds its
                // price to the gold.
                new TitanGearInventoryItem(game.Profile, helm, 0, 0, 0).DoSell();
                Assert.Empty(game.Profile.TitanGear.GetAllGear());
                Assert.Equal(130, game.Resources.Get(ResourceType.Gold));
                Assert.NotNull(Queued<TitanGearSellCommand>());
            }
        }

        [Fact]
        public void ADuplicateTitansRewardClosedWithoutAChoiceGivesItsPrimusMaterial()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Titans(config);
                // Giving the first configured titan a duplicate material makes a reward for an
                // already owned titan pay out that material.
                config.titans[0].duplicateTitanMaterial_id = "shard";
            }))
            {
                global::Config.LiveConfig.featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig { duplicateTitanRewardOptions = true };
                FeatureFlags.ResetCache();
                game.Profile.Titans.SetTitanLevel("ember", 1);

                // The owned titan's reward dialog (the titan reward prefab's scripts) closed by its close, no reward chosen.
                RewardDialog dialog = RewardDialog.Show(new com.torvinex.wolf.commands.RewardTO { id = "r-1", rewardTemplate = new TitanLevelReward(global::Config.GameHandle.Root) { titan_id = "ember" } });
                // TitanRewardDialog is added to the shown dialog by hand, and one step lets it
                // start before the dialog is closed.
                dialog.gameObject.AddComponent<TitanRewardDialog>();
                game.Step();
                dialog.Close();
                // Closing without a choice must grant exactly one material, the configured
                // "shard".
                Assert.Equal("shard", game.Profile.Inventory.GetAllMaterials().Single().material_id);
            }
        }

        [Fact]
        public void AMaxLevelTitansPrestigeStartsOnTheConfirmsYes()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Titans(config);
                // With the common rarity's maximum at 3, setting ember to level 3 puts it at the
                // maximum prestige needs; one prestige is allowed, fire may prestige and one
                // duration entry is present.
                config.rarities[0].maxTitanLevelRange = new IntRange { max = 3 };
                config.globals.titanRarityForPrestiging_id = "common";
                config.globals.defaultNumberOfPrestigesAllowed = 1;
                config.globals.prestigeForElement = new[] { new PrestigeForElement { elementType = TitanElementType.TitanElementFire, canPrestige = true } };
                config.globals.prestigingDurations = new[] { new PrestigeDuration() };
            }))
            {
                global::Config.LiveConfig.featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig { ancientPrestiging = true };
                FeatureFlags.ResetCache();
                game.Profile.Titans.SetTitanLevel("ember", 3);

                // The titan's dialog shows its prestige button, which asks for confirmation (TitanCollectionSingleTitanDialog).
                TitanCollectionDetailDialog.ShowTitanDialog("ember");
                game.Step();
                OfflineGame.Click(Field<ButtonSymbol>(RootUI.Instance.GetCurrentDialog(), "UpgPrestigeButton"));
                game.Step();
                // FindObjectsOfType with Single asserts that exactly one confirm dialog is open
                // when its confirm handler is called.
                OfflineGame.Press(UnityEngine.Object.FindObjectsOfType<PrestigeConfirmDialog>().Single(), "ConfirmClicked");
                game.Step();
                Assert.True(game.Profile.Titans.IsPrestiging("ember"));
            }
        }

        [Fact]
        public void TheTitanCollectionLevelIsTheLastOnceItsPointsReachTheLastThreshold()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Titans(config);
                config.titanCollectionPoints = new TitanCollectionPoints { pointsPerTitan = 10, pointsPerLevel = 5, collectionLevels = new[] { 0, 10, 20 } };
            }))
            {
                // One titan at level 2 gives 10 + 2 * 5 = 20 points: the last threshold, the third level.
                game.Profile.Titans.SetTitanLevel("ember", 2);
                TitanCollection.Utils.CollectionLevel level = TitanCollection.Utils.GetCollectionLevel();
                Assert.Equal(20, level.CurrentPoints);
                // CurrentLevel counts from 0, so the third threshold reads as 2.
                Assert.Equal(2, level.CurrentLevel);
            }
        }
    }
}
