using System;
using System.Collections.Generic;
using System.Reflection;
using com.torvinex.wolf.config;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The prefab -> script table: each prefab the game loads that the project does not hold, with the script it
    /// carries, read from the code that opens it. A blank placeholder gains only the exact type a caller asks for, so
    /// this names each prefab whose caller asks for a base type: every dialog (RootUI.AddDialog casts to BaseDialog),
    /// the maps (SceneTransitions asks MapView) with their HUDs (MapView asks BaseHudUi) and cameras (tagged
    /// MainCamera, so Camera.main finds them), the building context panel (CanvasContextMenu asks
    /// CanvasContextBase), the chat sidebar, crafting, the kingdom league and leaderboard dialogs. The paths are those
    /// the code loads ("UI/SystemErrorDialog") and those the shipped gameconfig names (StartConfig: the asset of
    /// uiConfig.settingsDialog is "uiConfig/settingsDialog"); the engine stand-in applies a path's registration to its
    /// managed link's resource ("Managed/&lt;lod&gt;/uiConfig/settingsDialog") too.
    /// </summary>
    public static class Prefabs
    {
        // Prefab path -> the script it carries.
        private static readonly Dictionary<string, Type> Scripts = new Dictionary<string, Type>
        {
            // Dialogs the code loads by path.
            { "UI/DevLoginDialog", typeof(DevLoginDialog) },
            { "UI/BattleIntro", typeof(BattleIntroScreen) },

            // uiConfig's dialogs and panels.
            { "uiConfig/singleLeaderboardDialog", typeof(SingleLeaderboardDialog) },
            { "uiConfig/warLeaderboard", typeof(WarPlayersLeaderboard) },
            { "uiConfig/contestFinishedDialog", typeof(ContestFinishedDialog) },
            { "uiConfig/kingdomLeagueLeaderboard", typeof(KingdomLeagueLeaderboardDialog) },
            { "uiConfig/leagueChangedDialog", typeof(LeagueChangedDialog) },
            { "uiConfig/battleStoneUsedDialog", typeof(BattleStoneUsedDialog) },
            { "uiConfig/troopUpgradesDialog", typeof(TroopUpgradesDialog) },
            { "uiConfig/troopUpgradedDialog", typeof(UpgradedTroopDialog) },
            { "uiConfig/reportOffenceDialog", typeof(ReportDialog) },
            { "uiConfig/kingdomLeagueInactiveDialog", typeof(KingdomLeagueInactiveDialog) },
            { "uiConfig/kingdomLeagueWaitingDialog", typeof(KingdomLeagueWaitingDialog) },
            { "uiConfig/kingdomLeagueInprogressDialog", typeof(KingdomLeagueDialog) },
            { "uiConfig/kingdomLeaguePostDialog", typeof(KingdomLeaguePostDialog) },
            { "uiConfig/resumeBattleDialog", typeof(ResumeBattleDialog) },
            { "uiConfig/alliancePortalDialog", typeof(AlliancePortalDialog) },
            { "uiConfig/donateTroopDialog", typeof(DonateTroopDialog) },
            { "uiConfig/newsFeedPrefab", typeof(NewsFeed) },
            { "uiConfig/boostSelectorDialog", typeof(BoostSelectorDialog) },
            { "uiConfig/troopDetailDialogPrefab", typeof(TroopDetailDialog) },
            { "uiConfig/profileConflictDialog", typeof(ProfileConflictDialog) },
            { "uiConfig/profileConflictConfirmDialog", typeof(ProfileConflictConfirmDialog) },
            { "uiConfig/chestDialog", typeof(ChestDialog) },
            { "uiConfig/rewardDialog", typeof(RewardDialog) },
            { "uiConfig/materialRewardDialog", typeof(RewardDialog) },
            { "uiConfig/titanRewardDialog", typeof(RewardDialog) },
            { "uiConfig/statueUpgradeDialog", typeof(RewardDialog) },
            { "uiConfig/giftReceivedDialog", typeof(RewardDialog) },
            { "uiConfig/mithrilMaxedDialog", typeof(RewardDialog) },
            { "uiConfig/redeemPromoCodeDialog", typeof(PromoCodeEntryDialog) },
            { "uiConfig/promoCodeFailDialog", typeof(PromoCodeErrorDialog) },
            { "uiConfig/troopUpgradeDialogPrefab", typeof(TroopUpgradeDialog) },
            { "uiConfig/battleStoneRequirementDialog", typeof(BattleStoneRequirementDialog) },
            { "uiConfig/allianceHubMenu", typeof(AllianceHubDialog) },
            { "uiConfig/allianceProjectCompleteDialog", typeof(AllianceProjectCompleteDialog) },
            { "uiConfig/selectAvatarDialog", typeof(AvatarDialog) },
            { "uiConfig/defenceResultDialog", typeof(DefenceResultDialog) },
            { "uiConfig/faqCategoriesDialog", typeof(ContactUsDialog) },
            { "uiConfig/faqCategoryDialog", typeof(ContactUsCategoryDialog) },
            { "uiConfig/dailyRewardDialog", typeof(DailyRewardDialog) },
            { "uiConfig/battleWinFX", typeof(BattleResultFXDialog) },
            { "uiConfig/battleLoseFX", typeof(BattleResultFXDialog) },
            { "uiConfig/dailyCampaignDialog", typeof(DailyCampaignDialog) },
            { "uiConfig/allianceProjectLevelsDialog", typeof(AllianceProjectLevelsDialog) },
            { "uiConfig/tavernCollectDialog", typeof(TavernCollectDialog) },
            { "uiConfig/tavernConnectDialog", typeof(TavernConnectDialog) },
            { "uiConfig/statueBrowseDialog", typeof(StatueBrowseDialog) },
            { "uiConfig/totaliserDialog", typeof(PointsEventDialog) },
            { "uiConfig/buyPointsDialog", typeof(BuyPointsDialog) },
            { "uiConfig/titanTrialsDetailDialog", typeof(TitanTrialsDetailDialog) },
            { "uiConfig/evolveTitanDialog", typeof(TitanEvolveDialog) },
            { "uiConfig/mithrilCollectionDialog", typeof(MithrilCollectionDialog) },
            { "uiConfig/relicBiddingLostDialog", typeof(RelicBiddingLostDialog) },
            { "uiConfig/relicWarContestFinishedDialog", typeof(RelicWarContestFinishedDialog) },
            { "uiConfig/relicWarBiddingStartedDialog", typeof(RelicWarBiddingStartedDialog) },
            { "uiConfig/giftSentDialog", typeof(GiftSentDialog) },
            { "uiConfig/giftAllianceSelectDialog", typeof(GiftAllianceSelectDialog) },
            { "uiConfig/giftAllianceBundleDialog", typeof(GiftAllianceBundleDialog) },
            { "uiConfig/craftingElementDialog", typeof(CraftingElementDialog) },
            { "uiConfig/itemExpiredDialog", typeof(ItemExpiredDialog) },
            { "uiConfig/liveOpsBundleDialog", typeof(LiveOpsBundleDialog) },
            { "uiConfig/liveOpsAllianceBundleDialog", typeof(LiveOpsBundleDialog) },
            { "uiConfig/prestigeConfirmDialog", typeof(PrestigeConfirmDialog) },
            { "uiConfig/spellTowerAncientInfoDialog", typeof(SpellTowerAncientInfoDialog) },
            { "uiConfig/titanCollectionDialog", typeof(TitanCollection.TtianCollectionDialog) },
            { "uiConfig/titanCollectionLevelUp", typeof(TitanCollection.TitanCollectionLevelUpDialog) },
            { "uiConfig/titanDialogPrefab", typeof(TitanCollectionSingleTitanDialog) },
            { "uiConfig/beastInfoDialog", typeof(DragonInfoDialog) },
            { "uiConfig/beastAlert", typeof(DragonAlertDialog) },
            { "uiConfig/gachaDetails", typeof(GachaDetailsDialog) },
            { "uiConfig/gdprDialog", typeof(GdprDialog) },
            // Shown through OnShowDialog, whose launcher asks BaseDialog (UiDialogLauncher.ShowDialog).
            { "uiConfig/titanStatsDialog", typeof(BaseDialog) },
            { "uiConfig/titanCollectionLeaderboard", typeof(BaseDialog) },

            // uiDialogMigration's dialogs.
            { "uiDialogMigration/AllianceLeaderboardDialog", typeof(AllianceLeaderboardDialog) },
            { "uiDialogMigration/AllianceRoleChangeDialog", typeof(AllianceRoleChangeDialog) },
            { "uiDialogMigration/BattleSequenceResult", typeof(BattleSequenceResultScreen) },
            { "uiDialogMigration/CreateAllianceDialog", typeof(CreateAllianceDialog) },
            { "uiDialogMigration/EmailAccessEntryDialog", typeof(EmailAccessDialog) },
            { "uiDialogMigration/EnterAccessCodeDialog", typeof(EarlyAccessDialog) },
            { "uiDialogMigration/JoinAllianceDialog", typeof(JoinAllianceDialog) },
            { "uiDialogMigration/KingDefeatedDialog", typeof(KingDefeatedDialog) },
            { "uiDialogMigration/LeagueLevelsDialog", typeof(LeagueLevelsDialog) },
            { "uiDialogMigration/MessageEntryDialog", typeof(MessageEntryDialog) },
            { "uiDialogMigration/RecoveryCodeDialog", typeof(RecoveryCodeDialog) },
            { "uiDialogMigration/WaitingJoinAllianceDialog", typeof(WaitingJoinAllianceDialog) },
            { "uiDialogMigration/WarResultDialog", typeof(WarResultDialog) },

            // relicConfig's dialogs.
            { "relicConfig/relicsDialog", typeof(RelicsDialog) },
            { "relicConfig/relicWarBiddingDialog", typeof(RelicWarBiddingDialog) },

            // globals.guardianMode's dialogs: the elite mode's invite, or its active dialog once enrolled
            // (UserGuardianMode.ShowMainDialog), its season intro and the demoted dialog (GuardianModeChangeNotification).
            { "guardianMode/inviteDialog", typeof(GuardianInviteDialog) },
            { "guardianMode/activeDialog", typeof(GuardianActiveDialog) },
            { "guardianMode/seasonIntroDialog", typeof(GuardianSeasonIntroDialog) },
            { "guardianMode/demotedDialog", typeof(GuardianDemotedDialog) },

            // The info slides' dialog and the panel it lists each item of the slide in (TutorialSlideDialog.ShowDialog, Setup).
            { StartConfig.SlideDialogAsset, typeof(TutorialSlideDialog) },
            { StartConfig.SlidePanelAsset, typeof(TutorialSlidePanel) },

            // The map HUDs, which the maps' prefabs name (MapView.MapUIPrefab).
            { "UI/WarMapUI", typeof(WarMapUI) },
        };

        // Map prefab path -> its map script, its HUD prefab and the script of its node prefab (null: it makes none).
        private static readonly Dictionary<string, (Type Map, string Hud, Type Node)> Maps = new Dictionary<string, (Type, string, Type)>
        {
            { "uiConfig/worldMapPrefab", (typeof(WorldMap), "UI/WorldMapUI", typeof(WorldMapNodeView)) },
            { "uiConfig/allianceMapPrefab", (typeof(AllianceMap), "UI/AllianceMapUI", null) },
            { "uiConfig/warMapPrefab", (typeof(WarMap), "UI/WarMapUI", typeof(WarMapNodeView)) },
            { "uiConfig/campaignMapPrefab", (typeof(CampaignMap), "UI/CampaignMapUI", typeof(CampaignMapNodeView)) },
        };

        private const int MapSpawnPoints = 3;
        private static readonly FieldInfo DefaultNodePrefab = PrivateField(typeof(MapView), "defaultNodePrefab");

        // The loading screens (Transition.GetPrfab).
        private static readonly string[] Transitions = { "UI/Transition", "UI/TransitionWolf", "UI/TransitionTransparent", "UI/TransitionBattle", "UI/TransitionAssetBundle", "UI/TransitionSurvivalBattle" };

        // Dialog template prefabs BasicDialog.Show loads by type (StartConfig's dialogs), with the buttons they carry (the
        // alliance change-role dialog gives three: Cancel and two roles, AllianceMemberContextOverlay.ChangeRoleClicked).
        public static readonly string[] BasicDialogTypes = { "title-headline-1", "title-headline-2" };
        private const int BasicDialogButtons = 3;

        // The building info prefabs (BuildingInfoTemplate.infoPrefab) of the building types with a panel of their own,
        // with that panel: a tapped building opens the one of its type (EntityConfigUtils.GetBuildingType,
        // FindInfoTemplate), the type whose records its Populate reads. StartConfig names each for its type
        // (StartConfig.BuildingInfoPanelAsset); any other type opens the upgrade panel ("UI/BuildingInfo").
        public static readonly (BuildingType Type, Type Panel)[] BuildingPanels =
        {
            (BuildingType.Production, typeof(CanvasContextResource)),
            (BuildingType.Storage, typeof(CanvasContextResource)),
            (BuildingType.Titan, typeof(CanvasCtxTabs)),
            (BuildingType.TroopUnlock, typeof(CanvasCtxBarrack)),
            (BuildingType.TroopUpgrade, typeof(CanvasCtxTabs)),
            (BuildingType.TroopPortal, typeof(CanvasContextTroopPortal)),
            (BuildingType.TitanDefence, typeof(CanvasCtxTitanJunction)),
            (BuildingType.TitanBattleTroop, typeof(CanvasCtxTitanJunction)),
            (BuildingType.Castle, typeof(CanvasCtxCastle)),
            (BuildingType.Chargable, typeof(CanvasCtxChargable)),
            (BuildingType.Chargeable, typeof(CanvasCtxChargable)),
            (BuildingType.AlliancePortal, typeof(CanvasContextAlliancePortal)),
            (BuildingType.Tavern, typeof(CanvasCtxTavern)),
            (BuildingType.StatuePlinth, typeof(CanvasCtxStatue)),
            (BuildingType.Decoration, typeof(CanvasContextSell)),
            (BuildingType.MithrilUpgradeable, typeof(CanvasCtxMithril)),
            (BuildingType.RelicBuilding, typeof(CanvasContextRelic)),
            (BuildingType.AlchemyHut, typeof(CanvasContextAlchemyHut)),
            (BuildingType.ChargeableAndMithrilUpgradeable, typeof(CanvasCtxMithrilAndSections)),
        };

        // The screens' buttons as the inspector wires them (the script, the field holding its button, the handler): a
        // button's click sends its handler to the script (ButtonSymbol.ClickTarget, ClickFunctionName); a button whose
        // script wires its click itself in code (handler null) has no ClickTarget; a button no field holds (field null) is
        // a blank prefab of its own ("<path>/<handler>") under the script. WireButtons applies them to a prefab's script.
        private static readonly (Type Script, string Button, string Handler)[] Buttons =
        {
            (typeof(CanvasContextUpgrade), "UpgradeButton", null),
            (typeof(CanvasContextSell), "sellButton", null),
            (typeof(CanvasCtxChargable), "BoostButton", "BoostClicked"),
            (typeof(CanvasContextBlacksmith), "button", "UpgradeTroopClicked"),
            (typeof(CanvasCtxStatue), "selectButton", "OnClickSelect"),
            (typeof(CanvasContextAlchemyHut), "showCraftingRecipesButton", "ShowCraftingRecipesClicked"),
            (typeof(CanvasContextAlchemyHut), "bottomCraftingButton", "CraftingBottomButtonPressed"),
            (typeof(CanvasCtxMithrilUpgrade), "UpgradeMithrilButtonResources", "UpgradeMithrilButtonClicked"),
            (typeof(CanvasCtxMithrilUpgrade), "RemoveMithrilButtonResources", "RemoveMithrilButtonClicked"),
            (typeof(ShopCategoryDialogItem), "tooltipButton", "ShowGachaDetails"),
            (typeof(ReportDialog), "submitButton", "SubmitClicked"),
            (typeof(CanvasCtxTavern), null, "OnClickCollect"),
            (typeof(CanvasCtxTavern), null, "OnClickInvite"),
            (typeof(CanvasCtxBarrack), null, "ChangeTroopsClicked"),
            (typeof(CanvasContextAlliancePortal), null, "OpenDonationsDialog"),
            // The home HUD's buttons (the debug self-battle button's code wires its click: CanvasHud.RefreshDebugHUD; the
            // video button shows when an ad may be watched: RefreshVideo), its edit-mode bar's (WorldEditorUI: its code
            // shows and hides the multi-select, build-more, batch-upgrade and remove buttons), the player bar's, the hub's
            // (its Start hides the elite, tournament, relics, titan trials, gifting and daily reward buttons by feature)
            // and the world map HUD's (its back button's code wires its click: WorldMapUI.Awake).
            (typeof(CanvasHud), null, "StartEditModeClicked"),
            (typeof(CanvasHud), null, "BattleClicked"),
            (typeof(CanvasHud), null, "BattleLogClicked"),
            (typeof(CanvasHud), null, "Rankings"),
            (typeof(CanvasHud), null, "PointsEvent"),
            (typeof(CanvasHud), null, "OpenHub"),
            (typeof(CanvasHud), null, "NotificationClicked"),
            (typeof(CanvasHud), null, "PlayerIconClicked"),
            (typeof(CanvasHud), null, "HubClicked"),
            (typeof(CanvasHud), "BattleSelfButton", null),
            (typeof(CanvasHud), null, "OpenShop"),
            (typeof(CanvasHud), null, "OpenAlliance"),
            (typeof(CanvasHud), "VideoButtonRoot", "WatchVideo"),
            (typeof(WorldEditorUI), "InfoButton", "ToggleInfoVisibleClicked"),
            (typeof(WorldEditorUI), "MultiSelectButton", "MultiSelectClicked"),
            (typeof(WorldEditorUI), "CommitButton", "CommitEditClicked"),
            (typeof(WorldEditorUI), null, "CancelEditClicked"),
            (typeof(WorldEditorUI), null, "RotateLeftClicked"),
            (typeof(WorldEditorUI), null, "RotateRightClicked"),
            (typeof(WorldEditorUI), "BuildMoreButton", "BuildMoreClicked"),
            (typeof(WorldEditorUI), "BatchUpgradeButton", "BatchUpgradeClicked"),
            (typeof(WorldEditorUI), "RemoveButton", "RemoveSelection"),
            (typeof(WorldEditorUI), null, "RemoveAll"),
            (typeof(PlayerHud), null, "NotificationClicked"),
            (typeof(PlayerHud), null, "QuestClicked"),
            (typeof(PlayerHud), null, "PlayerIconClicked"),
            (typeof(PlayerHud), null, "PlayerNameClicked"),
            (typeof(HubDialog), null, "OpenSettings"),
            (typeof(HubDialog), null, "OpenInventory"),
            (typeof(HubDialog), "eliteModeButton", "OpenElite"),
            (typeof(HubDialog), "personalTournamentButton", "OpenPersonalTournament"),
            (typeof(HubDialog), null, "OpenBattleHistory"),
            (typeof(HubDialog), null, "OpenTitanCollection"),
            (typeof(HubDialog), null, "ContactUsClicked"),
            (typeof(HubDialog), "relicsButton", "RelicWarsClicked"),
            (typeof(HubDialog), null, "OpenQuests"),
            (typeof(HubDialog), "titanTrialButton", "OpenTitanTrials"),
            (typeof(HubDialog), "giftingRoot", "OpenGifting"),
            (typeof(HubDialog), null, "EditModeClicked"),
            (typeof(HubDialog), "dailyRewardButton", "DailyRewardClicked"),
            (typeof(WorldMapUI), "backToVillageButton", null),
            (typeof(WorldMapUI), null, "OpenPVP"),
            (typeof(WorldMapUI), null, "OpenAlliance"),
            (typeof(WorldMapUI), null, "Rankings"),
            (typeof(WorldMapUI), null, "PointsEvent"),
            (typeof(SettingsDialog), "changeNameButton", "ChangeNameClicked"),
            (typeof(SettingsDialog), null, "HandleNotificationCliked"),
            (typeof(HonorLeaderboard), "playerSearch", "ClickSearchPlayer"),
            (typeof(HonorLeaderboard), null, "ClickSearchAlliance"),
            (typeof(SearchAllianceUI), "searchButton", "OnSearchClicked"),
            (typeof(SearchPlayerUI), "searchButton", "OnSearchClicked"),
            (typeof(JoinAllianceDialog), null, "JoinClicked"),
            (typeof(JoinAllianceDialog), null, "CreateClicked"),
            (typeof(CreateAllianceDialog), null, "Submit"),
            (typeof(InventoryDialog), "useButton", "UseItem"),
            (typeof(InventoryDialog), "Button", "Battle"),
            (typeof(TitanCollection.TtianCollectionDialog), null, "OnTooltipClicked"),
            (typeof(SideBarChannelPage), "chatSubmit", "OnChatSubmit"),
            (typeof(SideBarChannelPage), null, "BackClicked"),
            (typeof(SideBarChannelPage), null, "ScrollToTopClicked"),
            (typeof(CampaignMapUI), null, "BackClicked"),
            (typeof(CampaignMapUI), null, "MapClicked"),
            (typeof(CampaignMapNodeUI), "battleButton", "BattleClicked"),
            // The battle HUD's buttons; the deployer beside it takes the squads', roost's and titan's clicks.
            (typeof(BattleHud), "ChangeTroopsButton", "ChangeSquadsClicked"),
            (typeof(BattleHud), "ChangeRoostButton", "ChangeDragonClicked"),
            (typeof(BattleHud), "RecordBattleButton", "RecordButtonPressed"),
            (typeof(BattleHud), "boostSelectorButton", "OnSelectBoost"),
            (typeof(BattleDeployer), null, "ChangeTitanClicked"),
            (typeof(BattleDeployer), "TitanGearButton", "ShowTitanGearClicked"),
            (typeof(BattleSetupTroopSelector), "ConfirmButton", "ConfirmSelectionIfLegal"),
            (typeof(BattleResultScreen), "replayButton", "ReplayClicked"),
            (typeof(BattleResultScreen), "prevButton", "PrevPageClicked"),
            (typeof(BattleResultScreen), "nextButton", "NextPageClicked"),
            (typeof(BattleResultScreen), "retryButton", "RetryBattle"),
            (typeof(BattleInfoReplay), "Button", "ShowReplay"),
            (typeof(BattleInfoRevenge), "Button", "RevengeClicked"),
            (typeof(BattleInfoVisit), "Button", "VisitOpponent"),
            (typeof(DailyCampaignDialog), null, "OnClick"),
            (typeof(NamePlayerDialog), null, "RandomClicked"),
            // The alliance map HUD, hub and info dialog with its member rows; the titan dialogs, trials and their rows; the
            // crafting dialogs' rows and craft button; the chest's close and the daily reward's claim.
            (typeof(AllianceMapUI), null, "OpenLeaderboards"),
            (typeof(AllianceMapUI), null, "AllianceEmblemClicked"),
            (typeof(AllianceMapUI), null, "OpenWar"),
            (typeof(AllianceMapUI), "relicWarsButton", "OpenRelicWar"),
            (typeof(AllianceMapUI), null, "PointsEvent"),
            (typeof(AllianceMapUI), null, "GoToWorldMap"),
            (typeof(AllianceMapUI), null, "SelectInProgressProject"),
            (typeof(AllianceHubDialog), "SettingsButton", "OpenSettings"),
            (typeof(AllianceHubDialog), "relicsButton", "OpenRelicWar"),
            (typeof(AllianceHubDialog), null, "OpenProfile"),
            (typeof(AllianceHubDialog), null, "OpenLeaderboards"),
            (typeof(AllianceHubDialog), null, "OpenWar"),
            (typeof(AllianceInfoDialog), "joinButton", "JoinClicked"),
            (typeof(AllianceInfoDialog), null, "LeaveClicked"),
            (typeof(AllianceInfoDialog), null, "VisitClicked"),
            (typeof(AllianceInfoDialog), "reportButton", "ReportClicked"),
            (typeof(AllianceInfoDialog), null, "SortMembersByScore"),
            (typeof(AllianceInfoDialog), null, "SortMembersByLoyalty"),
            (typeof(LeaderboardItem), null, "ViewPlayer"),
            (typeof(TitanCollectionDialog), "TitanTrialButton", "OnTitanTrialClick"),
            (typeof(TitanCollectionDialog), null, "OnTitanCollectionClick"),
            (typeof(TitanCategoryButton), "Button", "OnClick"),
            (typeof(TitanCollectionSingleTitanDialog), null, "TitanGearButtonClicked"),
            (typeof(TitanCollectionSingleTitanDialog), null, "ShowTitanTroopStats"),
            (typeof(TitanTrialsItem), "trialButton", "OnClick"),
            (typeof(TitanTrialsDetailDialog), "claimButton", "ClaimReward"),
            (typeof(RecipeFolderUI), "button", "FolderClicked"),
            (typeof(Crafting.RecipeElement), null, "OnRecipeClicked"),
            (typeof(Crafting.BuildingListEntry), null, "BuildingSelected"),
            (typeof(Crafting.CraftButton), "craftButton", "OnCraftButton"),
            (typeof(Crafting.CraftButton), "collectButton", "OnCollectButton"),
            (typeof(Crafting.CraftButton), "skipButton", "OnSkipButton"),
            (typeof(Crafting.CraftButton), "skipFreeButton", "OnSkipButton"),
            (typeof(ChestDialog), "closeButton", "Close"),
            (typeof(DailyRewardDialog), "buttonLabel", "OnClaimClicked"),
            // The alliance emblem's confirm and its palettes' paging, the titan gear's equip/unequip and info, the prestige's
            // yes, the boost selector's more and more-info, the titan enhance dialog's spell tree (its levels).
            (typeof(FlagCreatorDialog), null, "OnConfirm"),
            (typeof(PaletteSelector), "leftButton", "OnLeft"),
            (typeof(PaletteSelector), "rightButton", "OnRight"),
            (typeof(TitanGearInformationDisplay), "UnEquipButton", "OnEquipUnEquipClick"),
            (typeof(TitanGearDialog), null, "InfoButtonClicked"),
            (typeof(PrestigeConfirmDialog), "yesButton", "ConfirmClicked"),
            (typeof(BoostSelectorDialog), "MoreButton", "OnClickMore"),
            (typeof(BoostSelectorDialog), "MoreInfo", "OnMoreInfo"),
            // The info slide's continue (its close button shows only with a link to open).
            (typeof(TutorialSlideDialog), "button", "ContinueClicked"),
            (typeof(TitanEnhanceDialog), "spellTreeCollider", "ShowLevels"),
        };

        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        // MithrilRuneWheel draws five level nodes.
        private const int RuneWheelNodes = 5;
        // A titan has 1 to 3 gear slots (TitanTemplate.numberOfGearSlots).
        private const int GearSlotCounts = 3;

        // The tabbed panels (CanvasCtxTabs) by building type: the page of their one tab (SATabbedUI's TabContents, each
        // populated with the building) and their upgrade page, which the panel adds from its upgradePrefab: the titan's
        // shows the selected titan and its level cap, the blacksmith's the troops to upgrade and the running upgrade.
        private static readonly (BuildingType Type, Type Page, Type Upgrade)[] TabbedPanels =
        {
            (BuildingType.Titan, typeof(CanvasCtxTitanChange), typeof(CanvasCtxTitanMax)),
            (BuildingType.TroopUpgrade, typeof(CanvasCtxBlacksmithTroops), typeof(CanvasContextBlacksmith)),
        };
        // CanvasCtxBlacksmithTroops shows a troop it can upgrade in each slot and hides the slots left over.
        private const int BlacksmithSlots = 5;
        // The titan elements, each with its griffin core (TitanCollection.CollectionByClassStats).
        private static readonly (TitanElementType Element, TitanElementType Griffin)[] TitanCategories =
        {
            (TitanElementType.TitanElementFire, TitanElementType.GriffinCoreFire),
            (TitanElementType.TitanElementIce, TitanElementType.GriffinCoreIce),
            (TitanElementType.TitanElementNature, TitanElementType.GriffinCoreNature),
            (TitanElementType.TitanElementLightning, TitanElementType.GriffinCoreLightning),
            (TitanElementType.TitanElementDeath, TitanElementType.GriffinCoreDeath),
            (TitanElementType.TitanElementChaos, TitanElementType.GriffinCoreChaos),
        };

        /// <summary>Registers every pair of the table with the engine (Engine.RegisterPrefab).</summary>
        public static void Register()
        {
            foreach (KeyValuePair<string, Type> pair in Scripts)
            {
                string path = pair.Key;
                Type script = pair.Value;
                Engine.RegisterPrefab(path, delegate(GameObject prefab) { WireButtons(prefab.AddComponent(script), path); });
            }
            foreach (KeyValuePair<string, (Type Map, string Hud, Type Node)> pair in Maps)
            {
                string path = pair.Key;
                (Type Map, string Hud, Type Node) map = pair.Value;
                Engine.RegisterPrefab(path, delegate(GameObject prefab)
                {
                    MapView view = (MapView)prefab.AddComponent(map.Map);
                    view.MapUIPrefab = Resources.Load<GameObject>(map.Hud);
                    TagMainCamera(view);
                    // Its node prefab (the serialized MapView.defaultNodePrefab) and the spawn points of its nodes,
                    // children of its spawnPositions.
                    if (map.Node != null) DefaultNodePrefab.SetValue(view, Resources.Load(path + "/node", map.Node));
                    Transform spawns = prefab.transform.Find("spawnPositions");
                    for (int i = 0; i < MapSpawnPoints; i++)
                    {
                        Transform spawn = Resources.Load<Transform>(path + "/spawn" + i);
                        spawn.SetParent(spawns, false);
                        spawn.localPosition = new Vector3(10f * i, 0f, 0f);
                    }
                });
            }
            // A loading screen's fade-out ends with its clip's OnFadedOut event; the stand-in plays no clip events, so
            // its placeholder has no fade-out clip and fades out at once (Transition.Out).
            foreach (string path in Transitions)
                Engine.RegisterPrefab(path, delegate(GameObject prefab) { prefab.AddComponent<Transition>().FadeOutClip = null; });
            // The building info prefab (BuildingInfoTemplate.infoPrefab): the panel a tapped building opens; its upgrade
            // button has no inspector-wired receiver, so the panel wires the click (CanvasContextUpgrade.Start).
            Engine.RegisterPrefab(StartConfig.BuildingInfoAsset, delegate(GameObject prefab)
            {
                prefab.AddComponent<CanvasContextUpgrade>().UpgradeButton.GetComponent<ButtonSymbol>().ClickTarget = null;
            });
            foreach ((BuildingType Type, Type Panel) panel in BuildingPanels)
            {
                string path = StartConfig.BuildingInfoPanelAsset(panel.Type);
                Engine.RegisterPrefab(path, delegate(GameObject prefab) { SetUpPanel((CanvasContextBase)prefab.AddComponent(panel.Panel), path); });
            }
            // The world view's camera looks down at the ground, so a screen point falls on a tile
            // (TileViewUtils.GetGroundPointFromScreen).
            Engine.RegisterPrefab("TileWorldRunner", delegate(GameObject prefab)
            {
                WorldView view = prefab.AddComponent<WorldView>();
                TagMainCamera(view);
                view.Camera.theCamera.transform.position = new Vector3(0f, 30f, -30f);
                view.Camera.theCamera.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
            });
            // The battle HUD (BattleHud.Show) carries its deployer (BattleDeployer, which reads the HUD beside it) with
            // the squads bar and spells bar whose buttons it deploys from; each bar's button is a prefab of its own
            // (BattleSquadsBar.ButtonPrefab, BattleSpellsBar.ButtonPrefab), not a child of the bar; the HUD's and the
            // deployer's buttons are wired (Buttons).
            Engine.RegisterPrefab("UI/BattleHud", delegate(GameObject prefab)
            {
                WireButtons(prefab.AddComponent<BattleHud>(), "UI/BattleHud");
                BattleDeployer deployer = prefab.AddComponent<BattleDeployer>();
                WireButtons(deployer, "UI/BattleHud");
                deployer.SquadsBar.ButtonPrefab = OwnPrefab(deployer.SquadsBar.ButtonPrefab, "UI/BattleHud/DeployTroopButton");
                deployer.SpellsBar.ButtonPrefab = OwnPrefab(deployer.SpellsBar.ButtonPrefab, "UI/BattleHud/DeploySpellButton");
            });
            // The connection-error dialog carries its one button (Continue: App.Restart).
            Engine.RegisterPrefab("UI/SystemErrorDialog", delegate(GameObject prefab) { AddButtons(prefab.AddComponent<BasicDialog>(), "UI/SystemErrorDialog", 1); });
            // The screen-recording dialog is a BasicDialog of two buttons (ScreenRecordingDialog.Show).
            Engine.RegisterPrefab("uiConfig/screenRecordingDialog", delegate(GameObject prefab) { AddButtons(prefab.AddComponent<BasicDialog>(), "uiConfig/screenRecordingDialog", 2); });
            foreach (string type in BasicDialogTypes)
            {
                string path = StartConfig.DialogAsset(type);
                Engine.RegisterPrefab(path, delegate(GameObject prefab) { AddButtons(prefab.AddComponent<BasicDialog>(), path, BasicDialogButtons); });
            }
            RegisterDialogParts();
            RegisterHudParts();
        }

        // The HUDs and the hub with their parts; their buttons are wired to their handlers (Buttons).
        private static void RegisterHudParts()
        {
            // The home HUD (CanvasHud.LoadPrefab) carries the world editor's bar (WorldEditorUI, which it requires); it
            // and the world map HUD add the player bar from their playerHudPrefab (CanvasHud.Awake, WorldMapUI.Awake), a
            // prefab of its own ("UI/PlayerHud").
            Engine.RegisterPrefab("UI/CanvasHud", delegate(GameObject prefab)
            {
                CanvasHud hud = prefab.AddComponent<CanvasHud>();
                WireButtons(hud, "UI/CanvasHud");
                WireButtons(hud.GetComponent<WorldEditorUI>(), "UI/CanvasHud");
                PlayerBar(hud);
            });
            Engine.RegisterPrefab("UI/WorldMapUI", delegate(GameObject prefab)
            {
                WorldMapUI hud = prefab.AddComponent<WorldMapUI>();
                WireButtons(hud, "UI/WorldMapUI");
                PlayerBar(hud);
            });
            Engine.RegisterPrefab("UI/PlayerHud", delegate(GameObject prefab) { WireButtons(prefab.AddComponent<PlayerHud>(), "UI/PlayerHud"); });
            // The hub's promo code button (its Start shows it by feature) opens the promo code dialog, which the hub has
            // no handler for (DialogOpenerButton).
            Engine.RegisterPrefab("uiConfig/hubDialog", delegate(GameObject prefab)
            {
                HubDialog hub = prefab.AddComponent<HubDialog>();
                WireButtons(hub, "uiConfig/hubDialog");
                DialogOpenerButton promo = ((GameObject)PrivateField(typeof(HubDialog), "promoCodeButton").GetValue(hub)).AddComponent<DialogOpenerButton>();
                promo.DialogPrefab = OwnPrefab(promo.DialogPrefab, "uiConfig/redeemPromoCodeDialog");
            });
        }

        // A HUD's player bar (its serialized playerHudPrefab).
        private static void PlayerBar(BaseHudUi hud)
        {
            FieldInfo field = PrivateField(hud.GetType(), "playerHudPrefab");
            field.SetValue(hud, OwnPrefab((PlayerHud)field.GetValue(hud), "UI/PlayerHud"));
        }

        // Dialogs with the parts their code reads and their buttons wired to its handlers.
        private static void RegisterDialogParts()
        {
            // The requirement dialog's call to action: Setup shows Button or the top-up's own button; each accepts
            // (RequirementDialog.CTAClicked).
            foreach (string path in new[] { "uiConfig/defaultResourceRequirementDialog", "uiConfig/imageResourceRequirementDialog" })
                Engine.RegisterPrefab(path, delegate(GameObject prefab)
                {
                    RequirementDialog dialog = prefab.AddComponent<RequirementDialog>();
                    Wire(dialog.Button, dialog, "CTAClicked");
                    Wire(dialog.FreeTopup.AddComponent<ButtonSymbol>(), dialog, "CTAClicked");
                    Wire(dialog.PaidTopup.AddComponent<ButtonSymbol>(), dialog, "CTAClicked");
                });
            // The premium spend's confirmation carries its confirm button (DiamondConfirmDialog.ConfirmClicked).
            Engine.RegisterPrefab("uiConfig/diamondConfirmDialog", delegate(GameObject prefab)
            {
                DiamondConfirmDialog dialog = prefab.AddComponent<DiamondConfirmDialog>();
                Wire(Part<ButtonSymbol>(dialog, "uiConfig/diamondConfirmDialog/ConfirmButton"), dialog, "ConfirmClicked");
            });
            // The naming dialog's submit button names the player (NamePlayerDialog.ConfirmClicked); no dialog follows the
            // naming (its optional postNamingDialog).
            foreach (string path in new[] { "uiDialogMigration/NameYourVillageDialog", "uiConfig/changeNameDialog" })
                Engine.RegisterPrefab(path, delegate(GameObject prefab)
                {
                    NamePlayerDialog dialog = prefab.AddComponent<NamePlayerDialog>();
                    dialog.postNamingDialog = null;
                    Wire((ButtonSymbol)PrivateField(typeof(NamePlayerDialog), "submitButton").GetValue(dialog), dialog, "ConfirmClicked");
                    // Its random button fills in a generated name (NamePlayerDialog.RandomClicked).
                    WireButtons(dialog, path);
                });
            // The titan enhance dialog's level info shows the next level's icon, title and description
            // (TitanLevelInfo.UpdateInfo). Its effects (TitanEnhanceDialog.DoEffects) show the glow for the count of
            // materials fused, one glow prefab of its own per material slot ("uiConfig/enhanceTitanDialog/glow1", ...;
            // TitanEnhanceMaterialSelect.NumMaterialSlots), and end with its screen flash, a prefab of its own too. Its spell
            // tree opens the titan's levels (Buttons).
            Engine.RegisterPrefab("uiConfig/enhanceTitanDialog", delegate(GameObject prefab)
            {
                TitanEnhanceDialog dialog = prefab.AddComponent<TitanEnhanceDialog>();
                WireButtons(dialog, "uiConfig/enhanceTitanDialog");
                LevelInfoParts(PrivateField(typeof(TitanEnhanceDialog), "titanLevelInfo").GetValue(dialog), dialog, "uiConfig/enhanceTitanDialog");
                GameObject[] glows = new GameObject[dialog.GetComponent<TitanEnhanceMaterialSelect>().NumMaterialSlots];
                for (int i = 0; i < glows.Length; i++) glows[i] = Resources.Load<GameObject>("uiConfig/enhanceTitanDialog/glow" + (i + 1));
                PrivateField(typeof(TitanEnhanceDialog), "glowPrefabs").SetValue(dialog, glows);
                FieldInfo screenFlash = PrivateField(typeof(TitanEnhanceDialog), "screenFlashPrefab");
                screenFlash.SetValue(dialog, OwnPrefab(((GameObject)screenFlash.GetValue(dialog)).transform, "uiConfig/enhanceTitanDialog/screenFlash").gameObject);
            });
            // The level-up dialog that follows shows the level in its single item, whose level info shows that level's
            // icon, title and description (TitanEnhanceLevelUpDialog.SetupSingle, TitanLevelsItem.Setup).
            Engine.RegisterPrefab("uiConfig/titanEnhanceLevelUpDialog", delegate(GameObject prefab)
            {
                TitanEnhanceLevelUpDialog dialog = prefab.AddComponent<TitanEnhanceLevelUpDialog>();
                WireButtons(dialog, "uiConfig/titanEnhanceLevelUpDialog");
                TitanLevelsItem single = (TitanLevelsItem)PrivateField(typeof(TitanEnhanceLevelUpDialog), "Single").GetValue(dialog);
                LevelInfoParts(PrivateField(typeof(TitanLevelsItem), "levelInfo").GetValue(single), single, "uiConfig/titanEnhanceLevelUpDialog/Single");
            });
            // The titan's levels list a row for each level from an item prefab of its own, whose level info shows that level's
            // icon, title and description (TitanLevelsDialog.Setup, TitanLevelsItem.Setup).
            Engine.RegisterPrefab("uiConfig/titanLevelsDialog", delegate(GameObject prefab)
            {
                Component item = OwnItem(prefab.AddComponent<TitanLevelsDialog>(), typeof(TitanLevelsDialog), "itemPrefab", "uiConfig/titanLevelsDialog/item");
                LevelInfoParts(PrivateField(typeof(TitanLevelsItem), "levelInfo").GetValue(item), item, "uiConfig/titanLevelsDialog/item");
            });
            // The titan gear dialog's info button and its gear panel's equip and unequip (Buttons); its slot layouts, one for
            // each gear-slot count (TitanTemplate.numberOfGearSlots, 1 to GearSlotCounts; TitanGearDialog.Populate shows the
            // one that fits): a panel ("<path>/Slots2") of that many slots ("<path>/Slots2/Slot0", ...), each tapped on its
            // click collider (TitanGearSlotSymbol.Start); a free slot opens the gear picker (TitanGearDialog.SlotClicked).
            Engine.RegisterPrefab("uiConfig/titanGearGearOverlayPrefab", delegate(GameObject prefab)
            {
                TitanGearDialog dialog = prefab.AddComponent<TitanGearDialog>();
                WireButtons(dialog, "uiConfig/titanGearGearOverlayPrefab");
                WireButtons((Component)PrivateField(typeof(TitanGearDialog), "InformationDisplay").GetValue(dialog), "uiConfig/titanGearGearOverlayPrefab");
                TitanGearDialog.GearSlotSetup[] layouts = new TitanGearDialog.GearSlotSetup[GearSlotCounts];
                for (int count = 1; count <= GearSlotCounts; count++)
                {
                    string path = "uiConfig/titanGearGearOverlayPrefab/Slots" + count;
                    Transform panel = Part<Transform>(dialog, path);
                    TitanGearSlotSymbol[] slots = new TitanGearSlotSymbol[count];
                    for (int i = 0; i < count; i++) slots[i] = Part<TitanGearSlotSymbol>(panel, path + "/Slot" + i);
                    layouts[count - 1] = new TitanGearDialog.GearSlotSetup { PanelRoot = panel.gameObject, Slots = slots };
                }
                PrivateField(typeof(TitanGearDialog), "SlotVariations").SetValue(dialog, layouts);
            });
            // The gear picker lists the gear that fits from a row prefab of its own ("uiConfig/titanGearPickerPrefab/gear"),
            // tapped to pick its gear (TitanGearInformationDisplay.OnWholeClick).
            Engine.RegisterPrefab("uiConfig/titanGearPickerPrefab", delegate(GameObject prefab)
            {
                Component gear = OwnItem(prefab.AddComponent<TitanGearPickerDialog>(), typeof(TitanGearPickerDialog), "GearPrefab", "uiConfig/titanGearPickerPrefab/gear");
                Wire(gear.gameObject.AddComponent<ButtonSymbol>(), gear, "OnWholeClick");
            });
            // The alliance emblem's confirm and each of its palettes' left and right buttons (Buttons); each palette draws its
            // cells from an item prefab of its own ("uiConfig/flagSelectorUI/Colour1Palette/item", ...), tapped to choose
            // (PaletteSelector.SetupChild).
            Engine.RegisterPrefab("uiConfig/flagSelectorUI", delegate(GameObject prefab)
            {
                FlagCreatorDialog dialog = prefab.AddComponent<FlagCreatorDialog>();
                WireButtons(dialog, "uiConfig/flagSelectorUI");
                foreach (PaletteSelector palette in dialog.GetComponentsInChildren<PaletteSelector>(true))
                {
                    WireButtons(palette, "uiConfig/flagSelectorUI");
                    OwnItem(palette, typeof(PaletteSelector), "prefab", "uiConfig/flagSelectorUI/" + palette.name + "/item");
                }
            });
            // The rankings' two fixed tabs (HonorLeaderboard.Setup: players, then kingdoms), each with its contents: the
            // loader that requests and lists its leaderboard; its search buttons open the player and alliance searches
            // (Buttons).
            Engine.RegisterPrefab("uiConfig/leaderboardDialog", delegate(GameObject prefab)
            {
                HonorLeaderboard dialog = prefab.AddComponent<HonorLeaderboard>();
                WireButtons(dialog, "uiConfig/leaderboardDialog");
                List<ButtonSymbol> tabs = (List<ButtonSymbol>)PrivateField(typeof(HonorLeaderboard), "defaultTabs").GetValue(dialog);
                List<GameObject> contents = (List<GameObject>)PrivateField(typeof(HonorLeaderboard), "defaultContents").GetValue(dialog);
                tabs.Add(Part<ButtonSymbol>(dialog, "uiConfig/leaderboardDialog/PlayersTab"));
                tabs.Add(Part<ButtonSymbol>(dialog, "uiConfig/leaderboardDialog/KingdomsTab"));
                BaseLeaderboardLoader players = Part<PlayerLeaderboardLoader>(dialog, "uiConfig/leaderboardDialog/Players");
                BaseLeaderboardLoader kingdoms = Part<AllianceLeaderboardLoader>(dialog, "uiConfig/leaderboardDialog/Kingdoms");
                players.Type = LeaderboardType.PlayerHonour;
                kingdoms.Type = LeaderboardType.AllianceRank;
                contents.Add(players.gameObject);
                contents.Add(kingdoms.gameObject);
            });
            // The alliance info dialog's tabs (AllianceInfoDialog.AllianceInfoTab: info, members, settings); the members tab
            // lists the alliance's members.
            Engine.RegisterPrefab("uiConfig/allianceInfoDialog", delegate(GameObject prefab)
            {
                AllianceInfoDialog dialog = prefab.AddComponent<AllianceInfoDialog>();
                SATabbedUI tabs = (SATabbedUI)PrivateField(typeof(AllianceInfoDialog), "tabs").GetValue(dialog);
                foreach (string name in Enum.GetNames(typeof(AllianceInfoDialog.AllianceInfoTab)))
                    tabs.Tabs.Add(Part<ButtonSymbol>(tabs, "uiConfig/allianceInfoDialog/" + name + "Tab"));
                // Its buttons; a member's row (a row prefab of its own) is tapped to open its overlay, a prefab of its own too,
                // whose gift button lists the player gifts (PlayerContextOverlay.giftClicked).
                WireButtons(dialog, "uiConfig/allianceInfoDialog");
                OwnItem(dialog, typeof(AllianceInfoDialog), "memberItemPrefab", "uiConfig/allianceInfoDialog/member");
                OwnItem(dialog, typeof(AllianceInfoDialog), "contextOverlayPrefab", "uiConfig/allianceInfoDialog/memberOverlay");
            });
            // The alliance map's HUD opens its context menus from prefabs of their own (AllianceMapUI.OpenContextMenu), not
            // live children: a live role slot menu's portrait follows the alliance's members with no role
            // (AllianceRolePortrait.Start, Refresh).
            Engine.RegisterPrefab("UI/AllianceMapUI", delegate(GameObject prefab)
            {
                AllianceMapUI hud = prefab.AddComponent<AllianceMapUI>();
                WireButtons(hud, "UI/AllianceMapUI");
                foreach (string name in new[] { "roleSlotContextMenuPrefab", "projectContextMenuPrefab", "relicProjectContextMenuPrefab" })
                    OwnItem(hud, typeof(AllianceMapUI), name, "UI/AllianceMapUI/" + name);
            });

            // The settings dialog: each on/off toggle (its own, its chat panel's and its notifications page's SATabbedUI)
            // has its two tabs, 0 off and 1 on (SettingsDialog.Start, ChatSettingsDialog.UpdateButtons and Close); its main
            // tabs hold the settings' own tab, which Start opens, the chat tab with the chat panel as its page
            // (ShowChatSettingsTab) and the language tab (ShowLanguageTab); its change-name and notifications buttons
            // (Buttons).
            Engine.RegisterPrefab("uiConfig/settingsDialog", delegate(GameObject prefab)
            {
                SettingsDialog dialog = prefab.AddComponent<SettingsDialog>();
                WireButtons(dialog, "uiConfig/settingsDialog");
                SATabbedUI tabs = dialog.GetTabs();
                foreach (SATabbedUI toggle in dialog.GetComponentsInChildren<SATabbedUI>(true))
                    if (toggle != tabs)
                        for (int i = 0; i < 2; i++) toggle.Tabs.Add(Part<ButtonSymbol>(toggle, "uiConfig/settingsDialog/" + toggle.name + i));
                tabs.Tabs.Add(Part<ButtonSymbol>(tabs, "uiConfig/settingsDialog/SettingsTab"));
                tabs.TabContents.Add(null);
                tabs.Tabs.Add((ButtonSymbol)PrivateField(typeof(SettingsDialog), "chatTab").GetValue(dialog));
                tabs.TabContents.Add(((Component)PrivateField(typeof(SettingsDialog), "chatDialog").GetValue(dialog)).gameObject);
                tabs.Tabs.Add((ButtonSymbol)PrivateField(typeof(SettingsDialog), "languageTab").GetValue(dialog));
                // The language tab's page lists a flag for each language (SettingsLanguageTab.Start), drawn from its flag
                // prefab, a prefab of its own ("uiConfig/settingsDialog/flag").
                SettingsLanguageTab languages = Part<SettingsLanguageTab>(dialog, "uiConfig/settingsDialog/LanguageTab");
                OwnItem(languages, typeof(SettingsLanguageTab), "flagPrefab", "uiConfig/settingsDialog/flag");
                tabs.TabContents.Add(languages.gameObject);
            });

            // The lists of a choice dialog draw their rows from an item prefab, a prefab of its own ("<path>/item"), whose
            // button makes the choice: the dragon choice's item is tapped to choose its dragon
            // (DragonSelectItem.OnDragonSelected), the rune choice's row buys its rune (MithrilUpgradeTreeInfo.OnSelected).
            Engine.RegisterPrefab("uiConfig/beastSelect", delegate(GameObject prefab)
            {
                DragonSelectBrowser dialog = prefab.AddComponent<DragonSelectBrowser>();
                FieldInfo itemPrefab = PrivateField(typeof(DragonSelectBrowser), "itemPrefab");
                DragonSelectItem item = OwnPrefab((DragonSelectItem)itemPrefab.GetValue(dialog), "uiConfig/beastSelect/item");
                Wire(item.gameObject.AddComponent<ButtonSymbol>(), item, "OnDragonSelected");
                // Its portrait's info button shows the dragon's details (DragonSelectItem.OnDragonInfoSelected).
                Wire(((PortraitPanelSymbol)PrivateField(typeof(DragonSelectItem), "portrait").GetValue(item)).InfoButton, item, "OnDragonInfoSelected");
                itemPrefab.SetValue(dialog, item);
            });
            Engine.RegisterPrefab("uiConfig/mithrilSelectDialog", delegate(GameObject prefab)
            {
                MithrilSelectDialog dialog = prefab.AddComponent<MithrilSelectDialog>();
                dialog.InfoPrefab = OwnPrefab(dialog.InfoPrefab, "uiConfig/mithrilSelectDialog/item");
                Wire(dialog.InfoPrefab.UpgradeMithrilButtonResources.GetComponent<ButtonSymbol>(), dialog.InfoPrefab, "OnSelected");
            });

            // The titan choice lists the player's titans in columns drawn from an item prefab of its own
            // ("UI/TitanBrowseDialog/item"), whose portraits' buttons open the tapped titan's dialog (its code sets their
            // click: BattleSetupBrowseTitanPanel.SetupPortraitPanelForTitan), a prefab of its own too
            // ("UI/TitanBrowseDialog/titanDialog"), whose select button chooses the titan (TitanCollectionSingleTitanDialog
            // .Start); there is no redesigned titan dialog (optional).
            Engine.RegisterPrefab("UI/TitanBrowseDialog", delegate(GameObject prefab)
            {
                BattleSetupBrowseTitanPanel dialog = prefab.AddComponent<BattleSetupBrowseTitanPanel>();
                dialog.ColumnPrefab = OwnPrefab(dialog.ColumnPrefab, "UI/TitanBrowseDialog/item");
                dialog.titanSelectDialogPrefab = OwnPrefab(dialog.titanSelectDialogPrefab, "UI/TitanBrowseDialog/titanDialog");
                WireButtons(dialog.titanSelectDialogPrefab, "UI/TitanBrowseDialog/titanDialog");
                UnityEngine.Object.DestroyImmediate(dialog.titanSelectDialogRedesignPrefab.gameObject);
                dialog.titanSelectDialogRedesignPrefab = null;
            });

            // The shop lists its categories from a category prefab of its own ("uiDialogMigration/ShopDialog/category"); a
            // tapped category opens its screen (ShopDialogCategory.Setup, ShopDialog.ShowCategory: a ShopCategoryDialog), a
            // prefab of its own too (".../categoryDialog"), which lists the category's items in its grid from an item
            // prefab of its own (".../categoryDialog/item"), whose portrait's button buys the item (its code sets the
            // click: ShopCategoryDialogItem.Setup) and whose tooltip button shows a chest's contents (Buttons).
            Engine.RegisterPrefab("uiDialogMigration/ShopDialog", delegate(GameObject prefab)
            {
                ShopDialog dialog = prefab.AddComponent<ShopDialog>();
                WireButtons(dialog, "uiDialogMigration/ShopDialog");
                dialog.CategoryPrefab = OwnPrefab(dialog.CategoryPrefab, "uiDialogMigration/ShopDialog/category");
            });
            Engine.RegisterPrefab("uiDialogMigration/ShopDialog/category", delegate(GameObject prefab)
            {
                ShopDialogCategory category = prefab.AddComponent<ShopDialogCategory>();
                category.CategoryDialogPrefab = OwnPrefab(category.CategoryDialogPrefab.transform, "uiDialogMigration/ShopDialog/categoryDialog", typeof(ShopCategoryDialog)).gameObject;
            });
            Engine.RegisterPrefab("uiDialogMigration/ShopDialog/categoryDialog", delegate(GameObject prefab)
            {
                ShopCategoryDialog dialog = prefab.AddComponent<ShopCategoryDialog>();
                WireButtons(dialog, "uiDialogMigration/ShopDialog/categoryDialog");
                dialog.ItemPrefab = OwnPrefab(dialog.ItemPrefab, "uiDialogMigration/ShopDialog/categoryDialog/item");
            });
            Engine.RegisterPrefab("uiDialogMigration/ShopDialog/categoryDialog/item", delegate(GameObject prefab)
            {
                WireButtons(prefab.AddComponent<ShopCategoryDialogItem>(), "uiDialogMigration/ShopDialog/categoryDialog/item");
            });

            // The quest dialog's four category tabs (QuestDialog.Awake, Refresh): the available quests' tab (its one
            // availableQuestTabs, named "available"), the suggested, timed and completed quests' tabs; it opens on the
            // available tab (defaultQuestTab). Its rows come from the item prefabs uiConfig names (questAvailableItem,
            // questCompleteItem), each a QuestItem whose claim button claims its quest (its own click,
            // QuestItem.Awake); the timed quests' row is a prefab of its own ("uiConfig/questDialog/timedItem").
            Engine.RegisterPrefab("uiConfig/questDialog", delegate(GameObject prefab)
            {
                QuestDialog dialog = prefab.AddComponent<QuestDialog>();
                SATabbedUI tabs = (SATabbedUI)PrivateField(typeof(QuestDialog), "categoryTabRoot").GetValue(dialog);
                ButtonSymbol available = Part<ButtonSymbol>(tabs, "uiConfig/questDialog/available");
                PrivateField(typeof(QuestDialog), "availableQuestTabs").SetValue(dialog, new[] { available });
                tabs.Tabs.Add(available);
                foreach (string name in new[] { "suggestedQuestTab", "timedQuestTab", "completedQuestTab" })
                    tabs.Tabs.Add((ButtonSymbol)PrivateField(typeof(QuestDialog), name).GetValue(dialog));
                FieldInfo defaultTab = PrivateField(typeof(QuestDialog), "defaultQuestTab");
                UnityEngine.Object.DestroyImmediate(((ButtonSymbol)defaultTab.GetValue(dialog)).gameObject);
                defaultTab.SetValue(dialog, available);
                OwnItem(dialog, typeof(QuestDialog), "timedQuestPrefab", "uiConfig/questDialog/timedItem");
            });
            foreach (string path in new[] { "uiConfig/questAvailableItem", "uiConfig/questCompleteItem" })
                Engine.RegisterPrefab(path, delegate(GameObject prefab) { prefab.AddComponent<QuestItem>(); });

            // The notifications page RootUI shows as a dialog (RootUI.AddDialog casts it to BaseDialog).
            Engine.RegisterPrefab("uiConfig/notificationsDialog", delegate(GameObject prefab)
            {
                prefab.AddComponent<BaseDialog>();
                prefab.AddComponent<NotificationsDialog>();
            });

            // The search dialogs carry the search panel each requires (SearchAllianceUI, SearchPlayerUI), whose search
            // button sends the typed term (Buttons).
            foreach ((string Path, Type Dialog, Type Panel) search in new[]
            {
                ("uiConfig/searchAllianceDialog", typeof(SearchAllianceDialog), typeof(SearchAllianceUI)),
                ("uiConfig/searchPlayerDialog", typeof(SearchPlayerDialog), typeof(SearchPlayerUI)),
                ("uiConfig/giftPlayerSelectDialog", typeof(SearchPlayerDialog), typeof(SearchPlayerUI)),
            })
                Engine.RegisterPrefab(search.Path, delegate(GameObject prefab)
                {
                    WireButtons(prefab.AddComponent(search.Dialog), search.Path);
                    WireButtons(prefab.GetComponent(search.Panel), search.Path);
                });

            // The alliance finder's two tabs (FindAllianceDialog.DispatchTabIndex), opening on the first: the
            // recommended alliances, listed from an item prefab of its own ("uiConfig/findAllianceDialog/item") whose button
            // opens the alliance's info (AllianceRecommendedItem.Start), and the search, whose page is the alliance search
            // panel, listing its results from a row prefab of its own ("uiConfig/findAllianceDialog/Search/row"; a tap opens
            // the alliance's info, LeaderboardItem.ViewPlayer).
            Engine.RegisterPrefab("uiConfig/findAllianceDialog", delegate(GameObject prefab)
            {
                FindAllianceDialog dialog = prefab.AddComponent<FindAllianceDialog>();
                SATabbedUI tabs = (SATabbedUI)PrivateField(typeof(FindAllianceDialog), "tab").GetValue(dialog);
                tabs.Tabs.Add(Part<ButtonSymbol>(tabs, "uiConfig/findAllianceDialog/RecommendedTab"));
                tabs.TabContents.Add(((Component)PrivateField(typeof(FindAllianceDialog), "recommendedGrid").GetValue(dialog)).gameObject);
                tabs.Tabs.Add(Part<ButtonSymbol>(tabs, "uiConfig/findAllianceDialog/SearchTab"));
                SearchAllianceUI search = Part<SearchAllianceUI>(dialog, "uiConfig/findAllianceDialog/Search");
                WireButtons(search, "uiConfig/findAllianceDialog/Search");
                OwnItem(search, typeof(SearchAllianceUI), "Prefab", "uiConfig/findAllianceDialog/Search/row");
                tabs.TabContents.Add(search.gameObject);
                tabs.DefaultTabIndex = 0;
                PrivateField(typeof(FindAllianceDialog), "searchTabIndex").SetValue(dialog, 1);
                Part<ButtonSymbol>(OwnItem(dialog, typeof(FindAllianceDialog), "recommendedItemPrefab", "uiConfig/findAllianceDialog/item"), "uiConfig/findAllianceDialog/item/button");
            });

            // The inventory's use button (Buttons) and its cells' use and info buttons (InventoryCell.portrait) use the
            // selected item (InventoryDialog.UseItem) and select the item it was opened to show (SelectPreferred).
            Engine.RegisterPrefab("uiConfig/inventoryDialog", delegate(GameObject prefab)
            {
                InventoryDialog dialog = prefab.AddComponent<InventoryDialog>();
                WireButtons(dialog, "uiConfig/inventoryDialog");
                PortraitPanelSymbol portrait = ((InventoryCell)PrivateField(typeof(InventoryDialog), "cell").GetValue(dialog)).portrait;
                Wire(portrait.UseButton, dialog, "UseItem");
                Wire(portrait.InfoButton, dialog, "SelectPreferred");
            });

            // The titan collection's rankings, opened as its sub-dialog (TtianCollectionDialog.OnTooltipClicked), list
            // the collection's badges (CollectionBadgeTable.Setup) from an item prefab of its own
            // ("uiConfig/titanCollectionRankings/badge").
            Engine.RegisterPrefab("uiConfig/titanCollectionRankings", delegate(GameObject prefab)
            {
                BaseDialog dialog = prefab.AddComponent<BaseDialog>();
                TitanCollection.CollectionBadgeTable badges = Part<TitanCollection.CollectionBadgeTable>(dialog, "uiConfig/titanCollectionRankings/badges");
                OwnItem(badges, typeof(TitanCollection.CollectionBadgeTable), "Prefab", "uiConfig/titanCollectionRankings/badge");
            });

            // The chat side bar's content opens on its lobby (SideBarContent.InitLobby), a prefab of its own
            // ("uiConfig/messengerPanel/lobby") listing the chat channels in rows from an item prefab of its own
            // ("uiConfig/messengerPanel/lobbyItem", a button: its own click, SideBarLobbyItem.Start); a row opens the
            // channel page, a prefab of its own ("uiConfig/messengerPanel/channel"; its buttons: Buttons). Each page is
            // a left-aligned widget (SideBarContent.PushPage).
            Engine.RegisterPrefab("uiConfig/messengerPanel", delegate(GameObject prefab)
            {
                SideBar bar = prefab.AddComponent<SideBar>();
                SideBarLobby lobby = Resources.Load<SideBarLobby>("uiConfig/messengerPanel/lobby");
                OwnItem(lobby, typeof(SideBarLobby), "itemPrefab", "uiConfig/messengerPanel/lobbyItem").gameObject.AddComponent<ButtonSymbol>();
                Component channel = OwnItem(lobby, typeof(SideBarLobby), "channelPage", "uiConfig/messengerPanel/channel");
                foreach (Component page in new[] { lobby, channel })
                    page.gameObject.AddComponent<UIWidget>().pivot = UIWidget.Pivot.Left;
                PrivateField(typeof(SideBarContent), "lobbyPrefab").SetValue(bar.Content, lobby);
            });
            // The campaign map's HUD opens the selected node's panel from its prefab, a prefab of its own
            // ("UI/CampaignMapUI/nodeUi", CampaignMapUI.HandleSelectionChanged), whose battle button plays the node; it
            // adds the player bar as the home HUD does.
            Engine.RegisterPrefab("UI/CampaignMapUI", delegate(GameObject prefab)
            {
                CampaignMapUI hud = prefab.AddComponent<CampaignMapUI>();
                WireButtons(hud, "UI/CampaignMapUI");
                OwnItem(hud, typeof(CampaignMapUI), "nodeUiPrefab", "UI/CampaignMapUI/nodeUi");
                PlayerBar(hud);
            });
            // The troop selector fills its banners and troops from prefabs of their own ("UI/TroopSelectDialog/banner",
            // "UI/TroopSelectDialog/troop"; BattleSetupTroopSelector.Start), a banner with its hover highlight
            // (BattleSetupBanner.SetHovered); a troop dropped on a banner is its troop: the banner's own troop is connected to
            // it, a troop of the list to none (TroopSelectorDraggableTroop.OnDragDropRelease).
            Engine.RegisterPrefab("UI/TroopSelectDialog", delegate(GameObject prefab)
            {
                BattleSetupTroopSelector dialog = prefab.AddComponent<BattleSetupTroopSelector>();
                WireButtons(dialog, "UI/TroopSelectDialog");
                BattleSetupBanner banner = OwnPrefab(dialog.bannerPrefab, "UI/TroopSelectDialog/banner");
                UnityEngine.Object.DestroyImmediate(banner.DraggableTroop.BannerConnected.gameObject);
                banner.DraggableTroop.BannerConnected = banner;
                dialog.bannerPrefab = banner;
                dialog.unitPrefab = OwnPrefab(dialog.unitPrefab, "UI/TroopSelectDialog/troop");
                UnityEngine.Object.DestroyImmediate(dialog.unitPrefab.BannerConnected.gameObject);
                dialog.unitPrefab.BannerConnected = null;
            });
            // The battle result's home button sits in its buttons row, which Start shows unless the battle can be retried
            // (BattleResultScreen.HomeClicked).
            Engine.RegisterPrefab("uiDialogMigration/BattleResult", delegate(GameObject prefab)
            {
                BattleResultScreen screen = prefab.AddComponent<BattleResultScreen>();
                WireButtons(screen, "uiDialogMigration/BattleResult");
                GameObject holder = (GameObject)PrivateField(typeof(BattleResultScreen), "ButtonsHolder").GetValue(screen);
                Wire(Part<ButtonSymbol>(holder.transform, "uiDialogMigration/BattleResult/HomeButton"), screen, "HomeClicked");
            });
            // The battle log's tabs, attacks then defences (BattleLogDialog.HandleTabChanged), which Start opens to list the
            // battles in rows drawn from an item prefab of its own ("<path>/item"); its detail panel shows the selected
            // battle's replay, revenge and visit buttons (BattleLogDetail.battleLogInfos); its switcher shows the detail
            // when there are battles, else the no-battles label (BattleLogDialog.Populate).
            foreach (string path in new[] { "uiDialogMigration/BattleLogDialog", "uiDialogMigration/BattleLogDialogRedesign" })
                Engine.RegisterPrefab(path, delegate(GameObject prefab)
                {
                    BattleLogDialog dialog = prefab.AddComponent<BattleLogDialog>();
                    dialog.Tabs.Tabs.Add(Part<ButtonSymbol>(dialog.Tabs, path + "/AttacksTab"));
                    dialog.Tabs.Tabs.Add(Part<ButtonSymbol>(dialog.Tabs, path + "/DefencesTab"));
                    dialog.LogItemPrefab = OwnPrefab(dialog.LogItemPrefab, path + "/item");
                    dialog.Detail.battleLogInfos = new BaseBattleLogInfo[]
                    {
                        Part<BattleInfoReplay>(dialog.Detail, path + "/Replay"),
                        Part<BattleInfoRevenge>(dialog.Detail, path + "/Revenge"),
                        Part<BattleInfoVisit>(dialog.Detail, path + "/Visit"),
                    };
                    foreach (BaseBattleLogInfo info in dialog.Detail.battleLogInfos) WireButtons(info, path);
                    dialog.BattleLogPanel.enabledWhenTrue = new[] { dialog.Detail.gameObject };
                    dialog.BattleLogPanel.enabledWhenFalse = new[] { dialog.noRecentAttacks.gameObject };
                });

            // The gift choice lists the player gifts (giftingConfig.playerGifts), each drawn from its item prefab, a prefab of
            // its own (GiftSelectDialog.SetupPlayerGift).
            Engine.RegisterPrefab("uiConfig/giftSelectDialog", delegate(GameObject prefab)
            {
                GiftSelectDialog dialog = prefab.AddComponent<GiftSelectDialog>();
                dialog.ItemPrefab = OwnPrefab(dialog.ItemPrefab, "uiConfig/giftSelectDialog/item");
            });
            // The titan element browser's category buttons, one for each element (TitanCategories), open the titan browser
            // on their element (TitanCategoryButton.OnClick).
            Engine.RegisterPrefab("uiConfig/titanElementBrowserDialog", delegate(GameObject prefab)
            {
                TitanCollectionDialog dialog = prefab.AddComponent<TitanCollectionDialog>();
                WireButtons(dialog, "uiConfig/titanElementBrowserDialog");
                foreach ((TitanElementType Element, TitanElementType Griffin) pair in TitanCategories)
                {
                    string path = "uiConfig/titanElementBrowserDialog/" + pair.Element;
                    TitanCategoryButton category = Part<TitanCategoryButton>(dialog, path);
                    PrivateField(typeof(TitanCategoryButton), "element").SetValue(category, pair.Element);
                    PrivateField(typeof(TitanCategoryButton), "griffinElement").SetValue(category, pair.Griffin);
                    WireButtons(category, path);
                }
            });
            // The titan browser draws its columns from a prefab of its own; a tapped titan opens its dialog, a prefab of its
            // own ("uiConfig/titanBrowserDialog/titanDialog", or with the ancientPanelRedesign switch its redesign), set up
            // before its Start reads its settings (TitanCollectionDetailDialog.TitanClicked).
            Engine.RegisterPrefab("uiConfig/titanBrowserDialog", delegate(GameObject prefab)
            {
                TitanCollectionDetailDialog dialog = prefab.AddComponent<TitanCollectionDetailDialog>();
                dialog.ColumnPrefab = OwnPrefab(dialog.ColumnPrefab, "uiConfig/titanBrowserDialog/column");
                dialog.singleTitanPrefab = OwnPrefab(dialog.singleTitanPrefab, "uiConfig/titanBrowserDialog/titanDialog");
                dialog.singleTitanPrefabRedesign = OwnPrefab(dialog.singleTitanPrefabRedesign, "uiConfig/titanBrowserDialog/titanDialogRedesign");
                WireButtons(dialog.singleTitanPrefab, "uiConfig/titanBrowserDialog/titanDialog");
                WireButtons(dialog.singleTitanPrefabRedesign, "uiConfig/titanBrowserDialog/titanDialogRedesign");
            });
            // The titan trials list a row for each trial (a row prefab of its own), whose button opens its trial.
            Engine.RegisterPrefab("uiConfig/titanTrialsDialog", delegate(GameObject prefab)
            {
                OwnItem(prefab.AddComponent<TitanTrialsDialog>(), typeof(TitanTrialsDialog), "itemPrefab", "uiConfig/titanTrialsDialog/item");
            });
            // The crafting dialogs list the building's crafting buildings, recipe folders and a folder's recipes from row
            // prefabs of their own (a blank child's recipe row would have a portrait without its sprite:
            // Crafting.Utils.SetRecipeImage), each row's button selecting it; the selected recipe's details carry its craft,
            // collect and skip buttons (Crafting.CraftButton).
            foreach (string path in new[] { "uiConfig/craftingDialog", "uiConfig/newCraftingDialog" })
                Engine.RegisterPrefab(path, delegate(GameObject prefab)
                {
                    Crafting.CraftingDialog dialog = prefab.AddComponent<Crafting.CraftingDialog>();
                    Component folders = (Component)PrivateField(typeof(Crafting.CraftingDialog), "FolderUIList").GetValue(dialog);
                    Component recipes = (Component)PrivateField(typeof(Crafting.CraftingDialog), "RecipeUIList").GetValue(dialog);
                    Component buildings = (Component)PrivateField(typeof(Crafting.CraftingDialog), "BuildingUIList").GetValue(dialog);
                    Crafting.RecipeDetails details = (Crafting.RecipeDetails)PrivateField(typeof(Crafting.CraftingDialog), "RecipeDetails").GetValue(dialog);
                    OwnItem(folders, typeof(Crafting.FolderList), "FolderEntryPrefab", path + "/folder");
                    OwnItem(recipes, typeof(Crafting.RecipeList), "RecipeEntryPrefab", path + "/recipe");
                    OwnItem(buildings, typeof(Crafting.BuildingList), "BuildingEntryPrefab", path + "/building");
                    WireButtons((Component)PrivateField(typeof(Crafting.RecipeDetails), "Button").GetValue(details), path + "/CraftButton");
                });
        }

        private static FieldInfo PrivateField(Type type, string name)
        {
            return type.GetField(name, Fields);
        }

        // A titan level info's icon, title and description (TitanLevelInfo.UpdateInfo): parts of the parent ("<path>/Icon", ...).
        private static void LevelInfoParts(object levelInfo, Component parent, string path)
        {
            foreach (string name in new[] { "Icon", "TitleText", "DescriptionText" })
            {
                FieldInfo field = PrivateField(typeof(TitanLevelInfo), name);
                field.SetValue(levelInfo, Part(parent, path + "/" + name, field.FieldType));
            }
        }

        // A part of a prefab: a blank prefab of its own (its path) carrying the component, put under the parent.
        private static Component Part(Component parent, string path, Type type)
        {
            Component part = (Component)Resources.Load(path, type);
            part.transform.SetParent(parent.transform, false);
            return part;
        }

        private static T Part<T>(Component parent, string path) where T : Component
        {
            return (T)Part(parent, path, typeof(T));
        }

        // A prefab a serialized field refers to (an item or page the code instantiates): a blank prefab of its own (its
        // path) in place of the blank child the stand-in gave the field.
        private static Component OwnPrefab(Component blankChild, string path, Type type)
        {
            UnityEngine.Object.DestroyImmediate(blankChild.gameObject);
            return (Component)Resources.Load(path, type);
        }

        private static T OwnPrefab<T>(T blankChild, string path) where T : Component
        {
            return (T)OwnPrefab(blankChild, path, typeof(T));
        }

        // A prefab a field of the owner holds (a row, page or menu it instantiates): a prefab of its own (its path) with its
        // buttons wired.
        private static Component OwnItem(Component owner, Type type, string field, string path)
        {
            FieldInfo prefab = PrivateField(type, field);
            Component item = OwnPrefab((Component)prefab.GetValue(owner), path, prefab.FieldType);
            WireButtons(item, path);
            prefab.SetValue(owner, item);
            return item;
        }

        // The script's buttons (Buttons) on its prefab at the path, wired to their handlers.
        private static void WireButtons(Component script, string path)
        {
            foreach ((Type Script, string Button, string Handler) row in Buttons)
            {
                if (!row.Script.IsInstanceOfType(script)) continue;
                ButtonSymbol button = row.Button == null ? Part<ButtonSymbol>(script, path + "/" + row.Handler) : FieldButton(script, row.Script, row.Button);
                button.ClickTarget = row.Handler == null ? null : script.gameObject;
                button.ClickFunctionName = row.Handler;
            }
        }

        // The button on the part a serialized field of the script holds (a component of the part, or the part itself).
        private static ButtonSymbol FieldButton(Component script, Type type, string field)
        {
            object part = PrivateField(type, field).GetValue(script);
            return (part is GameObject ? (GameObject)part : ((Component)part).gameObject).GetComponent<ButtonSymbol>();
        }

        // A button's inspector-wired receiver: its click sends the handler's name to the dialog.
        private static void Wire(ButtonSymbol button, Component dialog, string handler)
        {
            button.ClickTarget = dialog.gameObject;
            button.ClickFunctionName = handler;
        }

        // A building panel with the parts its code reads beyond the blank ones: its buttons wired (Buttons); a
        // sections panel's main section, the charges panel ("<path>/main"); a rune panel's button (ShowMithrilSelectDialog)
        // and the rune upgrade panel it adds once a rune is set ("<path>/mithril", its wheel's level nodes); a junction
        // panel has no titan portrait (optional; with one it draws the junction's titan, which a new roost or defence
        // has none of).
        private static void SetUpPanel(CanvasContextBase panel, string path)
        {
            WireButtons(panel, path);
            if (panel is CanvasCtxMithrilAndSections)
            {
                CanvasCtxChargable main = Part<CanvasCtxChargable>(panel, path + "/main");
                PrivateField(typeof(CanvasCtxSections), "mainSection").SetValue(panel, main);
                SetUpPanel(main, path + "/main");
            }
            CanvasCtxMithrilComponent mithril = panel is CanvasCtxMithril ? ((CanvasCtxMithril)panel).mithrilComponent
                : panel is CanvasCtxMithrilAndSections ? ((CanvasCtxMithrilAndSections)panel).mithrilComponent : null;
            if (mithril != null)
            {
                ButtonSymbol button = Part<ButtonSymbol>(panel, path + "/MithrilButton");
                Wire(button, panel, "ShowMithrilSelectDialog");
                mithril.MithrilButton = button.gameObject;
                mithril.MithrilPrefab = Resources.Load<CanvasCtxMithrilUpgrade>(path + "/mithril");
                MithrilRuneWheel wheel = mithril.MithrilPrefab.RuneWheel;
                wheel.NodesOn = Children(wheel.transform, path + "/mithril/NodeOn", RuneWheelNodes);
                wheel.NodesOff = Children(wheel.transform, path + "/mithril/NodeOff", RuneWheelNodes);
                wheel.Highlighters = Children(wheel.transform, path + "/mithril/Highlighter", RuneWheelNodes);
                SetUpPanel(mithril.MithrilPrefab, path + "/mithril");
            }
            if (panel is CanvasCtxTitanJunction) PrivateField(typeof(CanvasCtxTitanJunction), "titanPortrait").SetValue(panel, null);

            // A tabbed panel's tab ("<path>/Tab") with its page ("<path>/page"), and its upgrade page's prefab, a prefab of
            // its own ("<path>/upgrade"); the titan page's change button opens the titan choice (ChangeClicked); the
            // blacksmith page's troop slots ("<path>/Slot0", ...) open the troop's upgrade dialog (their own click).
            if (panel is CanvasCtxTabs)
            {
                (BuildingType Type, Type Page, Type Upgrade) pages = Array.Find(TabbedPanels, tabbed => StartConfig.BuildingInfoPanelAsset(tabbed.Type) == path);
                SATabbedUI tabs = (SATabbedUI)PrivateField(typeof(CanvasCtxTabs), "tabs").GetValue(panel);
                tabs.Tabs.Add(Part<ButtonSymbol>(tabs, path + "/Tab"));
                CanvasContextBase page = (CanvasContextBase)Part(panel, path + "/page", pages.Page);
                tabs.TabContents.Add(page.gameObject);
                SetUpPanel(page, path + "/page");
                FieldInfo upgradePrefab = PrivateField(typeof(CanvasCtxTabs), "upgradePrefab");
                CanvasContextBase upgrade = (CanvasContextBase)OwnPrefab((Component)upgradePrefab.GetValue(panel), path + "/upgrade", pages.Upgrade);
                upgradePrefab.SetValue(panel, upgrade);
                SetUpPanel(upgrade, path + "/upgrade");
            }
            if (panel is CanvasCtxTitanChange) Wire(Part<ButtonSymbol>(panel, path + "/ChangeButton"), panel, "ChangeClicked");
            if (panel is CanvasCtxBlacksmithTroops)
            {
                List<PortalTroopUpgradeSlot> slots = (List<PortalTroopUpgradeSlot>)PrivateField(typeof(CanvasCtxBlacksmithTroops), "slots").GetValue(panel);
                for (int i = 0; i < BlacksmithSlots; i++) slots.Add(Part<PortalTroopUpgradeSlot>(panel, path + "/Slot" + i));
            }
        }

        // Blank prefabs of their own ("<path>0", "<path>1", ...) under the parent.
        private static GameObject[] Children(Transform parent, string path, int count)
        {
            GameObject[] children = new GameObject[count];
            for (int i = 0; i < count; i++) children[i] = Part<Transform>(parent, path + i).gameObject;
            return children;
        }

        private static void TagMainCamera(BaseSceneView view)
        {
            view.Camera.theCamera.gameObject.tag = "MainCamera";
        }

        // The dialog's buttons, blank prefabs of their own ("<path>/Button0") under it.
        private static void AddButtons(BasicDialog dialog, string path, int count)
        {
            for (int i = 0; i < count; i++)
            {
                ButtonSymbol button = Resources.Load<ButtonSymbol>(path + "/Button" + i);
                button.transform.SetParent(dialog.transform, false);
                // Its label, which ButtonSymbol.SetText writes through its LabelSymbol.
                button.GetComponent<LabelSymbol>().InternalLabels = new[] { button.GetComponent<UILabel>() };
                dialog.Buttons.Add(button);
            }
        }
    }
}
