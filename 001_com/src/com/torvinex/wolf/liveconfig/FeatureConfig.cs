/*
 * Holds a flat set of on/off switches and converts them to and from a keyed binary stream through
 * the RakshaItem base type. ReadKey maps each numeric key to one field and reads a bool into it,
 * and hands any key it has no case for to _input.Skip(). Write emits the same key for each field,
 * but only when the field differs from its declared default. Each field's default therefore lives
 * in three places: the DefaultValue attribute, the field initializer and the Write condition. All
 * three must agree, because a stream that omits a key relies on a freshly built instance already
 * holding that default.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig
{
    /// <summary>
    /// The default of every field below is set by its initializer, or by the language's false for a
    /// bool with no initializer. The DefaultValue attribute only records the value and does not
    /// assign it. Every initializer here matches its attribute, so a changed default must be edited
    /// in the attribute, the initializer and the matching if in Write together.
    /// </summary>
    public class FeatureConfig : RakshaItem
    {
        /// <summary>
        /// Key 1; Write emits it only when true, so a stream without key 1 leaves it false.
        /// </summary>
        [DefaultValue(false)]
        public bool GlobalChatDisabled;
        /// <summary>
        /// Key 2; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool MatchMakingDisabled;
        /// <summary>
        /// Key 3; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool OnlineStatusDisabled;
        /// <summary>
        /// Key 4; written only when true. ReadKey has no case for key 5, so a key 5 in the stream
        /// goes to the default branch.
        /// </summary>
        [DefaultValue(false)]
        public bool PushNotificationsDisabled;
        /// <summary>
        /// Key 6; true by default, so Write emits key 6 only when this has been turned off. For
        /// example, false is written as key 6 with false, and reading it back overwrites the
        /// initializer's true.
        /// </summary>
        [DefaultValue(true)]
        public bool rotateStartVillage = true;
        /// <summary>
        /// Key 7; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool allianceRedisLeaderboard = true;
        /// <summary>
        /// Key 14; written only when false. Keys 8 to 13 have no case in ReadKey.
        /// </summary>
        [DefaultValue(true)]
        public bool swrveAnalytics = true;
        /// <summary>
        /// Key 15; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool battleSessionDisabled;
        /// <summary>
        /// Key 17; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool contestNudgingDisabled;
        /// <summary>
        /// Key 19; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool raidBattleSessionEnabled = true;
        /// <summary>
        /// Key 20; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool statueBattleFilteringEnabled;
        /// <summary>
        /// Key 22; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool playerCleanUpEnabled = true;
        /// <summary>
        /// Key 24; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool useGuardianAttackMappedPowerPicks = true;
        /// <summary>
        /// Key 26; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool limitOffensiveSkillMin = true;
        /// <summary>
        /// Key 27; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool unghostDefensiveWins = true;
        /// <summary>
        /// Key 28; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool guardianPicksRandomiser;
        /// <summary>
        /// Key 30; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool facebookLoginIos = true;
        /// <summary>
        /// Key 31; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool facebookLoginAndroid = true;
        /// <summary>
        /// Key 32; false by default, unlike its Android counterpart at key 33, so Write emits it
        /// only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool googlePlayLoginIos;
        /// <summary>
        /// Key 33; true by default and written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool googlePlayLoginAndroid = true;
        /// <summary>
        /// Key 34; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool eliteMode = true;
        /// <summary>
        /// Key 35; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool gameCenterLoginIos = true;
        /// <summary>
        /// Key 36; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool bundleTimelines = true;
        /// <summary>
        /// Key 37; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool adxIos = true;
        /// <summary>
        /// Key 59, not the next key after 37. Declaration order does not set the key or the write
        /// order: Write emits this after dailyRewards (key 57). Written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool modifyVillageInputValidation;
        /// <summary>
        /// Key 60; written only when true, and emitted right after key 59.
        /// </summary>
        [DefaultValue(false)]
        public bool setInAppPurchaseTimelinesInputValidation;
        /// <summary>
        /// Key 40; written only when false. In Write it comes straight after key 37.
        /// </summary>
        [DefaultValue(true)]
        public bool battleCameraTracking = true;
        /// <summary>
        /// Key 41; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool notificationPrefs = true;
        /// <summary>
        /// Key 42; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool userFingerprinting = true;
        /// <summary>
        /// Key 43; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool goldHarvestBonusPerk = true;
        /// <summary>
        /// Key 44; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool avatarsEnabled = true;
        /// <summary>
        /// Key 45; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool delphineHonourTransfer = true;
        /// <summary>
        /// Key 46; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool recordOngoingBattle = true;
        /// <summary>
        /// Key 47; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool restoreOngoingBattle = true;
        /// <summary>
        /// Key 53; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool shareReplay = true;
        /// <summary>
        /// Key 54; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool adjustTracking = true;
        /// <summary>
        /// Key 57; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool dailyRewards = true;
        /// <summary>
        /// Key 78, emitted in Write between loginSelectionPrompt (77) and useJpegCaching (81), not
        /// here in declaration order. False by default and written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool promoCodes;
        /// <summary>
        /// Key 61; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool dailyCampaigns = true;
        /// <summary>
        /// Key 62; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool weeklyQuests = true;
        /// <summary>
        /// Key 93, emitted in Write between deepLinking (92) and statueUpgradeKeepXP (94). Written
        /// only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool androidRequestPermissions;
        /// <summary>
        /// Key 64; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool soundAssetBundles = true;
        /// <summary>
        /// Key 65; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool resourceDropEvents = true;
        /// <summary>
        /// Key 67; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool guardianModeEnabled = true;
        /// <summary>
        /// Key 68; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool newsFeedButtonEnabled = true;
        /// <summary>
        /// Key 69; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool chatRotatorEnabled = true;
        /// <summary>
        /// Key 101, written only when true and emitted after networkLatencyReporter (100).
        /// </summary>
        [DefaultValue(false)]
        public bool cmsService;
        /// <summary>
        /// Key 102; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool gcAuthentication;
        /// <summary>
        /// Key 70; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool liveConfigChestsEnabled = true;
        /// <summary>
        /// Key 71; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool dailyCampaignDonateTroopFix = true;
        /// <summary>
        /// Key 104; written only when true, after mithril (103).
        /// </summary>
        [DefaultValue(false)]
        public bool gpAuthentication;
        /// <summary>
        /// Key 73; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool timeLimitedBundles = true;
        /// <summary>
        /// Key 105; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool relicWars;
        /// <summary>
        /// Key 75; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool tavernCollection = true;
        /// <summary>
        /// Key 119, emitted between videoSupplementalChests (118) and recruitWhenVisitPlayer (121).
        /// Written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool networkTests;
        /// <summary>
        /// Key 76; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool permanentAccountMigration = true;
        /// <summary>
        /// Key 77; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool loginSelectionPrompt = true;
        /// <summary>
        /// Key 81; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool useJpegCaching = true;
        /// <summary>
        /// Key 82; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool timedThemes = true;
        /// <summary>
        /// Key 86; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool spellCurves = true;
        /// <summary>
        /// Key 87; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool preloadLiveScalingSprites = true;
        /// <summary>
        /// Key 88; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool titanBrowseColumns = true;
        /// <summary>
        /// Key 89; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool guardianSeasons = true;
        /// <summary>
        /// Key 92; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool deepLinking = true;
        /// <summary>
        /// Key 94; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool statueUpgradeKeepXP = true;
        /// <summary>
        /// Key 95; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool guardianGoldLooting = true;
        /// <summary>
        /// Key 99; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool guardianSeasonBattleResultUpdate = true;
        /// <summary>
        /// Key 100; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool networkLatencyReporter = true;
        /// <summary>
        /// Key 103; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool mithril = true;
        /// <summary>
        /// Key 107; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool showAncientsOnRaidMap = true;
        /// <summary>
        /// Key 108; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool buffTextEnabled = true;
        /// <summary>
        /// Key 109; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool cmsPatches = true;
        /// <summary>
        /// Key 110; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool gifting = true;
        /// <summary>
        /// Key 111; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool publicWhisperChat = true;
        /// <summary>
        /// Key 113; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool editModeInventory = true;
        /// <summary>
        /// Key 114; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool avatarFrames = true;
        /// <summary>
        /// Key 115; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool playerSearch = true;
        /// <summary>
        /// Key 116; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool binaryDiffs = true;
        /// <summary>
        /// Key 117; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool crafting = true;
        /// <summary>
        /// Key 118; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool videoSupplementalChests = true;
        /// <summary>
        /// Key 121; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool recruitWhenVisitPlayer = true;
        /// <summary>
        /// Key 122; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool splitBattleEventResources = true;
        /// <summary>
        /// Key 123; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool timeLimitedPerks = true;
        /// <summary>
        /// Key 124; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool retryableBattles = true;
        /// <summary>
        /// Key 125; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool pvpSurvivalEventPoints = true;
        /// <summary>
        /// Key 127; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool survivalDefenderPoints = true;
        /// <summary>
        /// Key 128; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool allianceGifting = true;
        /// <summary>
        /// Key 129; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool paginateFindAlliance = true;
        /// <summary>
        /// Key 130; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool targetedOverlayUsePooling = true;
        /// <summary>
        /// Key 131; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool buildingTargetedOverlayUseInBuilt = true;
        /// <summary>
        /// Key 132; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool flareTowerStackOnCastNotAttack = true;
        /// <summary>
        /// Key 133; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool paginateFindPlayer = true;
        /// <summary>
        /// Key 134; false by default and written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool rewardProcessorsHeartbeat;
        /// <summary>
        /// Key 135; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool analyticsInventorySync;
        /// <summary>
        /// Key 136; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool recycleAtlasGameObject = true;
        /// <summary>
        /// Key 137; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool videoAds = true;
        /// <summary>
        /// Key 138; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool preloadGameScalingSprites = true;
        /// <summary>
        /// Key 139; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool allowSkipOfChestOpening = true;
        /// <summary>
        /// Key 140; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool showSH17Whirlpool = true;
        /// <summary>
        /// Key 141; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool liveConfigBundles;
        /// <summary>
        /// Key 142; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool projectDonationsNotAcceptedForCompletedLevels;
        /// <summary>
        /// Key 143; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool deepLinkPromoCodes = true;
        /// <summary>
        /// Key 144; written only when false. ReadKey has no case for keys 145 and 146.
        /// </summary>
        [DefaultValue(true)]
        public bool showDeepLinkPromoCodeFail = true;
        /// <summary>
        /// Key 147; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool ancientPrestiging;
        /// <summary>
        /// Key 148; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool validateCampaignBattles;
        /// <summary>
        /// Key 149; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool populateStatIdsRepository;
        /// <summary>
        /// Key 150; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool replaceStatNamesWithIDs;
        /// <summary>
        /// Key 151; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool duplicateTitanRewardOptions;
        /// <summary>
        /// Key 152; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool enableScreenRecording;
        /// <summary>
        /// Key 153; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool useDynamoScalerInLeaderboardRewardingProcesses;
        /// <summary>
        /// Key 154; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool useDynamoScalerInArenaSnapshotsRewardingProcesses;
        /// <summary>
        /// Key 155; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool useDynamoScalerInContestRewardingProcesses;
        /// <summary>
        /// Key 156; true by default and written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool titanEvolve = true;
        /// <summary>
        /// Key 157; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool pointsEvents = true;
        /// <summary>
        /// Key 158; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool allianceProjectContributionsCooldown = true;
        /// <summary>
        /// Key 159; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool mithrilOverflowReward = true;
        /// <summary>
        /// Key 160; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool titanTrials = true;
        /// <summary>
        /// Key 161; false by default and written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool leaderboardEvents;
        /// <summary>
        /// Key 162; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool titanWinRewards;
        /// <summary>
        /// Key 163; true by default and written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool platinumPerksOnPersonalTournaments = true;
        /// <summary>
        /// Key 164; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool loadAnalyticsTargetingInfo;
        /// <summary>
        /// Key 165; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool titanSuppression;
        /// <summary>
        /// Key 166; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool randomChanceCanvasAnimation;
        /// <summary>
        /// Key 167; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool ancientPanelRedesign;
        /// <summary>
        /// Key 168; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool unlockAncientStories;
        /// <summary>
        /// Key 169; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool rewardSubscriptionsEnabled;
        /// <summary>
        /// Key 170; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool liveBundlePopupEnabled;
        /// <summary>
        /// Key 171; true by default and written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool inventoryRedesignEnabled = true;
        /// <summary>
        /// Key 172; written only when false.
        /// </summary>
        [DefaultValue(true)]
        public bool troopDetailsSeparateCamera = true;
        /// <summary>
        /// Key 173; false by default and written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool titanGearEnabled;
        /// <summary>
        /// Key 174; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool astraliteEnabled;
        /// <summary>
        /// Key 175; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool titanRarityExtraEventRewards;
        /// <summary>
        /// Key 176; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool newCraftingDialog;
        /// <summary>
        /// Key 177; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool astraliteCap;
        /// <summary>
        /// Key 178; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool buildingShadows;
        /// <summary>
        /// Key 179; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool ancientCollectionDialog;
        /// <summary>
        /// Key 180; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool ancientCollectionLeaderboard;
        /// <summary>
        /// Key 181; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool newiOSReviewFlow;
        /// <summary>
        /// Key 182; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool ancientCollectionLevelUpDialog;
        /// <summary>
        /// Key 183; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool groupGriffinCores;
        /// <summary>
        /// Key 184; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool showInventoryAfterChestReward;
        /// <summary>
        /// Key 185; written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool streamingTitanSpellIcons;
        /// <summary>
        /// Key 187, the highest key handled. Key 186 has no case and goes to the default branch.
        /// Written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool streamingVfx;

        /// <summary>
        /// A new instance starts with every field at its initializer default. That is the state a
        /// Write output assumes when it omits keys for default-valued fields.
        /// </summary>
        public FeatureConfig() { }
        /// <summary>
        /// Passes root to the base type; the fields still take their initializer defaults.
        /// </summary>
        public FeatureConfig(RakshaRoot root) : base(root) { }

        /// <summary>
        /// Handles one key per call by reading a single bool into the field bound to that key. A
        /// key that never arrives leaves the field as it was, which on a new instance is its
        /// default. On an instance already holding non-default values, an absent key does not reset
        /// the field. If a key arrives more than once, each call overwrites the field, so the last
        /// value read stands.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                // The key numbers must match the ones Write uses for the same field, or a written
                // value would be read into a different field.
                case 1:
                    this.GlobalChatDisabled = _input.ReadBool();
                    break;
                case 2:
                    this.MatchMakingDisabled = _input.ReadBool();
                    break;
                case 3:
                    this.OnlineStatusDisabled = _input.ReadBool();
                    break;
                case 4:
                    this.PushNotificationsDisabled = _input.ReadBool();
                    break;
                // Key 5 has no case, so it falls through to the default branch like any other
                // unlisted key.
                case 6:
                    this.rotateStartVillage = _input.ReadBool();
                    break;
                case 7:
                    this.allianceRedisLeaderboard = _input.ReadBool();
                    break;
                // Keys 8 through 13 are not listed and go to the default branch.
                case 14:
                    this.swrveAnalytics = _input.ReadBool();
                    break;
                case 15:
                    this.battleSessionDisabled = _input.ReadBool();
                    break;
                case 17:
                    this.contestNudgingDisabled = _input.ReadBool();
                    break;
                case 19:
                    this.raidBattleSessionEnabled = _input.ReadBool();
                    break;
                case 20:
                    this.statueBattleFilteringEnabled = _input.ReadBool();
                    break;
                case 22:
                    this.playerCleanUpEnabled = _input.ReadBool();
                    break;
                case 24:
                    this.useGuardianAttackMappedPowerPicks = _input.ReadBool();
                    break;
                case 26:
                    this.limitOffensiveSkillMin = _input.ReadBool();
                    break;
                case 27:
                    this.unghostDefensiveWins = _input.ReadBool();
                    break;
                case 28:
                    this.guardianPicksRandomiser = _input.ReadBool();
                    break;
                case 30:
                    this.facebookLoginIos = _input.ReadBool();
                    break;
                case 31:
                    this.facebookLoginAndroid = _input.ReadBool();
                    break;
                case 32:
                    this.googlePlayLoginIos = _input.ReadBool();
                    break;
                case 33:
                    this.googlePlayLoginAndroid = _input.ReadBool();
                    break;
                case 34:
                    this.eliteMode = _input.ReadBool();
                    break;
                case 35:
                    this.gameCenterLoginIos = _input.ReadBool();
                    break;
                case 36:
                    this.bundleTimelines = _input.ReadBool();
                    break;
                case 37:
                    this.adxIos = _input.ReadBool();
                    break;
                // Key 40 comes after 37; keys 38 and 39 go to the default branch.
                case 40:
                    this.battleCameraTracking = _input.ReadBool();
                    break;
                case 41:
                    this.notificationPrefs = _input.ReadBool();
                    break;
                case 42:
                    this.userFingerprinting = _input.ReadBool();
                    break;
                case 43:
                    this.goldHarvestBonusPerk = _input.ReadBool();
                    break;
                case 44:
                    this.avatarsEnabled = _input.ReadBool();
                    break;
                case 45:
                    this.delphineHonourTransfer = _input.ReadBool();
                    break;
                case 46:
                    this.recordOngoingBattle = _input.ReadBool();
                    break;
                case 47:
                    this.restoreOngoingBattle = _input.ReadBool();
                    break;
                case 53:
                    this.shareReplay = _input.ReadBool();
                    break;
                case 54:
                    this.adjustTracking = _input.ReadBool();
                    break;
                case 57:
                    this.dailyRewards = _input.ReadBool();
                    break;
                // Key 59 binds modifyVillageInputValidation, a field declared among the login
                // switches. The case order here follows key numbers, not field order.
                case 59:
                    this.modifyVillageInputValidation = _input.ReadBool();
                    break;
                case 60:
                    this.setInAppPurchaseTimelinesInputValidation = _input.ReadBool();
                    break;
                case 61:
                    this.dailyCampaigns = _input.ReadBool();
                    break;
                case 62:
                    this.weeklyQuests = _input.ReadBool();
                    break;
                case 64:
                    this.soundAssetBundles = _input.ReadBool();
                    break;
                case 65:
                    this.resourceDropEvents = _input.ReadBool();
                    break;
                case 67:
                    this.guardianModeEnabled = _input.ReadBool();
                    break;
                case 68:
                    this.newsFeedButtonEnabled = _input.ReadBool();
                    break;
                case 69:
                    this.chatRotatorEnabled = _input.ReadBool();
                    break;
                case 70:
                    this.liveConfigChestsEnabled = _input.ReadBool();
                    break;
                case 71:
                    this.dailyCampaignDonateTroopFix = _input.ReadBool();
                    break;
                case 73:
                    this.timeLimitedBundles = _input.ReadBool();
                    break;
                case 75:
                    this.tavernCollection = _input.ReadBool();
                    break;
                case 76:
                    this.permanentAccountMigration = _input.ReadBool();
                    break;
                case 77:
                    this.loginSelectionPrompt = _input.ReadBool();
                    break;
                // promoCodes is read under key 78 even though the field is declared much earlier.
                case 78:
                    this.promoCodes = _input.ReadBool();
                    break;
                case 81:
                    this.useJpegCaching = _input.ReadBool();
                    break;
                case 82:
                    this.timedThemes = _input.ReadBool();
                    break;
                case 86:
                    this.spellCurves = _input.ReadBool();
                    break;
                case 87:
                    this.preloadLiveScalingSprites = _input.ReadBool();
                    break;
                case 88:
                    this.titanBrowseColumns = _input.ReadBool();
                    break;
                case 89:
                    this.guardianSeasons = _input.ReadBool();
                    break;
                case 92:
                    this.deepLinking = _input.ReadBool();
                    break;
                // androidRequestPermissions uses key 93, between deepLinking and
                // statueUpgradeKeepXP.
                case 93:
                    this.androidRequestPermissions = _input.ReadBool();
                    break;
                case 94:
                    this.statueUpgradeKeepXP = _input.ReadBool();
                    break;
                case 95:
                    this.guardianGoldLooting = _input.ReadBool();
                    break;
                case 99:
                    this.guardianSeasonBattleResultUpdate = _input.ReadBool();
                    break;
                case 100:
                    this.networkLatencyReporter = _input.ReadBool();
                    break;
                case 101:
                    this.cmsService = _input.ReadBool();
                    break;
                case 102:
                    this.gcAuthentication = _input.ReadBool();
                    break;
                case 103:
                    this.mithril = _input.ReadBool();
                    break;
                case 104:
                    this.gpAuthentication = _input.ReadBool();
                    break;
                case 105:
                    this.relicWars = _input.ReadBool();
                    break;
                case 107:
                    this.showAncientsOnRaidMap = _input.ReadBool();
                    break;
                case 108:
                    this.buffTextEnabled = _input.ReadBool();
                    break;
                case 109:
                    this.cmsPatches = _input.ReadBool();
                    break;
                case 110:
                    this.gifting = _input.ReadBool();
                    break;
                case 111:
                    this.publicWhisperChat = _input.ReadBool();
                    break;
                case 113:
                    this.editModeInventory = _input.ReadBool();
                    break;
                case 114:
                    this.avatarFrames = _input.ReadBool();
                    break;
                case 115:
                    this.playerSearch = _input.ReadBool();
                    break;
                case 116:
                    this.binaryDiffs = _input.ReadBool();
                    break;
                case 117:
                    this.crafting = _input.ReadBool();
                    break;
                case 118:
                    this.videoSupplementalChests = _input.ReadBool();
                    break;
                case 119:
                    this.networkTests = _input.ReadBool();
                    break;
                case 121:
                    this.recruitWhenVisitPlayer = _input.ReadBool();
                    break;
                case 122:
                    this.splitBattleEventResources = _input.ReadBool();
                    break;
                case 123:
                    this.timeLimitedPerks = _input.ReadBool();
                    break;
                case 124:
                    this.retryableBattles = _input.ReadBool();
                    break;
                case 125:
                    this.pvpSurvivalEventPoints = _input.ReadBool();
                    break;
                case 127:
                    this.survivalDefenderPoints = _input.ReadBool();
                    break;
                case 128:
                    this.allianceGifting = _input.ReadBool();
                    break;
                case 129:
                    this.paginateFindAlliance = _input.ReadBool();
                    break;
                case 130:
                    this.targetedOverlayUsePooling = _input.ReadBool();
                    break;
                case 131:
                    this.buildingTargetedOverlayUseInBuilt = _input.ReadBool();
                    break;
                case 132:
                    this.flareTowerStackOnCastNotAttack = _input.ReadBool();
                    break;
                case 133:
                    this.paginateFindPlayer = _input.ReadBool();
                    break;
                case 134:
                    this.rewardProcessorsHeartbeat = _input.ReadBool();
                    break;
                case 135:
                    this.analyticsInventorySync = _input.ReadBool();
                    break;
                case 136:
                    this.recycleAtlasGameObject = _input.ReadBool();
                    break;
                case 137:
                    this.videoAds = _input.ReadBool();
                    break;
                case 138:
                    this.preloadGameScalingSprites = _input.ReadBool();
                    break;
                case 139:
                    this.allowSkipOfChestOpening = _input.ReadBool();
                    break;
                case 140:
                    this.showSH17Whirlpool = _input.ReadBool();
                    break;
                case 141:
                    this.liveConfigBundles = _input.ReadBool();
                    break;
                case 142:
                    this.projectDonationsNotAcceptedForCompletedLevels = _input.ReadBool();
                    break;
                case 143:
                    this.deepLinkPromoCodes = _input.ReadBool();
                    break;
                case 144:
                    this.showDeepLinkPromoCodeFail = _input.ReadBool();
                    break;
                // Key 147 follows 144; keys 145 and 146 go to the default branch.
                case 147:
                    this.ancientPrestiging = _input.ReadBool();
                    break;
                case 148:
                    this.validateCampaignBattles = _input.ReadBool();
                    break;
                case 149:
                    this.populateStatIdsRepository = _input.ReadBool();
                    break;
                case 150:
                    this.replaceStatNamesWithIDs = _input.ReadBool();
                    break;
                case 151:
                    this.duplicateTitanRewardOptions = _input.ReadBool();
                    break;
                case 152:
                    this.enableScreenRecording = _input.ReadBool();
                    break;
                case 153:
                    this.useDynamoScalerInLeaderboardRewardingProcesses = _input.ReadBool();
                    break;
                case 154:
                    this.useDynamoScalerInArenaSnapshotsRewardingProcesses = _input.ReadBool();
                    break;
                case 155:
                    this.useDynamoScalerInContestRewardingProcesses = _input.ReadBool();
                    break;
                case 156:
                    this.titanEvolve = _input.ReadBool();
                    break;
                case 157:
                    this.pointsEvents = _input.ReadBool();
                    break;
                case 158:
                    this.allianceProjectContributionsCooldown = _input.ReadBool();
                    break;
                case 159:
                    this.mithrilOverflowReward = _input.ReadBool();
                    break;
                case 160:
                    this.titanTrials = _input.ReadBool();
                    break;
                case 161:
                    this.leaderboardEvents = _input.ReadBool();
                    break;
                case 162:
                    this.titanWinRewards = _input.ReadBool();
                    break;
                case 163:
                    this.platinumPerksOnPersonalTournaments = _input.ReadBool();
                    break;
                case 164:
                    this.loadAnalyticsTargetingInfo = _input.ReadBool();
                    break;
                case 165:
                    this.titanSuppression = _input.ReadBool();
                    break;
                case 166:
                    this.randomChanceCanvasAnimation = _input.ReadBool();
                    break;
                case 167:
                    this.ancientPanelRedesign = _input.ReadBool();
                    break;
                case 168:
                    this.unlockAncientStories = _input.ReadBool();
                    break;
                case 169:
                    this.rewardSubscriptionsEnabled = _input.ReadBool();
                    break;
                case 170:
                    this.liveBundlePopupEnabled = _input.ReadBool();
                    break;
                case 171:
                    this.inventoryRedesignEnabled = _input.ReadBool();
                    break;
                case 172:
                    this.troopDetailsSeparateCamera = _input.ReadBool();
                    break;
                case 173:
                    this.titanGearEnabled = _input.ReadBool();
                    break;
                case 174:
                    this.astraliteEnabled = _input.ReadBool();
                    break;
                case 175:
                    this.titanRarityExtraEventRewards = _input.ReadBool();
                    break;
                case 176:
                    this.newCraftingDialog = _input.ReadBool();
                    break;
                case 177:
                    this.astraliteCap = _input.ReadBool();
                    break;
                case 178:
                    this.buildingShadows = _input.ReadBool();
                    break;
                case 179:
                    this.ancientCollectionDialog = _input.ReadBool();
                    break;
                case 180:
                    this.ancientCollectionLeaderboard = _input.ReadBool();
                    break;
                case 181:
                    this.newiOSReviewFlow = _input.ReadBool();
                    break;
                case 182:
                    this.ancientCollectionLevelUpDialog = _input.ReadBool();
                    break;
                case 183:
                    this.groupGriffinCores = _input.ReadBool();
                    break;
                case 184:
                    this.showInventoryAfterChestReward = _input.ReadBool();
                    break;
                case 185:
                    this.streamingTitanSpellIcons = _input.ReadBool();
                    break;
                // Key 187 follows 185; key 186 is not listed.
                case 187:
                    this.streamingVfx = _input.ReadBool();
                    break;
                // Any key without a case, such as 5, 8 or 186, is handed to _input.Skip() rather
                // than assigned, and no field changes.
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Emits only fields whose value differs from the default, in ascending key order, so an
        /// all-default instance writes nothing. Reading that output into a new instance reproduces
        /// it, because the initializers supply every omitted value. Reading into an instance that
        /// already holds non-defaults would keep those instead.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            // For a false-default field the test is the field itself; for example,
            // GlobalChatDisabled true writes key 1 with true.
            if (this.GlobalChatDisabled)
            {
                _output.Write(1U, this.GlobalChatDisabled);
            }
            if (this.MatchMakingDisabled)
            {
                _output.Write(2U, this.MatchMakingDisabled);
            }
            if (this.OnlineStatusDisabled)
            {
                _output.Write(3U, this.OnlineStatusDisabled);
            }
            if (this.PushNotificationsDisabled)
            {
                _output.Write(4U, this.PushNotificationsDisabled);
            }
            // From here the true-default fields are tested negated. rotateStartVillage false
            // writes key 6 with false, and true writes nothing.
            if (!this.rotateStartVillage)
            {
                _output.Write(6U, this.rotateStartVillage);
            }
            if (!this.allianceRedisLeaderboard)
            {
                _output.Write(7U, this.allianceRedisLeaderboard);
            }
            if (!this.swrveAnalytics)
            {
                _output.Write(14U, this.swrveAnalytics);
            }
            if (this.battleSessionDisabled)
            {
                _output.Write(15U, this.battleSessionDisabled);
            }
            if (this.contestNudgingDisabled)
            {
                _output.Write(17U, this.contestNudgingDisabled);
            }
            if (!this.raidBattleSessionEnabled)
            {
                _output.Write(19U, this.raidBattleSessionEnabled);
            }
            if (this.statueBattleFilteringEnabled)
            {
                _output.Write(20U, this.statueBattleFilteringEnabled);
            }
            if (!this.playerCleanUpEnabled)
            {
                _output.Write(22U, this.playerCleanUpEnabled);
            }
            if (!this.useGuardianAttackMappedPowerPicks)
            {
                _output.Write(24U, this.useGuardianAttackMappedPowerPicks);
            }
            if (!this.limitOffensiveSkillMin)
            {
                _output.Write(26U, this.limitOffensiveSkillMin);
            }
            if (!this.unghostDefensiveWins)
            {
                _output.Write(27U, this.unghostDefensiveWins);
            }
            if (this.guardianPicksRandomiser)
            {
                _output.Write(28U, this.guardianPicksRandomiser);
            }
            if (!this.facebookLoginIos)
            {
                _output.Write(30U, this.facebookLoginIos);
            }
            if (!this.facebookLoginAndroid)
            {
                _output.Write(31U, this.facebookLoginAndroid);
            }
            if (this.googlePlayLoginIos)
            {
                _output.Write(32U, this.googlePlayLoginIos);
            }
            if (!this.googlePlayLoginAndroid)
            {
                _output.Write(33U, this.googlePlayLoginAndroid);
            }
            if (!this.eliteMode)
            {
                _output.Write(34U, this.eliteMode);
            }
            if (!this.gameCenterLoginIos)
            {
                _output.Write(35U, this.gameCenterLoginIos);
            }
            if (!this.bundleTimelines)
            {
                _output.Write(36U, this.bundleTimelines);
            }
            if (!this.adxIos)
            {
                _output.Write(37U, this.adxIos);
            }
            if (!this.battleCameraTracking)
            {
                _output.Write(40U, this.battleCameraTracking);
            }
            if (!this.notificationPrefs)
            {
                _output.Write(41U, this.notificationPrefs);
            }
            if (!this.userFingerprinting)
            {
                _output.Write(42U, this.userFingerprinting);
            }
            if (!this.goldHarvestBonusPerk)
            {
                _output.Write(43U, this.goldHarvestBonusPerk);
            }
            if (!this.avatarsEnabled)
            {
                _output.Write(44U, this.avatarsEnabled);
            }
            if (!this.delphineHonourTransfer)
            {
                _output.Write(45U, this.delphineHonourTransfer);
            }
            if (!this.recordOngoingBattle)
            {
                _output.Write(46U, this.recordOngoingBattle);
            }
            if (!this.restoreOngoingBattle)
            {
                _output.Write(47U, this.restoreOngoingBattle);
            }
            if (!this.shareReplay)
            {
                _output.Write(53U, this.shareReplay);
            }
            if (!this.adjustTracking)
            {
                _output.Write(54U, this.adjustTracking);
            }
            if (!this.dailyRewards)
            {
                _output.Write(57U, this.dailyRewards);
            }
            // Key 59 is emitted here, after key 57, even though its field is declared before
            // battleCameraTracking (key 40).
            if (this.modifyVillageInputValidation)
            {
                _output.Write(59U, this.modifyVillageInputValidation);
            }
            if (this.setInAppPurchaseTimelinesInputValidation)
            {
                _output.Write(60U, this.setInAppPurchaseTimelinesInputValidation);
            }
            if (!this.dailyCampaigns)
            {
                _output.Write(61U, this.dailyCampaigns);
            }
            if (!this.weeklyQuests)
            {
                _output.Write(62U, this.weeklyQuests);
            }
            if (!this.soundAssetBundles)
            {
                _output.Write(64U, this.soundAssetBundles);
            }
            if (!this.resourceDropEvents)
            {
                _output.Write(65U, this.resourceDropEvents);
            }
            if (!this.guardianModeEnabled)
            {
                _output.Write(67U, this.guardianModeEnabled);
            }
            if (!this.newsFeedButtonEnabled)
            {
                _output.Write(68U, this.newsFeedButtonEnabled);
            }
            if (!this.chatRotatorEnabled)
            {
                _output.Write(69U, this.chatRotatorEnabled);
            }
            if (!this.liveConfigChestsEnabled)
            {
                _output.Write(70U, this.liveConfigChestsEnabled);
            }
            if (!this.dailyCampaignDonateTroopFix)
            {
                _output.Write(71U, this.dailyCampaignDonateTroopFix);
            }
            if (!this.timeLimitedBundles)
            {
                _output.Write(73U, this.timeLimitedBundles);
            }
            if (!this.tavernCollection)
            {
                _output.Write(75U, this.tavernCollection);
            }
            if (!this.permanentAccountMigration)
            {
                _output.Write(76U, this.permanentAccountMigration);
            }
            if (!this.loginSelectionPrompt)
            {
                _output.Write(77U, this.loginSelectionPrompt);
            }
            // promoCodes is false by default, so unlike its neighbours it is written when true.
            if (this.promoCodes)
            {
                _output.Write(78U, this.promoCodes);
            }
            if (!this.useJpegCaching)
            {
                _output.Write(81U, this.useJpegCaching);
            }
            if (!this.timedThemes)
            {
                _output.Write(82U, this.timedThemes);
            }
            if (!this.spellCurves)
            {
                _output.Write(86U, this.spellCurves);
            }
            if (!this.preloadLiveScalingSprites)
            {
                _output.Write(87U, this.preloadLiveScalingSprites);
            }
            if (!this.titanBrowseColumns)
            {
                _output.Write(88U, this.titanBrowseColumns);
            }
            if (!this.guardianSeasons)
            {
                _output.Write(89U, this.guardianSeasons);
            }
            if (!this.deepLinking)
            {
                _output.Write(92U, this.deepLinking);
            }
            // androidRequestPermissions is false by default and is written only when true, under
            // key 93.
            if (this.androidRequestPermissions)
            {
                _output.Write(93U, this.androidRequestPermissions);
            }
            if (!this.statueUpgradeKeepXP)
            {
                _output.Write(94U, this.statueUpgradeKeepXP);
            }
            if (!this.guardianGoldLooting)
            {
                _output.Write(95U, this.guardianGoldLooting);
            }
            if (!this.guardianSeasonBattleResultUpdate)
            {
                _output.Write(99U, this.guardianSeasonBattleResultUpdate);
            }
            if (!this.networkLatencyReporter)
            {
                _output.Write(100U, this.networkLatencyReporter);
            }
            if (this.cmsService)
            {
                _output.Write(101U, this.cmsService);
            }
            if (this.gcAuthentication)
            {
                _output.Write(102U, this.gcAuthentication);
            }
            if (!this.mithril)
            {
                _output.Write(103U, this.mithril);
            }
            if (this.gpAuthentication)
            {
                _output.Write(104U, this.gpAuthentication);
            }
            if (this.relicWars)
            {
                _output.Write(105U, this.relicWars);
            }
            if (!this.showAncientsOnRaidMap)
            {
                _output.Write(107U, this.showAncientsOnRaidMap);
            }
            if (!this.buffTextEnabled)
            {
                _output.Write(108U, this.buffTextEnabled);
            }
            if (!this.cmsPatches)
            {
                _output.Write(109U, this.cmsPatches);
            }
            if (!this.gifting)
            {
                _output.Write(110U, this.gifting);
            }
            if (!this.publicWhisperChat)
            {
                _output.Write(111U, this.publicWhisperChat);
            }
            if (!this.editModeInventory)
            {
                _output.Write(113U, this.editModeInventory);
            }
            if (!this.avatarFrames)
            {
                _output.Write(114U, this.avatarFrames);
            }
            if (!this.playerSearch)
            {
                _output.Write(115U, this.playerSearch);
            }
            if (!this.binaryDiffs)
            {
                _output.Write(116U, this.binaryDiffs);
            }
            if (!this.crafting)
            {
                _output.Write(117U, this.crafting);
            }
            if (!this.videoSupplementalChests)
            {
                _output.Write(118U, this.videoSupplementalChests);
            }
            // networkTests is false by default and is written when true, under key 119.
            if (this.networkTests)
            {
                _output.Write(119U, this.networkTests);
            }
            if (!this.recruitWhenVisitPlayer)
            {
                _output.Write(121U, this.recruitWhenVisitPlayer);
            }
            if (!this.splitBattleEventResources)
            {
                _output.Write(122U, this.splitBattleEventResources);
            }
            if (!this.timeLimitedPerks)
            {
                _output.Write(123U, this.timeLimitedPerks);
            }
            if (!this.retryableBattles)
            {
                _output.Write(124U, this.retryableBattles);
            }
            if (!this.pvpSurvivalEventPoints)
            {
                _output.Write(125U, this.pvpSurvivalEventPoints);
            }
            if (!this.survivalDefenderPoints)
            {
                _output.Write(127U, this.survivalDefenderPoints);
            }
            if (!this.allianceGifting)
            {
                _output.Write(128U, this.allianceGifting);
            }
            if (!this.paginateFindAlliance)
            {
                _output.Write(129U, this.paginateFindAlliance);
            }
            if (!this.targetedOverlayUsePooling)
            {
                _output.Write(130U, this.targetedOverlayUsePooling);
            }
            if (!this.buildingTargetedOverlayUseInBuilt)
            {
                _output.Write(131U, this.buildingTargetedOverlayUseInBuilt);
            }
            if (!this.flareTowerStackOnCastNotAttack)
            {
                _output.Write(132U, this.flareTowerStackOnCastNotAttack);
            }
            if (!this.paginateFindPlayer)
            {
                _output.Write(133U, this.paginateFindPlayer);
            }
            if (this.rewardProcessorsHeartbeat)
            {
                _output.Write(134U, this.rewardProcessorsHeartbeat);
            }
            if (this.analyticsInventorySync)
            {
                _output.Write(135U, this.analyticsInventorySync);
            }
            if (!this.recycleAtlasGameObject)
            {
                _output.Write(136U, this.recycleAtlasGameObject);
            }
            if (!this.videoAds)
            {
                _output.Write(137U, this.videoAds);
            }
            if (!this.preloadGameScalingSprites)
            {
                _output.Write(138U, this.preloadGameScalingSprites);
            }
            if (!this.allowSkipOfChestOpening)
            {
                _output.Write(139U, this.allowSkipOfChestOpening);
            }
            if (!this.showSH17Whirlpool)
            {
                _output.Write(140U, this.showSH17Whirlpool);
            }
            if (this.liveConfigBundles)
            {
                _output.Write(141U, this.liveConfigBundles);
            }
            if (this.projectDonationsNotAcceptedForCompletedLevels)
            {
                _output.Write(142U, this.projectDonationsNotAcceptedForCompletedLevels);
            }
            if (!this.deepLinkPromoCodes)
            {
                _output.Write(143U, this.deepLinkPromoCodes);
            }
            if (!this.showDeepLinkPromoCodeFail)
            {
                _output.Write(144U, this.showDeepLinkPromoCodeFail);
            }
            if (this.ancientPrestiging)
            {
                _output.Write(147U, this.ancientPrestiging);
            }
            if (this.validateCampaignBattles)
            {
                _output.Write(148U, this.validateCampaignBattles);
            }
            if (this.populateStatIdsRepository)
            {
                _output.Write(149U, this.populateStatIdsRepository);
            }
            if (this.replaceStatNamesWithIDs)
            {
                _output.Write(150U, this.replaceStatNamesWithIDs);
            }
            if (this.duplicateTitanRewardOptions)
            {
                _output.Write(151U, this.duplicateTitanRewardOptions);
            }
            if (this.enableScreenRecording)
            {
                _output.Write(152U, this.enableScreenRecording);
            }
            if (this.useDynamoScalerInLeaderboardRewardingProcesses)
            {
                _output.Write(153U, this.useDynamoScalerInLeaderboardRewardingProcesses);
            }
            if (this.useDynamoScalerInArenaSnapshotsRewardingProcesses)
            {
                _output.Write(154U, this.useDynamoScalerInArenaSnapshotsRewardingProcesses);
            }
            if (this.useDynamoScalerInContestRewardingProcesses)
            {
                _output.Write(155U, this.useDynamoScalerInContestRewardingProcesses);
            }
            if (!this.titanEvolve)
            {
                _output.Write(156U, this.titanEvolve);
            }
            if (!this.pointsEvents)
            {
                _output.Write(157U, this.pointsEvents);
            }
            if (!this.allianceProjectContributionsCooldown)
            {
                _output.Write(158U, this.allianceProjectContributionsCooldown);
            }
            if (!this.mithrilOverflowReward)
            {
                _output.Write(159U, this.mithrilOverflowReward);
            }
            if (!this.titanTrials)
            {
                _output.Write(160U, this.titanTrials);
            }
            if (this.leaderboardEvents)
            {
                _output.Write(161U, this.leaderboardEvents);
            }
            if (this.titanWinRewards)
            {
                _output.Write(162U, this.titanWinRewards);
            }
            if (!this.platinumPerksOnPersonalTournaments)
            {
                _output.Write(163U, this.platinumPerksOnPersonalTournaments);
            }
            if (this.loadAnalyticsTargetingInfo)
            {
                _output.Write(164U, this.loadAnalyticsTargetingInfo);
            }
            if (this.titanSuppression)
            {
                _output.Write(165U, this.titanSuppression);
            }
            if (this.randomChanceCanvasAnimation)
            {
                _output.Write(166U, this.randomChanceCanvasAnimation);
            }
            if (this.ancientPanelRedesign)
            {
                _output.Write(167U, this.ancientPanelRedesign);
            }
            if (this.unlockAncientStories)
            {
                _output.Write(168U, this.unlockAncientStories);
            }
            if (this.rewardSubscriptionsEnabled)
            {
                _output.Write(169U, this.rewardSubscriptionsEnabled);
            }
            if (this.liveBundlePopupEnabled)
            {
                _output.Write(170U, this.liveBundlePopupEnabled);
            }
            if (!this.inventoryRedesignEnabled)
            {
                _output.Write(171U, this.inventoryRedesignEnabled);
            }
            if (!this.troopDetailsSeparateCamera)
            {
                _output.Write(172U, this.troopDetailsSeparateCamera);
            }
            if (this.titanGearEnabled)
            {
                _output.Write(173U, this.titanGearEnabled);
            }
            if (this.astraliteEnabled)
            {
                _output.Write(174U, this.astraliteEnabled);
            }
            if (this.titanRarityExtraEventRewards)
            {
                _output.Write(175U, this.titanRarityExtraEventRewards);
            }
            if (this.newCraftingDialog)
            {
                _output.Write(176U, this.newCraftingDialog);
            }
            if (this.astraliteCap)
            {
                _output.Write(177U, this.astraliteCap);
            }
            if (this.buildingShadows)
            {
                _output.Write(178U, this.buildingShadows);
            }
            if (this.ancientCollectionDialog)
            {
                _output.Write(179U, this.ancientCollectionDialog);
            }
            if (this.ancientCollectionLeaderboard)
            {
                _output.Write(180U, this.ancientCollectionLeaderboard);
            }
            if (this.newiOSReviewFlow)
            {
                _output.Write(181U, this.newiOSReviewFlow);
            }
            if (this.ancientCollectionLevelUpDialog)
            {
                _output.Write(182U, this.ancientCollectionLevelUpDialog);
            }
            if (this.groupGriffinCores)
            {
                _output.Write(183U, this.groupGriffinCores);
            }
            if (this.showInventoryAfterChestReward)
            {
                _output.Write(184U, this.showInventoryAfterChestReward);
            }
            if (this.streamingTitanSpellIcons)
            {
                _output.Write(185U, this.streamingTitanSpellIcons);
            }
            // Last key emitted; a larger key added later needs a matching case in ReadKey and a
            // matching default in three places.
            if (this.streamingVfx)
            {
                _output.Write(187U, this.streamingVfx);
            }
        }
    }
}
