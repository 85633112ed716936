using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // other version: 001 uses its liveconfig.FeatureConfig; this TO-wrapper nothing calls needs 011's EnvironmentBool.CreateAndPopulate
	/// <summary>
	/// Holds the per-environment feature switches from a FeatureConfigTO. Each switch array stays
	/// null until Populate fills it. The soundAssetBundles property is read straight from the TO.
	/// </summary>
	public class FeatureConfig
	{
	    /// <summary>
	    /// Passed to every EnvironmentBool that Populate builds, so each element is bound to the
	    /// same shared config.
	    /// </summary>
	    protected GameConfig root;
	    /// <summary>
	    /// Populate swaps this reference. Members that read from it, such as soundAssetBundles,
	    /// reflect the most recent Populate.
	    /// </summary>
	    public FeatureConfigTO featureConfigTO; 
		/// <summary>
		/// Each switch is an array of EnvironmentBool rather than one bool. The array order matches
		/// the order of the TO's array.
		/// </summary>
		public EnvironmentBool[] facebookLoginIos;
		public EnvironmentBool[] facebookLoginAndroid;
		public EnvironmentBool[] googlePlayLoginIos;
		public EnvironmentBool[] googlePlayLoginAndroid;
		public EnvironmentBool[] eliteMode;
		public EnvironmentBool[] gameCenterLoginIos;
		public EnvironmentBool[] bundleTimelines;
		public EnvironmentBool[] adxIos;
		public EnvironmentBool[] titanEnhance;
		public EnvironmentBool[] allianceProjectContributionsCooldown;
		public EnvironmentBool[] battleCameraTracking;
		public EnvironmentBool[] notificationPrefs;
		public EnvironmentBool[] userFingerprinting;
		public EnvironmentBool[] goldHarvestBonusPerk;
		public EnvironmentBool[] avatarsEnabled;
		public EnvironmentBool[] delphineHonourTransfer;
		public EnvironmentBool[] recordOngoingBattle;
		public EnvironmentBool[] restoreOngoingBattle;
		public EnvironmentBool[] leagueHoppingSimpleRules;
		public EnvironmentBool[] noahPassAndroid;
		public EnvironmentBool[] noahPassIos;
		public EnvironmentBool[] shareReplay;
		public EnvironmentBool[] adjustTracking;
		public EnvironmentBool[] herculesMinWarParticipants;
		public EnvironmentBool[] herculesServerSwrveIapConsume;
		public EnvironmentBool[] dailyRewards;
		public EnvironmentBool[] modifyVillageInputValidation;
		public EnvironmentBool[] setInAppPurchaseTimelinesInputValidation;
		public EnvironmentBool[] dailyCampaigns;
		public EnvironmentBool[] weeklyQuests;
		public EnvironmentBool[] ivanHoeServerSwrveIap;
		public EnvironmentBool[] resourceDropEvents;
		public EnvironmentBool[] liveResourceDropEventData;
		public EnvironmentBool[] eliteModeDisabled;
		public EnvironmentBool[] guardianModeEnabled;
		public EnvironmentBool[] newsFeedButtonEnabled;
		public EnvironmentBool[] chatRotatorEnabled;
		public EnvironmentBool[] liveConfigChestsEnabled;
		public EnvironmentBool[] dailyCampaignDonateTroopFix;
		public EnvironmentBool[] serverBattleRewards;
		public EnvironmentBool[] timeLimitedBundles;
		public EnvironmentBool[] tavernCollection;
		public EnvironmentBool[] permanentAccountMigration;
		public EnvironmentBool[] loginSelectionPrompt;
	    
	    /// <summary>
	    /// Protected, so instances come only from CreateStub. This stores references and converts
	    /// nothing.
	    /// </summary>
	    protected FeatureConfig(GameConfig root, FeatureConfigTO featureConfigTO)
	    {
            this.root = root;
            this.featureConfigTO = featureConfigTO;
	    }

	    
		/// <summary>
		/// Read live on each access, not copied in Populate. If no value was ever assigned, it is
		/// true because of the TO's field initializer.
		/// </summary>
		public bool soundAssetBundles { get { return featureConfigTO.soundAssetBundles; } }
		/// <summary>
		/// Returns an unpopulated instance: every switch array is null until Populate is called.
		/// This lets the object exist before its data is converted.
		/// </summary>
		public static FeatureConfig CreateStub(GameConfig root, FeatureConfigTO featureConfigTO)
		{
		    return new FeatureConfig(root, featureConfigTO);
		}

		/// <summary>
		/// Rebuilds every switch array from the given TO, in declaration order. A TO array that is
		/// null leaves the matching field untouched, so it keeps whatever an earlier Populate set
		/// (or null). An empty TO array yields an empty array, not null.
		/// </summary>
		public void Populate(FeatureConfigTO featureConfigTO)
		{
		    // Stored before the loops, so soundAssetBundles follows the new TO even if a later
		    // conversion throws.
		    this.featureConfigTO = featureConfigTO;
		    
		    		    // A new array is allocated on every call, so callers holding the old array
		    		    // keep the old values.
		    		    var facebookLoginIosTOs = featureConfigTO.facebookLoginIos;
		    if (facebookLoginIosTOs != null) {
		    int facebookLoginIosCount = facebookLoginIosTOs.Length;
		    this.facebookLoginIos = new EnvironmentBool[facebookLoginIosCount];
		    for (int index = 0; index < facebookLoginIosCount; index++)
		    {
	            // Each element is converted against root. A null element in the TO is passed as is
	            // to EnvironmentBool.CreateAndPopulate.
	            facebookLoginIos[index] = EnvironmentBool.CreateAndPopulate(root, facebookLoginIosTOs[index]);
		    }}

		    
		    var facebookLoginAndroidTOs = featureConfigTO.facebookLoginAndroid;
		    if (facebookLoginAndroidTOs != null) {
		    int facebookLoginAndroidCount = facebookLoginAndroidTOs.Length;
		    this.facebookLoginAndroid = new EnvironmentBool[facebookLoginAndroidCount];
		    for (int index = 0; index < facebookLoginAndroidCount; index++)
		    {
	            facebookLoginAndroid[index] = EnvironmentBool.CreateAndPopulate(root, facebookLoginAndroidTOs[index]);
		    }}

		    
		    var googlePlayLoginIosTOs = featureConfigTO.googlePlayLoginIos;
		    if (googlePlayLoginIosTOs != null) {
		    int googlePlayLoginIosCount = googlePlayLoginIosTOs.Length;
		    this.googlePlayLoginIos = new EnvironmentBool[googlePlayLoginIosCount];
		    for (int index = 0; index < googlePlayLoginIosCount; index++)
		    {
	            googlePlayLoginIos[index] = EnvironmentBool.CreateAndPopulate(root, googlePlayLoginIosTOs[index]);
		    }}

		    
		    var googlePlayLoginAndroidTOs = featureConfigTO.googlePlayLoginAndroid;
		    if (googlePlayLoginAndroidTOs != null) {
		    int googlePlayLoginAndroidCount = googlePlayLoginAndroidTOs.Length;
		    this.googlePlayLoginAndroid = new EnvironmentBool[googlePlayLoginAndroidCount];
		    for (int index = 0; index < googlePlayLoginAndroidCount; index++)
		    {
	            googlePlayLoginAndroid[index] = EnvironmentBool.CreateAndPopulate(root, googlePlayLoginAndroidTOs[index]);
		    }}

		    
		    var eliteModeTOs = featureConfigTO.eliteMode;
		    if (eliteModeTOs != null) {
		    int eliteModeCount = eliteModeTOs.Length;
		    this.eliteMode = new EnvironmentBool[eliteModeCount];
		    for (int index = 0; index < eliteModeCount; index++)
		    {
	            eliteMode[index] = EnvironmentBool.CreateAndPopulate(root, eliteModeTOs[index]);
		    }}

		    
		    var gameCenterLoginIosTOs = featureConfigTO.gameCenterLoginIos;
		    if (gameCenterLoginIosTOs != null) {
		    int gameCenterLoginIosCount = gameCenterLoginIosTOs.Length;
		    this.gameCenterLoginIos = new EnvironmentBool[gameCenterLoginIosCount];
		    for (int index = 0; index < gameCenterLoginIosCount; index++)
		    {
	            gameCenterLoginIos[index] = EnvironmentBool.CreateAndPopulate(root, gameCenterLoginIosTOs[index]);
		    }}

		    
		    var bundleTimelinesTOs = featureConfigTO.bundleTimelines;
		    if (bundleTimelinesTOs != null) {
		    int bundleTimelinesCount = bundleTimelinesTOs.Length;
		    this.bundleTimelines = new EnvironmentBool[bundleTimelinesCount];
		    for (int index = 0; index < bundleTimelinesCount; index++)
		    {
	            bundleTimelines[index] = EnvironmentBool.CreateAndPopulate(root, bundleTimelinesTOs[index]);
		    }}

		    
		    var adxIosTOs = featureConfigTO.adxIos;
		    if (adxIosTOs != null) {
		    int adxIosCount = adxIosTOs.Length;
		    this.adxIos = new EnvironmentBool[adxIosCount];
		    for (int index = 0; index < adxIosCount; index++)
		    {
	            adxIos[index] = EnvironmentBool.CreateAndPopulate(root, adxIosTOs[index]);
		    }}

		    
		    var titanEnhanceTOs = featureConfigTO.titanEnhance;
		    if (titanEnhanceTOs != null) {
		    int titanEnhanceCount = titanEnhanceTOs.Length;
		    this.titanEnhance = new EnvironmentBool[titanEnhanceCount];
		    for (int index = 0; index < titanEnhanceCount; index++)
		    {
	            titanEnhance[index] = EnvironmentBool.CreateAndPopulate(root, titanEnhanceTOs[index]);
		    }}

		    
		    var allianceProjectContributionsCooldownTOs = featureConfigTO.allianceProjectContributionsCooldown;
		    if (allianceProjectContributionsCooldownTOs != null) {
		    int allianceProjectContributionsCooldownCount = allianceProjectContributionsCooldownTOs.Length;
		    this.allianceProjectContributionsCooldown = new EnvironmentBool[allianceProjectContributionsCooldownCount];
		    for (int index = 0; index < allianceProjectContributionsCooldownCount; index++)
		    {
	            allianceProjectContributionsCooldown[index] = EnvironmentBool.CreateAndPopulate(root, allianceProjectContributionsCooldownTOs[index]);
		    }}

		    
		    var battleCameraTrackingTOs = featureConfigTO.battleCameraTracking;
		    if (battleCameraTrackingTOs != null) {
		    int battleCameraTrackingCount = battleCameraTrackingTOs.Length;
		    this.battleCameraTracking = new EnvironmentBool[battleCameraTrackingCount];
		    for (int index = 0; index < battleCameraTrackingCount; index++)
		    {
	            battleCameraTracking[index] = EnvironmentBool.CreateAndPopulate(root, battleCameraTrackingTOs[index]);
		    }}

		    
		    var notificationPrefsTOs = featureConfigTO.notificationPrefs;
		    if (notificationPrefsTOs != null) {
		    int notificationPrefsCount = notificationPrefsTOs.Length;
		    this.notificationPrefs = new EnvironmentBool[notificationPrefsCount];
		    for (int index = 0; index < notificationPrefsCount; index++)
		    {
	            notificationPrefs[index] = EnvironmentBool.CreateAndPopulate(root, notificationPrefsTOs[index]);
		    }}

		    
		    var userFingerprintingTOs = featureConfigTO.userFingerprinting;
		    if (userFingerprintingTOs != null) {
		    int userFingerprintingCount = userFingerprintingTOs.Length;
		    this.userFingerprinting = new EnvironmentBool[userFingerprintingCount];
		    for (int index = 0; index < userFingerprintingCount; index++)
		    {
	            userFingerprinting[index] = EnvironmentBool.CreateAndPopulate(root, userFingerprintingTOs[index]);
		    }}

		    
		    var goldHarvestBonusPerkTOs = featureConfigTO.goldHarvestBonusPerk;
		    if (goldHarvestBonusPerkTOs != null) {
		    int goldHarvestBonusPerkCount = goldHarvestBonusPerkTOs.Length;
		    this.goldHarvestBonusPerk = new EnvironmentBool[goldHarvestBonusPerkCount];
		    for (int index = 0; index < goldHarvestBonusPerkCount; index++)
		    {
	            goldHarvestBonusPerk[index] = EnvironmentBool.CreateAndPopulate(root, goldHarvestBonusPerkTOs[index]);
		    }}

		    
		    var avatarsEnabledTOs = featureConfigTO.avatarsEnabled;
		    if (avatarsEnabledTOs != null) {
		    int avatarsEnabledCount = avatarsEnabledTOs.Length;
		    this.avatarsEnabled = new EnvironmentBool[avatarsEnabledCount];
		    for (int index = 0; index < avatarsEnabledCount; index++)
		    {
	            avatarsEnabled[index] = EnvironmentBool.CreateAndPopulate(root, avatarsEnabledTOs[index]);
		    }}

		    
		    var delphineHonourTransferTOs = featureConfigTO.delphineHonourTransfer;
		    if (delphineHonourTransferTOs != null) {
		    int delphineHonourTransferCount = delphineHonourTransferTOs.Length;
		    this.delphineHonourTransfer = new EnvironmentBool[delphineHonourTransferCount];
		    for (int index = 0; index < delphineHonourTransferCount; index++)
		    {
	            delphineHonourTransfer[index] = EnvironmentBool.CreateAndPopulate(root, delphineHonourTransferTOs[index]);
		    }}

		    
		    var recordOngoingBattleTOs = featureConfigTO.recordOngoingBattle;
		    if (recordOngoingBattleTOs != null) {
		    int recordOngoingBattleCount = recordOngoingBattleTOs.Length;
		    this.recordOngoingBattle = new EnvironmentBool[recordOngoingBattleCount];
		    for (int index = 0; index < recordOngoingBattleCount; index++)
		    {
	            recordOngoingBattle[index] = EnvironmentBool.CreateAndPopulate(root, recordOngoingBattleTOs[index]);
		    }}

		    
		    var restoreOngoingBattleTOs = featureConfigTO.restoreOngoingBattle;
		    if (restoreOngoingBattleTOs != null) {
		    int restoreOngoingBattleCount = restoreOngoingBattleTOs.Length;
		    this.restoreOngoingBattle = new EnvironmentBool[restoreOngoingBattleCount];
		    for (int index = 0; index < restoreOngoingBattleCount; index++)
		    {
	            restoreOngoingBattle[index] = EnvironmentBool.CreateAndPopulate(root, restoreOngoingBattleTOs[index]);
		    }}

		    
		    var leagueHoppingSimpleRulesTOs = featureConfigTO.leagueHoppingSimpleRules;
		    if (leagueHoppingSimpleRulesTOs != null) {
		    int leagueHoppingSimpleRulesCount = leagueHoppingSimpleRulesTOs.Length;
		    this.leagueHoppingSimpleRules = new EnvironmentBool[leagueHoppingSimpleRulesCount];
		    for (int index = 0; index < leagueHoppingSimpleRulesCount; index++)
		    {
	            leagueHoppingSimpleRules[index] = EnvironmentBool.CreateAndPopulate(root, leagueHoppingSimpleRulesTOs[index]);
		    }}

		    
		    var noahPassAndroidTOs = featureConfigTO.noahPassAndroid;
		    if (noahPassAndroidTOs != null) {
		    int noahPassAndroidCount = noahPassAndroidTOs.Length;
		    this.noahPassAndroid = new EnvironmentBool[noahPassAndroidCount];
		    for (int index = 0; index < noahPassAndroidCount; index++)
		    {
	            noahPassAndroid[index] = EnvironmentBool.CreateAndPopulate(root, noahPassAndroidTOs[index]);
		    }}

		    
		    var noahPassIosTOs = featureConfigTO.noahPassIos;
		    if (noahPassIosTOs != null) {
		    int noahPassIosCount = noahPassIosTOs.Length;
		    this.noahPassIos = new EnvironmentBool[noahPassIosCount];
		    for (int index = 0; index < noahPassIosCount; index++)
		    {
	            noahPassIos[index] = EnvironmentBool.CreateAndPopulate(root, noahPassIosTOs[index]);
		    }}

		    
		    var shareReplayTOs = featureConfigTO.shareReplay;
		    if (shareReplayTOs != null) {
		    int shareReplayCount = shareReplayTOs.Length;
		    this.shareReplay = new EnvironmentBool[shareReplayCount];
		    for (int index = 0; index < shareReplayCount; index++)
		    {
	            shareReplay[index] = EnvironmentBool.CreateAndPopulate(root, shareReplayTOs[index]);
		    }}

		    
		    var adjustTrackingTOs = featureConfigTO.adjustTracking;
		    if (adjustTrackingTOs != null) {
		    int adjustTrackingCount = adjustTrackingTOs.Length;
		    this.adjustTracking = new EnvironmentBool[adjustTrackingCount];
		    for (int index = 0; index < adjustTrackingCount; index++)
		    {
	            adjustTracking[index] = EnvironmentBool.CreateAndPopulate(root, adjustTrackingTOs[index]);
		    }}

		    
		    var herculesMinWarParticipantsTOs = featureConfigTO.herculesMinWarParticipants;
		    if (herculesMinWarParticipantsTOs != null) {
		    int herculesMinWarParticipantsCount = herculesMinWarParticipantsTOs.Length;
		    this.herculesMinWarParticipants = new EnvironmentBool[herculesMinWarParticipantsCount];
		    for (int index = 0; index < herculesMinWarParticipantsCount; index++)
		    {
	            herculesMinWarParticipants[index] = EnvironmentBool.CreateAndPopulate(root, herculesMinWarParticipantsTOs[index]);
		    }}

		    
		    var herculesServerSwrveIapConsumeTOs = featureConfigTO.herculesServerSwrveIapConsume;
		    if (herculesServerSwrveIapConsumeTOs != null) {
		    int herculesServerSwrveIapConsumeCount = herculesServerSwrveIapConsumeTOs.Length;
		    this.herculesServerSwrveIapConsume = new EnvironmentBool[herculesServerSwrveIapConsumeCount];
		    for (int index = 0; index < herculesServerSwrveIapConsumeCount; index++)
		    {
	            herculesServerSwrveIapConsume[index] = EnvironmentBool.CreateAndPopulate(root, herculesServerSwrveIapConsumeTOs[index]);
		    }}

		    
		    var dailyRewardsTOs = featureConfigTO.dailyRewards;
		    if (dailyRewardsTOs != null) {
		    int dailyRewardsCount = dailyRewardsTOs.Length;
		    this.dailyRewards = new EnvironmentBool[dailyRewardsCount];
		    for (int index = 0; index < dailyRewardsCount; index++)
		    {
	            dailyRewards[index] = EnvironmentBool.CreateAndPopulate(root, dailyRewardsTOs[index]);
		    }}

		    
		    var modifyVillageInputValidationTOs = featureConfigTO.modifyVillageInputValidation;
		    if (modifyVillageInputValidationTOs != null) {
		    int modifyVillageInputValidationCount = modifyVillageInputValidationTOs.Length;
		    this.modifyVillageInputValidation = new EnvironmentBool[modifyVillageInputValidationCount];
		    for (int index = 0; index < modifyVillageInputValidationCount; index++)
		    {
	            modifyVillageInputValidation[index] = EnvironmentBool.CreateAndPopulate(root, modifyVillageInputValidationTOs[index]);
		    }}

		    
		    var setInAppPurchaseTimelinesInputValidationTOs = featureConfigTO.setInAppPurchaseTimelinesInputValidation;
		    if (setInAppPurchaseTimelinesInputValidationTOs != null) {
		    int setInAppPurchaseTimelinesInputValidationCount = setInAppPurchaseTimelinesInputValidationTOs.Length;
		    this.setInAppPurchaseTimelinesInputValidation = new EnvironmentBool[setInAppPurchaseTimelinesInputValidationCount];
		    for (int index = 0; index < setInAppPurchaseTimelinesInputValidationCount; index++)
		    {
	            setInAppPurchaseTimelinesInputValidation[index] = EnvironmentBool.CreateAndPopulate(root, setInAppPurchaseTimelinesInputValidationTOs[index]);
		    }}

		    
		    var dailyCampaignsTOs = featureConfigTO.dailyCampaigns;
		    if (dailyCampaignsTOs != null) {
		    int dailyCampaignsCount = dailyCampaignsTOs.Length;
		    this.dailyCampaigns = new EnvironmentBool[dailyCampaignsCount];
		    for (int index = 0; index < dailyCampaignsCount; index++)
		    {
	            dailyCampaigns[index] = EnvironmentBool.CreateAndPopulate(root, dailyCampaignsTOs[index]);
		    }}

		    
		    var weeklyQuestsTOs = featureConfigTO.weeklyQuests;
		    if (weeklyQuestsTOs != null) {
		    int weeklyQuestsCount = weeklyQuestsTOs.Length;
		    this.weeklyQuests = new EnvironmentBool[weeklyQuestsCount];
		    for (int index = 0; index < weeklyQuestsCount; index++)
		    {
	            weeklyQuests[index] = EnvironmentBool.CreateAndPopulate(root, weeklyQuestsTOs[index]);
		    }}

		    
		    var ivanHoeServerSwrveIapTOs = featureConfigTO.ivanHoeServerSwrveIap;
		    if (ivanHoeServerSwrveIapTOs != null) {
		    int ivanHoeServerSwrveIapCount = ivanHoeServerSwrveIapTOs.Length;
		    this.ivanHoeServerSwrveIap = new EnvironmentBool[ivanHoeServerSwrveIapCount];
		    for (int index = 0; index < ivanHoeServerSwrveIapCount; index++)
		    {
	            ivanHoeServerSwrveIap[index] = EnvironmentBool.CreateAndPopulate(root, ivanHoeServerSwrveIapTOs[index]);
		    }}

		    		    		    		    		    // Same null-skip rule as above. The TO's
		    		    		    		    		    // soundAssetBundles sits between
		    		    		    		    		    // ivanHoeServerSwrveIap and this field, but it is a
		    		    		    		    		    // plain bool and is not copied here.
		    		    		    		    		    var resourceDropEventsTOs = featureConfigTO.resourceDropEvents;
		    if (resourceDropEventsTOs != null) {
		    int resourceDropEventsCount = resourceDropEventsTOs.Length;
		    this.resourceDropEvents = new EnvironmentBool[resourceDropEventsCount];
		    for (int index = 0; index < resourceDropEventsCount; index++)
		    {
	            resourceDropEvents[index] = EnvironmentBool.CreateAndPopulate(root, resourceDropEventsTOs[index]);
		    }}

		    
		    var liveResourceDropEventDataTOs = featureConfigTO.liveResourceDropEventData;
		    if (liveResourceDropEventDataTOs != null) {
		    int liveResourceDropEventDataCount = liveResourceDropEventDataTOs.Length;
		    this.liveResourceDropEventData = new EnvironmentBool[liveResourceDropEventDataCount];
		    for (int index = 0; index < liveResourceDropEventDataCount; index++)
		    {
	            liveResourceDropEventData[index] = EnvironmentBool.CreateAndPopulate(root, liveResourceDropEventDataTOs[index]);
		    }}

		    
		    var eliteModeDisabledTOs = featureConfigTO.eliteModeDisabled;
		    if (eliteModeDisabledTOs != null) {
		    int eliteModeDisabledCount = eliteModeDisabledTOs.Length;
		    this.eliteModeDisabled = new EnvironmentBool[eliteModeDisabledCount];
		    for (int index = 0; index < eliteModeDisabledCount; index++)
		    {
	            eliteModeDisabled[index] = EnvironmentBool.CreateAndPopulate(root, eliteModeDisabledTOs[index]);
		    }}

		    
		    var guardianModeEnabledTOs = featureConfigTO.guardianModeEnabled;
		    if (guardianModeEnabledTOs != null) {
		    int guardianModeEnabledCount = guardianModeEnabledTOs.Length;
		    this.guardianModeEnabled = new EnvironmentBool[guardianModeEnabledCount];
		    for (int index = 0; index < guardianModeEnabledCount; index++)
		    {
	            guardianModeEnabled[index] = EnvironmentBool.CreateAndPopulate(root, guardianModeEnabledTOs[index]);
		    }}

		    
		    var newsFeedButtonEnabledTOs = featureConfigTO.newsFeedButtonEnabled;
		    if (newsFeedButtonEnabledTOs != null) {
		    int newsFeedButtonEnabledCount = newsFeedButtonEnabledTOs.Length;
		    this.newsFeedButtonEnabled = new EnvironmentBool[newsFeedButtonEnabledCount];
		    for (int index = 0; index < newsFeedButtonEnabledCount; index++)
		    {
	            newsFeedButtonEnabled[index] = EnvironmentBool.CreateAndPopulate(root, newsFeedButtonEnabledTOs[index]);
		    }}

		    
		    var chatRotatorEnabledTOs = featureConfigTO.chatRotatorEnabled;
		    if (chatRotatorEnabledTOs != null) {
		    int chatRotatorEnabledCount = chatRotatorEnabledTOs.Length;
		    this.chatRotatorEnabled = new EnvironmentBool[chatRotatorEnabledCount];
		    for (int index = 0; index < chatRotatorEnabledCount; index++)
		    {
	            chatRotatorEnabled[index] = EnvironmentBool.CreateAndPopulate(root, chatRotatorEnabledTOs[index]);
		    }}

		    
		    var liveConfigChestsEnabledTOs = featureConfigTO.liveConfigChestsEnabled;
		    if (liveConfigChestsEnabledTOs != null) {
		    int liveConfigChestsEnabledCount = liveConfigChestsEnabledTOs.Length;
		    this.liveConfigChestsEnabled = new EnvironmentBool[liveConfigChestsEnabledCount];
		    for (int index = 0; index < liveConfigChestsEnabledCount; index++)
		    {
	            liveConfigChestsEnabled[index] = EnvironmentBool.CreateAndPopulate(root, liveConfigChestsEnabledTOs[index]);
		    }}

		    
		    var dailyCampaignDonateTroopFixTOs = featureConfigTO.dailyCampaignDonateTroopFix;
		    if (dailyCampaignDonateTroopFixTOs != null) {
		    int dailyCampaignDonateTroopFixCount = dailyCampaignDonateTroopFixTOs.Length;
		    this.dailyCampaignDonateTroopFix = new EnvironmentBool[dailyCampaignDonateTroopFixCount];
		    for (int index = 0; index < dailyCampaignDonateTroopFixCount; index++)
		    {
	            dailyCampaignDonateTroopFix[index] = EnvironmentBool.CreateAndPopulate(root, dailyCampaignDonateTroopFixTOs[index]);
		    }}

		    
		    var serverBattleRewardsTOs = featureConfigTO.serverBattleRewards;
		    if (serverBattleRewardsTOs != null) {
		    int serverBattleRewardsCount = serverBattleRewardsTOs.Length;
		    this.serverBattleRewards = new EnvironmentBool[serverBattleRewardsCount];
		    for (int index = 0; index < serverBattleRewardsCount; index++)
		    {
	            serverBattleRewards[index] = EnvironmentBool.CreateAndPopulate(root, serverBattleRewardsTOs[index]);
		    }}

		    
		    var timeLimitedBundlesTOs = featureConfigTO.timeLimitedBundles;
		    if (timeLimitedBundlesTOs != null) {
		    int timeLimitedBundlesCount = timeLimitedBundlesTOs.Length;
		    this.timeLimitedBundles = new EnvironmentBool[timeLimitedBundlesCount];
		    for (int index = 0; index < timeLimitedBundlesCount; index++)
		    {
	            timeLimitedBundles[index] = EnvironmentBool.CreateAndPopulate(root, timeLimitedBundlesTOs[index]);
		    }}

		    
		    var tavernCollectionTOs = featureConfigTO.tavernCollection;
		    if (tavernCollectionTOs != null) {
		    int tavernCollectionCount = tavernCollectionTOs.Length;
		    this.tavernCollection = new EnvironmentBool[tavernCollectionCount];
		    for (int index = 0; index < tavernCollectionCount; index++)
		    {
	            tavernCollection[index] = EnvironmentBool.CreateAndPopulate(root, tavernCollectionTOs[index]);
		    }}

		    
		    var permanentAccountMigrationTOs = featureConfigTO.permanentAccountMigration;
		    if (permanentAccountMigrationTOs != null) {
		    int permanentAccountMigrationCount = permanentAccountMigrationTOs.Length;
		    this.permanentAccountMigration = new EnvironmentBool[permanentAccountMigrationCount];
		    for (int index = 0; index < permanentAccountMigrationCount; index++)
		    {
	            permanentAccountMigration[index] = EnvironmentBool.CreateAndPopulate(root, permanentAccountMigrationTOs[index]);
		    }}

		    
		    var loginSelectionPromptTOs = featureConfigTO.loginSelectionPrompt;
		    if (loginSelectionPromptTOs != null) {
		    int loginSelectionPromptCount = loginSelectionPromptTOs.Length;
		    this.loginSelectionPrompt = new EnvironmentBool[loginSelectionPromptCount];
		    for (int index = 0; index < loginSelectionPromptCount; index++)
		    {
	            loginSelectionPrompt[index] = EnvironmentBool.CreateAndPopulate(root, loginSelectionPromptTOs[index]);
		    }}

		}
	}
