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
		    		    var i1_facebookLoginIos = featureConfigTO.facebookLoginIos;
		    if (i1_facebookLoginIos != null) {
		    int n1_facebookLoginIos = i1_facebookLoginIos.Length;
		    this.facebookLoginIos = new EnvironmentBool[n1_facebookLoginIos];
		    for (int a1_facebookLoginIos = 0; a1_facebookLoginIos < n1_facebookLoginIos; a1_facebookLoginIos++)
		    {
	            // Each element is converted against root. A null element in the TO is passed as is
	            // to EnvironmentBool.CreateAndPopulate.
	            facebookLoginIos[a1_facebookLoginIos] = EnvironmentBool.CreateAndPopulate(root, i1_facebookLoginIos[a1_facebookLoginIos]);
		    }}

		    
		    var i1_facebookLoginAndroid = featureConfigTO.facebookLoginAndroid;
		    if (i1_facebookLoginAndroid != null) {
		    int n1_facebookLoginAndroid = i1_facebookLoginAndroid.Length;
		    this.facebookLoginAndroid = new EnvironmentBool[n1_facebookLoginAndroid];
		    for (int a1_facebookLoginAndroid = 0; a1_facebookLoginAndroid < n1_facebookLoginAndroid; a1_facebookLoginAndroid++)
		    {
	            facebookLoginAndroid[a1_facebookLoginAndroid] = EnvironmentBool.CreateAndPopulate(root, i1_facebookLoginAndroid[a1_facebookLoginAndroid]);
		    }}

		    
		    var i1_googlePlayLoginIos = featureConfigTO.googlePlayLoginIos;
		    if (i1_googlePlayLoginIos != null) {
		    int n1_googlePlayLoginIos = i1_googlePlayLoginIos.Length;
		    this.googlePlayLoginIos = new EnvironmentBool[n1_googlePlayLoginIos];
		    for (int a1_googlePlayLoginIos = 0; a1_googlePlayLoginIos < n1_googlePlayLoginIos; a1_googlePlayLoginIos++)
		    {
	            googlePlayLoginIos[a1_googlePlayLoginIos] = EnvironmentBool.CreateAndPopulate(root, i1_googlePlayLoginIos[a1_googlePlayLoginIos]);
		    }}

		    
		    var i1_googlePlayLoginAndroid = featureConfigTO.googlePlayLoginAndroid;
		    if (i1_googlePlayLoginAndroid != null) {
		    int n1_googlePlayLoginAndroid = i1_googlePlayLoginAndroid.Length;
		    this.googlePlayLoginAndroid = new EnvironmentBool[n1_googlePlayLoginAndroid];
		    for (int a1_googlePlayLoginAndroid = 0; a1_googlePlayLoginAndroid < n1_googlePlayLoginAndroid; a1_googlePlayLoginAndroid++)
		    {
	            googlePlayLoginAndroid[a1_googlePlayLoginAndroid] = EnvironmentBool.CreateAndPopulate(root, i1_googlePlayLoginAndroid[a1_googlePlayLoginAndroid]);
		    }}

		    
		    var i1_eliteMode = featureConfigTO.eliteMode;
		    if (i1_eliteMode != null) {
		    int n1_eliteMode = i1_eliteMode.Length;
		    this.eliteMode = new EnvironmentBool[n1_eliteMode];
		    for (int a1_eliteMode = 0; a1_eliteMode < n1_eliteMode; a1_eliteMode++)
		    {
	            eliteMode[a1_eliteMode] = EnvironmentBool.CreateAndPopulate(root, i1_eliteMode[a1_eliteMode]);
		    }}

		    
		    var i1_gameCenterLoginIos = featureConfigTO.gameCenterLoginIos;
		    if (i1_gameCenterLoginIos != null) {
		    int n1_gameCenterLoginIos = i1_gameCenterLoginIos.Length;
		    this.gameCenterLoginIos = new EnvironmentBool[n1_gameCenterLoginIos];
		    for (int a1_gameCenterLoginIos = 0; a1_gameCenterLoginIos < n1_gameCenterLoginIos; a1_gameCenterLoginIos++)
		    {
	            gameCenterLoginIos[a1_gameCenterLoginIos] = EnvironmentBool.CreateAndPopulate(root, i1_gameCenterLoginIos[a1_gameCenterLoginIos]);
		    }}

		    
		    var i1_bundleTimelines = featureConfigTO.bundleTimelines;
		    if (i1_bundleTimelines != null) {
		    int n1_bundleTimelines = i1_bundleTimelines.Length;
		    this.bundleTimelines = new EnvironmentBool[n1_bundleTimelines];
		    for (int a1_bundleTimelines = 0; a1_bundleTimelines < n1_bundleTimelines; a1_bundleTimelines++)
		    {
	            bundleTimelines[a1_bundleTimelines] = EnvironmentBool.CreateAndPopulate(root, i1_bundleTimelines[a1_bundleTimelines]);
		    }}

		    
		    var i1_adxIos = featureConfigTO.adxIos;
		    if (i1_adxIos != null) {
		    int n1_adxIos = i1_adxIos.Length;
		    this.adxIos = new EnvironmentBool[n1_adxIos];
		    for (int a1_adxIos = 0; a1_adxIos < n1_adxIos; a1_adxIos++)
		    {
	            adxIos[a1_adxIos] = EnvironmentBool.CreateAndPopulate(root, i1_adxIos[a1_adxIos]);
		    }}

		    
		    var i1_titanEnhance = featureConfigTO.titanEnhance;
		    if (i1_titanEnhance != null) {
		    int n1_titanEnhance = i1_titanEnhance.Length;
		    this.titanEnhance = new EnvironmentBool[n1_titanEnhance];
		    for (int a1_titanEnhance = 0; a1_titanEnhance < n1_titanEnhance; a1_titanEnhance++)
		    {
	            titanEnhance[a1_titanEnhance] = EnvironmentBool.CreateAndPopulate(root, i1_titanEnhance[a1_titanEnhance]);
		    }}

		    
		    var i1_allianceProjectContributionsCooldown = featureConfigTO.allianceProjectContributionsCooldown;
		    if (i1_allianceProjectContributionsCooldown != null) {
		    int n1_allianceProjectContributionsCooldown = i1_allianceProjectContributionsCooldown.Length;
		    this.allianceProjectContributionsCooldown = new EnvironmentBool[n1_allianceProjectContributionsCooldown];
		    for (int a1_allianceProjectContributionsCooldown = 0; a1_allianceProjectContributionsCooldown < n1_allianceProjectContributionsCooldown; a1_allianceProjectContributionsCooldown++)
		    {
	            allianceProjectContributionsCooldown[a1_allianceProjectContributionsCooldown] = EnvironmentBool.CreateAndPopulate(root, i1_allianceProjectContributionsCooldown[a1_allianceProjectContributionsCooldown]);
		    }}

		    
		    var i1_battleCameraTracking = featureConfigTO.battleCameraTracking;
		    if (i1_battleCameraTracking != null) {
		    int n1_battleCameraTracking = i1_battleCameraTracking.Length;
		    this.battleCameraTracking = new EnvironmentBool[n1_battleCameraTracking];
		    for (int a1_battleCameraTracking = 0; a1_battleCameraTracking < n1_battleCameraTracking; a1_battleCameraTracking++)
		    {
	            battleCameraTracking[a1_battleCameraTracking] = EnvironmentBool.CreateAndPopulate(root, i1_battleCameraTracking[a1_battleCameraTracking]);
		    }}

		    
		    var i1_notificationPrefs = featureConfigTO.notificationPrefs;
		    if (i1_notificationPrefs != null) {
		    int n1_notificationPrefs = i1_notificationPrefs.Length;
		    this.notificationPrefs = new EnvironmentBool[n1_notificationPrefs];
		    for (int a1_notificationPrefs = 0; a1_notificationPrefs < n1_notificationPrefs; a1_notificationPrefs++)
		    {
	            notificationPrefs[a1_notificationPrefs] = EnvironmentBool.CreateAndPopulate(root, i1_notificationPrefs[a1_notificationPrefs]);
		    }}

		    
		    var i1_userFingerprinting = featureConfigTO.userFingerprinting;
		    if (i1_userFingerprinting != null) {
		    int n1_userFingerprinting = i1_userFingerprinting.Length;
		    this.userFingerprinting = new EnvironmentBool[n1_userFingerprinting];
		    for (int a1_userFingerprinting = 0; a1_userFingerprinting < n1_userFingerprinting; a1_userFingerprinting++)
		    {
	            userFingerprinting[a1_userFingerprinting] = EnvironmentBool.CreateAndPopulate(root, i1_userFingerprinting[a1_userFingerprinting]);
		    }}

		    
		    var i1_goldHarvestBonusPerk = featureConfigTO.goldHarvestBonusPerk;
		    if (i1_goldHarvestBonusPerk != null) {
		    int n1_goldHarvestBonusPerk = i1_goldHarvestBonusPerk.Length;
		    this.goldHarvestBonusPerk = new EnvironmentBool[n1_goldHarvestBonusPerk];
		    for (int a1_goldHarvestBonusPerk = 0; a1_goldHarvestBonusPerk < n1_goldHarvestBonusPerk; a1_goldHarvestBonusPerk++)
		    {
	            goldHarvestBonusPerk[a1_goldHarvestBonusPerk] = EnvironmentBool.CreateAndPopulate(root, i1_goldHarvestBonusPerk[a1_goldHarvestBonusPerk]);
		    }}

		    
		    var i1_avatarsEnabled = featureConfigTO.avatarsEnabled;
		    if (i1_avatarsEnabled != null) {
		    int n1_avatarsEnabled = i1_avatarsEnabled.Length;
		    this.avatarsEnabled = new EnvironmentBool[n1_avatarsEnabled];
		    for (int a1_avatarsEnabled = 0; a1_avatarsEnabled < n1_avatarsEnabled; a1_avatarsEnabled++)
		    {
	            avatarsEnabled[a1_avatarsEnabled] = EnvironmentBool.CreateAndPopulate(root, i1_avatarsEnabled[a1_avatarsEnabled]);
		    }}

		    
		    var i1_delphineHonourTransfer = featureConfigTO.delphineHonourTransfer;
		    if (i1_delphineHonourTransfer != null) {
		    int n1_delphineHonourTransfer = i1_delphineHonourTransfer.Length;
		    this.delphineHonourTransfer = new EnvironmentBool[n1_delphineHonourTransfer];
		    for (int a1_delphineHonourTransfer = 0; a1_delphineHonourTransfer < n1_delphineHonourTransfer; a1_delphineHonourTransfer++)
		    {
	            delphineHonourTransfer[a1_delphineHonourTransfer] = EnvironmentBool.CreateAndPopulate(root, i1_delphineHonourTransfer[a1_delphineHonourTransfer]);
		    }}

		    
		    var i1_recordOngoingBattle = featureConfigTO.recordOngoingBattle;
		    if (i1_recordOngoingBattle != null) {
		    int n1_recordOngoingBattle = i1_recordOngoingBattle.Length;
		    this.recordOngoingBattle = new EnvironmentBool[n1_recordOngoingBattle];
		    for (int a1_recordOngoingBattle = 0; a1_recordOngoingBattle < n1_recordOngoingBattle; a1_recordOngoingBattle++)
		    {
	            recordOngoingBattle[a1_recordOngoingBattle] = EnvironmentBool.CreateAndPopulate(root, i1_recordOngoingBattle[a1_recordOngoingBattle]);
		    }}

		    
		    var i1_restoreOngoingBattle = featureConfigTO.restoreOngoingBattle;
		    if (i1_restoreOngoingBattle != null) {
		    int n1_restoreOngoingBattle = i1_restoreOngoingBattle.Length;
		    this.restoreOngoingBattle = new EnvironmentBool[n1_restoreOngoingBattle];
		    for (int a1_restoreOngoingBattle = 0; a1_restoreOngoingBattle < n1_restoreOngoingBattle; a1_restoreOngoingBattle++)
		    {
	            restoreOngoingBattle[a1_restoreOngoingBattle] = EnvironmentBool.CreateAndPopulate(root, i1_restoreOngoingBattle[a1_restoreOngoingBattle]);
		    }}

		    
		    var i1_leagueHoppingSimpleRules = featureConfigTO.leagueHoppingSimpleRules;
		    if (i1_leagueHoppingSimpleRules != null) {
		    int n1_leagueHoppingSimpleRules = i1_leagueHoppingSimpleRules.Length;
		    this.leagueHoppingSimpleRules = new EnvironmentBool[n1_leagueHoppingSimpleRules];
		    for (int a1_leagueHoppingSimpleRules = 0; a1_leagueHoppingSimpleRules < n1_leagueHoppingSimpleRules; a1_leagueHoppingSimpleRules++)
		    {
	            leagueHoppingSimpleRules[a1_leagueHoppingSimpleRules] = EnvironmentBool.CreateAndPopulate(root, i1_leagueHoppingSimpleRules[a1_leagueHoppingSimpleRules]);
		    }}

		    
		    var i1_noahPassAndroid = featureConfigTO.noahPassAndroid;
		    if (i1_noahPassAndroid != null) {
		    int n1_noahPassAndroid = i1_noahPassAndroid.Length;
		    this.noahPassAndroid = new EnvironmentBool[n1_noahPassAndroid];
		    for (int a1_noahPassAndroid = 0; a1_noahPassAndroid < n1_noahPassAndroid; a1_noahPassAndroid++)
		    {
	            noahPassAndroid[a1_noahPassAndroid] = EnvironmentBool.CreateAndPopulate(root, i1_noahPassAndroid[a1_noahPassAndroid]);
		    }}

		    
		    var i1_noahPassIos = featureConfigTO.noahPassIos;
		    if (i1_noahPassIos != null) {
		    int n1_noahPassIos = i1_noahPassIos.Length;
		    this.noahPassIos = new EnvironmentBool[n1_noahPassIos];
		    for (int a1_noahPassIos = 0; a1_noahPassIos < n1_noahPassIos; a1_noahPassIos++)
		    {
	            noahPassIos[a1_noahPassIos] = EnvironmentBool.CreateAndPopulate(root, i1_noahPassIos[a1_noahPassIos]);
		    }}

		    
		    var i1_shareReplay = featureConfigTO.shareReplay;
		    if (i1_shareReplay != null) {
		    int n1_shareReplay = i1_shareReplay.Length;
		    this.shareReplay = new EnvironmentBool[n1_shareReplay];
		    for (int a1_shareReplay = 0; a1_shareReplay < n1_shareReplay; a1_shareReplay++)
		    {
	            shareReplay[a1_shareReplay] = EnvironmentBool.CreateAndPopulate(root, i1_shareReplay[a1_shareReplay]);
		    }}

		    
		    var i1_adjustTracking = featureConfigTO.adjustTracking;
		    if (i1_adjustTracking != null) {
		    int n1_adjustTracking = i1_adjustTracking.Length;
		    this.adjustTracking = new EnvironmentBool[n1_adjustTracking];
		    for (int a1_adjustTracking = 0; a1_adjustTracking < n1_adjustTracking; a1_adjustTracking++)
		    {
	            adjustTracking[a1_adjustTracking] = EnvironmentBool.CreateAndPopulate(root, i1_adjustTracking[a1_adjustTracking]);
		    }}

		    
		    var i1_herculesMinWarParticipants = featureConfigTO.herculesMinWarParticipants;
		    if (i1_herculesMinWarParticipants != null) {
		    int n1_herculesMinWarParticipants = i1_herculesMinWarParticipants.Length;
		    this.herculesMinWarParticipants = new EnvironmentBool[n1_herculesMinWarParticipants];
		    for (int a1_herculesMinWarParticipants = 0; a1_herculesMinWarParticipants < n1_herculesMinWarParticipants; a1_herculesMinWarParticipants++)
		    {
	            herculesMinWarParticipants[a1_herculesMinWarParticipants] = EnvironmentBool.CreateAndPopulate(root, i1_herculesMinWarParticipants[a1_herculesMinWarParticipants]);
		    }}

		    
		    var i1_herculesServerSwrveIapConsume = featureConfigTO.herculesServerSwrveIapConsume;
		    if (i1_herculesServerSwrveIapConsume != null) {
		    int n1_herculesServerSwrveIapConsume = i1_herculesServerSwrveIapConsume.Length;
		    this.herculesServerSwrveIapConsume = new EnvironmentBool[n1_herculesServerSwrveIapConsume];
		    for (int a1_herculesServerSwrveIapConsume = 0; a1_herculesServerSwrveIapConsume < n1_herculesServerSwrveIapConsume; a1_herculesServerSwrveIapConsume++)
		    {
	            herculesServerSwrveIapConsume[a1_herculesServerSwrveIapConsume] = EnvironmentBool.CreateAndPopulate(root, i1_herculesServerSwrveIapConsume[a1_herculesServerSwrveIapConsume]);
		    }}

		    
		    var i1_dailyRewards = featureConfigTO.dailyRewards;
		    if (i1_dailyRewards != null) {
		    int n1_dailyRewards = i1_dailyRewards.Length;
		    this.dailyRewards = new EnvironmentBool[n1_dailyRewards];
		    for (int a1_dailyRewards = 0; a1_dailyRewards < n1_dailyRewards; a1_dailyRewards++)
		    {
	            dailyRewards[a1_dailyRewards] = EnvironmentBool.CreateAndPopulate(root, i1_dailyRewards[a1_dailyRewards]);
		    }}

		    
		    var i1_modifyVillageInputValidation = featureConfigTO.modifyVillageInputValidation;
		    if (i1_modifyVillageInputValidation != null) {
		    int n1_modifyVillageInputValidation = i1_modifyVillageInputValidation.Length;
		    this.modifyVillageInputValidation = new EnvironmentBool[n1_modifyVillageInputValidation];
		    for (int a1_modifyVillageInputValidation = 0; a1_modifyVillageInputValidation < n1_modifyVillageInputValidation; a1_modifyVillageInputValidation++)
		    {
	            modifyVillageInputValidation[a1_modifyVillageInputValidation] = EnvironmentBool.CreateAndPopulate(root, i1_modifyVillageInputValidation[a1_modifyVillageInputValidation]);
		    }}

		    
		    var i1_setInAppPurchaseTimelinesInputValidation = featureConfigTO.setInAppPurchaseTimelinesInputValidation;
		    if (i1_setInAppPurchaseTimelinesInputValidation != null) {
		    int n1_setInAppPurchaseTimelinesInputValidation = i1_setInAppPurchaseTimelinesInputValidation.Length;
		    this.setInAppPurchaseTimelinesInputValidation = new EnvironmentBool[n1_setInAppPurchaseTimelinesInputValidation];
		    for (int a1_setInAppPurchaseTimelinesInputValidation = 0; a1_setInAppPurchaseTimelinesInputValidation < n1_setInAppPurchaseTimelinesInputValidation; a1_setInAppPurchaseTimelinesInputValidation++)
		    {
	            setInAppPurchaseTimelinesInputValidation[a1_setInAppPurchaseTimelinesInputValidation] = EnvironmentBool.CreateAndPopulate(root, i1_setInAppPurchaseTimelinesInputValidation[a1_setInAppPurchaseTimelinesInputValidation]);
		    }}

		    
		    var i1_dailyCampaigns = featureConfigTO.dailyCampaigns;
		    if (i1_dailyCampaigns != null) {
		    int n1_dailyCampaigns = i1_dailyCampaigns.Length;
		    this.dailyCampaigns = new EnvironmentBool[n1_dailyCampaigns];
		    for (int a1_dailyCampaigns = 0; a1_dailyCampaigns < n1_dailyCampaigns; a1_dailyCampaigns++)
		    {
	            dailyCampaigns[a1_dailyCampaigns] = EnvironmentBool.CreateAndPopulate(root, i1_dailyCampaigns[a1_dailyCampaigns]);
		    }}

		    
		    var i1_weeklyQuests = featureConfigTO.weeklyQuests;
		    if (i1_weeklyQuests != null) {
		    int n1_weeklyQuests = i1_weeklyQuests.Length;
		    this.weeklyQuests = new EnvironmentBool[n1_weeklyQuests];
		    for (int a1_weeklyQuests = 0; a1_weeklyQuests < n1_weeklyQuests; a1_weeklyQuests++)
		    {
	            weeklyQuests[a1_weeklyQuests] = EnvironmentBool.CreateAndPopulate(root, i1_weeklyQuests[a1_weeklyQuests]);
		    }}

		    
		    var i1_ivanHoeServerSwrveIap = featureConfigTO.ivanHoeServerSwrveIap;
		    if (i1_ivanHoeServerSwrveIap != null) {
		    int n1_ivanHoeServerSwrveIap = i1_ivanHoeServerSwrveIap.Length;
		    this.ivanHoeServerSwrveIap = new EnvironmentBool[n1_ivanHoeServerSwrveIap];
		    for (int a1_ivanHoeServerSwrveIap = 0; a1_ivanHoeServerSwrveIap < n1_ivanHoeServerSwrveIap; a1_ivanHoeServerSwrveIap++)
		    {
	            ivanHoeServerSwrveIap[a1_ivanHoeServerSwrveIap] = EnvironmentBool.CreateAndPopulate(root, i1_ivanHoeServerSwrveIap[a1_ivanHoeServerSwrveIap]);
		    }}

		    		    		    		    		    // Same null-skip rule as above. The TO's
		    		    		    		    		    // soundAssetBundles sits between
		    		    		    		    		    // ivanHoeServerSwrveIap and this field, but it is a
		    		    		    		    		    // plain bool and is not copied here.
		    		    		    		    		    var i1_resourceDropEvents = featureConfigTO.resourceDropEvents;
		    if (i1_resourceDropEvents != null) {
		    int n1_resourceDropEvents = i1_resourceDropEvents.Length;
		    this.resourceDropEvents = new EnvironmentBool[n1_resourceDropEvents];
		    for (int a1_resourceDropEvents = 0; a1_resourceDropEvents < n1_resourceDropEvents; a1_resourceDropEvents++)
		    {
	            resourceDropEvents[a1_resourceDropEvents] = EnvironmentBool.CreateAndPopulate(root, i1_resourceDropEvents[a1_resourceDropEvents]);
		    }}

		    
		    var i1_liveResourceDropEventData = featureConfigTO.liveResourceDropEventData;
		    if (i1_liveResourceDropEventData != null) {
		    int n1_liveResourceDropEventData = i1_liveResourceDropEventData.Length;
		    this.liveResourceDropEventData = new EnvironmentBool[n1_liveResourceDropEventData];
		    for (int a1_liveResourceDropEventData = 0; a1_liveResourceDropEventData < n1_liveResourceDropEventData; a1_liveResourceDropEventData++)
		    {
	            liveResourceDropEventData[a1_liveResourceDropEventData] = EnvironmentBool.CreateAndPopulate(root, i1_liveResourceDropEventData[a1_liveResourceDropEventData]);
		    }}

		    
		    var i1_eliteModeDisabled = featureConfigTO.eliteModeDisabled;
		    if (i1_eliteModeDisabled != null) {
		    int n1_eliteModeDisabled = i1_eliteModeDisabled.Length;
		    this.eliteModeDisabled = new EnvironmentBool[n1_eliteModeDisabled];
		    for (int a1_eliteModeDisabled = 0; a1_eliteModeDisabled < n1_eliteModeDisabled; a1_eliteModeDisabled++)
		    {
	            eliteModeDisabled[a1_eliteModeDisabled] = EnvironmentBool.CreateAndPopulate(root, i1_eliteModeDisabled[a1_eliteModeDisabled]);
		    }}

		    
		    var i1_guardianModeEnabled = featureConfigTO.guardianModeEnabled;
		    if (i1_guardianModeEnabled != null) {
		    int n1_guardianModeEnabled = i1_guardianModeEnabled.Length;
		    this.guardianModeEnabled = new EnvironmentBool[n1_guardianModeEnabled];
		    for (int a1_guardianModeEnabled = 0; a1_guardianModeEnabled < n1_guardianModeEnabled; a1_guardianModeEnabled++)
		    {
	            guardianModeEnabled[a1_guardianModeEnabled] = EnvironmentBool.CreateAndPopulate(root, i1_guardianModeEnabled[a1_guardianModeEnabled]);
		    }}

		    
		    var i1_newsFeedButtonEnabled = featureConfigTO.newsFeedButtonEnabled;
		    if (i1_newsFeedButtonEnabled != null) {
		    int n1_newsFeedButtonEnabled = i1_newsFeedButtonEnabled.Length;
		    this.newsFeedButtonEnabled = new EnvironmentBool[n1_newsFeedButtonEnabled];
		    for (int a1_newsFeedButtonEnabled = 0; a1_newsFeedButtonEnabled < n1_newsFeedButtonEnabled; a1_newsFeedButtonEnabled++)
		    {
	            newsFeedButtonEnabled[a1_newsFeedButtonEnabled] = EnvironmentBool.CreateAndPopulate(root, i1_newsFeedButtonEnabled[a1_newsFeedButtonEnabled]);
		    }}

		    
		    var i1_chatRotatorEnabled = featureConfigTO.chatRotatorEnabled;
		    if (i1_chatRotatorEnabled != null) {
		    int n1_chatRotatorEnabled = i1_chatRotatorEnabled.Length;
		    this.chatRotatorEnabled = new EnvironmentBool[n1_chatRotatorEnabled];
		    for (int a1_chatRotatorEnabled = 0; a1_chatRotatorEnabled < n1_chatRotatorEnabled; a1_chatRotatorEnabled++)
		    {
	            chatRotatorEnabled[a1_chatRotatorEnabled] = EnvironmentBool.CreateAndPopulate(root, i1_chatRotatorEnabled[a1_chatRotatorEnabled]);
		    }}

		    
		    var i1_liveConfigChestsEnabled = featureConfigTO.liveConfigChestsEnabled;
		    if (i1_liveConfigChestsEnabled != null) {
		    int n1_liveConfigChestsEnabled = i1_liveConfigChestsEnabled.Length;
		    this.liveConfigChestsEnabled = new EnvironmentBool[n1_liveConfigChestsEnabled];
		    for (int a1_liveConfigChestsEnabled = 0; a1_liveConfigChestsEnabled < n1_liveConfigChestsEnabled; a1_liveConfigChestsEnabled++)
		    {
	            liveConfigChestsEnabled[a1_liveConfigChestsEnabled] = EnvironmentBool.CreateAndPopulate(root, i1_liveConfigChestsEnabled[a1_liveConfigChestsEnabled]);
		    }}

		    
		    var i1_dailyCampaignDonateTroopFix = featureConfigTO.dailyCampaignDonateTroopFix;
		    if (i1_dailyCampaignDonateTroopFix != null) {
		    int n1_dailyCampaignDonateTroopFix = i1_dailyCampaignDonateTroopFix.Length;
		    this.dailyCampaignDonateTroopFix = new EnvironmentBool[n1_dailyCampaignDonateTroopFix];
		    for (int a1_dailyCampaignDonateTroopFix = 0; a1_dailyCampaignDonateTroopFix < n1_dailyCampaignDonateTroopFix; a1_dailyCampaignDonateTroopFix++)
		    {
	            dailyCampaignDonateTroopFix[a1_dailyCampaignDonateTroopFix] = EnvironmentBool.CreateAndPopulate(root, i1_dailyCampaignDonateTroopFix[a1_dailyCampaignDonateTroopFix]);
		    }}

		    
		    var i1_serverBattleRewards = featureConfigTO.serverBattleRewards;
		    if (i1_serverBattleRewards != null) {
		    int n1_serverBattleRewards = i1_serverBattleRewards.Length;
		    this.serverBattleRewards = new EnvironmentBool[n1_serverBattleRewards];
		    for (int a1_serverBattleRewards = 0; a1_serverBattleRewards < n1_serverBattleRewards; a1_serverBattleRewards++)
		    {
	            serverBattleRewards[a1_serverBattleRewards] = EnvironmentBool.CreateAndPopulate(root, i1_serverBattleRewards[a1_serverBattleRewards]);
		    }}

		    
		    var i1_timeLimitedBundles = featureConfigTO.timeLimitedBundles;
		    if (i1_timeLimitedBundles != null) {
		    int n1_timeLimitedBundles = i1_timeLimitedBundles.Length;
		    this.timeLimitedBundles = new EnvironmentBool[n1_timeLimitedBundles];
		    for (int a1_timeLimitedBundles = 0; a1_timeLimitedBundles < n1_timeLimitedBundles; a1_timeLimitedBundles++)
		    {
	            timeLimitedBundles[a1_timeLimitedBundles] = EnvironmentBool.CreateAndPopulate(root, i1_timeLimitedBundles[a1_timeLimitedBundles]);
		    }}

		    
		    var i1_tavernCollection = featureConfigTO.tavernCollection;
		    if (i1_tavernCollection != null) {
		    int n1_tavernCollection = i1_tavernCollection.Length;
		    this.tavernCollection = new EnvironmentBool[n1_tavernCollection];
		    for (int a1_tavernCollection = 0; a1_tavernCollection < n1_tavernCollection; a1_tavernCollection++)
		    {
	            tavernCollection[a1_tavernCollection] = EnvironmentBool.CreateAndPopulate(root, i1_tavernCollection[a1_tavernCollection]);
		    }}

		    
		    var i1_permanentAccountMigration = featureConfigTO.permanentAccountMigration;
		    if (i1_permanentAccountMigration != null) {
		    int n1_permanentAccountMigration = i1_permanentAccountMigration.Length;
		    this.permanentAccountMigration = new EnvironmentBool[n1_permanentAccountMigration];
		    for (int a1_permanentAccountMigration = 0; a1_permanentAccountMigration < n1_permanentAccountMigration; a1_permanentAccountMigration++)
		    {
	            permanentAccountMigration[a1_permanentAccountMigration] = EnvironmentBool.CreateAndPopulate(root, i1_permanentAccountMigration[a1_permanentAccountMigration]);
		    }}

		    
		    var i1_loginSelectionPrompt = featureConfigTO.loginSelectionPrompt;
		    if (i1_loginSelectionPrompt != null) {
		    int n1_loginSelectionPrompt = i1_loginSelectionPrompt.Length;
		    this.loginSelectionPrompt = new EnvironmentBool[n1_loginSelectionPrompt];
		    for (int a1_loginSelectionPrompt = 0; a1_loginSelectionPrompt < n1_loginSelectionPrompt; a1_loginSelectionPrompt++)
		    {
	            loginSelectionPrompt[a1_loginSelectionPrompt] = EnvironmentBool.CreateAndPopulate(root, i1_loginSelectionPrompt[a1_loginSelectionPrompt]);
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
