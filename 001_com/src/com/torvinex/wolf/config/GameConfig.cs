/*
 * Holds the game's configuration tables as public arrays and single config objects. It reads them
 * one key at a time from a proto stream and writes them back under the same keys. Each array has a
 * Get*ById lookup that lazily builds an ArrayByIdCache from that array on the first non-null id.
 * Every lookup also asks IsValidFor whether the cache still matches the array field and rebuilds
 * it if not, so an array that ReadKey replaces during a load is picked up by the next lookup. The
 * Get*List variants turn an id array into a same-length template array through the single lookups.
 * ReadKey and Write must agree on the key used for each field, and keys with no case in ReadKey
 * are skipped when reading.
 */
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Extends RakshaDatabase and overrides its version accessors, ReadKey and Write. Every other
	/// public member is either a table field filled by ReadKey or a lookup over one of those
	/// tables.
	/// </summary>
	public class GameConfig : RakshaDatabase
	{
		/// <summary>
		/// One lazily built id index per table array, each named after its array and used only by
		/// the matching Get*ById method. These start null and are created on the first lookup with
		/// a non-null id, so a config that is loaded but never queried builds no indexes.
		/// </summary>
		private ArrayByIdCache buildingsById;
		private ArrayByIdCache troopsById;
		private ArrayByIdCache abilitiesById;
		private ArrayByIdCache projectilesById;
		private ArrayByIdCache effectsById;
		private ArrayByIdCache bannersById;
		private ArrayByIdCache spellsById;
		private ArrayByIdCache campaignLevelsById;
		private ArrayByIdCache formationsById;
		private ArrayByIdCache titansById;
		private ArrayByIdCache troopViewsById;
		private ArrayByIdCache scalingSpritesById;
		private ArrayByIdCache shopCategoriesById;
		private ArrayByIdCache resourceBundlesById;
		private ArrayByIdCache requirementsById;
		private ArrayByIdCache upgradePathsById;
		private ArrayByIdCache titanUpgradePathsById;
		private ArrayByIdCache allianceRoleConfigsById;
		private ArrayByIdCache perksById;
		private ArrayByIdCache allianceProjectsById;
		private ArrayByIdCache contestsById;
		private ArrayByIdCache emblemsById;
		private ArrayByIdCache patternsById;
		private ArrayByIdCache flagColoursById;
		private ArrayByIdCache villagerPathsById;
		private ArrayByIdCache actionGroupsById;
		private ArrayByIdCache playerSwitchesById;
		private ArrayByIdCache unityAssetsById;
		private ArrayByIdCache newsFeedTemplatesById;
		private ArrayByIdCache feedbackGroupsById;
		private ArrayByIdCache feedbackLayersById;
		private ArrayByIdCache questsById;
		private ArrayByIdCache playerStatsById;
		private ArrayByIdCache notificationsById;
		private ArrayByIdCache boostsById;
		private ArrayByIdCache tooltipConfigsById;
		private ArrayByIdCache shopChestsById;
		private ArrayByIdCache buildingFxsById;
		private ArrayByIdCache titanMasteryPathsById;
		private ArrayByIdCache defensiveAbilitiesById;
		private ArrayByIdCache inAppPurchaseSkusById;
		private ArrayByIdCache inAppPurchaseBundleItemsById;
		private ArrayByIdCache buildingInfoTemplatesById;
		private ArrayByIdCache inAppPurchaseBundlesById;
		private ArrayByIdCache inAppPurchaseBundleTimelinesById;
		private ArrayByIdCache pvpBattleConfigsById;
		private ArrayByIdCache clientChestsById;
		private ArrayByIdCache campaignGroupsById;
		private ArrayByIdCache inAppPurchaseBundleTimelineStepsById;
		private ArrayByIdCache raritiesById;
		private ArrayByIdCache enhanceMaterialsById;
		private ArrayByIdCache unityAssetBundlesById;
		private ArrayByIdCache avatarsById;
		private ArrayByIdCache alliancePortalsById;
		private ArrayByIdCache fontsById;
		private ArrayByIdCache canvasesById;
		private ArrayByIdCache faqCategoriesById;
		private ArrayByIdCache tutorialSlidesById;
		private ArrayByIdCache poolsById;
		private ArrayByIdCache dialogsById;
		private ArrayByIdCache adjustEventsById;
		private ArrayByIdCache dailyRewardSchedulesById;
		private ArrayByIdCache languageAssetsById;
		private ArrayByIdCache dailyCampaignsById;
		private ArrayByIdCache resourceVisualsById;
		private ArrayByIdCache statuesById;
		private ArrayByIdCache eventRewardsById;
		private ArrayByIdCache spellCurvesById;
		private ArrayByIdCache titanTrialsById;
		private ArrayByIdCache evolutionMaterialsById;
		private ArrayByIdCache mithrilUpgradeDatasById;
		private ArrayByIdCache relicTypesById;
		private ArrayByIdCache relicsById;
		private ArrayByIdCache avatarFramesById;
		private ArrayByIdCache craftingResourcesById;
		private ArrayByIdCache craftingRecipesById;
		private ArrayByIdCache craftingFoldersById;
		private ArrayByIdCache survivalBattleConfigsById;
		private ArrayByIdCache chargeModifierTemplatesById;
		private ArrayByIdCache titanSuppressionsById;
		private ArrayByIdCache timedBattleRewardsById;
		private ArrayByIdCache rewardSubscriptionsById;
		private ArrayByIdCache titanGearsById;
		private ArrayByIdCache timeLockedChestsById;
		private ArrayByIdCache craftingFolderFiltersById;
		private ArrayByIdCache chestDropRatesById;
		private ArrayByIdCache vfxsById;
		private ArrayByIdCache vfxFusionsById;

		/// <summary>
		/// Table arrays start as empty arrays rather than null. This lets every Get*ById read
		/// Length and every Get*List run on a config that has not been loaded yet, giving null
		/// results instead of exceptions. ReadKey replaces a whole array when its key appears in
		/// the stream.
		/// </summary>
		public BuildingTemplate[] buildings = new BuildingTemplate[0];
		public TroopTemplate[] troops = new TroopTemplate[0];
		public AbilityTemplate[] abilities = new AbilityTemplate[0];
		public ProjectileTemplate[] projectiles = new ProjectileTemplate[0];
		public EffectTemplate[] effects = new EffectTemplate[0];
		public BannerTemplate[] banners = new BannerTemplate[0];
		public SpellTemplate[] spells = new SpellTemplate[0];
		public CampaignLevel[] campaignLevels = new CampaignLevel[0];
		public Formation[] formations = new Formation[0];
		public TitanTemplate[] titans = new TitanTemplate[0];
		public TroopView[] troopViews = new TroopView[0];
		public ScalingSprite[] scalingSprites = new ScalingSprite[0];
		public ShopCategory[] shopCategories = new ShopCategory[0];
		public ResourceBundle[] resourceBundles = new ResourceBundle[0];
		public RequirementTemplate[] requirements = new RequirementTemplate[0];
		public UpgradePath[] upgradePaths = new UpgradePath[0];
		public TitanUpgradePath[] titanUpgradePaths = new TitanUpgradePath[0];
		public AllianceRole[] allianceRoleConfigs = new AllianceRole[0];
		public PerkTemplate[] perks = new PerkTemplate[0];
		public AllianceProjectTemplate[] allianceProjects = new AllianceProjectTemplate[0];
		public ContestTemplate[] contests = new ContestTemplate[0];
		public EmblemLayer[] emblems = new EmblemLayer[0];
		public PatternLayer[] patterns = new PatternLayer[0];
		public FlagColour[] flagColours = new FlagColour[0];
		public VillagerPathNode[] villagerPaths = new VillagerPathNode[0];
		public ActionGroup[] actionGroups = new ActionGroup[0];
		public PlayerSwitch[] playerSwitches = new PlayerSwitch[0];
		public UnityAsset[] unityAssets = new UnityAsset[0];
		/// <summary>
		/// Singular name kept as is; GetNewsFeedTemplateById indexes it through
		/// newsFeedTemplatesById, and ReadKey fills it from key 33.
		/// </summary>
		public NewsFeedTemplate[] newsFeedTemplate = new NewsFeedTemplate[0];
		public FeedbackGroup[] feedbackGroups = new FeedbackGroup[0];
		/// <summary>
		/// Singular name kept as is; indexed through feedbackLayersById by GetFeedbackLayerById and
		/// filled from key 35.
		/// </summary>
		public FeedbackLayer[] feedbackLayer = new FeedbackLayer[0];
		public QuestTemplate[] quests = new QuestTemplate[0];
		public PlayerStat[] playerStats = new PlayerStat[0];
		public NotificationTemplate[] notifications = new NotificationTemplate[0];
		public BaseBoost[] boosts = new BaseBoost[0];
		public TooltipConfig[] tooltipConfigs = new TooltipConfig[0];
		public ShopChestItem[] shopChests = new ShopChestItem[0];
		public BuildingFxGroup[] buildingFx = new BuildingFxGroup[0];
		public TitanMasteryPath[] titanMasteryPaths = new TitanMasteryPath[0];
		public DefensiveAbilityTemplate[] defensiveAbilities = new DefensiveAbilityTemplate[0];
		public InAppPurchaseSku[] inAppPurchaseSkus = new InAppPurchaseSku[0];
		public InAppPurchaseBundleItem[] inAppPurchaseBundleItems = new InAppPurchaseBundleItem[0];
		public BuildingInfoTemplate[] buildingInfoTemplates = new BuildingInfoTemplate[0];
		public InAppPurchaseBundle[] inAppPurchaseBundles = new InAppPurchaseBundle[0];
		public InAppPurchaseTimeline[] inAppPurchaseBundleTimelines = new InAppPurchaseTimeline[0];
		/// <summary>
		/// Same element type as survivalBattleConfig, but a separate array with its own key (51)
		/// and its own index, so an id found in one table is not looked up in the other.
		/// </summary>
		public PVPBattleConfig[] pvpBattleConfig = new PVPBattleConfig[0];
		public ClientChestTemplate[] clientChests = new ClientChestTemplate[0];
		public CampaignGroup[] campaignGroups = new CampaignGroup[0];
		public InAppPurchaseTimelineStep[] inAppPurchaseBundleTimelineSteps = new InAppPurchaseTimelineStep[0];
		public Rarity[] rarities = new Rarity[0];
		public EnhanceMaterialTemplate[] enhanceMaterials = new EnhanceMaterialTemplate[0];
		public UnityAssetBundle[] unityAssetBundles = new UnityAssetBundle[0];
		public AvatarTemplate[] avatars = new AvatarTemplate[0];
		public AlliancePortalTemplate[] alliancePortals = new AlliancePortalTemplate[0];
		public FontConfig[] fonts = new FontConfig[0];
		public CanvasConfig[] canvases = new CanvasConfig[0];
		public FaqCategory[] faqCategories = new FaqCategory[0];
		public TutorialSlide[] tutorialSlides = new TutorialSlide[0];
		public AssetPoolConfig[] pools = new AssetPoolConfig[0];
		public DialogTemplate[] dialogs = new DialogTemplate[0];
		public AdjustEventTemplate[] adjustEvents = new AdjustEventTemplate[0];
		public DailyRewardSchedule[] dailyRewardSchedule = new DailyRewardSchedule[0];
		public LanguageAsset[] languageAssets = new LanguageAsset[0];
		public DailyCampaign[] dailyCampaigns = new DailyCampaign[0];
		public ResourceVisual[] resourceVisuals = new ResourceVisual[0];
		public Statue[] statues = new Statue[0];
		/// <summary>
		/// The DefaultValue attribute only declares the default for tooling and serializers; the
		/// empty-string initializer is what actually sets it. Write omits an empty version, so
		/// after a round trip an unset version reads back as this same empty string.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(@"")]
		public string version = string.Empty;
		/// <summary>
		/// Single config objects start null, unlike the arrays, and Write skips them while null.
		/// They have no id lookups; callers read them directly and must allow for null when their
		/// key was absent from the stream.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		public Globals globals;
		[global::System.ComponentModel.DefaultValue(null)]
		public UIConfig uiConfig;
		[global::System.ComponentModel.DefaultValue(null)]
		public BattleConfig battleConfig;
		[global::System.ComponentModel.DefaultValue(null)]
		public LeaderboardsDashboardConfig leaderboardConfig;
		[global::System.ComponentModel.DefaultValue(null)]
		public VillagerConfig villagerConfig;
		[global::System.ComponentModel.DefaultValue(null)]
		public UIDialogMigration uiDialogMigration;
		/// <summary>
		/// An array placed among the single configs; it still gets an id lookup
		/// (GetEventRewardById) and is read from key 108.
		/// </summary>
		public EventReward[] eventRewards = new EventReward[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public WatchConfig watchConfig;
		public SpellCurve[] spellCurves = new SpellCurve[0];
		public TitanTrial[] titanTrials = new TitanTrial[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public VideoConfig videoConfig;
		public EvolutionMaterialTemplate[] evolutionMaterials = new EvolutionMaterialTemplate[0];
		public MithrilUpgradeData[] mithrilUpgradeData = new MithrilUpgradeData[0];
		public RelicTypeData[] relicTypes = new RelicTypeData[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public RelicConfig relicConfig;
		public RelicData[] relics = new RelicData[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public GiftingConfig giftingConfig;
		public AvatarFrameTemplate[] avatarFrames = new AvatarFrameTemplate[0];
		public CraftingResourceTemplate[] craftingResources = new CraftingResourceTemplate[0];
		public CraftingRecipeTemplate[] craftingRecipes = new CraftingRecipeTemplate[0];
		public CraftingFolderTemplate[] craftingFolders = new CraftingFolderTemplate[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public NetworkTests networkTests;
		/// <summary>
		/// Reuses the PVPBattleConfig element type under key 133 with its own index
		/// survivalBattleConfigsById, kept apart from pvpBattleConfig.
		/// </summary>
		public PVPBattleConfig[] survivalBattleConfig = new PVPBattleConfig[0];
		public ChargeModifierTemplate[] chargeModifierTemplates = new ChargeModifierTemplate[0];
		public TitanSuppressionConfig[] titanSuppressions = new TitanSuppressionConfig[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public InventoryConfig inventoryConfig;
		public TimedBattleReward[] timedBattleRewards = new TimedBattleReward[0];
		public RewardSubscriptionTemplate[] rewardSubscriptions = new RewardSubscriptionTemplate[0];
		public TitanGearTemplate[] titanGear = new TitanGearTemplate[0];
		public TimeLockedChestTemplate[] timeLockedChests = new TimeLockedChestTemplate[0];
		public CraftingFolderFilter[] craftingFolderFilters = new CraftingFolderFilter[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public StatuePlinthTemplate statuePlinths;
		[global::System.ComponentModel.DefaultValue(null)]
		public TitanCollectionPoints titanCollectionPoints;
		public ChestDropRateTemplate[] chestDropRates = new ChestDropRateTemplate[0];
		public VfxTemplate[] vfx = new VfxTemplate[0];
		public VfxFusionTemplate[] vfxFusions = new VfxFusionTemplate[0];
		[global::System.ComponentModel.DefaultValue(null)]
		public DeviceSafeRegions deviceSafeRegions;
		[global::System.ComponentModel.DefaultValue(null)]
		public Logging logging;

		/// <summary>
		/// Finds a building template by id in buildings, which ReadKey key 1 fills. A null id
		/// returns null at once without touching the index. Otherwise the index is built or rebuilt
		/// if needed, queried, and its result cast to BuildingTemplate.
		/// </summary>
		public BuildingTemplate GetBuildingById(string id) 
		{
			// Starts null so that the null-id path falls through to a null return via the cast at
			// the end.
			object found = null;
			// Guarding here means a null id never causes the index to be built.
			if (id != null) {
				// Rebuild when no index exists yet or when IsValidFor rejects the existing one for
				// the current buildings array. Because this check runs on every call, reassigning
				// buildings needs no manual reset of buildingsById.
				if (buildingsById == null || !buildingsById.IsValidFor(buildings)) {
					// The array and its length go to the new cache. buildings must not be null
					// here, since its Length is read before any check; this holds while it keeps
					// its initializer or a loaded array.
					buildingsById = new ArrayByIdCache(buildings, buildings.Length);
					// len is read once and every slot is visited in array order, each non-null
					// entry being stored under its own id.
					for (int i = 0, len = buildings.Length; i < len; ++i) {
						BuildingTemplate item = buildings[i];
						// Null slots are skipped rather than dereferenced, so one empty slot does
						// not stop the rest of the array from being indexed.
						if (item != null) {
							buildingsById[item.id] = item;
						}
					}
				}
				// The out value is typed object, so the typed result is produced by the cast on
				// the return.
				buildingsById.TryGetValue(id, out found);
			}
			// The as cast yields null instead of throwing when found is null or is not a
			// BuildingTemplate.
			return found as BuildingTemplate;
		}

		/// <summary>
		/// Resolves each id through GetBuildingById and returns an array of the same length and
		/// order, with null where an id is null or unknown. For example, ids {"b1", null, "b9"}
		/// with only b1 present gives {b1's template, null, null}. ids itself must not be null,
		/// because its Length is read directly.
		/// </summary>
		public BuildingTemplate[] GetBuildingsList(string[] ids)
		{
			// i starts at the length so the pre-decrement in the loop yields indexes from the last
			// slot down to 0. An empty ids array returns an empty result and never touches the
			// index.
			int i = ids.Length;
			BuildingTemplate[] items = new BuildingTemplate[i];
			// Filling backwards does not reorder anything: result slot k always comes from ids[k].
			// A repeated id is simply looked up again for each slot.
			while(--i >= 0) {
				items[i] = GetBuildingById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Same lazy index pattern over troops, which ReadKey key 2 replaces. troopsById is created
		/// on the first non-null id and reused while IsValidFor accepts it for troops.
		/// </summary>
		public TroopTemplate GetTroopById(string id) 
		{
			object found = null;
			if (id != null) {
				if (troopsById == null || !troopsById.IsValidFor(troops)) {
					troopsById = new ArrayByIdCache(troops, troops.Length);
					for (int i = 0, len = troops.Length; i < len; ++i) {
						TroopTemplate item = troops[i];
						if (item != null) {
							troopsById[item.id] = item;
						}
					}
				}
				troopsById.TryGetValue(id, out found);
			}
			return found as TroopTemplate;
		}

		/// <summary>
		/// Maps ids to TroopTemplate entries slot by slot through GetTroopById; unknown or null ids
		/// leave null slots.
		/// </summary>
		public TroopTemplate[] GetTroopsList(string[] ids)
		{
			int i = ids.Length;
			TroopTemplate[] items = new TroopTemplate[i];
			while(--i >= 0) {
				items[i] = GetTroopById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Finds an AbilityTemplate in abilities (key 3). A null id and a missing id both give null
		/// rather than an exception.
		/// </summary>
		public AbilityTemplate GetAbilityById(string id) 
		{
			object found = null;
			if (id != null) {
				if (abilitiesById == null || !abilitiesById.IsValidFor(abilities)) {
					abilitiesById = new ArrayByIdCache(abilities, abilities.Length);
					for (int i = 0, len = abilities.Length; i < len; ++i) {
						AbilityTemplate item = abilities[i];
						if (item != null) {
							abilitiesById[item.id] = item;
						}
					}
				}
				abilitiesById.TryGetValue(id, out found);
			}
			return found as AbilityTemplate;
		}

		/// <summary>
		/// Result has exactly ids.Length slots, each filled by GetAbilityById for the id at the
		/// same index.
		/// </summary>
		public AbilityTemplate[] GetAbilitiesList(string[] ids)
		{
			int i = ids.Length;
			AbilityTemplate[] items = new AbilityTemplate[i];
			while(--i >= 0) {
				items[i] = GetAbilityById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Indexes projectiles (key 4) by id. Null slots in the array are left out of
		/// projectilesById, so nothing can be found for them.
		/// </summary>
		public ProjectileTemplate GetProjectileById(string id) 
		{
			object found = null;
			if (id != null) {
				if (projectilesById == null || !projectilesById.IsValidFor(projectiles)) {
					projectilesById = new ArrayByIdCache(projectiles, projectiles.Length);
					for (int i = 0, len = projectiles.Length; i < len; ++i) {
						ProjectileTemplate item = projectiles[i];
						if (item != null) {
							projectilesById[item.id] = item;
						}
					}
				}
				projectilesById.TryGetValue(id, out found);
			}
			return found as ProjectileTemplate;
		}

		/// <summary>
		/// Converts ids to ProjectileTemplate references in place order through GetProjectileById;
		/// a zero-length ids gives a zero-length result.
		/// </summary>
		public ProjectileTemplate[] GetProjectilesList(string[] ids)
		{
			int i = ids.Length;
			ProjectileTemplate[] items = new ProjectileTemplate[i];
			while(--i >= 0) {
				items[i] = GetProjectileById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns the EffectTemplate with a matching id from effects (key 5). If the cache yields
		/// an object of another type, the cast turns it into null.
		/// </summary>
		public EffectTemplate GetEffectById(string id) 
		{
			object found = null;
			if (id != null) {
				if (effectsById == null || !effectsById.IsValidFor(effects)) {
					effectsById = new ArrayByIdCache(effects, effects.Length);
					for (int i = 0, len = effects.Length; i < len; ++i) {
						EffectTemplate item = effects[i];
						if (item != null) {
							effectsById[item.id] = item;
						}
					}
				}
				effectsById.TryGetValue(id, out found);
			}
			return found as EffectTemplate;
		}

		/// <summary>
		/// Resolves each id through GetEffectById; the caller can detect a missing effect by a null
		/// at its index.
		/// </summary>
		public EffectTemplate[] GetEffectsList(string[] ids)
		{
			int i = ids.Length;
			EffectTemplate[] items = new EffectTemplate[i];
			while(--i >= 0) {
				items[i] = GetEffectById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Banner lookup over banners, filled from key 6. bannersById is rebuilt only when it is
		/// missing or IsValidFor rejects it.
		/// </summary>
		public BannerTemplate GetBannerById(string id) 
		{
			object found = null;
			if (id != null) {
				if (bannersById == null || !bannersById.IsValidFor(banners)) {
					bannersById = new ArrayByIdCache(banners, banners.Length);
					for (int i = 0, len = banners.Length; i < len; ++i) {
						BannerTemplate item = banners[i];
						if (item != null) {
							bannersById[item.id] = item;
						}
					}
				}
				bannersById.TryGetValue(id, out found);
			}
			return found as BannerTemplate;
		}

		/// <summary>
		/// Builds a BannerTemplate array parallel to ids via GetBannerById; e.g. two ids with the
		/// second unknown gives {template, null}.
		/// </summary>
		public BannerTemplate[] GetBannersList(string[] ids)
		{
			int i = ids.Length;
			BannerTemplate[] items = new BannerTemplate[i];
			while(--i >= 0) {
				items[i] = GetBannerById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Spell lookup over spells, which key 7 fills. The validity check against spells runs
		/// before every query, so a newly loaded array is indexed before it is searched.
		/// </summary>
		public SpellTemplate GetSpellById(string id) 
		{
			object found = null;
			if (id != null) {
				if (spellsById == null || !spellsById.IsValidFor(spells)) {
					spellsById = new ArrayByIdCache(spells, spells.Length);
					for (int i = 0, len = spells.Length; i < len; ++i) {
						SpellTemplate item = spells[i];
						if (item != null) {
							spellsById[item.id] = item;
						}
					}
				}
				spellsById.TryGetValue(id, out found);
			}
			return found as SpellTemplate;
		}

		/// <summary>
		/// Returns one SpellTemplate per id via GetSpellById, keeping the caller's ordering.
		/// </summary>
		public SpellTemplate[] GetSpellsList(string[] ids)
		{
			int i = ids.Length;
			SpellTemplate[] items = new SpellTemplate[i];
			while(--i >= 0) {
				items[i] = GetSpellById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Finds a CampaignLevel in campaignLevels, read from key 9. Key 8 has no case in ReadKey
		/// and is skipped, so nothing else shares this table.
		/// </summary>
		public CampaignLevel GetCampaignLevelById(string id) 
		{
			object found = null;
			if (id != null) {
				if (campaignLevelsById == null || !campaignLevelsById.IsValidFor(campaignLevels)) {
					campaignLevelsById = new ArrayByIdCache(campaignLevels, campaignLevels.Length);
					for (int i = 0, len = campaignLevels.Length; i < len; ++i) {
						CampaignLevel item = campaignLevels[i];
						if (item != null) {
							campaignLevelsById[item.id] = item;
						}
					}
				}
				campaignLevelsById.TryGetValue(id, out found);
			}
			return found as CampaignLevel;
		}

		/// <summary>
		/// Per-index lookup of campaign levels through GetCampaignLevelById; null ids give null
		/// entries without an exception.
		/// </summary>
		public CampaignLevel[] GetCampaignLevelsList(string[] ids)
		{
			int i = ids.Length;
			CampaignLevel[] items = new CampaignLevel[i];
			while(--i >= 0) {
				items[i] = GetCampaignLevelById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Formation lookup over formations (key 10); the result is null when the id is null or
		/// absent.
		/// </summary>
		public Formation GetFormationById(string id) 
		{
			object found = null;
			if (id != null) {
				if (formationsById == null || !formationsById.IsValidFor(formations)) {
					formationsById = new ArrayByIdCache(formations, formations.Length);
					for (int i = 0, len = formations.Length; i < len; ++i) {
						Formation item = formations[i];
						if (item != null) {
							formationsById[item.id] = item;
						}
					}
				}
				formationsById.TryGetValue(id, out found);
			}
			return found as Formation;
		}

		/// <summary>
		/// Produces a Formation array of ids.Length entries from GetFormationById.
		/// </summary>
		public Formation[] GetFormationsList(string[] ids)
		{
			int i = ids.Length;
			Formation[] items = new Formation[i];
			while(--i >= 0) {
				items[i] = GetFormationById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Finds a TitanTemplate in titans, loaded from key 11. Its index titansById is separate
		/// from every other titan-related table such as titanUpgradePaths or titanGear.
		/// </summary>
		public TitanTemplate GetTitanById(string id) 
		{
			object found = null;
			if (id != null) {
				if (titansById == null || !titansById.IsValidFor(titans)) {
					titansById = new ArrayByIdCache(titans, titans.Length);
					for (int i = 0, len = titans.Length; i < len; ++i) {
						TitanTemplate item = titans[i];
						if (item != null) {
							titansById[item.id] = item;
						}
					}
				}
				titansById.TryGetValue(id, out found);
			}
			return found as TitanTemplate;
		}

		/// <summary>
		/// Resolves titans for each id via GetTitanById; missing titans appear as null at the
		/// matching index.
		/// </summary>
		public TitanTemplate[] GetTitansList(string[] ids)
		{
			int i = ids.Length;
			TitanTemplate[] items = new TitanTemplate[i];
			while(--i >= 0) {
				items[i] = GetTitanById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Indexes troopViews (key 13) independently of troops, so a troop id and a troop view id
		/// are looked up in different tables even if the strings match.
		/// </summary>
		public TroopView GetTroopViewById(string id) 
		{
			object found = null;
			if (id != null) {
				if (troopViewsById == null || !troopViewsById.IsValidFor(troopViews)) {
					troopViewsById = new ArrayByIdCache(troopViews, troopViews.Length);
					for (int i = 0, len = troopViews.Length; i < len; ++i) {
						TroopView item = troopViews[i];
						if (item != null) {
							troopViewsById[item.id] = item;
						}
					}
				}
				troopViewsById.TryGetValue(id, out found);
			}
			return found as TroopView;
		}

		/// <summary>
		/// Maps ids to TroopView entries through GetTroopViewById.
		/// </summary>
		public TroopView[] GetTroopViewsList(string[] ids)
		{
			int i = ids.Length;
			TroopView[] items = new TroopView[i];
			while(--i >= 0) {
				items[i] = GetTroopViewById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ScalingSprite lookup over scalingSprites, loaded from key 14.
		/// </summary>
		public ScalingSprite GetScalingSpriteById(string id) 
		{
			object found = null;
			if (id != null) {
				if (scalingSpritesById == null || !scalingSpritesById.IsValidFor(scalingSprites)) {
					scalingSpritesById = new ArrayByIdCache(scalingSprites, scalingSprites.Length);
					for (int i = 0, len = scalingSprites.Length; i < len; ++i) {
						ScalingSprite item = scalingSprites[i];
						if (item != null) {
							scalingSpritesById[item.id] = item;
						}
					}
				}
				scalingSpritesById.TryGetValue(id, out found);
			}
			return found as ScalingSprite;
		}

		/// <summary>
		/// One GetScalingSpriteById call per id, results at the same indexes.
		/// </summary>
		public ScalingSprite[] GetScalingSpritesList(string[] ids)
		{
			int i = ids.Length;
			ScalingSprite[] items = new ScalingSprite[i];
			while(--i >= 0) {
				items[i] = GetScalingSpriteById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ShopCategory lookup over shopCategories (key 16). Key 15 has no case, so it is skipped
		/// on read.
		/// </summary>
		public ShopCategory GetShopCategoryById(string id) 
		{
			object found = null;
			if (id != null) {
				if (shopCategoriesById == null || !shopCategoriesById.IsValidFor(shopCategories)) {
					shopCategoriesById = new ArrayByIdCache(shopCategories, shopCategories.Length);
					for (int i = 0, len = shopCategories.Length; i < len; ++i) {
						ShopCategory item = shopCategories[i];
						if (item != null) {
							shopCategoriesById[item.id] = item;
						}
					}
				}
				shopCategoriesById.TryGetValue(id, out found);
			}
			return found as ShopCategory;
		}

		/// <summary>
		/// Returns ShopCategory entries parallel to ids; unknown categories come back as null.
		/// </summary>
		public ShopCategory[] GetShopCategoriesList(string[] ids)
		{
			int i = ids.Length;
			ShopCategory[] items = new ShopCategory[i];
			while(--i >= 0) {
				items[i] = GetShopCategoryById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Finds a ResourceBundle in resourceBundles, filled from key 17.
		/// </summary>
		public ResourceBundle GetResourceBundleById(string id) 
		{
			object found = null;
			if (id != null) {
				if (resourceBundlesById == null || !resourceBundlesById.IsValidFor(resourceBundles)) {
					resourceBundlesById = new ArrayByIdCache(resourceBundles, resourceBundles.Length);
					for (int i = 0, len = resourceBundles.Length; i < len; ++i) {
						ResourceBundle item = resourceBundles[i];
						if (item != null) {
							resourceBundlesById[item.id] = item;
						}
					}
				}
				resourceBundlesById.TryGetValue(id, out found);
			}
			return found as ResourceBundle;
		}

		/// <summary>
		/// Resolves bundle ids via GetResourceBundleById; an id list {"x", "x"} yields the same
		/// lookup done twice.
		/// </summary>
		public ResourceBundle[] GetResourceBundlesList(string[] ids)
		{
			int i = ids.Length;
			ResourceBundle[] items = new ResourceBundle[i];
			while(--i >= 0) {
				items[i] = GetResourceBundleById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// RequirementTemplate lookup over requirements (key 18). That array is read with
		/// RequirementTemplate.ReadAndCreate passed to ReadObjects, but the lookup itself is
		/// unaffected and only needs each entry's id.
		/// </summary>
		public RequirementTemplate GetRequirementById(string id) 
		{
			object found = null;
			if (id != null) {
				if (requirementsById == null || !requirementsById.IsValidFor(requirements)) {
					requirementsById = new ArrayByIdCache(requirements, requirements.Length);
					for (int i = 0, len = requirements.Length; i < len; ++i) {
						RequirementTemplate item = requirements[i];
						if (item != null) {
							requirementsById[item.id] = item;
						}
					}
				}
				requirementsById.TryGetValue(id, out found);
			}
			return found as RequirementTemplate;
		}

		/// <summary>
		/// Builds a RequirementTemplate array slot by slot through GetRequirementById.
		/// </summary>
		public RequirementTemplate[] GetRequirementsList(string[] ids)
		{
			int i = ids.Length;
			RequirementTemplate[] items = new RequirementTemplate[i];
			while(--i >= 0) {
				items[i] = GetRequirementById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// UpgradePath lookup over upgradePaths, loaded from key 20. Key 19 is skipped on read.
		/// </summary>
		public UpgradePath GetUpgradePathById(string id) 
		{
			object found = null;
			if (id != null) {
				if (upgradePathsById == null || !upgradePathsById.IsValidFor(upgradePaths)) {
					upgradePathsById = new ArrayByIdCache(upgradePaths, upgradePaths.Length);
					for (int i = 0, len = upgradePaths.Length; i < len; ++i) {
						UpgradePath item = upgradePaths[i];
						if (item != null) {
							upgradePathsById[item.id] = item;
						}
					}
				}
				upgradePathsById.TryGetValue(id, out found);
			}
			return found as UpgradePath;
		}

		/// <summary>
		/// Maps ids to UpgradePath entries; nulls mark ids with no path.
		/// </summary>
		public UpgradePath[] GetUpgradePathsList(string[] ids)
		{
			int i = ids.Length;
			UpgradePath[] items = new UpgradePath[i];
			while(--i >= 0) {
				items[i] = GetUpgradePathById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TitanUpgradePath lookup with its own index over titanUpgradePaths (key 21), kept
		/// separate from upgradePaths.
		/// </summary>
		public TitanUpgradePath GetTitanUpgradePathById(string id) 
		{
			object found = null;
			if (id != null) {
				if (titanUpgradePathsById == null || !titanUpgradePathsById.IsValidFor(titanUpgradePaths)) {
					titanUpgradePathsById = new ArrayByIdCache(titanUpgradePaths, titanUpgradePaths.Length);
					for (int i = 0, len = titanUpgradePaths.Length; i < len; ++i) {
						TitanUpgradePath item = titanUpgradePaths[i];
						if (item != null) {
							titanUpgradePathsById[item.id] = item;
						}
					}
				}
				titanUpgradePathsById.TryGetValue(id, out found);
			}
			return found as TitanUpgradePath;
		}

		/// <summary>
		/// One GetTitanUpgradePathById call per id, preserving positions.
		/// </summary>
		public TitanUpgradePath[] GetTitanUpgradePathsList(string[] ids)
		{
			int i = ids.Length;
			TitanUpgradePath[] items = new TitanUpgradePath[i];
			while(--i >= 0) {
				items[i] = GetTitanUpgradePathById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns the AllianceRole whose id matches from allianceRoleConfigs, which key 22 fills.
		/// The method name follows the field, while the type is AllianceRole.
		/// </summary>
		public AllianceRole GetAllianceRoleConfigById(string id) 
		{
			object found = null;
			if (id != null) {
				if (allianceRoleConfigsById == null || !allianceRoleConfigsById.IsValidFor(allianceRoleConfigs)) {
					allianceRoleConfigsById = new ArrayByIdCache(allianceRoleConfigs, allianceRoleConfigs.Length);
					for (int i = 0, len = allianceRoleConfigs.Length; i < len; ++i) {
						AllianceRole item = allianceRoleConfigs[i];
						if (item != null) {
							allianceRoleConfigsById[item.id] = item;
						}
					}
				}
				allianceRoleConfigsById.TryGetValue(id, out found);
			}
			return found as AllianceRole;
		}

		/// <summary>
		/// Resolves alliance role ids via GetAllianceRoleConfigById into an AllianceRole array of
		/// the same length.
		/// </summary>
		public AllianceRole[] GetAllianceRoleConfigsList(string[] ids)
		{
			int i = ids.Length;
			AllianceRole[] items = new AllianceRole[i];
			while(--i >= 0) {
				items[i] = GetAllianceRoleConfigById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// PerkTemplate lookup over perks, loaded from key 23 with PerkTemplate.ReadAndCreate
		/// passed to ReadObjects; the index only reads each entry's id.
		/// </summary>
		public PerkTemplate GetPerkById(string id) 
		{
			object found = null;
			if (id != null) {
				if (perksById == null || !perksById.IsValidFor(perks)) {
					perksById = new ArrayByIdCache(perks, perks.Length);
					for (int i = 0, len = perks.Length; i < len; ++i) {
						PerkTemplate item = perks[i];
						if (item != null) {
							perksById[item.id] = item;
						}
					}
				}
				perksById.TryGetValue(id, out found);
			}
			return found as PerkTemplate;
		}

		/// <summary>
		/// Per-index perk lookup through GetPerkById.
		/// </summary>
		public PerkTemplate[] GetPerksList(string[] ids)
		{
			int i = ids.Length;
			PerkTemplate[] items = new PerkTemplate[i];
			while(--i >= 0) {
				items[i] = GetPerkById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Finds an AllianceProjectTemplate in allianceProjects (key 24).
		/// </summary>
		public AllianceProjectTemplate GetAllianceProjectById(string id) 
		{
			object found = null;
			if (id != null) {
				if (allianceProjectsById == null || !allianceProjectsById.IsValidFor(allianceProjects)) {
					allianceProjectsById = new ArrayByIdCache(allianceProjects, allianceProjects.Length);
					for (int i = 0, len = allianceProjects.Length; i < len; ++i) {
						AllianceProjectTemplate item = allianceProjects[i];
						if (item != null) {
							allianceProjectsById[item.id] = item;
						}
					}
				}
				allianceProjectsById.TryGetValue(id, out found);
			}
			return found as AllianceProjectTemplate;
		}

		/// <summary>
		/// Returns alliance project templates parallel to ids.
		/// </summary>
		public AllianceProjectTemplate[] GetAllianceProjectsList(string[] ids)
		{
			int i = ids.Length;
			AllianceProjectTemplate[] items = new AllianceProjectTemplate[i];
			while(--i >= 0) {
				items[i] = GetAllianceProjectById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ContestTemplate lookup over contests, read from key 25.
		/// </summary>
		public ContestTemplate GetContestById(string id) 
		{
			object found = null;
			if (id != null) {
				if (contestsById == null || !contestsById.IsValidFor(contests)) {
					contestsById = new ArrayByIdCache(contests, contests.Length);
					for (int i = 0, len = contests.Length; i < len; ++i) {
						ContestTemplate item = contests[i];
						if (item != null) {
							contestsById[item.id] = item;
						}
					}
				}
				contestsById.TryGetValue(id, out found);
			}
			return found as ContestTemplate;
		}

		/// <summary>
		/// Resolves contest ids one by one via GetContestById; an empty ids array gives an empty
		/// result.
		/// </summary>
		public ContestTemplate[] GetContestsList(string[] ids)
		{
			int i = ids.Length;
			ContestTemplate[] items = new ContestTemplate[i];
			while(--i >= 0) {
				items[i] = GetContestById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns an EmblemLayer from emblems (key 26). The method is named for the field, while
		/// the element type is EmblemLayer.
		/// </summary>
		public EmblemLayer GetEmblemById(string id) 
		{
			object found = null;
			if (id != null) {
				if (emblemsById == null || !emblemsById.IsValidFor(emblems)) {
					emblemsById = new ArrayByIdCache(emblems, emblems.Length);
					for (int i = 0, len = emblems.Length; i < len; ++i) {
						EmblemLayer item = emblems[i];
						if (item != null) {
							emblemsById[item.id] = item;
						}
					}
				}
				emblemsById.TryGetValue(id, out found);
			}
			return found as EmblemLayer;
		}

		/// <summary>
		/// Maps ids to EmblemLayer entries through GetEmblemById.
		/// </summary>
		public EmblemLayer[] GetEmblemsList(string[] ids)
		{
			int i = ids.Length;
			EmblemLayer[] items = new EmblemLayer[i];
			while(--i >= 0) {
				items[i] = GetEmblemById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// PatternLayer lookup over patterns (key 27), indexed separately from emblems.
		/// </summary>
		public PatternLayer GetPatternById(string id) 
		{
			object found = null;
			if (id != null) {
				if (patternsById == null || !patternsById.IsValidFor(patterns)) {
					patternsById = new ArrayByIdCache(patterns, patterns.Length);
					for (int i = 0, len = patterns.Length; i < len; ++i) {
						PatternLayer item = patterns[i];
						if (item != null) {
							patternsById[item.id] = item;
						}
					}
				}
				patternsById.TryGetValue(id, out found);
			}
			return found as PatternLayer;
		}

		/// <summary>
		/// One GetPatternById per id; an unknown pattern shows as null.
		/// </summary>
		public PatternLayer[] GetPatternsList(string[] ids)
		{
			int i = ids.Length;
			PatternLayer[] items = new PatternLayer[i];
			while(--i >= 0) {
				items[i] = GetPatternById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// FlagColour lookup over flagColours, filled from key 28.
		/// </summary>
		public FlagColour GetFlagColourById(string id) 
		{
			object found = null;
			if (id != null) {
				if (flagColoursById == null || !flagColoursById.IsValidFor(flagColours)) {
					flagColoursById = new ArrayByIdCache(flagColours, flagColours.Length);
					for (int i = 0, len = flagColours.Length; i < len; ++i) {
						FlagColour item = flagColours[i];
						if (item != null) {
							flagColoursById[item.id] = item;
						}
					}
				}
				flagColoursById.TryGetValue(id, out found);
			}
			return found as FlagColour;
		}

		/// <summary>
		/// Resolves flag colour ids into a parallel FlagColour array.
		/// </summary>
		public FlagColour[] GetFlagColoursList(string[] ids)
		{
			int i = ids.Length;
			FlagColour[] items = new FlagColour[i];
			while(--i >= 0) {
				items[i] = GetFlagColourById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns a VillagerPathNode from villagerPaths (key 29); each node is indexed by its own
		/// id.
		/// </summary>
		public VillagerPathNode GetVillagerPathById(string id) 
		{
			object found = null;
			if (id != null) {
				if (villagerPathsById == null || !villagerPathsById.IsValidFor(villagerPaths)) {
					villagerPathsById = new ArrayByIdCache(villagerPaths, villagerPaths.Length);
					for (int i = 0, len = villagerPaths.Length; i < len; ++i) {
						VillagerPathNode item = villagerPaths[i];
						if (item != null) {
							villagerPathsById[item.id] = item;
						}
					}
				}
				villagerPathsById.TryGetValue(id, out found);
			}
			return found as VillagerPathNode;
		}

		/// <summary>
		/// Maps node ids to VillagerPathNode entries via GetVillagerPathById, in the order given.
		/// </summary>
		public VillagerPathNode[] GetVillagerPathsList(string[] ids)
		{
			int i = ids.Length;
			VillagerPathNode[] items = new VillagerPathNode[i];
			while(--i >= 0) {
				items[i] = GetVillagerPathById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ActionGroup lookup over actionGroups, loaded from key 30.
		/// </summary>
		public ActionGroup GetActionGroupById(string id) 
		{
			object found = null;
			if (id != null) {
				if (actionGroupsById == null || !actionGroupsById.IsValidFor(actionGroups)) {
					actionGroupsById = new ArrayByIdCache(actionGroups, actionGroups.Length);
					for (int i = 0, len = actionGroups.Length; i < len; ++i) {
						ActionGroup item = actionGroups[i];
						if (item != null) {
							actionGroupsById[item.id] = item;
						}
					}
				}
				actionGroupsById.TryGetValue(id, out found);
			}
			return found as ActionGroup;
		}

		/// <summary>
		/// Per-index ActionGroup lookup; null ids leave null entries.
		/// </summary>
		public ActionGroup[] GetActionGroupsList(string[] ids)
		{
			int i = ids.Length;
			ActionGroup[] items = new ActionGroup[i];
			while(--i >= 0) {
				items[i] = GetActionGroupById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// PlayerSwitch lookup over playerSwitches (key 31), under the method name
		/// GetPlayerSwitcheById.
		/// </summary>
		public PlayerSwitch GetPlayerSwitcheById(string id) 
		{
			object found = null;
			if (id != null) {
				if (playerSwitchesById == null || !playerSwitchesById.IsValidFor(playerSwitches)) {
					playerSwitchesById = new ArrayByIdCache(playerSwitches, playerSwitches.Length);
					for (int i = 0, len = playerSwitches.Length; i < len; ++i) {
						PlayerSwitch item = playerSwitches[i];
						if (item != null) {
							playerSwitchesById[item.id] = item;
						}
					}
				}
				playerSwitchesById.TryGetValue(id, out found);
			}
			return found as PlayerSwitch;
		}

		/// <summary>
		/// Resolves switch ids through GetPlayerSwitcheById into a same-length array.
		/// </summary>
		public PlayerSwitch[] GetPlayerSwitchesList(string[] ids)
		{
			int i = ids.Length;
			PlayerSwitch[] items = new PlayerSwitch[i];
			while(--i >= 0) {
				items[i] = GetPlayerSwitcheById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// UnityAsset lookup over unityAssets (key 32), separate from unityAssetBundles.
		/// </summary>
		public UnityAsset GetUnityAssetById(string id) 
		{
			object found = null;
			if (id != null) {
				if (unityAssetsById == null || !unityAssetsById.IsValidFor(unityAssets)) {
					unityAssetsById = new ArrayByIdCache(unityAssets, unityAssets.Length);
					for (int i = 0, len = unityAssets.Length; i < len; ++i) {
						UnityAsset item = unityAssets[i];
						if (item != null) {
							unityAssetsById[item.id] = item;
						}
					}
				}
				unityAssetsById.TryGetValue(id, out found);
			}
			return found as UnityAsset;
		}

		/// <summary>
		/// Maps asset ids to UnityAsset entries through GetUnityAssetById.
		/// </summary>
		public UnityAsset[] GetUnityAssetsList(string[] ids)
		{
			int i = ids.Length;
			UnityAsset[] items = new UnityAsset[i];
			while(--i >= 0) {
				items[i] = GetUnityAssetById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// NewsFeedTemplate lookup over the singular-named newsFeedTemplate array (key 33), indexed
		/// in newsFeedTemplatesById.
		/// </summary>
		public NewsFeedTemplate GetNewsFeedTemplateById(string id) 
		{
			object found = null;
			if (id != null) {
				if (newsFeedTemplatesById == null || !newsFeedTemplatesById.IsValidFor(newsFeedTemplate)) {
					newsFeedTemplatesById = new ArrayByIdCache(newsFeedTemplate, newsFeedTemplate.Length);
					for (int i = 0, len = newsFeedTemplate.Length; i < len; ++i) {
						NewsFeedTemplate item = newsFeedTemplate[i];
						if (item != null) {
							newsFeedTemplatesById[item.id] = item;
						}
					}
				}
				newsFeedTemplatesById.TryGetValue(id, out found);
			}
			return found as NewsFeedTemplate;
		}

		/// <summary>
		/// One GetNewsFeedTemplateById call per id, results kept at matching indexes.
		/// </summary>
		public NewsFeedTemplate[] GetNewsFeedTemplateList(string[] ids)
		{
			int i = ids.Length;
			NewsFeedTemplate[] items = new NewsFeedTemplate[i];
			while(--i >= 0) {
				items[i] = GetNewsFeedTemplateById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// FeedbackGroup lookup over feedbackGroups, read from key 34.
		/// </summary>
		public FeedbackGroup GetFeedbackGroupById(string id) 
		{
			object found = null;
			if (id != null) {
				if (feedbackGroupsById == null || !feedbackGroupsById.IsValidFor(feedbackGroups)) {
					feedbackGroupsById = new ArrayByIdCache(feedbackGroups, feedbackGroups.Length);
					for (int i = 0, len = feedbackGroups.Length; i < len; ++i) {
						FeedbackGroup item = feedbackGroups[i];
						if (item != null) {
							feedbackGroupsById[item.id] = item;
						}
					}
				}
				feedbackGroupsById.TryGetValue(id, out found);
			}
			return found as FeedbackGroup;
		}

		/// <summary>
		/// Resolves feedback group ids into a parallel FeedbackGroup array.
		/// </summary>
		public FeedbackGroup[] GetFeedbackGroupsList(string[] ids)
		{
			int i = ids.Length;
			FeedbackGroup[] items = new FeedbackGroup[i];
			while(--i >= 0) {
				items[i] = GetFeedbackGroupById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// FeedbackLayer lookup over the singular-named feedbackLayer array (key 35), indexed in
		/// feedbackLayersById.
		/// </summary>
		public FeedbackLayer GetFeedbackLayerById(string id) 
		{
			object found = null;
			if (id != null) {
				if (feedbackLayersById == null || !feedbackLayersById.IsValidFor(feedbackLayer)) {
					feedbackLayersById = new ArrayByIdCache(feedbackLayer, feedbackLayer.Length);
					for (int i = 0, len = feedbackLayer.Length; i < len; ++i) {
						FeedbackLayer item = feedbackLayer[i];
						if (item != null) {
							feedbackLayersById[item.id] = item;
						}
					}
				}
				feedbackLayersById.TryGetValue(id, out found);
			}
			return found as FeedbackLayer;
		}

		/// <summary>
		/// Maps ids to FeedbackLayer entries via GetFeedbackLayerById.
		/// </summary>
		public FeedbackLayer[] GetFeedbackLayerList(string[] ids)
		{
			int i = ids.Length;
			FeedbackLayer[] items = new FeedbackLayer[i];
			while(--i >= 0) {
				items[i] = GetFeedbackLayerById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// QuestTemplate lookup over quests. Key 36 fills quests using QuestTemplate.ReadAndCreate,
		/// and each resulting entry is indexed by its id here.
		/// </summary>
		public QuestTemplate GetQuestById(string id) 
		{
			object found = null;
			if (id != null) {
				if (questsById == null || !questsById.IsValidFor(quests)) {
					questsById = new ArrayByIdCache(quests, quests.Length);
					for (int i = 0, len = quests.Length; i < len; ++i) {
						QuestTemplate item = quests[i];
						if (item != null) {
							questsById[item.id] = item;
						}
					}
				}
				questsById.TryGetValue(id, out found);
			}
			return found as QuestTemplate;
		}

		/// <summary>
		/// Per-index quest resolution; e.g. {"q1", "q2"} with q2 missing gives {q1's template,
		/// null}.
		/// </summary>
		public QuestTemplate[] GetQuestsList(string[] ids)
		{
			int i = ids.Length;
			QuestTemplate[] items = new QuestTemplate[i];
			while(--i >= 0) {
				items[i] = GetQuestById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// PlayerStat lookup over playerStats, loaded from key 37.
		/// </summary>
		public PlayerStat GetPlayerStatById(string id) 
		{
			object found = null;
			if (id != null) {
				if (playerStatsById == null || !playerStatsById.IsValidFor(playerStats)) {
					playerStatsById = new ArrayByIdCache(playerStats, playerStats.Length);
					for (int i = 0, len = playerStats.Length; i < len; ++i) {
						PlayerStat item = playerStats[i];
						if (item != null) {
							playerStatsById[item.id] = item;
						}
					}
				}
				playerStatsById.TryGetValue(id, out found);
			}
			return found as PlayerStat;
		}

		/// <summary>
		/// Resolves stat ids one per slot through GetPlayerStatById.
		/// </summary>
		public PlayerStat[] GetPlayerStatsList(string[] ids)
		{
			int i = ids.Length;
			PlayerStat[] items = new PlayerStat[i];
			while(--i >= 0) {
				items[i] = GetPlayerStatById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// NotificationTemplate lookup over notifications (key 38).
		/// </summary>
		public NotificationTemplate GetNotificationById(string id) 
		{
			object found = null;
			if (id != null) {
				if (notificationsById == null || !notificationsById.IsValidFor(notifications)) {
					notificationsById = new ArrayByIdCache(notifications, notifications.Length);
					for (int i = 0, len = notifications.Length; i < len; ++i) {
						NotificationTemplate item = notifications[i];
						if (item != null) {
							notificationsById[item.id] = item;
						}
					}
				}
				notificationsById.TryGetValue(id, out found);
			}
			return found as NotificationTemplate;
		}

		/// <summary>
		/// Builds a notification array parallel to ids; missing ones are null.
		/// </summary>
		public NotificationTemplate[] GetNotificationsList(string[] ids)
		{
			int i = ids.Length;
			NotificationTemplate[] items = new NotificationTemplate[i];
			while(--i >= 0) {
				items[i] = GetNotificationById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns a BaseBoost from boosts (key 39, read with BaseBoost.ReadAndCreate). Entries are
		/// stored as BaseBoost, so the cast on return accepts any object of that type or a type
		/// derived from it.
		/// </summary>
		public BaseBoost GetBoostById(string id) 
		{
			object found = null;
			if (id != null) {
				if (boostsById == null || !boostsById.IsValidFor(boosts)) {
					boostsById = new ArrayByIdCache(boosts, boosts.Length);
					for (int i = 0, len = boosts.Length; i < len; ++i) {
						BaseBoost item = boosts[i];
						if (item != null) {
							boostsById[item.id] = item;
						}
					}
				}
				boostsById.TryGetValue(id, out found);
			}
			return found as BaseBoost;
		}

		/// <summary>
		/// Maps boost ids to BaseBoost entries via GetBoostById.
		/// </summary>
		public BaseBoost[] GetBoostsList(string[] ids)
		{
			int i = ids.Length;
			BaseBoost[] items = new BaseBoost[i];
			while(--i >= 0) {
				items[i] = GetBoostById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TooltipConfig lookup over tooltipConfigs, filled from key 40.
		/// </summary>
		public TooltipConfig GetTooltipConfigById(string id) 
		{
			object found = null;
			if (id != null) {
				if (tooltipConfigsById == null || !tooltipConfigsById.IsValidFor(tooltipConfigs)) {
					tooltipConfigsById = new ArrayByIdCache(tooltipConfigs, tooltipConfigs.Length);
					for (int i = 0, len = tooltipConfigs.Length; i < len; ++i) {
						TooltipConfig item = tooltipConfigs[i];
						if (item != null) {
							tooltipConfigsById[item.id] = item;
						}
					}
				}
				tooltipConfigsById.TryGetValue(id, out found);
			}
			return found as TooltipConfig;
		}

		/// <summary>
		/// One GetTooltipConfigById per id, same length and order as ids.
		/// </summary>
		public TooltipConfig[] GetTooltipConfigsList(string[] ids)
		{
			int i = ids.Length;
			TooltipConfig[] items = new TooltipConfig[i];
			while(--i >= 0) {
				items[i] = GetTooltipConfigById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns a ShopChestItem from shopChests (key 41), indexed separately from clientChests
		/// and timeLockedChests.
		/// </summary>
		public ShopChestItem GetShopChestById(string id) 
		{
			object found = null;
			if (id != null) {
				if (shopChestsById == null || !shopChestsById.IsValidFor(shopChests)) {
					shopChestsById = new ArrayByIdCache(shopChests, shopChests.Length);
					for (int i = 0, len = shopChests.Length; i < len; ++i) {
						ShopChestItem item = shopChests[i];
						if (item != null) {
							shopChestsById[item.id] = item;
						}
					}
				}
				shopChestsById.TryGetValue(id, out found);
			}
			return found as ShopChestItem;
		}

		/// <summary>
		/// Resolves shop chest ids into a parallel ShopChestItem array.
		/// </summary>
		public ShopChestItem[] GetShopChestsList(string[] ids)
		{
			int i = ids.Length;
			ShopChestItem[] items = new ShopChestItem[i];
			while(--i >= 0) {
				items[i] = GetShopChestById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// BuildingFxGroup lookup over buildingFx (key 42), indexed in buildingFxsById.
		/// </summary>
		public BuildingFxGroup GetBuildingFxById(string id) 
		{
			object found = null;
			if (id != null) {
				if (buildingFxsById == null || !buildingFxsById.IsValidFor(buildingFx)) {
					buildingFxsById = new ArrayByIdCache(buildingFx, buildingFx.Length);
					for (int i = 0, len = buildingFx.Length; i < len; ++i) {
						BuildingFxGroup item = buildingFx[i];
						if (item != null) {
							buildingFxsById[item.id] = item;
						}
					}
				}
				buildingFxsById.TryGetValue(id, out found);
			}
			return found as BuildingFxGroup;
		}

		/// <summary>
		/// Maps ids to BuildingFxGroup entries through GetBuildingFxById.
		/// </summary>
		public BuildingFxGroup[] GetBuildingFxList(string[] ids)
		{
			int i = ids.Length;
			BuildingFxGroup[] items = new BuildingFxGroup[i];
			while(--i >= 0) {
				items[i] = GetBuildingFxById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TitanMasteryPath lookup over titanMasteryPaths, read from key 44; key 43 has no case and
		/// is skipped.
		/// </summary>
		public TitanMasteryPath GetTitanMasteryPathById(string id) 
		{
			object found = null;
			if (id != null) {
				if (titanMasteryPathsById == null || !titanMasteryPathsById.IsValidFor(titanMasteryPaths)) {
					titanMasteryPathsById = new ArrayByIdCache(titanMasteryPaths, titanMasteryPaths.Length);
					for (int i = 0, len = titanMasteryPaths.Length; i < len; ++i) {
						TitanMasteryPath item = titanMasteryPaths[i];
						if (item != null) {
							titanMasteryPathsById[item.id] = item;
						}
					}
				}
				titanMasteryPathsById.TryGetValue(id, out found);
			}
			return found as TitanMasteryPath;
		}

		/// <summary>
		/// Per-index mastery path lookup; unknown ids give null.
		/// </summary>
		public TitanMasteryPath[] GetTitanMasteryPathsList(string[] ids)
		{
			int i = ids.Length;
			TitanMasteryPath[] items = new TitanMasteryPath[i];
			while(--i >= 0) {
				items[i] = GetTitanMasteryPathById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// DefensiveAbilityTemplate lookup over defensiveAbilities (key 45), separate from
		/// abilities, so an ability id is not found here unless it is also in this table.
		/// </summary>
		public DefensiveAbilityTemplate GetDefensiveAbilityById(string id) 
		{
			object found = null;
			if (id != null) {
				if (defensiveAbilitiesById == null || !defensiveAbilitiesById.IsValidFor(defensiveAbilities)) {
					defensiveAbilitiesById = new ArrayByIdCache(defensiveAbilities, defensiveAbilities.Length);
					for (int i = 0, len = defensiveAbilities.Length; i < len; ++i) {
						DefensiveAbilityTemplate item = defensiveAbilities[i];
						if (item != null) {
							defensiveAbilitiesById[item.id] = item;
						}
					}
				}
				defensiveAbilitiesById.TryGetValue(id, out found);
			}
			return found as DefensiveAbilityTemplate;
		}

		/// <summary>
		/// Resolves defensive ability ids one per slot.
		/// </summary>
		public DefensiveAbilityTemplate[] GetDefensiveAbilitiesList(string[] ids)
		{
			int i = ids.Length;
			DefensiveAbilityTemplate[] items = new DefensiveAbilityTemplate[i];
			while(--i >= 0) {
				items[i] = GetDefensiveAbilityById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// InAppPurchaseSku lookup over inAppPurchaseSkus, loaded from key 46.
		/// </summary>
		public InAppPurchaseSku GetInAppPurchaseSkuById(string id) 
		{
			object found = null;
			if (id != null) {
				if (inAppPurchaseSkusById == null || !inAppPurchaseSkusById.IsValidFor(inAppPurchaseSkus)) {
					inAppPurchaseSkusById = new ArrayByIdCache(inAppPurchaseSkus, inAppPurchaseSkus.Length);
					for (int i = 0, len = inAppPurchaseSkus.Length; i < len; ++i) {
						InAppPurchaseSku item = inAppPurchaseSkus[i];
						if (item != null) {
							inAppPurchaseSkusById[item.id] = item;
						}
					}
				}
				inAppPurchaseSkusById.TryGetValue(id, out found);
			}
			return found as InAppPurchaseSku;
		}

		/// <summary>
		/// Maps SKU ids to InAppPurchaseSku entries in the given order.
		/// </summary>
		public InAppPurchaseSku[] GetInAppPurchaseSkusList(string[] ids)
		{
			int i = ids.Length;
			InAppPurchaseSku[] items = new InAppPurchaseSku[i];
			while(--i >= 0) {
				items[i] = GetInAppPurchaseSkuById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// InAppPurchaseBundleItem lookup over inAppPurchaseBundleItems (key 47).
		/// </summary>
		public InAppPurchaseBundleItem GetInAppPurchaseBundleItemById(string id) 
		{
			object found = null;
			if (id != null) {
				if (inAppPurchaseBundleItemsById == null || !inAppPurchaseBundleItemsById.IsValidFor(inAppPurchaseBundleItems)) {
					inAppPurchaseBundleItemsById = new ArrayByIdCache(inAppPurchaseBundleItems, inAppPurchaseBundleItems.Length);
					for (int i = 0, len = inAppPurchaseBundleItems.Length; i < len; ++i) {
						InAppPurchaseBundleItem item = inAppPurchaseBundleItems[i];
						if (item != null) {
							inAppPurchaseBundleItemsById[item.id] = item;
						}
					}
				}
				inAppPurchaseBundleItemsById.TryGetValue(id, out found);
			}
			return found as InAppPurchaseBundleItem;
		}

		/// <summary>
		/// One GetInAppPurchaseBundleItemById call per id; null marks an unknown item.
		/// </summary>
		public InAppPurchaseBundleItem[] GetInAppPurchaseBundleItemsList(string[] ids)
		{
			int i = ids.Length;
			InAppPurchaseBundleItem[] items = new InAppPurchaseBundleItem[i];
			while(--i >= 0) {
				items[i] = GetInAppPurchaseBundleItemById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// BuildingInfoTemplate lookup over buildingInfoTemplates (key 48). Its index is
		/// independent of buildingsById, so the same id can resolve in one table and not the other.
		/// </summary>
		public BuildingInfoTemplate GetBuildingInfoTemplateById(string id) 
		{
			object found = null;
			if (id != null) {
				if (buildingInfoTemplatesById == null || !buildingInfoTemplatesById.IsValidFor(buildingInfoTemplates)) {
					buildingInfoTemplatesById = new ArrayByIdCache(buildingInfoTemplates, buildingInfoTemplates.Length);
					for (int i = 0, len = buildingInfoTemplates.Length; i < len; ++i) {
						BuildingInfoTemplate item = buildingInfoTemplates[i];
						if (item != null) {
							buildingInfoTemplatesById[item.id] = item;
						}
					}
				}
				buildingInfoTemplatesById.TryGetValue(id, out found);
			}
			return found as BuildingInfoTemplate;
		}

		/// <summary>
		/// Resolves building info ids into a parallel BuildingInfoTemplate array.
		/// </summary>
		public BuildingInfoTemplate[] GetBuildingInfoTemplatesList(string[] ids)
		{
			int i = ids.Length;
			BuildingInfoTemplate[] items = new BuildingInfoTemplate[i];
			while(--i >= 0) {
				items[i] = GetBuildingInfoTemplateById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// InAppPurchaseBundle lookup over inAppPurchaseBundles, read from key 49.
		/// </summary>
		public InAppPurchaseBundle GetInAppPurchaseBundleById(string id) 
		{
			object found = null;
			if (id != null) {
				if (inAppPurchaseBundlesById == null || !inAppPurchaseBundlesById.IsValidFor(inAppPurchaseBundles)) {
					inAppPurchaseBundlesById = new ArrayByIdCache(inAppPurchaseBundles, inAppPurchaseBundles.Length);
					for (int i = 0, len = inAppPurchaseBundles.Length; i < len; ++i) {
						InAppPurchaseBundle item = inAppPurchaseBundles[i];
						if (item != null) {
							inAppPurchaseBundlesById[item.id] = item;
						}
					}
				}
				inAppPurchaseBundlesById.TryGetValue(id, out found);
			}
			return found as InAppPurchaseBundle;
		}

		/// <summary>
		/// Maps bundle ids to InAppPurchaseBundle entries through GetInAppPurchaseBundleById.
		/// </summary>
		public InAppPurchaseBundle[] GetInAppPurchaseBundlesList(string[] ids)
		{
			int i = ids.Length;
			InAppPurchaseBundle[] items = new InAppPurchaseBundle[i];
			while(--i >= 0) {
				items[i] = GetInAppPurchaseBundleById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns an InAppPurchaseTimeline from inAppPurchaseBundleTimelines (key 50); the method
		/// name follows the field, while the type is InAppPurchaseTimeline.
		/// </summary>
		public InAppPurchaseTimeline GetInAppPurchaseBundleTimelineById(string id) 
		{
			object found = null;
			if (id != null) {
				if (inAppPurchaseBundleTimelinesById == null || !inAppPurchaseBundleTimelinesById.IsValidFor(inAppPurchaseBundleTimelines)) {
					inAppPurchaseBundleTimelinesById = new ArrayByIdCache(inAppPurchaseBundleTimelines, inAppPurchaseBundleTimelines.Length);
					for (int i = 0, len = inAppPurchaseBundleTimelines.Length; i < len; ++i) {
						InAppPurchaseTimeline item = inAppPurchaseBundleTimelines[i];
						if (item != null) {
							inAppPurchaseBundleTimelinesById[item.id] = item;
						}
					}
				}
				inAppPurchaseBundleTimelinesById.TryGetValue(id, out found);
			}
			return found as InAppPurchaseTimeline;
		}

		/// <summary>
		/// Per-index timeline lookup into an InAppPurchaseTimeline array.
		/// </summary>
		public InAppPurchaseTimeline[] GetInAppPurchaseBundleTimelinesList(string[] ids)
		{
			int i = ids.Length;
			InAppPurchaseTimeline[] items = new InAppPurchaseTimeline[i];
			while(--i >= 0) {
				items[i] = GetInAppPurchaseBundleTimelineById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// PVPBattleConfig lookup over pvpBattleConfig (key 51). It never searches
		/// survivalBattleConfig, even though both arrays hold the same type.
		/// </summary>
		public PVPBattleConfig GetPvpBattleConfigById(string id) 
		{
			object found = null;
			if (id != null) {
				if (pvpBattleConfigsById == null || !pvpBattleConfigsById.IsValidFor(pvpBattleConfig)) {
					pvpBattleConfigsById = new ArrayByIdCache(pvpBattleConfig, pvpBattleConfig.Length);
					for (int i = 0, len = pvpBattleConfig.Length; i < len; ++i) {
						PVPBattleConfig item = pvpBattleConfig[i];
						if (item != null) {
							pvpBattleConfigsById[item.id] = item;
						}
					}
				}
				pvpBattleConfigsById.TryGetValue(id, out found);
			}
			return found as PVPBattleConfig;
		}

		/// <summary>
		/// Resolves PVP config ids via GetPvpBattleConfigById, positions preserved.
		/// </summary>
		public PVPBattleConfig[] GetPvpBattleConfigList(string[] ids)
		{
			int i = ids.Length;
			PVPBattleConfig[] items = new PVPBattleConfig[i];
			while(--i >= 0) {
				items[i] = GetPvpBattleConfigById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ClientChestTemplate lookup over clientChests, filled from key 52.
		/// </summary>
		public ClientChestTemplate GetClientChestById(string id) 
		{
			object found = null;
			if (id != null) {
				if (clientChestsById == null || !clientChestsById.IsValidFor(clientChests)) {
					clientChestsById = new ArrayByIdCache(clientChests, clientChests.Length);
					for (int i = 0, len = clientChests.Length; i < len; ++i) {
						ClientChestTemplate item = clientChests[i];
						if (item != null) {
							clientChestsById[item.id] = item;
						}
					}
				}
				clientChestsById.TryGetValue(id, out found);
			}
			return found as ClientChestTemplate;
		}

		/// <summary>
		/// Maps chest ids to ClientChestTemplate entries; unknown ids are null.
		/// </summary>
		public ClientChestTemplate[] GetClientChestsList(string[] ids)
		{
			int i = ids.Length;
			ClientChestTemplate[] items = new ClientChestTemplate[i];
			while(--i >= 0) {
				items[i] = GetClientChestById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// CampaignGroup lookup over campaignGroups (key 53), separate from campaignLevels and
		/// dailyCampaigns.
		/// </summary>
		public CampaignGroup GetCampaignGroupById(string id) 
		{
			object found = null;
			if (id != null) {
				if (campaignGroupsById == null || !campaignGroupsById.IsValidFor(campaignGroups)) {
					campaignGroupsById = new ArrayByIdCache(campaignGroups, campaignGroups.Length);
					for (int i = 0, len = campaignGroups.Length; i < len; ++i) {
						CampaignGroup item = campaignGroups[i];
						if (item != null) {
							campaignGroupsById[item.id] = item;
						}
					}
				}
				campaignGroupsById.TryGetValue(id, out found);
			}
			return found as CampaignGroup;
		}

		/// <summary>
		/// One GetCampaignGroupById per id into a same-length array.
		/// </summary>
		public CampaignGroup[] GetCampaignGroupsList(string[] ids)
		{
			int i = ids.Length;
			CampaignGroup[] items = new CampaignGroup[i];
			while(--i >= 0) {
				items[i] = GetCampaignGroupById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// InAppPurchaseTimelineStep lookup over inAppPurchaseBundleTimelineSteps. Key 54 fills
		/// that array through InAppPurchaseTimelineStep.ReadAndCreate; this index is separate from
		/// the timelines table.
		/// </summary>
		public InAppPurchaseTimelineStep GetInAppPurchaseBundleTimelineStepById(string id) 
		{
			object found = null;
			if (id != null) {
				if (inAppPurchaseBundleTimelineStepsById == null || !inAppPurchaseBundleTimelineStepsById.IsValidFor(inAppPurchaseBundleTimelineSteps)) {
					inAppPurchaseBundleTimelineStepsById = new ArrayByIdCache(inAppPurchaseBundleTimelineSteps, inAppPurchaseBundleTimelineSteps.Length);
					for (int i = 0, len = inAppPurchaseBundleTimelineSteps.Length; i < len; ++i) {
						InAppPurchaseTimelineStep item = inAppPurchaseBundleTimelineSteps[i];
						if (item != null) {
							inAppPurchaseBundleTimelineStepsById[item.id] = item;
						}
					}
				}
				inAppPurchaseBundleTimelineStepsById.TryGetValue(id, out found);
			}
			return found as InAppPurchaseTimelineStep;
		}

		/// <summary>
		/// Resolves timeline step ids slot by slot through GetInAppPurchaseBundleTimelineStepById.
		/// </summary>
		public InAppPurchaseTimelineStep[] GetInAppPurchaseBundleTimelineStepsList(string[] ids)
		{
			int i = ids.Length;
			InAppPurchaseTimelineStep[] items = new InAppPurchaseTimelineStep[i];
			while(--i >= 0) {
				items[i] = GetInAppPurchaseBundleTimelineStepById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Rarity lookup over rarities, read from key 55.
		/// </summary>
		public Rarity GetRarityById(string id) 
		{
			object found = null;
			if (id != null) {
				if (raritiesById == null || !raritiesById.IsValidFor(rarities)) {
					raritiesById = new ArrayByIdCache(rarities, rarities.Length);
					for (int i = 0, len = rarities.Length; i < len; ++i) {
						Rarity item = rarities[i];
						if (item != null) {
							raritiesById[item.id] = item;
						}
					}
				}
				raritiesById.TryGetValue(id, out found);
			}
			return found as Rarity;
		}

		/// <summary>
		/// Maps rarity ids to Rarity entries in caller order.
		/// </summary>
		public Rarity[] GetRaritiesList(string[] ids)
		{
			int i = ids.Length;
			Rarity[] items = new Rarity[i];
			while(--i >= 0) {
				items[i] = GetRarityById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// EnhanceMaterialTemplate lookup over enhanceMaterials (key 56), kept apart from
		/// evolutionMaterials.
		/// </summary>
		public EnhanceMaterialTemplate GetEnhanceMaterialById(string id) 
		{
			object found = null;
			if (id != null) {
				if (enhanceMaterialsById == null || !enhanceMaterialsById.IsValidFor(enhanceMaterials)) {
					enhanceMaterialsById = new ArrayByIdCache(enhanceMaterials, enhanceMaterials.Length);
					for (int i = 0, len = enhanceMaterials.Length; i < len; ++i) {
						EnhanceMaterialTemplate item = enhanceMaterials[i];
						if (item != null) {
							enhanceMaterialsById[item.id] = item;
						}
					}
				}
				enhanceMaterialsById.TryGetValue(id, out found);
			}
			return found as EnhanceMaterialTemplate;
		}

		/// <summary>
		/// Per-index enhance material lookup; a null id yields a null slot.
		/// </summary>
		public EnhanceMaterialTemplate[] GetEnhanceMaterialsList(string[] ids)
		{
			int i = ids.Length;
			EnhanceMaterialTemplate[] items = new EnhanceMaterialTemplate[i];
			while(--i >= 0) {
				items[i] = GetEnhanceMaterialById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// UnityAssetBundle lookup over unityAssetBundles (key 57), not over unityAssets.
		/// </summary>
		public UnityAssetBundle GetUnityAssetBundleById(string id) 
		{
			object found = null;
			if (id != null) {
				if (unityAssetBundlesById == null || !unityAssetBundlesById.IsValidFor(unityAssetBundles)) {
					unityAssetBundlesById = new ArrayByIdCache(unityAssetBundles, unityAssetBundles.Length);
					for (int i = 0, len = unityAssetBundles.Length; i < len; ++i) {
						UnityAssetBundle item = unityAssetBundles[i];
						if (item != null) {
							unityAssetBundlesById[item.id] = item;
						}
					}
				}
				unityAssetBundlesById.TryGetValue(id, out found);
			}
			return found as UnityAssetBundle;
		}

		/// <summary>
		/// Resolves asset bundle ids into a parallel UnityAssetBundle array.
		/// </summary>
		public UnityAssetBundle[] GetUnityAssetBundlesList(string[] ids)
		{
			int i = ids.Length;
			UnityAssetBundle[] items = new UnityAssetBundle[i];
			while(--i >= 0) {
				items[i] = GetUnityAssetBundleById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// AvatarTemplate lookup over avatars, loaded from key 58; avatarFrames has its own index.
		/// </summary>
		public AvatarTemplate GetAvatarById(string id) 
		{
			object found = null;
			if (id != null) {
				if (avatarsById == null || !avatarsById.IsValidFor(avatars)) {
					avatarsById = new ArrayByIdCache(avatars, avatars.Length);
					for (int i = 0, len = avatars.Length; i < len; ++i) {
						AvatarTemplate item = avatars[i];
						if (item != null) {
							avatarsById[item.id] = item;
						}
					}
				}
				avatarsById.TryGetValue(id, out found);
			}
			return found as AvatarTemplate;
		}

		/// <summary>
		/// One GetAvatarById call per id, same order as ids.
		/// </summary>
		public AvatarTemplate[] GetAvatarsList(string[] ids)
		{
			int i = ids.Length;
			AvatarTemplate[] items = new AvatarTemplate[i];
			while(--i >= 0) {
				items[i] = GetAvatarById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// AlliancePortalTemplate lookup over alliancePortals (key 59).
		/// </summary>
		public AlliancePortalTemplate GetAlliancePortalById(string id) 
		{
			object found = null;
			if (id != null) {
				if (alliancePortalsById == null || !alliancePortalsById.IsValidFor(alliancePortals)) {
					alliancePortalsById = new ArrayByIdCache(alliancePortals, alliancePortals.Length);
					for (int i = 0, len = alliancePortals.Length; i < len; ++i) {
						AlliancePortalTemplate item = alliancePortals[i];
						if (item != null) {
							alliancePortalsById[item.id] = item;
						}
					}
				}
				alliancePortalsById.TryGetValue(id, out found);
			}
			return found as AlliancePortalTemplate;
		}

		/// <summary>
		/// Maps portal ids to AlliancePortalTemplate entries; missing portals are null.
		/// </summary>
		public AlliancePortalTemplate[] GetAlliancePortalsList(string[] ids)
		{
			int i = ids.Length;
			AlliancePortalTemplate[] items = new AlliancePortalTemplate[i];
			while(--i >= 0) {
				items[i] = GetAlliancePortalById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns a FontConfig from fonts, which key 60 fills.
		/// </summary>
		public FontConfig GetFontById(string id) 
		{
			object found = null;
			if (id != null) {
				if (fontsById == null || !fontsById.IsValidFor(fonts)) {
					fontsById = new ArrayByIdCache(fonts, fonts.Length);
					for (int i = 0, len = fonts.Length; i < len; ++i) {
						FontConfig item = fonts[i];
						if (item != null) {
							fontsById[item.id] = item;
						}
					}
				}
				fontsById.TryGetValue(id, out found);
			}
			return found as FontConfig;
		}

		/// <summary>
		/// Resolves font ids one per slot through GetFontById.
		/// </summary>
		public FontConfig[] GetFontsList(string[] ids)
		{
			int i = ids.Length;
			FontConfig[] items = new FontConfig[i];
			while(--i >= 0) {
				items[i] = GetFontById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// CanvasConfig lookup over canvases (key 61), under the method name GetCanvaseById.
		/// </summary>
		public CanvasConfig GetCanvaseById(string id) 
		{
			object found = null;
			if (id != null) {
				if (canvasesById == null || !canvasesById.IsValidFor(canvases)) {
					canvasesById = new ArrayByIdCache(canvases, canvases.Length);
					for (int i = 0, len = canvases.Length; i < len; ++i) {
						CanvasConfig item = canvases[i];
						if (item != null) {
							canvasesById[item.id] = item;
						}
					}
				}
				canvasesById.TryGetValue(id, out found);
			}
			return found as CanvasConfig;
		}

		/// <summary>
		/// Builds a CanvasConfig array parallel to ids via GetCanvaseById.
		/// </summary>
		public CanvasConfig[] GetCanvasesList(string[] ids)
		{
			int i = ids.Length;
			CanvasConfig[] items = new CanvasConfig[i];
			while(--i >= 0) {
				items[i] = GetCanvaseById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// FaqCategory lookup over faqCategories, read from key 62.
		/// </summary>
		public FaqCategory GetFaqCategoryById(string id) 
		{
			object found = null;
			if (id != null) {
				if (faqCategoriesById == null || !faqCategoriesById.IsValidFor(faqCategories)) {
					faqCategoriesById = new ArrayByIdCache(faqCategories, faqCategories.Length);
					for (int i = 0, len = faqCategories.Length; i < len; ++i) {
						FaqCategory item = faqCategories[i];
						if (item != null) {
							faqCategoriesById[item.id] = item;
						}
					}
				}
				faqCategoriesById.TryGetValue(id, out found);
			}
			return found as FaqCategory;
		}

		/// <summary>
		/// Per-index FAQ category lookup; unknown ids stay null.
		/// </summary>
		public FaqCategory[] GetFaqCategoriesList(string[] ids)
		{
			int i = ids.Length;
			FaqCategory[] items = new FaqCategory[i];
			while(--i >= 0) {
				items[i] = GetFaqCategoryById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TutorialSlide lookup over tutorialSlides (key 63).
		/// </summary>
		public TutorialSlide GetTutorialSlideById(string id) 
		{
			object found = null;
			if (id != null) {
				if (tutorialSlidesById == null || !tutorialSlidesById.IsValidFor(tutorialSlides)) {
					tutorialSlidesById = new ArrayByIdCache(tutorialSlides, tutorialSlides.Length);
					for (int i = 0, len = tutorialSlides.Length; i < len; ++i) {
						TutorialSlide item = tutorialSlides[i];
						if (item != null) {
							tutorialSlidesById[item.id] = item;
						}
					}
				}
				tutorialSlidesById.TryGetValue(id, out found);
			}
			return found as TutorialSlide;
		}

		/// <summary>
		/// Maps slide ids to TutorialSlide entries, keeping their order.
		/// </summary>
		public TutorialSlide[] GetTutorialSlidesList(string[] ids)
		{
			int i = ids.Length;
			TutorialSlide[] items = new TutorialSlide[i];
			while(--i >= 0) {
				items[i] = GetTutorialSlideById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Returns an AssetPoolConfig from pools (key 64); the method name follows the field pools.
		/// </summary>
		public AssetPoolConfig GetPoolById(string id) 
		{
			object found = null;
			if (id != null) {
				if (poolsById == null || !poolsById.IsValidFor(pools)) {
					poolsById = new ArrayByIdCache(pools, pools.Length);
					for (int i = 0, len = pools.Length; i < len; ++i) {
						AssetPoolConfig item = pools[i];
						if (item != null) {
							poolsById[item.id] = item;
						}
					}
				}
				poolsById.TryGetValue(id, out found);
			}
			return found as AssetPoolConfig;
		}

		/// <summary>
		/// Resolves pool ids into a parallel AssetPoolConfig array.
		/// </summary>
		public AssetPoolConfig[] GetPoolsList(string[] ids)
		{
			int i = ids.Length;
			AssetPoolConfig[] items = new AssetPoolConfig[i];
			while(--i >= 0) {
				items[i] = GetPoolById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// DialogTemplate lookup over dialogs, loaded from key 65.
		/// </summary>
		public DialogTemplate GetDialogById(string id) 
		{
			object found = null;
			if (id != null) {
				if (dialogsById == null || !dialogsById.IsValidFor(dialogs)) {
					dialogsById = new ArrayByIdCache(dialogs, dialogs.Length);
					for (int i = 0, len = dialogs.Length; i < len; ++i) {
						DialogTemplate item = dialogs[i];
						if (item != null) {
							dialogsById[item.id] = item;
						}
					}
				}
				dialogsById.TryGetValue(id, out found);
			}
			return found as DialogTemplate;
		}

		/// <summary>
		/// One GetDialogById per id; the result always has ids.Length entries.
		/// </summary>
		public DialogTemplate[] GetDialogsList(string[] ids)
		{
			int i = ids.Length;
			DialogTemplate[] items = new DialogTemplate[i];
			while(--i >= 0) {
				items[i] = GetDialogById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// AdjustEventTemplate lookup over adjustEvents (key 66).
		/// </summary>
		public AdjustEventTemplate GetAdjustEventById(string id) 
		{
			object found = null;
			if (id != null) {
				if (adjustEventsById == null || !adjustEventsById.IsValidFor(adjustEvents)) {
					adjustEventsById = new ArrayByIdCache(adjustEvents, adjustEvents.Length);
					for (int i = 0, len = adjustEvents.Length; i < len; ++i) {
						AdjustEventTemplate item = adjustEvents[i];
						if (item != null) {
							adjustEventsById[item.id] = item;
						}
					}
				}
				adjustEventsById.TryGetValue(id, out found);
			}
			return found as AdjustEventTemplate;
		}

		/// <summary>
		/// Maps event ids to AdjustEventTemplate entries in the given order.
		/// </summary>
		public AdjustEventTemplate[] GetAdjustEventsList(string[] ids)
		{
			int i = ids.Length;
			AdjustEventTemplate[] items = new AdjustEventTemplate[i];
			while(--i >= 0) {
				items[i] = GetAdjustEventById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// DailyRewardSchedule lookup over the singular-named dailyRewardSchedule array (key 67),
		/// indexed in dailyRewardSchedulesById.
		/// </summary>
		public DailyRewardSchedule GetDailyRewardScheduleById(string id) 
		{
			object found = null;
			if (id != null) {
				if (dailyRewardSchedulesById == null || !dailyRewardSchedulesById.IsValidFor(dailyRewardSchedule)) {
					dailyRewardSchedulesById = new ArrayByIdCache(dailyRewardSchedule, dailyRewardSchedule.Length);
					for (int i = 0, len = dailyRewardSchedule.Length; i < len; ++i) {
						DailyRewardSchedule item = dailyRewardSchedule[i];
						if (item != null) {
							dailyRewardSchedulesById[item.id] = item;
						}
					}
				}
				dailyRewardSchedulesById.TryGetValue(id, out found);
			}
			return found as DailyRewardSchedule;
		}

		/// <summary>
		/// Resolves schedule ids slot by slot via GetDailyRewardScheduleById.
		/// </summary>
		public DailyRewardSchedule[] GetDailyRewardScheduleList(string[] ids)
		{
			int i = ids.Length;
			DailyRewardSchedule[] items = new DailyRewardSchedule[i];
			while(--i >= 0) {
				items[i] = GetDailyRewardScheduleById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// LanguageAsset lookup over languageAssets, filled from key 68.
		/// </summary>
		public LanguageAsset GetLanguageAssetById(string id) 
		{
			object found = null;
			if (id != null) {
				if (languageAssetsById == null || !languageAssetsById.IsValidFor(languageAssets)) {
					languageAssetsById = new ArrayByIdCache(languageAssets, languageAssets.Length);
					for (int i = 0, len = languageAssets.Length; i < len; ++i) {
						LanguageAsset item = languageAssets[i];
						if (item != null) {
							languageAssetsById[item.id] = item;
						}
					}
				}
				languageAssetsById.TryGetValue(id, out found);
			}
			return found as LanguageAsset;
		}

		/// <summary>
		/// Maps language asset ids to entries; unknown ids give null.
		/// </summary>
		public LanguageAsset[] GetLanguageAssetsList(string[] ids)
		{
			int i = ids.Length;
			LanguageAsset[] items = new LanguageAsset[i];
			while(--i >= 0) {
				items[i] = GetLanguageAssetById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// DailyCampaign lookup over dailyCampaigns (key 69).
		/// </summary>
		public DailyCampaign GetDailyCampaignById(string id) 
		{
			object found = null;
			if (id != null) {
				if (dailyCampaignsById == null || !dailyCampaignsById.IsValidFor(dailyCampaigns)) {
					dailyCampaignsById = new ArrayByIdCache(dailyCampaigns, dailyCampaigns.Length);
					for (int i = 0, len = dailyCampaigns.Length; i < len; ++i) {
						DailyCampaign item = dailyCampaigns[i];
						if (item != null) {
							dailyCampaignsById[item.id] = item;
						}
					}
				}
				dailyCampaignsById.TryGetValue(id, out found);
			}
			return found as DailyCampaign;
		}

		/// <summary>
		/// Per-index daily campaign resolution through GetDailyCampaignById.
		/// </summary>
		public DailyCampaign[] GetDailyCampaignsList(string[] ids)
		{
			int i = ids.Length;
			DailyCampaign[] items = new DailyCampaign[i];
			while(--i >= 0) {
				items[i] = GetDailyCampaignById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ResourceVisual lookup over resourceVisuals, read from key 70.
		/// </summary>
		public ResourceVisual GetResourceVisualById(string id) 
		{
			object found = null;
			if (id != null) {
				if (resourceVisualsById == null || !resourceVisualsById.IsValidFor(resourceVisuals)) {
					resourceVisualsById = new ArrayByIdCache(resourceVisuals, resourceVisuals.Length);
					for (int i = 0, len = resourceVisuals.Length; i < len; ++i) {
						ResourceVisual item = resourceVisuals[i];
						if (item != null) {
							resourceVisualsById[item.id] = item;
						}
					}
				}
				resourceVisualsById.TryGetValue(id, out found);
			}
			return found as ResourceVisual;
		}

		/// <summary>
		/// Maps ids to ResourceVisual entries, same length and order as ids.
		/// </summary>
		public ResourceVisual[] GetResourceVisualsList(string[] ids)
		{
			int i = ids.Length;
			ResourceVisual[] items = new ResourceVisual[i];
			while(--i >= 0) {
				items[i] = GetResourceVisualById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Statue lookup over statues (key 72; key 71 has no case). It does not consult
		/// statuePlinths, which is a single object with no lookup.
		/// </summary>
		public Statue GetStatueById(string id) 
		{
			object found = null;
			if (id != null) {
				if (statuesById == null || !statuesById.IsValidFor(statues)) {
					statuesById = new ArrayByIdCache(statues, statues.Length);
					for (int i = 0, len = statues.Length; i < len; ++i) {
						Statue item = statues[i];
						if (item != null) {
							statuesById[item.id] = item;
						}
					}
				}
				statuesById.TryGetValue(id, out found);
			}
			return found as Statue;
		}

		/// <summary>
		/// One GetStatueById call per id into a parallel Statue array.
		/// </summary>
		public Statue[] GetStatuesList(string[] ids)
		{
			int i = ids.Length;
			Statue[] items = new Statue[i];
			while(--i >= 0) {
				items[i] = GetStatueById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// EventReward lookup over eventRewards. That array is read from key 108, inside the block
		/// of keys from 100 upward that otherwise holds mostly single configs.
		/// </summary>
		public EventReward GetEventRewardById(string id) 
		{
			object found = null;
			if (id != null) {
				if (eventRewardsById == null || !eventRewardsById.IsValidFor(eventRewards)) {
					eventRewardsById = new ArrayByIdCache(eventRewards, eventRewards.Length);
					for (int i = 0, len = eventRewards.Length; i < len; ++i) {
						EventReward item = eventRewards[i];
						if (item != null) {
							eventRewardsById[item.id] = item;
						}
					}
				}
				eventRewardsById.TryGetValue(id, out found);
			}
			return found as EventReward;
		}

		/// <summary>
		/// Resolves reward ids via GetEventRewardById; a null id gives a null slot.
		/// </summary>
		public EventReward[] GetEventRewardsList(string[] ids)
		{
			int i = ids.Length;
			EventReward[] items = new EventReward[i];
			while(--i >= 0) {
				items[i] = GetEventRewardById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// SpellCurve lookup over spellCurves (key 110), indexed independently of spells.
		/// </summary>
		public SpellCurve GetSpellCurveById(string id) 
		{
			object found = null;
			if (id != null) {
				if (spellCurvesById == null || !spellCurvesById.IsValidFor(spellCurves)) {
					spellCurvesById = new ArrayByIdCache(spellCurves, spellCurves.Length);
					for (int i = 0, len = spellCurves.Length; i < len; ++i) {
						SpellCurve item = spellCurves[i];
						if (item != null) {
							spellCurvesById[item.id] = item;
						}
					}
				}
				spellCurvesById.TryGetValue(id, out found);
			}
			return found as SpellCurve;
		}

		/// <summary>
		/// Maps curve ids to SpellCurve entries in caller order.
		/// </summary>
		public SpellCurve[] GetSpellCurvesList(string[] ids)
		{
			int i = ids.Length;
			SpellCurve[] items = new SpellCurve[i];
			while(--i >= 0) {
				items[i] = GetSpellCurveById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TitanTrial lookup over titanTrials, loaded from key 111.
		/// </summary>
		public TitanTrial GetTitanTrialById(string id) 
		{
			object found = null;
			if (id != null) {
				if (titanTrialsById == null || !titanTrialsById.IsValidFor(titanTrials)) {
					titanTrialsById = new ArrayByIdCache(titanTrials, titanTrials.Length);
					for (int i = 0, len = titanTrials.Length; i < len; ++i) {
						TitanTrial item = titanTrials[i];
						if (item != null) {
							titanTrialsById[item.id] = item;
						}
					}
				}
				titanTrialsById.TryGetValue(id, out found);
			}
			return found as TitanTrial;
		}

		/// <summary>
		/// Per-index titan trial lookup; missing trials are null.
		/// </summary>
		public TitanTrial[] GetTitanTrialsList(string[] ids)
		{
			int i = ids.Length;
			TitanTrial[] items = new TitanTrial[i];
			while(--i >= 0) {
				items[i] = GetTitanTrialById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// EvolutionMaterialTemplate lookup over evolutionMaterials (key 121); keys 112 to 119 have
		/// no case and are skipped on read.
		/// </summary>
		public EvolutionMaterialTemplate GetEvolutionMaterialById(string id) 
		{
			object found = null;
			if (id != null) {
				if (evolutionMaterialsById == null || !evolutionMaterialsById.IsValidFor(evolutionMaterials)) {
					evolutionMaterialsById = new ArrayByIdCache(evolutionMaterials, evolutionMaterials.Length);
					for (int i = 0, len = evolutionMaterials.Length; i < len; ++i) {
						EvolutionMaterialTemplate item = evolutionMaterials[i];
						if (item != null) {
							evolutionMaterialsById[item.id] = item;
						}
					}
				}
				evolutionMaterialsById.TryGetValue(id, out found);
			}
			return found as EvolutionMaterialTemplate;
		}

		/// <summary>
		/// Resolves evolution material ids into a parallel array.
		/// </summary>
		public EvolutionMaterialTemplate[] GetEvolutionMaterialsList(string[] ids)
		{
			int i = ids.Length;
			EvolutionMaterialTemplate[] items = new EvolutionMaterialTemplate[i];
			while(--i >= 0) {
				items[i] = GetEvolutionMaterialById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// MithrilUpgradeData lookup over mithrilUpgradeData (key 122), indexed in
		/// mithrilUpgradeDatasById.
		/// </summary>
		public MithrilUpgradeData GetMithrilUpgradeDataById(string id) 
		{
			object found = null;
			if (id != null) {
				if (mithrilUpgradeDatasById == null || !mithrilUpgradeDatasById.IsValidFor(mithrilUpgradeData)) {
					mithrilUpgradeDatasById = new ArrayByIdCache(mithrilUpgradeData, mithrilUpgradeData.Length);
					for (int i = 0, len = mithrilUpgradeData.Length; i < len; ++i) {
						MithrilUpgradeData item = mithrilUpgradeData[i];
						if (item != null) {
							mithrilUpgradeDatasById[item.id] = item;
						}
					}
				}
				mithrilUpgradeDatasById.TryGetValue(id, out found);
			}
			return found as MithrilUpgradeData;
		}

		/// <summary>
		/// One GetMithrilUpgradeDataById per id, positions kept.
		/// </summary>
		public MithrilUpgradeData[] GetMithrilUpgradeDataList(string[] ids)
		{
			int i = ids.Length;
			MithrilUpgradeData[] items = new MithrilUpgradeData[i];
			while(--i >= 0) {
				items[i] = GetMithrilUpgradeDataById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// RelicTypeData lookup over relicTypes, read from key 123.
		/// </summary>
		public RelicTypeData GetRelicTypeById(string id) 
		{
			object found = null;
			if (id != null) {
				if (relicTypesById == null || !relicTypesById.IsValidFor(relicTypes)) {
					relicTypesById = new ArrayByIdCache(relicTypes, relicTypes.Length);
					for (int i = 0, len = relicTypes.Length; i < len; ++i) {
						RelicTypeData item = relicTypes[i];
						if (item != null) {
							relicTypesById[item.id] = item;
						}
					}
				}
				relicTypesById.TryGetValue(id, out found);
			}
			return found as RelicTypeData;
		}

		/// <summary>
		/// Maps relic type ids to RelicTypeData entries.
		/// </summary>
		public RelicTypeData[] GetRelicTypesList(string[] ids)
		{
			int i = ids.Length;
			RelicTypeData[] items = new RelicTypeData[i];
			while(--i >= 0) {
				items[i] = GetRelicTypeById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// RelicData lookup over relics (key 125). relicConfig (key 124) is a single object and is
		/// not searched here.
		/// </summary>
		public RelicData GetRelicById(string id) 
		{
			object found = null;
			if (id != null) {
				if (relicsById == null || !relicsById.IsValidFor(relics)) {
					relicsById = new ArrayByIdCache(relics, relics.Length);
					for (int i = 0, len = relics.Length; i < len; ++i) {
						RelicData item = relics[i];
						if (item != null) {
							relicsById[item.id] = item;
						}
					}
				}
				relicsById.TryGetValue(id, out found);
			}
			return found as RelicData;
		}

		/// <summary>
		/// Per-index relic lookup into a RelicData array.
		/// </summary>
		public RelicData[] GetRelicsList(string[] ids)
		{
			int i = ids.Length;
			RelicData[] items = new RelicData[i];
			while(--i >= 0) {
				items[i] = GetRelicById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// AvatarFrameTemplate lookup over avatarFrames, filled from key 127.
		/// </summary>
		public AvatarFrameTemplate GetAvatarFrameById(string id) 
		{
			object found = null;
			if (id != null) {
				if (avatarFramesById == null || !avatarFramesById.IsValidFor(avatarFrames)) {
					avatarFramesById = new ArrayByIdCache(avatarFrames, avatarFrames.Length);
					for (int i = 0, len = avatarFrames.Length; i < len; ++i) {
						AvatarFrameTemplate item = avatarFrames[i];
						if (item != null) {
							avatarFramesById[item.id] = item;
						}
					}
				}
				avatarFramesById.TryGetValue(id, out found);
			}
			return found as AvatarFrameTemplate;
		}

		/// <summary>
		/// Resolves frame ids one per slot via GetAvatarFrameById.
		/// </summary>
		public AvatarFrameTemplate[] GetAvatarFramesList(string[] ids)
		{
			int i = ids.Length;
			AvatarFrameTemplate[] items = new AvatarFrameTemplate[i];
			while(--i >= 0) {
				items[i] = GetAvatarFrameById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// CraftingResourceTemplate lookup over craftingResources (key 128).
		/// </summary>
		public CraftingResourceTemplate GetCraftingResourceById(string id) 
		{
			object found = null;
			if (id != null) {
				if (craftingResourcesById == null || !craftingResourcesById.IsValidFor(craftingResources)) {
					craftingResourcesById = new ArrayByIdCache(craftingResources, craftingResources.Length);
					for (int i = 0, len = craftingResources.Length; i < len; ++i) {
						CraftingResourceTemplate item = craftingResources[i];
						if (item != null) {
							craftingResourcesById[item.id] = item;
						}
					}
				}
				craftingResourcesById.TryGetValue(id, out found);
			}
			return found as CraftingResourceTemplate;
		}

		/// <summary>
		/// Maps crafting resource ids to templates in the given order.
		/// </summary>
		public CraftingResourceTemplate[] GetCraftingResourcesList(string[] ids)
		{
			int i = ids.Length;
			CraftingResourceTemplate[] items = new CraftingResourceTemplate[i];
			while(--i >= 0) {
				items[i] = GetCraftingResourceById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// CraftingRecipeTemplate lookup over craftingRecipes, loaded from key 129.
		/// </summary>
		public CraftingRecipeTemplate GetCraftingRecipeById(string id) 
		{
			object found = null;
			if (id != null) {
				if (craftingRecipesById == null || !craftingRecipesById.IsValidFor(craftingRecipes)) {
					craftingRecipesById = new ArrayByIdCache(craftingRecipes, craftingRecipes.Length);
					for (int i = 0, len = craftingRecipes.Length; i < len; ++i) {
						CraftingRecipeTemplate item = craftingRecipes[i];
						if (item != null) {
							craftingRecipesById[item.id] = item;
						}
					}
				}
				craftingRecipesById.TryGetValue(id, out found);
			}
			return found as CraftingRecipeTemplate;
		}

		/// <summary>
		/// One GetCraftingRecipeById per id; unknown recipes give null.
		/// </summary>
		public CraftingRecipeTemplate[] GetCraftingRecipesList(string[] ids)
		{
			int i = ids.Length;
			CraftingRecipeTemplate[] items = new CraftingRecipeTemplate[i];
			while(--i >= 0) {
				items[i] = GetCraftingRecipeById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// CraftingFolderTemplate lookup over craftingFolders (key 130), separate from
		/// craftingFolderFilters.
		/// </summary>
		public CraftingFolderTemplate GetCraftingFolderById(string id) 
		{
			object found = null;
			if (id != null) {
				if (craftingFoldersById == null || !craftingFoldersById.IsValidFor(craftingFolders)) {
					craftingFoldersById = new ArrayByIdCache(craftingFolders, craftingFolders.Length);
					for (int i = 0, len = craftingFolders.Length; i < len; ++i) {
						CraftingFolderTemplate item = craftingFolders[i];
						if (item != null) {
							craftingFoldersById[item.id] = item;
						}
					}
				}
				craftingFoldersById.TryGetValue(id, out found);
			}
			return found as CraftingFolderTemplate;
		}

		/// <summary>
		/// Resolves folder ids into a parallel CraftingFolderTemplate array.
		/// </summary>
		public CraftingFolderTemplate[] GetCraftingFoldersList(string[] ids)
		{
			int i = ids.Length;
			CraftingFolderTemplate[] items = new CraftingFolderTemplate[i];
			while(--i >= 0) {
				items[i] = GetCraftingFolderById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// PVPBattleConfig lookup restricted to survivalBattleConfig (key 133) through
		/// survivalBattleConfigsById. It never searches pvpBattleConfig, so the same id can resolve
		/// differently in the two methods.
		/// </summary>
		public PVPBattleConfig GetSurvivalBattleConfigById(string id) 
		{
			object found = null;
			if (id != null) {
				if (survivalBattleConfigsById == null || !survivalBattleConfigsById.IsValidFor(survivalBattleConfig)) {
					survivalBattleConfigsById = new ArrayByIdCache(survivalBattleConfig, survivalBattleConfig.Length);
					for (int i = 0, len = survivalBattleConfig.Length; i < len; ++i) {
						PVPBattleConfig item = survivalBattleConfig[i];
						if (item != null) {
							survivalBattleConfigsById[item.id] = item;
						}
					}
				}
				survivalBattleConfigsById.TryGetValue(id, out found);
			}
			return found as PVPBattleConfig;
		}

		/// <summary>
		/// Maps ids through GetSurvivalBattleConfigById into a PVPBattleConfig array of the same
		/// length.
		/// </summary>
		public PVPBattleConfig[] GetSurvivalBattleConfigList(string[] ids)
		{
			int i = ids.Length;
			PVPBattleConfig[] items = new PVPBattleConfig[i];
			while(--i >= 0) {
				items[i] = GetSurvivalBattleConfigById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ChargeModifierTemplate lookup over chargeModifierTemplates, read from key 134.
		/// </summary>
		public ChargeModifierTemplate GetChargeModifierTemplateById(string id) 
		{
			object found = null;
			if (id != null) {
				if (chargeModifierTemplatesById == null || !chargeModifierTemplatesById.IsValidFor(chargeModifierTemplates)) {
					chargeModifierTemplatesById = new ArrayByIdCache(chargeModifierTemplates, chargeModifierTemplates.Length);
					for (int i = 0, len = chargeModifierTemplates.Length; i < len; ++i) {
						ChargeModifierTemplate item = chargeModifierTemplates[i];
						if (item != null) {
							chargeModifierTemplatesById[item.id] = item;
						}
					}
				}
				chargeModifierTemplatesById.TryGetValue(id, out found);
			}
			return found as ChargeModifierTemplate;
		}

		/// <summary>
		/// Per-index charge modifier lookup; null ids leave null entries.
		/// </summary>
		public ChargeModifierTemplate[] GetChargeModifierTemplatesList(string[] ids)
		{
			int i = ids.Length;
			ChargeModifierTemplate[] items = new ChargeModifierTemplate[i];
			while(--i >= 0) {
				items[i] = GetChargeModifierTemplateById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TitanSuppressionConfig lookup over titanSuppressions (key 135).
		/// </summary>
		public TitanSuppressionConfig GetTitanSuppressionById(string id) 
		{
			object found = null;
			if (id != null) {
				if (titanSuppressionsById == null || !titanSuppressionsById.IsValidFor(titanSuppressions)) {
					titanSuppressionsById = new ArrayByIdCache(titanSuppressions, titanSuppressions.Length);
					for (int i = 0, len = titanSuppressions.Length; i < len; ++i) {
						TitanSuppressionConfig item = titanSuppressions[i];
						if (item != null) {
							titanSuppressionsById[item.id] = item;
						}
					}
				}
				titanSuppressionsById.TryGetValue(id, out found);
			}
			return found as TitanSuppressionConfig;
		}

		/// <summary>
		/// Resolves suppression ids slot by slot via GetTitanSuppressionById.
		/// </summary>
		public TitanSuppressionConfig[] GetTitanSuppressionsList(string[] ids)
		{
			int i = ids.Length;
			TitanSuppressionConfig[] items = new TitanSuppressionConfig[i];
			while(--i >= 0) {
				items[i] = GetTitanSuppressionById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TimedBattleReward lookup over timedBattleRewards, filled from key 137; key 136 is the
		/// single inventoryConfig.
		/// </summary>
		public TimedBattleReward GetTimedBattleRewardById(string id) 
		{
			object found = null;
			if (id != null) {
				if (timedBattleRewardsById == null || !timedBattleRewardsById.IsValidFor(timedBattleRewards)) {
					timedBattleRewardsById = new ArrayByIdCache(timedBattleRewards, timedBattleRewards.Length);
					for (int i = 0, len = timedBattleRewards.Length; i < len; ++i) {
						TimedBattleReward item = timedBattleRewards[i];
						if (item != null) {
							timedBattleRewardsById[item.id] = item;
						}
					}
				}
				timedBattleRewardsById.TryGetValue(id, out found);
			}
			return found as TimedBattleReward;
		}

		/// <summary>
		/// Maps timed reward ids to entries in caller order.
		/// </summary>
		public TimedBattleReward[] GetTimedBattleRewardsList(string[] ids)
		{
			int i = ids.Length;
			TimedBattleReward[] items = new TimedBattleReward[i];
			while(--i >= 0) {
				items[i] = GetTimedBattleRewardById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// RewardSubscriptionTemplate lookup over rewardSubscriptions (key 138).
		/// </summary>
		public RewardSubscriptionTemplate GetRewardSubscriptionById(string id) 
		{
			object found = null;
			if (id != null) {
				if (rewardSubscriptionsById == null || !rewardSubscriptionsById.IsValidFor(rewardSubscriptions)) {
					rewardSubscriptionsById = new ArrayByIdCache(rewardSubscriptions, rewardSubscriptions.Length);
					for (int i = 0, len = rewardSubscriptions.Length; i < len; ++i) {
						RewardSubscriptionTemplate item = rewardSubscriptions[i];
						if (item != null) {
							rewardSubscriptionsById[item.id] = item;
						}
					}
				}
				rewardSubscriptionsById.TryGetValue(id, out found);
			}
			return found as RewardSubscriptionTemplate;
		}

		/// <summary>
		/// One GetRewardSubscriptionById per id into a same-length array.
		/// </summary>
		public RewardSubscriptionTemplate[] GetRewardSubscriptionsList(string[] ids)
		{
			int i = ids.Length;
			RewardSubscriptionTemplate[] items = new RewardSubscriptionTemplate[i];
			while(--i >= 0) {
				items[i] = GetRewardSubscriptionById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TitanGearTemplate lookup over titanGear (key 139), indexed in titanGearsById.
		/// </summary>
		public TitanGearTemplate GetTitanGearById(string id) 
		{
			object found = null;
			if (id != null) {
				if (titanGearsById == null || !titanGearsById.IsValidFor(titanGear)) {
					titanGearsById = new ArrayByIdCache(titanGear, titanGear.Length);
					for (int i = 0, len = titanGear.Length; i < len; ++i) {
						TitanGearTemplate item = titanGear[i];
						if (item != null) {
							titanGearsById[item.id] = item;
						}
					}
				}
				titanGearsById.TryGetValue(id, out found);
			}
			return found as TitanGearTemplate;
		}

		/// <summary>
		/// Resolves gear ids through GetTitanGearById; unknown gear yields null.
		/// </summary>
		public TitanGearTemplate[] GetTitanGearList(string[] ids)
		{
			int i = ids.Length;
			TitanGearTemplate[] items = new TitanGearTemplate[i];
			while(--i >= 0) {
				items[i] = GetTitanGearById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// TimeLockedChestTemplate lookup over timeLockedChests, read from key 140.
		/// </summary>
		public TimeLockedChestTemplate GetTimeLockedChestById(string id) 
		{
			object found = null;
			if (id != null) {
				if (timeLockedChestsById == null || !timeLockedChestsById.IsValidFor(timeLockedChests)) {
					timeLockedChestsById = new ArrayByIdCache(timeLockedChests, timeLockedChests.Length);
					for (int i = 0, len = timeLockedChests.Length; i < len; ++i) {
						TimeLockedChestTemplate item = timeLockedChests[i];
						if (item != null) {
							timeLockedChestsById[item.id] = item;
						}
					}
				}
				timeLockedChestsById.TryGetValue(id, out found);
			}
			return found as TimeLockedChestTemplate;
		}

		/// <summary>
		/// Per-index time-locked chest lookup, order preserved.
		/// </summary>
		public TimeLockedChestTemplate[] GetTimeLockedChestsList(string[] ids)
		{
			int i = ids.Length;
			TimeLockedChestTemplate[] items = new TimeLockedChestTemplate[i];
			while(--i >= 0) {
				items[i] = GetTimeLockedChestById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// CraftingFolderFilter lookup over craftingFolderFilters (key 141).
		/// </summary>
		public CraftingFolderFilter GetCraftingFolderFilterById(string id) 
		{
			object found = null;
			if (id != null) {
				if (craftingFolderFiltersById == null || !craftingFolderFiltersById.IsValidFor(craftingFolderFilters)) {
					craftingFolderFiltersById = new ArrayByIdCache(craftingFolderFilters, craftingFolderFilters.Length);
					for (int i = 0, len = craftingFolderFilters.Length; i < len; ++i) {
						CraftingFolderFilter item = craftingFolderFilters[i];
						if (item != null) {
							craftingFolderFiltersById[item.id] = item;
						}
					}
				}
				craftingFolderFiltersById.TryGetValue(id, out found);
			}
			return found as CraftingFolderFilter;
		}

		/// <summary>
		/// Maps filter ids to CraftingFolderFilter entries via GetCraftingFolderFilterById.
		/// </summary>
		public CraftingFolderFilter[] GetCraftingFolderFiltersList(string[] ids)
		{
			int i = ids.Length;
			CraftingFolderFilter[] items = new CraftingFolderFilter[i];
			while(--i >= 0) {
				items[i] = GetCraftingFolderFilterById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// ChestDropRateTemplate lookup over chestDropRates, loaded from key 144; keys 142 and 143
		/// are single objects.
		/// </summary>
		public ChestDropRateTemplate GetChestDropRateById(string id) 
		{
			object found = null;
			if (id != null) {
				if (chestDropRatesById == null || !chestDropRatesById.IsValidFor(chestDropRates)) {
					chestDropRatesById = new ArrayByIdCache(chestDropRates, chestDropRates.Length);
					for (int i = 0, len = chestDropRates.Length; i < len; ++i) {
						ChestDropRateTemplate item = chestDropRates[i];
						if (item != null) {
							chestDropRatesById[item.id] = item;
						}
					}
				}
				chestDropRatesById.TryGetValue(id, out found);
			}
			return found as ChestDropRateTemplate;
		}

		/// <summary>
		/// Resolves drop rate ids into a parallel array; a missing id gives null.
		/// </summary>
		public ChestDropRateTemplate[] GetChestDropRatesList(string[] ids)
		{
			int i = ids.Length;
			ChestDropRateTemplate[] items = new ChestDropRateTemplate[i];
			while(--i >= 0) {
				items[i] = GetChestDropRateById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// VfxTemplate lookup over vfx (key 145), indexed in vfxsById and separate from vfxFusions.
		/// </summary>
		public VfxTemplate GetVfxById(string id) 
		{
			object found = null;
			if (id != null) {
				if (vfxsById == null || !vfxsById.IsValidFor(vfx)) {
					vfxsById = new ArrayByIdCache(vfx, vfx.Length);
					for (int i = 0, len = vfx.Length; i < len; ++i) {
						VfxTemplate item = vfx[i];
						if (item != null) {
							vfxsById[item.id] = item;
						}
					}
				}
				vfxsById.TryGetValue(id, out found);
			}
			return found as VfxTemplate;
		}

		/// <summary>
		/// One GetVfxById per id, result the same length as ids.
		/// </summary>
		public VfxTemplate[] GetVfxList(string[] ids)
		{
			int i = ids.Length;
			VfxTemplate[] items = new VfxTemplate[i];
			while(--i >= 0) {
				items[i] = GetVfxById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// VfxFusionTemplate lookup over vfxFusions, read from key 146.
		/// </summary>
		public VfxFusionTemplate GetVfxFusionById(string id) 
		{
			object found = null;
			if (id != null) {
				if (vfxFusionsById == null || !vfxFusionsById.IsValidFor(vfxFusions)) {
					vfxFusionsById = new ArrayByIdCache(vfxFusions, vfxFusions.Length);
					for (int i = 0, len = vfxFusions.Length; i < len; ++i) {
						VfxFusionTemplate item = vfxFusions[i];
						if (item != null) {
							vfxFusionsById[item.id] = item;
						}
					}
				}
				vfxFusionsById.TryGetValue(id, out found);
			}
			return found as VfxFusionTemplate;
		}

		/// <summary>
		/// Resolves fusion ids slot by slot via GetVfxFusionById; an empty ids array returns an
		/// empty array.
		/// </summary>
		public VfxFusionTemplate[] GetVfxFusionsList(string[] ids)
		{
			int i = ids.Length;
			VfxFusionTemplate[] items = new VfxFusionTemplate[i];
			while(--i >= 0) {
				items[i] = GetVfxFusionById(ids[i]);
			}
			return items;
		}

		/// <summary>
		/// Exposes the version string that ReadKey key 100 sets; it is the empty string until one
		/// is read or SetVersion is called.
		/// </summary>
		public override string GetVersion() {
			return this.version;
		}

		/// <summary>
		/// Overwrites version directly; Write then emits it under key 100 unless it is null or
		/// empty.
		/// </summary>
		public override void SetVersion(string ver) {
			this.version = ver;
		}

		/// <summary>
		/// Handles one key from the stream by replacing the matching field wholesale. Table keys
		/// read arrays through ReadObjects, and single-config keys read one object through
		/// ReadObject. Any key without a case reaches default and is skipped, so streams carrying
		/// keys this class does not know still load the keys it does.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input) {
			// Each key maps to exactly one field, and Write uses the same number for it; changing
			// a number on one side only would make that field be skipped or land in the wrong
			// place when read back.
			switch(_key) {
				// ReadObjects returns an untyped result, and the cast to BuildingTemplate[] is
				// what makes it usable by GetBuildingById.
				case 1: buildings = (BuildingTemplate[])(_input.ReadObjects(typeof(BuildingTemplate))); break;
				case 2: troops = (TroopTemplate[])(_input.ReadObjects(typeof(TroopTemplate))); break;
				case 3: abilities = (AbilityTemplate[])(_input.ReadObjects(typeof(AbilityTemplate))); break;
				case 4: projectiles = (ProjectileTemplate[])(_input.ReadObjects(typeof(ProjectileTemplate))); break;
				case 5: effects = (EffectTemplate[])(_input.ReadObjects(typeof(EffectTemplate))); break;
				case 6: banners = (BannerTemplate[])(_input.ReadObjects(typeof(BannerTemplate))); break;
				case 7: spells = (SpellTemplate[])(_input.ReadObjects(typeof(SpellTemplate))); break;
				case 9: campaignLevels = (CampaignLevel[])(_input.ReadObjects(typeof(CampaignLevel))); break;
				case 10: formations = (Formation[])(_input.ReadObjects(typeof(Formation))); break;
				case 11: titans = (TitanTemplate[])(_input.ReadObjects(typeof(TitanTemplate))); break;
				case 13: troopViews = (TroopView[])(_input.ReadObjects(typeof(TroopView))); break;
				case 14: scalingSprites = (ScalingSprite[])(_input.ReadObjects(typeof(ScalingSprite))); break;
				case 16: shopCategories = (ShopCategory[])(_input.ReadObjects(typeof(ShopCategory))); break;
				case 17: resourceBundles = (ResourceBundle[])(_input.ReadObjects(typeof(ResourceBundle))); break;
				// Unlike most tables, requirements passes RequirementTemplate.ReadAndCreate to
				// ReadObjects as well as the type.
				case 18: requirements = (RequirementTemplate[])(_input.ReadObjects(typeof(RequirementTemplate), RequirementTemplate.ReadAndCreate)); break;
				case 20: upgradePaths = (UpgradePath[])(_input.ReadObjects(typeof(UpgradePath))); break;
				case 21: titanUpgradePaths = (TitanUpgradePath[])(_input.ReadObjects(typeof(TitanUpgradePath))); break;
				case 22: allianceRoleConfigs = (AllianceRole[])(_input.ReadObjects(typeof(AllianceRole))); break;
				// perks is also read with its type's ReadAndCreate passed to ReadObjects.
				case 23: perks = (PerkTemplate[])(_input.ReadObjects(typeof(PerkTemplate), PerkTemplate.ReadAndCreate)); break;
				case 24: allianceProjects = (AllianceProjectTemplate[])(_input.ReadObjects(typeof(AllianceProjectTemplate))); break;
				case 25: contests = (ContestTemplate[])(_input.ReadObjects(typeof(ContestTemplate))); break;
				case 26: emblems = (EmblemLayer[])(_input.ReadObjects(typeof(EmblemLayer))); break;
				case 27: patterns = (PatternLayer[])(_input.ReadObjects(typeof(PatternLayer))); break;
				case 28: flagColours = (FlagColour[])(_input.ReadObjects(typeof(FlagColour))); break;
				case 29: villagerPaths = (VillagerPathNode[])(_input.ReadObjects(typeof(VillagerPathNode))); break;
				case 30: actionGroups = (ActionGroup[])(_input.ReadObjects(typeof(ActionGroup))); break;
				case 31: playerSwitches = (PlayerSwitch[])(_input.ReadObjects(typeof(PlayerSwitch))); break;
				case 32: unityAssets = (UnityAsset[])(_input.ReadObjects(typeof(UnityAsset))); break;
				case 33: newsFeedTemplate = (NewsFeedTemplate[])(_input.ReadObjects(typeof(NewsFeedTemplate))); break;
				case 34: feedbackGroups = (FeedbackGroup[])(_input.ReadObjects(typeof(FeedbackGroup))); break;
				case 35: feedbackLayer = (FeedbackLayer[])(_input.ReadObjects(typeof(FeedbackLayer))); break;
				// quests is read with QuestTemplate.ReadAndCreate passed alongside the type.
				case 36: quests = (QuestTemplate[])(_input.ReadObjects(typeof(QuestTemplate), QuestTemplate.ReadAndCreate)); break;
				case 37: playerStats = (PlayerStat[])(_input.ReadObjects(typeof(PlayerStat))); break;
				case 38: notifications = (NotificationTemplate[])(_input.ReadObjects(typeof(NotificationTemplate))); break;
				// boosts is declared as BaseBoost[] and read with BaseBoost.ReadAndCreate.
				case 39: boosts = (BaseBoost[])(_input.ReadObjects(typeof(BaseBoost), BaseBoost.ReadAndCreate)); break;
				case 40: tooltipConfigs = (TooltipConfig[])(_input.ReadObjects(typeof(TooltipConfig))); break;
				case 41: shopChests = (ShopChestItem[])(_input.ReadObjects(typeof(ShopChestItem))); break;
				case 42: buildingFx = (BuildingFxGroup[])(_input.ReadObjects(typeof(BuildingFxGroup))); break;
				case 44: titanMasteryPaths = (TitanMasteryPath[])(_input.ReadObjects(typeof(TitanMasteryPath))); break;
				case 45: defensiveAbilities = (DefensiveAbilityTemplate[])(_input.ReadObjects(typeof(DefensiveAbilityTemplate))); break;
				case 46: inAppPurchaseSkus = (InAppPurchaseSku[])(_input.ReadObjects(typeof(InAppPurchaseSku))); break;
				case 47: inAppPurchaseBundleItems = (InAppPurchaseBundleItem[])(_input.ReadObjects(typeof(InAppPurchaseBundleItem))); break;
				case 48: buildingInfoTemplates = (BuildingInfoTemplate[])(_input.ReadObjects(typeof(BuildingInfoTemplate))); break;
				case 49: inAppPurchaseBundles = (InAppPurchaseBundle[])(_input.ReadObjects(typeof(InAppPurchaseBundle))); break;
				case 50: inAppPurchaseBundleTimelines = (InAppPurchaseTimeline[])(_input.ReadObjects(typeof(InAppPurchaseTimeline))); break;
				case 51: pvpBattleConfig = (PVPBattleConfig[])(_input.ReadObjects(typeof(PVPBattleConfig))); break;
				case 52: clientChests = (ClientChestTemplate[])(_input.ReadObjects(typeof(ClientChestTemplate))); break;
				case 53: campaignGroups = (CampaignGroup[])(_input.ReadObjects(typeof(CampaignGroup))); break;
				// Timeline steps are read with InAppPurchaseTimelineStep.ReadAndCreate, while the
				// timelines at key 50 use the plain form.
				case 54: inAppPurchaseBundleTimelineSteps = (InAppPurchaseTimelineStep[])(_input.ReadObjects(typeof(InAppPurchaseTimelineStep), InAppPurchaseTimelineStep.ReadAndCreate)); break;
				case 55: rarities = (Rarity[])(_input.ReadObjects(typeof(Rarity))); break;
				case 56: enhanceMaterials = (EnhanceMaterialTemplate[])(_input.ReadObjects(typeof(EnhanceMaterialTemplate))); break;
				case 57: unityAssetBundles = (UnityAssetBundle[])(_input.ReadObjects(typeof(UnityAssetBundle))); break;
				case 58: avatars = (AvatarTemplate[])(_input.ReadObjects(typeof(AvatarTemplate))); break;
				case 59: alliancePortals = (AlliancePortalTemplate[])(_input.ReadObjects(typeof(AlliancePortalTemplate))); break;
				case 60: fonts = (FontConfig[])(_input.ReadObjects(typeof(FontConfig))); break;
				case 61: canvases = (CanvasConfig[])(_input.ReadObjects(typeof(CanvasConfig))); break;
				case 62: faqCategories = (FaqCategory[])(_input.ReadObjects(typeof(FaqCategory))); break;
				case 63: tutorialSlides = (TutorialSlide[])(_input.ReadObjects(typeof(TutorialSlide))); break;
				case 64: pools = (AssetPoolConfig[])(_input.ReadObjects(typeof(AssetPoolConfig))); break;
				case 65: dialogs = (DialogTemplate[])(_input.ReadObjects(typeof(DialogTemplate))); break;
				case 66: adjustEvents = (AdjustEventTemplate[])(_input.ReadObjects(typeof(AdjustEventTemplate))); break;
				case 67: dailyRewardSchedule = (DailyRewardSchedule[])(_input.ReadObjects(typeof(DailyRewardSchedule))); break;
				case 68: languageAssets = (LanguageAsset[])(_input.ReadObjects(typeof(LanguageAsset))); break;
				case 69: dailyCampaigns = (DailyCampaign[])(_input.ReadObjects(typeof(DailyCampaign))); break;
				case 70: resourceVisuals = (ResourceVisual[])(_input.ReadObjects(typeof(ResourceVisual))); break;
				case 72: statues = (Statue[])(_input.ReadObjects(typeof(Statue))); break;

				// Keys from 100 upward mix single values and arrays; version is read as a plain
				// string, not an object.
				case 100: version = _input.ReadString(); break;
				// Single configs use ReadObject and a cast to the field type; a later read of the
				// same key replaces the earlier object.
				case 101: globals = (Globals)(_input.ReadObject(typeof(Globals))); break;
				case 102: uiConfig = (UIConfig)(_input.ReadObject(typeof(UIConfig))); break;
				case 103: battleConfig = (BattleConfig)(_input.ReadObject(typeof(BattleConfig))); break;
				case 104: leaderboardConfig = (LeaderboardsDashboardConfig)(_input.ReadObject(typeof(LeaderboardsDashboardConfig))); break;
				case 105: villagerConfig = (VillagerConfig)(_input.ReadObject(typeof(VillagerConfig))); break;
				case 107: uiDialogMigration = (UIDialogMigration)(_input.ReadObject(typeof(UIDialogMigration))); break;
				case 108: eventRewards = (EventReward[])(_input.ReadObjects(typeof(EventReward))); break;
				case 109: watchConfig = (WatchConfig)(_input.ReadObject(typeof(WatchConfig))); break;
				case 110: spellCurves = (SpellCurve[])(_input.ReadObjects(typeof(SpellCurve))); break;
				case 111: titanTrials = (TitanTrial[])(_input.ReadObjects(typeof(TitanTrial))); break;
				case 120: videoConfig = (VideoConfig)(_input.ReadObject(typeof(VideoConfig))); break;
				case 121: evolutionMaterials = (EvolutionMaterialTemplate[])(_input.ReadObjects(typeof(EvolutionMaterialTemplate))); break;
				case 122: mithrilUpgradeData = (MithrilUpgradeData[])(_input.ReadObjects(typeof(MithrilUpgradeData))); break;
				case 123: relicTypes = (RelicTypeData[])(_input.ReadObjects(typeof(RelicTypeData))); break;
				case 124: relicConfig = (RelicConfig)(_input.ReadObject(typeof(RelicConfig))); break;
				case 125: relics = (RelicData[])(_input.ReadObjects(typeof(RelicData))); break;
				case 126: giftingConfig = (GiftingConfig)(_input.ReadObject(typeof(GiftingConfig))); break;
				case 127: avatarFrames = (AvatarFrameTemplate[])(_input.ReadObjects(typeof(AvatarFrameTemplate))); break;
				case 128: craftingResources = (CraftingResourceTemplate[])(_input.ReadObjects(typeof(CraftingResourceTemplate))); break;
				case 129: craftingRecipes = (CraftingRecipeTemplate[])(_input.ReadObjects(typeof(CraftingRecipeTemplate))); break;
				case 130: craftingFolders = (CraftingFolderTemplate[])(_input.ReadObjects(typeof(CraftingFolderTemplate))); break;
				case 131: networkTests = (NetworkTests)(_input.ReadObject(typeof(NetworkTests))); break;
				// Reads PVPBattleConfig objects just like key 51 but stores them in
				// survivalBattleConfig, whose index is survivalBattleConfigsById.
				case 133: survivalBattleConfig = (PVPBattleConfig[])(_input.ReadObjects(typeof(PVPBattleConfig))); break;
				case 134: chargeModifierTemplates = (ChargeModifierTemplate[])(_input.ReadObjects(typeof(ChargeModifierTemplate))); break;
				case 135: titanSuppressions = (TitanSuppressionConfig[])(_input.ReadObjects(typeof(TitanSuppressionConfig))); break;
				case 136: inventoryConfig = (InventoryConfig)(_input.ReadObject(typeof(InventoryConfig))); break;
				case 137: timedBattleRewards = (TimedBattleReward[])(_input.ReadObjects(typeof(TimedBattleReward))); break;
				case 138: rewardSubscriptions = (RewardSubscriptionTemplate[])(_input.ReadObjects(typeof(RewardSubscriptionTemplate))); break;
				case 139: titanGear = (TitanGearTemplate[])(_input.ReadObjects(typeof(TitanGearTemplate))); break;
				case 140: timeLockedChests = (TimeLockedChestTemplate[])(_input.ReadObjects(typeof(TimeLockedChestTemplate))); break;
				case 141: craftingFolderFilters = (CraftingFolderFilter[])(_input.ReadObjects(typeof(CraftingFolderFilter))); break;
				case 142: statuePlinths = (StatuePlinthTemplate)(_input.ReadObject(typeof(StatuePlinthTemplate))); break;
				case 143: titanCollectionPoints = (TitanCollectionPoints)(_input.ReadObject(typeof(TitanCollectionPoints))); break;
				case 144: chestDropRates = (ChestDropRateTemplate[])(_input.ReadObjects(typeof(ChestDropRateTemplate))); break;
				case 145: vfx = (VfxTemplate[])(_input.ReadObjects(typeof(VfxTemplate))); break;
				case 146: vfxFusions = (VfxFusionTemplate[])(_input.ReadObjects(typeof(VfxFusionTemplate))); break;
				case 147: deviceSafeRegions = (DeviceSafeRegions)(_input.ReadObject(typeof(DeviceSafeRegions))); break;
				case 148: logging = (Logging)(_input.ReadObject(typeof(Logging))); break;
				// Unknown keys, including any number skipped between cases above, are consumed
				// with Skip so reading can continue with the next key.
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Writes every non-null field under the key ReadKey expects for it, in ascending key
		/// order. Table arrays go out as ProtoItem[] and single configs as ProtoItem. Fields still
		/// holding their initial empty arrays are not null, so they are passed to the output too.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			// Only null is filtered here; an empty buildings array still reaches the output under
			// key 1.
			if(buildings != null) {
				// Casting an array of references to ProtoItem[] is a reference conversion, so the
				// same array object is handed over rather than a copy.
				_output.Write(1, (ProtoItem[])(buildings));
			}
			if(troops != null) {
				_output.Write(2, (ProtoItem[])(troops));
			}
			if(abilities != null) {
				_output.Write(3, (ProtoItem[])(abilities));
			}
			if(projectiles != null) {
				_output.Write(4, (ProtoItem[])(projectiles));
			}
			if(effects != null) {
				_output.Write(5, (ProtoItem[])(effects));
			}
			if(banners != null) {
				_output.Write(6, (ProtoItem[])(banners));
			}
			if(spells != null) {
				_output.Write(7, (ProtoItem[])(spells));
			}
			if(campaignLevels != null) {
				_output.Write(9, (ProtoItem[])(campaignLevels));
			}
			if(formations != null) {
				_output.Write(10, (ProtoItem[])(formations));
			}
			if(titans != null) {
				_output.Write(11, (ProtoItem[])(titans));
			}
			if(troopViews != null) {
				_output.Write(13, (ProtoItem[])(troopViews));
			}
			if(scalingSprites != null) {
				_output.Write(14, (ProtoItem[])(scalingSprites));
			}
			if(shopCategories != null) {
				_output.Write(16, (ProtoItem[])(shopCategories));
			}
			if(resourceBundles != null) {
				_output.Write(17, (ProtoItem[])(resourceBundles));
			}
			if(requirements != null) {
				_output.Write(18, (ProtoItem[])(requirements));
			}
			if(upgradePaths != null) {
				_output.Write(20, (ProtoItem[])(upgradePaths));
			}
			if(titanUpgradePaths != null) {
				_output.Write(21, (ProtoItem[])(titanUpgradePaths));
			}
			if(allianceRoleConfigs != null) {
				_output.Write(22, (ProtoItem[])(allianceRoleConfigs));
			}
			if(perks != null) {
				_output.Write(23, (ProtoItem[])(perks));
			}
			if(allianceProjects != null) {
				_output.Write(24, (ProtoItem[])(allianceProjects));
			}
			if(contests != null) {
				_output.Write(25, (ProtoItem[])(contests));
			}
			if(emblems != null) {
				_output.Write(26, (ProtoItem[])(emblems));
			}
			if(patterns != null) {
				_output.Write(27, (ProtoItem[])(patterns));
			}
			if(flagColours != null) {
				_output.Write(28, (ProtoItem[])(flagColours));
			}
			if(villagerPaths != null) {
				_output.Write(29, (ProtoItem[])(villagerPaths));
			}
			if(actionGroups != null) {
				_output.Write(30, (ProtoItem[])(actionGroups));
			}
			if(playerSwitches != null) {
				_output.Write(31, (ProtoItem[])(playerSwitches));
			}
			if(unityAssets != null) {
				_output.Write(32, (ProtoItem[])(unityAssets));
			}
			if(newsFeedTemplate != null) {
				_output.Write(33, (ProtoItem[])(newsFeedTemplate));
			}
			if(feedbackGroups != null) {
				_output.Write(34, (ProtoItem[])(feedbackGroups));
			}
			if(feedbackLayer != null) {
				_output.Write(35, (ProtoItem[])(feedbackLayer));
			}
			if(quests != null) {
				_output.Write(36, (ProtoItem[])(quests));
			}
			if(playerStats != null) {
				_output.Write(37, (ProtoItem[])(playerStats));
			}
			if(notifications != null) {
				_output.Write(38, (ProtoItem[])(notifications));
			}
			if(boosts != null) {
				_output.Write(39, (ProtoItem[])(boosts));
			}
			if(tooltipConfigs != null) {
				_output.Write(40, (ProtoItem[])(tooltipConfigs));
			}
			if(shopChests != null) {
				_output.Write(41, (ProtoItem[])(shopChests));
			}
			if(buildingFx != null) {
				_output.Write(42, (ProtoItem[])(buildingFx));
			}
			if(titanMasteryPaths != null) {
				_output.Write(44, (ProtoItem[])(titanMasteryPaths));
			}
			if(defensiveAbilities != null) {
				_output.Write(45, (ProtoItem[])(defensiveAbilities));
			}
			if(inAppPurchaseSkus != null) {
				_output.Write(46, (ProtoItem[])(inAppPurchaseSkus));
			}
			if(inAppPurchaseBundleItems != null) {
				_output.Write(47, (ProtoItem[])(inAppPurchaseBundleItems));
			}
			if(buildingInfoTemplates != null) {
				_output.Write(48, (ProtoItem[])(buildingInfoTemplates));
			}
			if(inAppPurchaseBundles != null) {
				_output.Write(49, (ProtoItem[])(inAppPurchaseBundles));
			}
			if(inAppPurchaseBundleTimelines != null) {
				_output.Write(50, (ProtoItem[])(inAppPurchaseBundleTimelines));
			}
			if(pvpBattleConfig != null) {
				_output.Write(51, (ProtoItem[])(pvpBattleConfig));
			}
			if(clientChests != null) {
				_output.Write(52, (ProtoItem[])(clientChests));
			}
			if(campaignGroups != null) {
				_output.Write(53, (ProtoItem[])(campaignGroups));
			}
			if(inAppPurchaseBundleTimelineSteps != null) {
				_output.Write(54, (ProtoItem[])(inAppPurchaseBundleTimelineSteps));
			}
			if(rarities != null) {
				_output.Write(55, (ProtoItem[])(rarities));
			}
			if(enhanceMaterials != null) {
				_output.Write(56, (ProtoItem[])(enhanceMaterials));
			}
			if(unityAssetBundles != null) {
				_output.Write(57, (ProtoItem[])(unityAssetBundles));
			}
			if(avatars != null) {
				_output.Write(58, (ProtoItem[])(avatars));
			}
			if(alliancePortals != null) {
				_output.Write(59, (ProtoItem[])(alliancePortals));
			}
			if(fonts != null) {
				_output.Write(60, (ProtoItem[])(fonts));
			}
			if(canvases != null) {
				_output.Write(61, (ProtoItem[])(canvases));
			}
			if(faqCategories != null) {
				_output.Write(62, (ProtoItem[])(faqCategories));
			}
			if(tutorialSlides != null) {
				_output.Write(63, (ProtoItem[])(tutorialSlides));
			}
			if(pools != null) {
				_output.Write(64, (ProtoItem[])(pools));
			}
			if(dialogs != null) {
				_output.Write(65, (ProtoItem[])(dialogs));
			}
			if(adjustEvents != null) {
				_output.Write(66, (ProtoItem[])(adjustEvents));
			}
			if(dailyRewardSchedule != null) {
				_output.Write(67, (ProtoItem[])(dailyRewardSchedule));
			}
			if(languageAssets != null) {
				_output.Write(68, (ProtoItem[])(languageAssets));
			}
			if(dailyCampaigns != null) {
				_output.Write(69, (ProtoItem[])(dailyCampaigns));
			}
			if(resourceVisuals != null) {
				_output.Write(70, (ProtoItem[])(resourceVisuals));
			}
			if(statues != null) {
				_output.Write(72, (ProtoItem[])(statues));
			}
			// IsNullOrEmpty drops an empty version as well as a null one, so the empty initializer
			// produces no key 100.
			if(!string.IsNullOrEmpty(version)) {
				_output.Write(100, version);
			}
			// Single configs are skipped while null, which matches their null defaults, and are
			// otherwise written under the key ReadKey reads them from.
			if(globals != null) {
				_output.Write(101, (ProtoItem)(globals));
			}
			if(uiConfig != null) {
				_output.Write(102, (ProtoItem)(uiConfig));
			}
			if(battleConfig != null) {
				_output.Write(103, (ProtoItem)(battleConfig));
			}
			if(leaderboardConfig != null) {
				_output.Write(104, (ProtoItem)(leaderboardConfig));
			}
			if(villagerConfig != null) {
				_output.Write(105, (ProtoItem)(villagerConfig));
			}
			if(uiDialogMigration != null) {
				_output.Write(107, (ProtoItem)(uiDialogMigration));
			}
			// eventRewards sits among the single configs by key but is written as an array, just
			// as key 108 is read with ReadObjects.
			if(eventRewards != null) {
				_output.Write(108, (ProtoItem[])(eventRewards));
			}
			if(watchConfig != null) {
				_output.Write(109, (ProtoItem)(watchConfig));
			}
			if(spellCurves != null) {
				_output.Write(110, (ProtoItem[])(spellCurves));
			}
			if(titanTrials != null) {
				_output.Write(111, (ProtoItem[])(titanTrials));
			}
			if(videoConfig != null) {
				_output.Write(120, (ProtoItem)(videoConfig));
			}
			if(evolutionMaterials != null) {
				_output.Write(121, (ProtoItem[])(evolutionMaterials));
			}
			if(mithrilUpgradeData != null) {
				_output.Write(122, (ProtoItem[])(mithrilUpgradeData));
			}
			if(relicTypes != null) {
				_output.Write(123, (ProtoItem[])(relicTypes));
			}
			if(relicConfig != null) {
				_output.Write(124, (ProtoItem)(relicConfig));
			}
			if(relics != null) {
				_output.Write(125, (ProtoItem[])(relics));
			}
			if(giftingConfig != null) {
				_output.Write(126, (ProtoItem)(giftingConfig));
			}
			if(avatarFrames != null) {
				_output.Write(127, (ProtoItem[])(avatarFrames));
			}
			if(craftingResources != null) {
				_output.Write(128, (ProtoItem[])(craftingResources));
			}
			if(craftingRecipes != null) {
				_output.Write(129, (ProtoItem[])(craftingRecipes));
			}
			if(craftingFolders != null) {
				_output.Write(130, (ProtoItem[])(craftingFolders));
			}
			if(networkTests != null) {
				_output.Write(131, (ProtoItem)(networkTests));
			}
			// Written under 133 while pvpBattleConfig uses 51, so the two PVPBattleConfig tables
			// stay distinct in the stream.
			if(survivalBattleConfig != null) {
				_output.Write(133, (ProtoItem[])(survivalBattleConfig));
			}
			if(chargeModifierTemplates != null) {
				_output.Write(134, (ProtoItem[])(chargeModifierTemplates));
			}
			if(titanSuppressions != null) {
				_output.Write(135, (ProtoItem[])(titanSuppressions));
			}
			if(inventoryConfig != null) {
				_output.Write(136, (ProtoItem)(inventoryConfig));
			}
			if(timedBattleRewards != null) {
				_output.Write(137, (ProtoItem[])(timedBattleRewards));
			}
			if(rewardSubscriptions != null) {
				_output.Write(138, (ProtoItem[])(rewardSubscriptions));
			}
			if(titanGear != null) {
				_output.Write(139, (ProtoItem[])(titanGear));
			}
			if(timeLockedChests != null) {
				_output.Write(140, (ProtoItem[])(timeLockedChests));
			}
			if(craftingFolderFilters != null) {
				_output.Write(141, (ProtoItem[])(craftingFolderFilters));
			}
			if(statuePlinths != null) {
				_output.Write(142, (ProtoItem)(statuePlinths));
			}
			if(titanCollectionPoints != null) {
				_output.Write(143, (ProtoItem)(titanCollectionPoints));
			}
			if(chestDropRates != null) {
				_output.Write(144, (ProtoItem[])(chestDropRates));
			}
			if(vfx != null) {
				_output.Write(145, (ProtoItem[])(vfx));
			}
			if(vfxFusions != null) {
				_output.Write(146, (ProtoItem[])(vfxFusions));
			}
			if(deviceSafeRegions != null) {
				_output.Write(147, (ProtoItem)(deviceSafeRegions));
			}
			// logging at key 148 is the highest key ReadKey handles and the last field written.
			if(logging != null) {
				_output.Write(148, (ProtoItem)(logging));
			}
		}
	}
}