#endif

	/// <summary>
	/// Wire contract for FeatureConfig. The ProtoMember tag numbers, not the field names, identify
	/// each field in serialized data. Changing or reusing a tag breaks reading of existing
	/// messages.
	/// </summary>
	[ProtoContract]
	public class FeatureConfigTO : IExtensible
	{
		private IExtension extensionObject;

		/// <summary>
		/// Every switch array defaults to an empty array, so a message without this field gives
		/// length zero rather than null.
		/// </summary>
		[ProtoMember(30, IsRequired = false, Name=@"facebookLoginIos", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] facebookLoginIos = new EnvironmentBoolTO[0];
		
		[ProtoMember(31, IsRequired = false, Name=@"facebookLoginAndroid", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] facebookLoginAndroid = new EnvironmentBoolTO[0];
		
		[ProtoMember(32, IsRequired = false, Name=@"googlePlayLoginIos", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] googlePlayLoginIos = new EnvironmentBoolTO[0];
		
		[ProtoMember(33, IsRequired = false, Name=@"googlePlayLoginAndroid", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] googlePlayLoginAndroid = new EnvironmentBoolTO[0];
		
		[ProtoMember(34, IsRequired = false, Name=@"eliteMode", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] eliteMode = new EnvironmentBoolTO[0];
		
		[ProtoMember(35, IsRequired = false, Name=@"gameCenterLoginIos", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] gameCenterLoginIos = new EnvironmentBoolTO[0];
		
		[ProtoMember(36, IsRequired = false, Name=@"bundleTimelines", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] bundleTimelines = new EnvironmentBoolTO[0];
		
		[ProtoMember(37, IsRequired = false, Name=@"adxIos", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] adxIos = new EnvironmentBoolTO[0];
		
		[ProtoMember(38, IsRequired = false, Name=@"titanEnhance", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] titanEnhance = new EnvironmentBoolTO[0];
		
		[ProtoMember(39, IsRequired = false, Name=@"allianceProjectContributionsCooldown", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] allianceProjectContributionsCooldown = new EnvironmentBoolTO[0];
		
		[ProtoMember(40, IsRequired = false, Name=@"battleCameraTracking", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] battleCameraTracking = new EnvironmentBoolTO[0];
		
		[ProtoMember(41, IsRequired = false, Name=@"notificationPrefs", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] notificationPrefs = new EnvironmentBoolTO[0];
		
		[ProtoMember(42, IsRequired = false, Name=@"userFingerprinting", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] userFingerprinting = new EnvironmentBoolTO[0];
		
		[ProtoMember(43, IsRequired = false, Name=@"goldHarvestBonusPerk", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] goldHarvestBonusPerk = new EnvironmentBoolTO[0];
		
		[ProtoMember(44, IsRequired = false, Name=@"avatarsEnabled", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] avatarsEnabled = new EnvironmentBoolTO[0];
		
		/// <summary>
		/// Tags jump from 44 to 46 here. Reusing 45 for a new field would misread data that still
		/// carries it.
		/// </summary>
		[ProtoMember(46, IsRequired = false, Name=@"delphineHonourTransfer", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] delphineHonourTransfer = new EnvironmentBoolTO[0];

		[ProtoMember(47, IsRequired = false, Name=@"recordOngoingBattle", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] recordOngoingBattle = new EnvironmentBoolTO[0];
		
		[ProtoMember(48, IsRequired = false, Name=@"restoreOngoingBattle", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] restoreOngoingBattle = new EnvironmentBoolTO[0];
		
		[ProtoMember(49, IsRequired = false, Name=@"leagueHoppingSimpleRules", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] leagueHoppingSimpleRules = new EnvironmentBoolTO[0];
		
		[ProtoMember(50, IsRequired = false, Name=@"noahPassAndroid", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] noahPassAndroid = new EnvironmentBoolTO[0];
		
		[ProtoMember(51, IsRequired = false, Name=@"noahPassIos", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] noahPassIos = new EnvironmentBoolTO[0];
		
		[ProtoMember(52, IsRequired = false, Name=@"shareReplay", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] shareReplay = new EnvironmentBoolTO[0];
		
		[ProtoMember(53, IsRequired = false, Name=@"adjustTracking", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] adjustTracking = new EnvironmentBoolTO[0];
		
		[ProtoMember(54, IsRequired = false, Name=@"herculesMinWarParticipants", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] herculesMinWarParticipants = new EnvironmentBoolTO[0];
		
		[ProtoMember(55, IsRequired = false, Name=@"herculesServerSwrveIapConsume", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] herculesServerSwrveIapConsume = new EnvironmentBoolTO[0];
		
		[ProtoMember(56, IsRequired = false, Name=@"dailyRewards", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] dailyRewards = new EnvironmentBoolTO[0];

		[ProtoMember(57, IsRequired = false, Name=@"modifyVillageInputValidation", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] modifyVillageInputValidation = new EnvironmentBoolTO[0];

		[ProtoMember(58, IsRequired = false, Name=@"setInAppPurchaseTimelinesInputValidation", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] setInAppPurchaseTimelinesInputValidation = new EnvironmentBoolTO[0];
		
		[ProtoMember(59, IsRequired = false, Name=@"dailyCampaigns", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] dailyCampaigns = new EnvironmentBoolTO[0];

		[ProtoMember(60, IsRequired = false, Name=@"weeklyQuests", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] weeklyQuests = new EnvironmentBoolTO[0];
		
		[ProtoMember(61, IsRequired = false, Name=@"ivanHoeServerSwrveIap", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] ivanHoeServerSwrveIap = new EnvironmentBoolTO[0];
		
		/// <summary>
		/// The only scalar in this contract. Its initializer makes true the value when the message
		/// does not set it.
		/// </summary>
		[ProtoMember(62, IsRequired = false, Name=@"soundAssetBundles", DataFormat = DataFormat.Default)]
		public bool soundAssetBundles = true;

		[ProtoMember(63, IsRequired = false, Name=@"resourceDropEvents", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] resourceDropEvents = new EnvironmentBoolTO[0];

		[ProtoMember(64, IsRequired = false, Name=@"liveResourceDropEventData", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] liveResourceDropEventData = new EnvironmentBoolTO[0];

		[ProtoMember(65, IsRequired = false, Name=@"eliteModeDisabled", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] eliteModeDisabled = new EnvironmentBoolTO[0];
		
		[ProtoMember(66, IsRequired = false, Name=@"guardianModeEnabled", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] guardianModeEnabled = new EnvironmentBoolTO[0];
		
		[ProtoMember(67, IsRequired = false, Name=@"newsFeedButtonEnabled", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] newsFeedButtonEnabled = new EnvironmentBoolTO[0];
		
		[ProtoMember(68, IsRequired = false, Name=@"chatRotatorEnabled", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] chatRotatorEnabled = new EnvironmentBoolTO[0];
		
		[ProtoMember(69, IsRequired = false, Name=@"liveConfigChestsEnabled", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] liveConfigChestsEnabled = new EnvironmentBoolTO[0];
		
		[ProtoMember(70, IsRequired = false, Name=@"dailyCampaignDonateTroopFix", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] dailyCampaignDonateTroopFix = new EnvironmentBoolTO[0];
		
		[ProtoMember(71, IsRequired = false, Name=@"serverBattleRewards", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] serverBattleRewards = new EnvironmentBoolTO[0];
		
		[ProtoMember(72, IsRequired = false, Name=@"timeLimitedBundles", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] timeLimitedBundles = new EnvironmentBoolTO[0];
		
		[ProtoMember(73, IsRequired = false, Name=@"tavernCollection", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] tavernCollection = new EnvironmentBoolTO[0];
		
		[ProtoMember(74, IsRequired = false, Name=@"permanentAccountMigration", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] permanentAccountMigration = new EnvironmentBoolTO[0];
		
		[ProtoMember(75, IsRequired = false, Name=@"loginSelectionPrompt", DataFormat = DataFormat.Default)]
		public EnvironmentBoolTO[] loginSelectionPrompt = new EnvironmentBoolTO[0];

		/// <summary>
		/// Tag 200 is kept apart from the feature tags for key/value extensions. Populate does not
		/// copy it.
		/// </summary>
		[ProtoMember(200, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		/// <summary>
		/// Lets protobuf-net keep fields it does not recognise, so newer data survives a read and
		/// re-write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
