/*
 * Turns a deserialized transfer object of game data into linked config objects and answers id
 * lookups on them. Populate keeps the transfer object and builds the seven single sections. It
 * also builds one array per collection by calling each type's CreateStub with this config, and
 * only after every object exists does it call Populate on each with its source entry, in the same
 * order. Each Get...ById method builds a string-keyed map over its array on first use and reads
 * from that map afterwards. Populate must run, through the constructor or directly, before any
 * lookup with a non-null id and before any read of version.
 */
using System.Collections.Generic;

namespace com.torvinex.wolf.config {
    /// <summary>
    /// Holds the public arrays, indexed in source order, and the private id maps built from them.
    /// Populate replaces each array field wholesale, while a map that has been built is never
    /// rebuilt or cleared by any method shown here.
    /// </summary>
    public class GameConfig {
        /// <summary>
        /// Set to this in the constructor and passed to each single section's CreateStub, so
        /// sections and collection stubs are handed the same object.
        /// </summary>
        private GameConfig root;
        /// <summary>
        /// The transfer object from the latest Populate call. The version property reads through
        /// it, so it must be non-null before version is read.
        /// </summary>
        public GameConfigTO gameConfigTO;
        /// <summary>
        /// Each single section stays null when its source field is null on the first Populate. On a
        /// later Populate with a null source field it keeps its earlier object, since nothing
        /// assigns null to it.
        /// </summary>
        private Globals _globals;
        private UIConfig _uiConfig;
        private BattleConfig _battleConfig;
        private LeaderboardsDashboardConfig _leaderboardConfig;
        private VillagerConfig _villagerConfig;
        private FeatureConfig _feature;
        private UIDialogMigration _uiDialogMigration;
        /// <summary>
        /// Public and rebuilt in source order by Populate. The private map beneath it is filled
        /// lazily from this array by GetBuildingById, so elements replaced here after the first
        /// lookup are not seen by the map.
        /// </summary>
        public BuildingTemplate[] buildings;
        /// <summary>
        /// Null until the first GetBuildingById call with a non-null id. Values are stored as
        /// object and cast back with as, so a value of another type would come out as null rather
        /// than throw.
        /// </summary>
        private Dictionary<string, object> buildingsById;
        /// <summary>
        /// Each array in this list pairs with the map declared right after it, and a map only ever
        /// receives elements of its own array.
        /// </summary>
        public TroopTemplate[] troops;
        private Dictionary<string, object> troopsById;
        public AbilityTemplate[] abilities;
        private Dictionary<string, object> abilitiesById;
        public ProjectileTemplate[] projectiles;
        private Dictionary<string, object> projectilesById;
        public EffectTemplate[] effects;
        private Dictionary<string, object> effectsById;
        public BannerTemplate[] banners;
        private Dictionary<string, object> bannersById;
        public SpellTemplate[] spells;
        private Dictionary<string, object> spellsById;
        public CampaignLevel[] campaignLevels;
        private Dictionary<string, object> campaignLevelsById;
        public Formation[] formations;
        private Dictionary<string, object> formationsById;
        public TitanTemplate[] titans;
        private Dictionary<string, object> titansById;
        public TroopView[] troopViews;
        private Dictionary<string, object> troopViewsById;
        public ScalingSprite[] scalingSprites;
        private Dictionary<string, object> scalingSpritesById;
        public ShopCategory[] shopCategories;
        private Dictionary<string, object> shopCategoriesById;
        public ResourceBundle[] resourceBundles;
        private Dictionary<string, object> resourceBundlesById;
        public RequirementTemplate[] requirements;
        private Dictionary<string, object> requirementsById;
        public UpgradePath[] upgradePaths;
        private Dictionary<string, object> upgradePathsById;
        public TitanUpgradePath[] titanUpgradePaths;
        private Dictionary<string, object> titanUpgradePathsById;
        public AllianceRole[] allianceRoleConfigs;
        private Dictionary<string, object> allianceRoleConfigsById;
        public PerkTemplate[] perks;
        private Dictionary<string, object> perksById;
        public AllianceProjectTemplate[] allianceProjects;
        private Dictionary<string, object> allianceProjectsById;
        public ContestTemplate[] contests;
        private Dictionary<string, object> contestsById;
        public EmblemLayer[] emblems;
        private Dictionary<string, object> emblemsById;
        public PatternLayer[] patterns;
        private Dictionary<string, object> patternsById;
        public FlagColour[] flagColours;
        private Dictionary<string, object> flagColoursById;
        public VillagerPathNode[] villagerPaths;
        private Dictionary<string, object> villagerPathsById;
        public ActionGroup[] actionGroups;
        private Dictionary<string, object> actionGroupsById;
        public PlayerSwitch[] playerSwitches;
        private Dictionary<string, object> playerSwitchesById;
        public UnityAsset[] unityAssets;
        private Dictionary<string, object> unityAssetsById;
        /// <summary>
        /// The array field name is singular while its map below is plural, so code touching this
        /// collection must use both spellings exactly.
        /// </summary>
        public NewsFeedTemplate[] newsFeedTemplate;
        private Dictionary<string, object> newsFeedTemplatesById;
        public FeedbackGroup[] feedbackGroups;
        private Dictionary<string, object> feedbackGroupsById;
        /// <summary>
        /// Also singular, feeding the plural map feedbackLayersById through GetFeedbackLayerById.
        /// </summary>
        public FeedbackLayer[] feedbackLayer;
        private Dictionary<string, object> feedbackLayersById;
        public QuestTemplate[] quests;
        private Dictionary<string, object> questsById;
        public PlayerStat[] playerStats;
        private Dictionary<string, object> playerStatsById;
        public NotificationTemplate[] notifications;
        private Dictionary<string, object> notificationsById;
        public BaseBoost[] boosts;
        private Dictionary<string, object> boostsById;
        public TooltipConfig[] tooltipConfigs;
        private Dictionary<string, object> tooltipConfigsById;
        public ShopChestItem[] shopChests;
        private Dictionary<string, object> shopChestsById;
        /// <summary>
        /// Filled from the local buildingFxsResource in Populate and indexed into buildingFxsById
        /// by GetBuildingFxById.
        /// </summary>
        public BuildingFxGroup[] buildingFx;
        private Dictionary<string, object> buildingFxsById;
        public TitanMasteryPath[] titanMasteryPaths;
        private Dictionary<string, object> titanMasteryPathsById;
        public DefensiveAbilityTemplate[] defensiveAbilities;
        private Dictionary<string, object> defensiveAbilitiesById;
        public InAppPurchaseSku[] inAppPurchaseSkus;
        private Dictionary<string, object> inAppPurchaseSkusById;
        public InAppPurchaseBundleItem[] inAppPurchaseBundleItems;
        private Dictionary<string, object> inAppPurchaseBundleItemsById;
        public BuildingInfoTemplate[] buildingInfoTemplates;
        private Dictionary<string, object> buildingInfoTemplatesById;
        public InAppPurchaseBundle[] inAppPurchaseBundles;
        private Dictionary<string, object> inAppPurchaseBundlesById;
        /// <summary>
        /// Holds InAppPurchaseTimeline objects even though the field name speaks of bundle
        /// timelines. GetInAppPurchaseBundleTimelineById casts to that type.
        /// </summary>
        public InAppPurchaseTimeline[] inAppPurchaseBundleTimelines;
        private Dictionary<string, object> inAppPurchaseBundleTimelinesById;
        public PVPBattleConfig[] pvpBattleConfig;
        private Dictionary<string, object> pvpBattleConfigsById;
        public ClientChestTemplate[] clientChests;
        private Dictionary<string, object> clientChestsById;
        public CampaignGroup[] campaignGroups;
        private Dictionary<string, object> campaignGroupsById;
        /// <summary>
        /// Holds InAppPurchaseTimelineStep objects, separate from the timelines array above, each
        /// with its own map.
        /// </summary>
        public InAppPurchaseTimelineStep[] inAppPurchaseBundleTimelineSteps;
        private Dictionary<string, object> inAppPurchaseBundleTimelineStepsById;
        public Rarity[] rarities;
        private Dictionary<string, object> raritiesById;
        public EnhanceMaterialTemplate[] enhanceMaterials;
        private Dictionary<string, object> enhanceMaterialsById;
        public UnityAssetBundle[] unityAssetBundles;
        private Dictionary<string, object> unityAssetBundlesById;
        public AvatarTemplate[] avatars;
        private Dictionary<string, object> avatarsById;
        public AlliancePortalTemplate[] alliancePortals;
        private Dictionary<string, object> alliancePortalsById;
        public FontConfig[] fonts;
        private Dictionary<string, object> fontsById;
        public CanvasConfig[] canvases;
        private Dictionary<string, object> canvasesById;
        public FaqCategory[] faqCategories;
        private Dictionary<string, object> faqCategoriesById;
        public TutorialSlide[] tutorialSlides;
        private Dictionary<string, object> tutorialSlidesById;
        public AssetPoolConfig[] pools;
        private Dictionary<string, object> poolsById;
        public DialogTemplate[] dialogs;
        private Dictionary<string, object> dialogsById;
        public AdjustEventTemplate[] adjustEvents;
        private Dictionary<string, object> adjustEventsById;
        public DailyRewardSchedule[] dailyRewardSchedule;
        private Dictionary<string, object> dailyRewardSchedulesById;
        public LanguageAsset[] languageAssets;
        private Dictionary<string, object> languageAssetsById;
        public DailyCampaign[] dailyCampaigns;
        private Dictionary<string, object> dailyCampaignsById;
        public ResourceVisual[] resourceVisuals;
        private Dictionary<string, object> resourceVisualsById;
        public ResourceDropEventClone[] resourceDropEventClones;
        private Dictionary<string, object> resourceDropEventClonesById;

        /// <summary>
        /// A null argument leaves an empty shell with no arrays, no sections and no transfer
        /// object. Until Populate is called, version and every lookup with a non-null id throw
        /// NullReferenceException.
        /// </summary>
        public GameConfig(GameConfigTO gameConfigTO)
        {
            // Must come before Populate, because Populate creates the single sections with root,
            // which would still be null if it ran first.
            this.root = this;
            // Populate dereferences its argument without a check, so this guard is where a null
            // transfer object is tolerated.
            if (gameConfigTO != null) Populate(gameConfigTO);
        }

        /// <summary>
        /// Read straight from the stored transfer object on each call, so after a second Populate
        /// it reports the new object's version.
        /// </summary>
        public string version {
            get { return gameConfigTO.version; }
        }
        /// <summary>
        /// Returns null when the first Populate saw no globals section in the source.
        /// </summary>
        public Globals globals {
            get { return _globals; }
        }
        /// <summary>
        /// Created with the other sections before any collection stub, and populated only after all
        /// collection stubs exist.
        /// </summary>
        public UIConfig uiConfig {
            get { return _uiConfig; }
        }
        /// <summary>
        /// Same lifecycle as globals: null if its source section was null, otherwise the object
        /// made by BattleConfig.CreateStub and filled in the second pass.
        /// </summary>
        public BattleConfig battleConfig {
            get { return _battleConfig; }
        }
        /// <summary>
        /// The field and CreateStub call use the type LeaderboardsDashboardConfig; the source field
        /// on the transfer object is leaderboardConfig.
        /// </summary>
        public LeaderboardsDashboardConfig leaderboardConfig {
            get { return _leaderboardConfig; }
        }
        public VillagerConfig villagerConfig {
            get { return _villagerConfig; }
        }
        /// <summary>
        /// Backed by _feature, built from the transfer object's feature field.
        /// </summary>
        public FeatureConfig feature {
            get { return _feature; }
        }
        /// <summary>
        /// The last of the seven sections, created and populated in the same order as it appears
        /// here.
        /// </summary>
        public UIDialogMigration uiDialogMigration {
            get { return _uiDialogMigration; }
        }

        /// <summary>
        /// Lazy index: the first call with a non-null id walks buildings once, keying each entry by
        /// its id, and every later call is a single hash lookup. Example: buildings holding ids
        /// "keep", "wall", "keep" give a two-entry map where "keep" points at the third element,
        /// because the later assignment overwrites the earlier one. A later GetBuildingById("gate")
        /// finds nothing and returns null.
        /// </summary>
        public BuildingTemplate GetBuildingById(string id)
        {
            object value;
            // A null id returns null at once and does not build the map, so calling with null
            // before Populate does not throw.
            if (id != null) {
                // Built only once. A second Populate replaces buildings but not this map, so
                // lookups keep answering from the array as it was on the first non-null call.
                if (buildingsById == null) {
                    // Capacity is the array length, so filling the map needs no resizing. An empty
                    // array gives an empty map, and every id then misses.
                    buildingsById = new Dictionary<string, object>(buildings.Length);
                    BuildingTemplate item;
                    // Length is read once into length. An array cannot change size, so this only
                    // avoids re-reading the field each pass.
                    for (int index = 0, length = buildings.Length; index < length; index++) {
                        item = buildings[index];
                        // Indexer assignment, not Add, so a duplicate id overwrites silently
                        // instead of throwing. An entry with a null id makes the indexer throw
                        // ArgumentNullException, and a null element throws NullReferenceException.
                        // The map field is already set at that point, so later calls skip
                        // rebuilding and use the entries added before the failure.
                        buildingsById[item.id] = item;
                    }
                }
                // TryGetValue sets value to null on a miss. Keys compare with the default string
                // comparer, which is ordinal and case-sensitive, so "Keep" and "keep" are
                // different ids.
                buildingsById.TryGetValue(id, out value);
            } else
                value = null;
            // as yields null on a miss. Only BuildingTemplate values are put into this map, so
            // null here means the id was null or not found.
            return value as BuildingTemplate;
        }

        /// <summary>
        /// Same lazy pattern over troops. This map is independent of the building map, so a troop
        /// and a building with the same id string do not clash. Example: troops with ids "archer"
        /// and "pike" give a two-entry map, and GetTroopById("archer") returns the first element.
        /// </summary>
        public TroopTemplate GetTroopById(string id)
        {
            object value;
            if (id != null) {
                if (troopsById == null) {
                    troopsById = new Dictionary<string, object>(troops.Length);
                    TroopTemplate item;
                    for (int index = 0, length = troops.Length; index < length; index++) {
                        item = troops[index];
                        troopsById[item.id] = item;
                    }
                }
                // Reached only after the map exists, whether built on this call or an earlier one.
                troopsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as TroopTemplate;
        }

        /// <summary>
        /// Built from abilities only. DefensiveAbilityTemplate entries live in their own array and
        /// map, so an id present only among defensive abilities returns null here.
        /// </summary>
        public AbilityTemplate GetAbilityById(string id)
        {
            object value;
            if (id != null) {
                if (abilitiesById == null) {
                    abilitiesById = new Dictionary<string, object>(abilities.Length);
                    AbilityTemplate item;
                    for (int index = 0, length = abilities.Length; index < length; index++) {
                        item = abilities[index];
                        // Each element's id is read once, at build time. If an element's id
                        // changes afterwards, it stays under its old key.
                        abilitiesById[item.id] = item;
                    }
                }
                abilitiesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as AbilityTemplate;
        }

        /// <summary>
        /// The first lookup costs one pass over projectiles, so 40 entries mean 40 map writes, and
        /// every later lookup costs one hash probe. With three entries where two share an id, the
        /// map ends with two keys.
        /// </summary>
        public ProjectileTemplate GetProjectileById(string id)
        {
            object value;
            if (id != null) {
                if (projectilesById == null) {
                    projectilesById = new Dictionary<string, object>(projectiles.Length);
                    ProjectileTemplate item;
                    for (int index = 0, length = projectiles.Length; index < length; index++) {
                        item = projectiles[index];
                        projectilesById[item.id] = item;
                    }
                }
                projectilesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ProjectileTemplate;
        }

        /// <summary>
        /// If called before Populate with a non-null id, effects is still null and effects.Length
        /// throws NullReferenceException. With a null id it returns null without touching the
        /// array.
        /// </summary>
        public EffectTemplate GetEffectById(string id)
        {
            object value;
            if (id != null) {
                if (effectsById == null) {
                    effectsById = new Dictionary<string, object>(effects.Length);
                    EffectTemplate item;
                    for (int index = 0, length = effects.Length; index < length; index++) {
                        item = effects[index];
                        effectsById[item.id] = item;
                    }
                }
                effectsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as EffectTemplate;
        }

        /// <summary>
        /// The result is a BannerTemplate or null. Null covers an unknown id, a null id, and an
        /// empty banners array, which yields an empty map.
        /// </summary>
        public BannerTemplate GetBannerById(string id)
        {
            object value;
            if (id != null) {
                if (bannersById == null) {
                    bannersById = new Dictionary<string, object>(banners.Length);
                    BannerTemplate item;
                    for (int index = 0, length = banners.Length; index < length; index++) {
                        item = banners[index];
                        bannersById[item.id] = item;
                    }
                }
                bannersById.TryGetValue(id, out value);
            }
            else value = null;
            return value as BannerTemplate;
        }

        /// <summary>
        /// Example: spells with ids "fire" and "ice". GetSpellById("ice") builds the map on this
        /// first call, TryGetValue finds the second element, and the cast returns it. A later
        /// GetSpellById("wind") reuses the map and returns null.
        /// </summary>
        public SpellTemplate GetSpellById(string id)
        {
            object value;
            if (id != null) {
                if (spellsById == null) {
                    spellsById = new Dictionary<string, object>(spells.Length);
                    SpellTemplate item;
                    for (int index = 0, length = spells.Length; index < length; index++) {
                        item = spells[index];
                        spellsById[item.id] = item;
                    }
                }
                spellsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as SpellTemplate;
        }

        /// <summary>
        /// Indexes campaignLevels only. CampaignGroup and DailyCampaign entries have their own
        /// getters and maps, so each id is resolved within its own kind.
        /// </summary>
        public CampaignLevel GetCampaignLevelById(string id)
        {
            object value;
            if (id != null) {
                if (campaignLevelsById == null) {
                    campaignLevelsById = new Dictionary<string, object>(campaignLevels.Length);
                    CampaignLevel item;
                    for (int index = 0, length = campaignLevels.Length; index < length; index++) {
                        item = campaignLevels[index];
                        campaignLevelsById[item.id] = item;
                    }
                }
                campaignLevelsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as CampaignLevel;
        }

        /// <summary>
        /// Holds TitanTemplate values only. Titan upgrade paths and titan mastery paths are looked
        /// up through their own getters.
        /// </summary>
        public TitanTemplate GetTitanById(string id)
        {
            object value;
            if (id != null) {
                if (titansById == null) {
                    titansById = new Dictionary<string, object>(titans.Length);
                    TitanTemplate item;
                    for (int index = 0, length = titans.Length; index < length; index++) {
                        item = titans[index];
                        titansById[item.id] = item;
                    }
                }
                titansById.TryGetValue(id, out value);
            } else
                value = null;
            return value as TitanTemplate;
        }

        /// <summary>
        /// Keyed by each TroopView's own id. Nothing here links it to the troop map, so a troop's
        /// id finds a view only if the data uses the same string in both.
        /// </summary>
        public TroopView GetTroopViewById(string id)
        {
            object value;
            if (id != null) {
                if (troopViewsById == null) {
                    troopViewsById = new Dictionary<string, object>(troopViews.Length);
                    TroopView item;
                    for (int index = 0, length = troopViews.Length; index < length; index++) {
                        item = troopViews[index];
                        troopViewsById[item.id] = item;
                    }
                }
                troopViewsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as TroopView;
        }

        /// <summary>
        /// If scalingSprites was empty at the first lookup, the map stays empty even after a later
        /// Populate fills the array, because the map is no longer null and is not rebuilt.
        /// </summary>
        public ScalingSprite GetScalingSpriteById(string id)
        {
            object value;
            if (id != null) {
                if (scalingSpritesById == null) {
                    scalingSpritesById = new Dictionary<string, object>(scalingSprites.Length);
                    ScalingSprite item;
                    for (int index = 0, length = scalingSprites.Length; index < length; index++) {
                        item = scalingSprites[index];
                        scalingSpritesById[item.id] = item;
                    }
                }
                scalingSpritesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ScalingSprite;
        }

        /// <summary>
        /// After the first call, the cost of a lookup does not depend on shopCategories.Length.
        /// Only the first call is linear in it.
        /// </summary>
        public ShopCategory GetShopCategoryById(string id)
        {
            object value;
            if (id != null) {
                if (shopCategoriesById == null) {
                    shopCategoriesById = new Dictionary<string, object>(shopCategories.Length);
                    ShopCategory item;
                    for (int index = 0, length = shopCategories.Length; index < length; index++) {
                        item = shopCategories[index];
                        shopCategoriesById[item.id] = item;
                    }
                }
                shopCategoriesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ShopCategory;
        }

        /// <summary>
        /// Returns the very instance held in resourceBundles. The map stores references to these
        /// reference-type objects, so changes made through either reach the other.
        /// </summary>
        public ResourceBundle GetResourceBundleById(string id)
        {
            object value;
            if (id != null) {
                if (resourceBundlesById == null) {
                    resourceBundlesById = new Dictionary<string, object>(resourceBundles.Length);
                    ResourceBundle item;
                    for (int index = 0, length = resourceBundles.Length; index < length; index++) {
                        item = resourceBundles[index];
                        resourceBundlesById[item.id] = item;
                    }
                }
                resourceBundlesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ResourceBundle;
        }

        /// <summary>
        /// A null id and an unknown id both give null, so the result alone cannot tell a caller
        /// which case occurred.
        /// </summary>
        public RequirementTemplate GetRequirementById(string id)
        {
            object value;
            if (id != null) {
                if (requirementsById == null) {
                    requirementsById = new Dictionary<string, object>(requirements.Length);
                    RequirementTemplate item;
                    for (int index = 0, length = requirements.Length; index < length; index++) {
                        item = requirements[index];
                        requirementsById[item.id] = item;
                    }
                }
                requirementsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as RequirementTemplate;
        }

        /// <summary>
        /// Holds UpgradePath values only. Titan upgrade paths go through GetTitanUpgradePathById
        /// and its own map.
        /// </summary>
        public UpgradePath GetUpgradePathById(string id)
        {
            object value;
            if (id != null) {
                if (upgradePathsById == null) {
                    upgradePathsById = new Dictionary<string, object>(upgradePaths.Length);
                    UpgradePath item;
                    for (int index = 0, length = upgradePaths.Length; index < length; index++) {
                        item = upgradePaths[index];
                        upgradePathsById[item.id] = item;
                    }
                }
                upgradePathsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as UpgradePath;
        }

        /// <summary>
        /// Example: a titanUpgradePaths array of length 0 gives a map with capacity 0, and every
        /// lookup then returns null without error.
        /// </summary>
        public TitanUpgradePath GetTitanUpgradePathById(string id)
        {
            object value;
            if (id != null) {
                if (titanUpgradePathsById == null) {
                    titanUpgradePathsById = new Dictionary<string, object>(titanUpgradePaths.Length);
                    TitanUpgradePath item;
                    for (int index = 0, length = titanUpgradePaths.Length; index < length; index++) {
                        item = titanUpgradePaths[index];
                        titanUpgradePathsById[item.id] = item;
                    }
                }
                titanUpgradePathsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as TitanUpgradePath;
        }

        /// <summary>
        /// The array and map are named allianceRoleConfigs, but the stored and returned type is
        /// AllianceRole, which is the type the final cast uses.
        /// </summary>
        public AllianceRole GetAllianceRoleConfigById(string id)
        {
            object value;
            if (id != null) {
                if (allianceRoleConfigsById == null) {
                    allianceRoleConfigsById = new Dictionary<string, object>(allianceRoleConfigs.Length);
                    AllianceRole item;
                    for (int index = 0, length = allianceRoleConfigs.Length; index < length; index++) {
                        item = allianceRoleConfigs[index];
                        allianceRoleConfigsById[item.id] = item;
                    }
                }
                allianceRoleConfigsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as AllianceRole;
        }

        /// <summary>
        /// Example: perks with ids "p1", "p2", "p1". The loop writes p1, then p2, then overwrites
        /// p1 with the third element, so GetPerkById("p1") returns perks[2], not perks[0].
        /// </summary>
        public PerkTemplate GetPerkById(string id)
        {
            object value;
            if (id != null) {
                if (perksById == null) {
                    perksById = new Dictionary<string, object>(perks.Length);
                    PerkTemplate item;
                    for (int index = 0, length = perks.Length; index < length; index++) {
                        item = perks[index];
                        perksById[item.id] = item;
                    }
                }
                perksById.TryGetValue(id, out value);
            } else
                value = null;
            return value as PerkTemplate;
        }

        /// <summary>
        /// Indexes alliance projects only. AlliancePortalTemplate entries sit in a separate array
        /// that this map never reads.
        /// </summary>
        public AllianceProjectTemplate GetAllianceProjectById(string id)
        {
            object value;
            if (id != null) {
                if (allianceProjectsById == null) {
                    allianceProjectsById = new Dictionary<string, object>(allianceProjects.Length);
                    AllianceProjectTemplate item;
                    for (int index = 0, length = allianceProjects.Length; index < length; index++) {
                        item = allianceProjects[index];
                        allianceProjectsById[item.id] = item;
                    }
                }
                allianceProjectsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as AllianceProjectTemplate;
        }

        /// <summary>
        /// The map is filled in array order and only the last write for each id survives, so when
        /// ids repeat, the element with the highest index wins.
        /// </summary>
        public ContestTemplate GetContestById(string id)
        {
            object value;
            if (id != null) {
                if (contestsById == null) {
                    contestsById = new Dictionary<string, object>(contests.Length);
                    ContestTemplate item;
                    for (int index = 0, length = contests.Length; index < length; index++) {
                        item = contests[index];
                        contestsById[item.id] = item;
                    }
                }
                contestsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ContestTemplate;
        }

        /// <summary>
        /// Emblems, patterns and flag colours each have their own map, so the same id string may
        /// resolve to different objects in each.
        /// </summary>
        public EmblemLayer GetEmblemById(string id)
        {
            object value;
            if (id != null) {
                if (emblemsById == null) {
                    emblemsById = new Dictionary<string, object>(emblems.Length);
                    EmblemLayer item;
                    for (int index = 0, length = emblems.Length; index < length; index++) {
                        item = emblems[index];
                        emblemsById[item.id] = item;
                    }
                }
                emblemsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as EmblemLayer;
        }

        /// <summary>
        /// Returns a PatternLayer. An id that belongs only to an emblem returns null here, because
        /// only patterns are indexed.
        /// </summary>
        public PatternLayer GetPatternById(string id)
        {
            object value;
            if (id != null) {
                if (patternsById == null) {
                    patternsById = new Dictionary<string, object>(patterns.Length);
                    PatternLayer item;
                    for (int index = 0, length = patterns.Length; index < length; index++) {
                        item = patterns[index];
                        patternsById[item.id] = item;
                    }
                }
                patternsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as PatternLayer;
        }

        /// <summary>
        /// Id comparison is exact, so a stored id that differs in case or has an extra space cannot
        /// be reached by the plain spelling.
        /// </summary>
        public FlagColour GetFlagColourById(string id)
        {
            object value;
            if (id != null) {
                if (flagColoursById == null) {
                    flagColoursById = new Dictionary<string, object>(flagColours.Length);
                    FlagColour item;
                    for (int index = 0, length = flagColours.Length; index < length; index++) {
                        item = flagColours[index];
                        flagColoursById[item.id] = item;
                    }
                }
                flagColoursById.TryGetValue(id, out value);
            } else
                value = null;
            return value as FlagColour;
        }

        /// <summary>
        /// Indexes villagerPaths, whose elements are VillagerPathNode. The single VillagerConfig
        /// section is not part of this map.
        /// </summary>
        public VillagerPathNode GetVillagerPathById(string id)
        {
            object value;
            if (id != null) {
                if (villagerPathsById == null) {
                    villagerPathsById = new Dictionary<string, object>(villagerPaths.Length);
                    VillagerPathNode item;
                    for (int index = 0, length = villagerPaths.Length; index < length; index++) {
                        item = villagerPaths[index];
                        villagerPathsById[item.id] = item;
                    }
                }
                villagerPathsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as VillagerPathNode;
        }

        /// <summary>
        /// Calls after the first reuse playerSwitchesById. The playerSwitches array is read only
        /// while the map is being built.
        /// </summary>
        public PlayerSwitch GetPlayerSwitcheById(string id)
        {
            object value;
            if (id != null) {
                if (playerSwitchesById == null) {
                    playerSwitchesById = new Dictionary<string, object>(playerSwitches.Length);
                    PlayerSwitch item;
                    for (int index = 0, length = playerSwitches.Length; index < length; index++) {
                        item = playerSwitches[index];
                        playerSwitchesById[item.id] = item;
                    }
                }
                playerSwitchesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as PlayerSwitch;
        }

        /// <summary>
        /// UnityAsset and UnityAssetBundle entries are kept apart. An asset bundle's id is found
        /// only through GetUnityAssetBundleById.
        /// </summary>
        public UnityAsset GetUnityAssetById(string id)
        {
            object value;
            if (id != null) {
                if (unityAssetsById == null) {
                    unityAssetsById = new Dictionary<string, object>(unityAssets.Length);
                    UnityAsset item;
                    for (int index = 0, length = unityAssets.Length; index < length; index++) {
                        item = unityAssets[index];
                        unityAssetsById[item.id] = item;
                    }
                }
                unityAssetsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as UnityAsset;
        }

        /// <summary>
        /// Reads the array field newsFeedTemplate and fills newsFeedTemplatesById. Their names do
        /// not follow the plural pattern of the other collections, so any change to either field
        /// has to be mirrored here.
        /// </summary>
        public NewsFeedTemplate GetNewsFeedTemplateById(string id)
        {
            object value;
            if (id != null) {
                if (newsFeedTemplatesById == null) {
                    newsFeedTemplatesById = new Dictionary<string, object>(newsFeedTemplate.Length);
                    NewsFeedTemplate item;
                    for (int index = 0, length = newsFeedTemplate.Length; index < length; index++) {
                        item = newsFeedTemplate[index];
                        newsFeedTemplatesById[item.id] = item;
                    }
                }
                newsFeedTemplatesById.TryGetValue(id, out value);
            }
            else value = null;
            return value as NewsFeedTemplate;
        }

        /// <summary>
        /// Holds FeedbackGroup values. Feedback layers are indexed separately by
        /// GetFeedbackLayerById.
        /// </summary>
        public FeedbackGroup GetFeedbackGroupById(string id)
        {
            object value;
            if (id != null) {
                if (feedbackGroupsById == null) {
                    feedbackGroupsById = new Dictionary<string, object>(feedbackGroups.Length);
                    FeedbackGroup item;
                    for (int index = 0, length = feedbackGroups.Length; index < length; index++) {
                        item = feedbackGroups[index];
                        feedbackGroupsById[item.id] = item;
                    }
                }
                feedbackGroupsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as FeedbackGroup;
        }

        /// <summary>
        /// Builds feedbackLayersById from the array field feedbackLayer on the first non-null call,
        /// then answers from the map.
        /// </summary>
        public FeedbackLayer GetFeedbackLayerById(string id)
        {
            object value;
            if (id != null) {
                if (feedbackLayersById == null) {
                    feedbackLayersById = new Dictionary<string, object>(feedbackLayer.Length);
                    FeedbackLayer item;
                    for (int index = 0, length = feedbackLayer.Length; index < length; index++) {
                        item = feedbackLayer[index];
                        feedbackLayersById[item.id] = item;
                    }
                }
                feedbackLayersById.TryGetValue(id, out value);
            } else
                value = null;
            return value as FeedbackLayer;
        }

        /// <summary>
        /// Each QuestTemplate is stored under its id. A quest whose id repeats an earlier one hides
        /// that earlier quest from this lookup, though it stays in the quests array.
        /// </summary>
        public QuestTemplate GetQuestById(string id)
        {
            object value;
            if (id != null) {
                if (questsById == null) {
                    questsById = new Dictionary<string, object>(quests.Length);
                    QuestTemplate item;
                    for (int index = 0, length = quests.Length; index < length; index++) {
                        item = quests[index];
                        questsById[item.id] = item;
                    }
                }
                questsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as QuestTemplate;
        }

        /// <summary>
        /// An empty playerStats array makes every call return null, and the map is built even then,
        /// so a later Populate that adds stats is not reflected.
        /// </summary>
        public PlayerStat GetPlayerStatById(string id)
        {
            object value;
            if (id != null) {
                if (playerStatsById == null) {
                    playerStatsById = new Dictionary<string, object>(playerStats.Length);
                    PlayerStat item;
                    for (int index = 0, length = playerStats.Length; index < length; index++) {
                        item = playerStats[index];
                        playerStatsById[item.id] = item;
                    }
                }
                playerStatsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as PlayerStat;
        }

        /// <summary>
        /// The collection is typed BaseBoost, so the value returned is whatever
        /// BaseBoost.CreateStub produced for that entry.
        /// </summary>
        public BaseBoost GetBoostById(string id)
        {
            object value;
            if (id != null) {
                if (boostsById == null) {
                    boostsById = new Dictionary<string, object>(boosts.Length);
                    BaseBoost item;
                    for (int index = 0, length = boosts.Length; index < length; index++) {
                        item = boosts[index];
                        boostsById[item.id] = item;
                    }
                }
                boostsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as BaseBoost;
        }

        /// <summary>
        /// TooltipConfig values are cached by id on first use. Reading tooltipConfigs directly
        /// always sees the current array, while this getter sees the array from the first lookup.
        /// </summary>
        public TooltipConfig GetTooltipConfigById(string id)
        {
            object value;
            if (id != null) {
                if (tooltipConfigsById == null) {
                    tooltipConfigsById = new Dictionary<string, object>(tooltipConfigs.Length);
                    TooltipConfig item;
                    for (int index = 0, length = tooltipConfigs.Length; index < length; index++) {
                        item = tooltipConfigs[index];
                        tooltipConfigsById[item.id] = item;
                    }
                }
                tooltipConfigsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as TooltipConfig;
        }

        /// <summary>
        /// Indexes shop chest items only. ClientChestTemplate entries are looked up through
        /// GetClientChestById and a separate map.
        /// </summary>
        public ShopChestItem GetShopChestById(string id)
        {
            object value;
            if (id != null) {
                if (shopChestsById == null) {
                    shopChestsById = new Dictionary<string, object>(shopChests.Length);
                    ShopChestItem item;
                    for (int index = 0, length = shopChests.Length; index < length; index++) {
                        item = shopChests[index];
                        shopChestsById[item.id] = item;
                    }
                }
                shopChestsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ShopChestItem;
        }

        /// <summary>
        /// The array field is buildingFx and the map is buildingFxsById. Both are private to this
        /// getter's logic apart from the public array itself.
        /// </summary>
        public BuildingFxGroup GetBuildingFxById(string id)
        {
            object value;
            if (id != null) {
                if (buildingFxsById == null) {
                    buildingFxsById = new Dictionary<string, object>(buildingFx.Length);
                    BuildingFxGroup item;
                    for (int index = 0, length = buildingFx.Length; index < length; index++) {
                        item = buildingFx[index];
                        buildingFxsById[item.id] = item;
                    }
                }
                buildingFxsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as BuildingFxGroup;
        }

        /// <summary>
        /// TitanMasteryPath values keyed by id. Titan templates and titan upgrade paths do not
        /// share this map.
        /// </summary>
        public TitanMasteryPath GetTitanMasteryPathById(string id)
        {
            object value;
            if (id != null) {
                if (titanMasteryPathsById == null) {
                    titanMasteryPathsById = new Dictionary<string, object>(titanMasteryPaths.Length);
                    TitanMasteryPath item;
                    for (int index = 0, length = titanMasteryPaths.Length; index < length; index++) {
                        item = titanMasteryPaths[index];
                        titanMasteryPathsById[item.id] = item;
                    }
                }
                titanMasteryPathsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as TitanMasteryPath;
        }

        /// <summary>
        /// Indexes defensive abilities only. The plain abilities collection is reached through
        /// GetAbilityById.
        /// </summary>
        public DefensiveAbilityTemplate GetDefensiveAbilityById(string id)
        {
            object value;
            if (id != null) {
                if (defensiveAbilitiesById == null) {
                    defensiveAbilitiesById = new Dictionary<string, object>(defensiveAbilities.Length);
                    DefensiveAbilityTemplate item;
                    for (int index = 0, length = defensiveAbilities.Length; index < length; index++) {
                        item = defensiveAbilities[index];
                        defensiveAbilitiesById[item.id] = item;
                    }
                }
                defensiveAbilitiesById.TryGetValue(id, out value);
            }
            else value = null;
            return value as DefensiveAbilityTemplate;
        }

        /// <summary>
        /// Example: two SKUs with ids "s1" and "s2" give a two-entry map, so
        /// GetInAppPurchaseSkuById("s2") returns the second, while a null id returns null without
        /// building anything.
        /// </summary>
        public InAppPurchaseSku GetInAppPurchaseSkuById(string id)
        {
            object value;
            if (id != null) {
                if (inAppPurchaseSkusById == null) {
                    inAppPurchaseSkusById = new Dictionary<string, object>(inAppPurchaseSkus.Length);
                    InAppPurchaseSku item;
                    for (int index = 0, length = inAppPurchaseSkus.Length; index < length; index++) {
                        item = inAppPurchaseSkus[index];
                        inAppPurchaseSkusById[item.id] = item;
                    }
                }
                inAppPurchaseSkusById.TryGetValue(id, out value);
            }
            else value = null;
            return value as InAppPurchaseSku;
        }

        /// <summary>
        /// Bundle items are indexed apart from bundles, so an item id does not resolve through
        /// GetInAppPurchaseBundleById or the other way round.
        /// </summary>
        public InAppPurchaseBundleItem GetInAppPurchaseBundleItemById(string id)
        {
            object value;
            if (id != null) {
                if (inAppPurchaseBundleItemsById == null) {
                    inAppPurchaseBundleItemsById = new Dictionary<string, object>(inAppPurchaseBundleItems.Length);
                    InAppPurchaseBundleItem item;
                    for (int index = 0, length = inAppPurchaseBundleItems.Length; index < length; index++) {
                        item = inAppPurchaseBundleItems[index];
                        inAppPurchaseBundleItemsById[item.id] = item;
                    }
                }
                inAppPurchaseBundleItemsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as InAppPurchaseBundleItem;
        }

        /// <summary>
        /// Returns an InAppPurchaseBundle by id. The first call walks inAppPurchaseBundles once,
        /// whatever its size.
        /// </summary>
        public InAppPurchaseBundle GetInAppPurchaseBundleById(string id)
        {
            object value;
            if (id != null) {
                if (inAppPurchaseBundlesById == null) {
                    inAppPurchaseBundlesById = new Dictionary<string, object>(inAppPurchaseBundles.Length);
                    InAppPurchaseBundle item;
                    for (int index = 0, length = inAppPurchaseBundles.Length; index < length; index++) {
                        item = inAppPurchaseBundles[index];
                        inAppPurchaseBundlesById[item.id] = item;
                    }
                }
                inAppPurchaseBundlesById.TryGetValue(id, out value);
            }
            else value = null;
            return value as InAppPurchaseBundle;
        }

        /// <summary>
        /// Indexes the inAppPurchaseBundleTimelines array, whose elements are
        /// InAppPurchaseTimeline, and casts back to that type.
        /// </summary>
        public InAppPurchaseTimeline GetInAppPurchaseBundleTimelineById(string id)
        {
            object value;
            if (id != null) {
                if (inAppPurchaseBundleTimelinesById == null) {
                    inAppPurchaseBundleTimelinesById = new Dictionary<string, object>(inAppPurchaseBundleTimelines.Length);
                    InAppPurchaseTimeline item;
                    for (int index = 0, length = inAppPurchaseBundleTimelines.Length; index < length; index++) {
                        item = inAppPurchaseBundleTimelines[index];
                        inAppPurchaseBundleTimelinesById[item.id] = item;
                    }
                }
                inAppPurchaseBundleTimelinesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as InAppPurchaseTimeline;
        }

        /// <summary>
        /// Client chests are kept apart from shop chest items, so each kind has to be looked up
        /// through its own getter.
        /// </summary>
        public ClientChestTemplate GetClientChestById(string id)
        {
            object value;
            if (id != null) {
                if (clientChestsById == null) {
                    clientChestsById = new Dictionary<string, object>(clientChests.Length);
                    ClientChestTemplate item;
                    for (int index = 0, length = clientChests.Length; index < length; index++) {
                        item = clientChests[index];
                        clientChestsById[item.id] = item;
                    }
                }
                clientChestsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as ClientChestTemplate;
        }

        /// <summary>
        /// CampaignGroup values by id. Campaign levels and daily campaigns use their own maps.
        /// </summary>
        public CampaignGroup GetCampaignGroupById(string id)
        {
            object value;
            if (id != null) {
                if (campaignGroupsById == null) {
                    campaignGroupsById = new Dictionary<string, object>(campaignGroups.Length);
                    CampaignGroup item;
                    for (int index = 0, length = campaignGroups.Length; index < length; index++) {
                        item = campaignGroups[index];
                        campaignGroupsById[item.id] = item;
                    }
                }
                campaignGroupsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as CampaignGroup;
        }

        /// <summary>
        /// Steps are indexed separately from timelines. The map reads
        /// inAppPurchaseBundleTimelineSteps as it stood on the first non-null call.
        /// </summary>
        public InAppPurchaseTimelineStep GetInAppPurchaseBundleTimelineStepById(string id)
        {
            object value;
            if (id != null) {
                if (inAppPurchaseBundleTimelineStepsById == null) {
                    inAppPurchaseBundleTimelineStepsById = new Dictionary<string, object>(inAppPurchaseBundleTimelineSteps.Length);
                    InAppPurchaseTimelineStep item;
                    for (int index = 0, length = inAppPurchaseBundleTimelineSteps.Length; index < length; index++) {
                        item = inAppPurchaseBundleTimelineSteps[index];
                        inAppPurchaseBundleTimelineStepsById[item.id] = item;
                    }
                }
                inAppPurchaseBundleTimelineStepsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as InAppPurchaseTimelineStep;
        }

        /// <summary>
        /// A small collection is still wrapped in a map. With three rarities, the first call makes
        /// three writes and later calls make none.
        /// </summary>
        public Rarity GetRarityById(string id)
        {
            object value;
            if (id != null) {
                if (raritiesById == null) {
                    raritiesById = new Dictionary<string, object>(rarities.Length);
                    Rarity item;
                    for (int index = 0, length = rarities.Length; index < length; index++) {
                        item = rarities[index];
                        raritiesById[item.id] = item;
                    }
                }
                raritiesById.TryGetValue(id, out value);
            }
            else value = null;
            return value as Rarity;
        }

        /// <summary>
        /// Maps EnhanceMaterialTemplate ids to the instances held in enhanceMaterials.
        /// </summary>
        public EnhanceMaterialTemplate GetEnhanceMaterialById(string id)
        {
            object value;
            if (id != null) {
                if (enhanceMaterialsById == null) {
                    enhanceMaterialsById = new Dictionary<string, object>(enhanceMaterials.Length);
                    EnhanceMaterialTemplate item;
                    for (int index = 0, length = enhanceMaterials.Length; index < length; index++) {
                        item = enhanceMaterials[index];
                        enhanceMaterialsById[item.id] = item;
                    }
                }
                enhanceMaterialsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as EnhanceMaterialTemplate;
        }

        /// <summary>
        /// Asset bundles are kept apart from single assets. An id of a UnityAsset returns null
        /// here.
        /// </summary>
        public UnityAssetBundle GetUnityAssetBundleById(string id)
        {
            object value;
            if (id != null) {
                if (unityAssetBundlesById == null) {
                    unityAssetBundlesById = new Dictionary<string, object>(unityAssetBundles.Length);
                    UnityAssetBundle item;
                    for (int index = 0, length = unityAssetBundles.Length; index < length; index++) {
                        item = unityAssetBundles[index];
                        unityAssetBundlesById[item.id] = item;
                    }
                }
                unityAssetBundlesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as UnityAssetBundle;
        }

        /// <summary>
        /// AvatarTemplate values by id. Duplicate ids leave only the last avatar reachable through
        /// this getter.
        /// </summary>
        public AvatarTemplate GetAvatarById(string id)
        {
            object value;
            if (id != null) {
                if (avatarsById == null) {
                    avatarsById = new Dictionary<string, object>(avatars.Length);
                    AvatarTemplate item;
                    for (int index = 0, length = avatars.Length; index < length; index++) {
                        item = avatars[index];
                        avatarsById[item.id] = item;
                    }
                }
                avatarsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as AvatarTemplate;
        }

        /// <summary>
        /// Indexes canvases, whose elements are CanvasConfig, and returns that type or null.
        /// </summary>
        public CanvasConfig GetCanvaseById(string id)
        {
            object value;
            if (id != null) {
                if (canvasesById == null) {
                    canvasesById = new Dictionary<string, object>(canvases.Length);
                    CanvasConfig item;
                    for (int index = 0, length = canvases.Length; index < length; index++) {
                        item = canvases[index];
                        canvasesById[item.id] = item;
                    }
                }
                canvasesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as CanvasConfig;
        }

        /// <summary>
        /// Tutorial slides by id. The slide order in the tutorialSlides array is not kept by the
        /// map, so code that needs order should read the array.
        /// </summary>
        public TutorialSlide GetTutorialSlideById(string id)
        {
            object value;
            if (id != null) {
                if (tutorialSlidesById == null) {
                    tutorialSlidesById = new Dictionary<string, object>(tutorialSlides.Length);
                    TutorialSlide item;
                    for (int index = 0, length = tutorialSlides.Length; index < length; index++) {
                        item = tutorialSlides[index];
                        tutorialSlidesById[item.id] = item;
                    }
                }
                tutorialSlidesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as TutorialSlide;
        }

        /// <summary>
        /// Reads the array field pools, whose elements are AssetPoolConfig, into poolsById.
        /// </summary>
        public AssetPoolConfig GetPoolById(string id)
        {
            object value;
            if (id != null) {
                if (poolsById == null) {
                    poolsById = new Dictionary<string, object>(pools.Length);
                    AssetPoolConfig item;
                    for (int index = 0, length = pools.Length; index < length; index++) {
                        item = pools[index];
                        poolsById[item.id] = item;
                    }
                }
                poolsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as AssetPoolConfig;
        }

        /// <summary>
        /// DialogTemplate values by id. The single UIDialogMigration section is a separate object
        /// and is not searched here.
        /// </summary>
        public DialogTemplate GetDialogById(string id)
        {
            object value;
            if (id != null) {
                if (dialogsById == null) {
                    dialogsById = new Dictionary<string, object>(dialogs.Length);
                    DialogTemplate item;
                    for (int index = 0, length = dialogs.Length; index < length; index++) {
                        item = dialogs[index];
                        dialogsById[item.id] = item;
                    }
                }
                dialogsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as DialogTemplate;
        }

        /// <summary>
        /// AdjustEventTemplate values by id, filled from adjustEvents on the first non-null call.
        /// </summary>
        public AdjustEventTemplate GetAdjustEventById(string id)
        {
            object value;
            if (id != null) {
                if (adjustEventsById == null) {
                    adjustEventsById = new Dictionary<string, object>(adjustEvents.Length);
                    AdjustEventTemplate item;
                    for (int index = 0, length = adjustEvents.Length; index < length; index++) {
                        item = adjustEvents[index];
                        adjustEventsById[item.id] = item;
                    }
                }
                adjustEventsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as AdjustEventTemplate;
        }

        /// <summary>
        /// Reads the singular array field dailyRewardSchedule into the plural map
        /// dailyRewardSchedulesById.
        /// </summary>
        public DailyRewardSchedule GetDailyRewardScheduleById(string id)
        {
            object value;
            if (id != null) {
                if (dailyRewardSchedulesById == null) {
                    dailyRewardSchedulesById = new Dictionary<string, object>(dailyRewardSchedule.Length);
                    DailyRewardSchedule item;
                    for (int index = 0, length = dailyRewardSchedule.Length; index < length; index++) {
                        item = dailyRewardSchedule[index];
                        dailyRewardSchedulesById[item.id] = item;
                    }
                }
                dailyRewardSchedulesById.TryGetValue(id, out value);
            } else
                value = null;
            return value as DailyRewardSchedule;
        }

        /// <summary>
        /// LanguageAsset values by id, with the same exact, case-sensitive matching as the other
        /// getters.
        /// </summary>
        public LanguageAsset GetLanguageAssetById(string id)
        {
            object value;
            if (id != null) {
                if (languageAssetsById == null) {
                    languageAssetsById = new Dictionary<string, object>(languageAssets.Length);
                    LanguageAsset item;
                    for (int index = 0, length = languageAssets.Length; index < length; index++) {
                        item = languageAssets[index];
                        languageAssetsById[item.id] = item;
                    }
                }
                languageAssetsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as LanguageAsset;
        }

        /// <summary>
        /// Daily campaigns are indexed apart from campaign levels and campaign groups.
        /// </summary>
        public DailyCampaign GetDailyCampaignById(string id)
        {
            object value;
            if (id != null) {
                if (dailyCampaignsById == null) {
                    dailyCampaignsById = new Dictionary<string, object>(dailyCampaigns.Length);
                    DailyCampaign item;
                    for (int index = 0, length = dailyCampaigns.Length; index < length; index++) {
                        item = dailyCampaigns[index];
                        dailyCampaignsById[item.id] = item;
                    }
                }
                dailyCampaignsById.TryGetValue(id, out value);
            }
            else value = null;
            return value as DailyCampaign;
        }

        /// <summary>
        /// The last getter in the class. It returns the ResourceVisual stored under the id, or null
        /// when the id is null or absent.
        /// </summary>
        public ResourceVisual GetResourceVisualById(string id)
        {
            object value;
            if (id != null) {
                if (resourceVisualsById == null) {
                    resourceVisualsById = new Dictionary<string, object>(resourceVisuals.Length);
                    ResourceVisual item;
                    for (int index = 0, length = resourceVisuals.Length; index < length; index++) {
                        item = resourceVisuals[index];
                        resourceVisualsById[item.id] = item;
                    }
                }
                resourceVisualsById.TryGetValue(id, out value);
            } else
                value = null;
            return value as ResourceVisual;
        }

        /// <summary>
        /// Works in two passes over the same data. First every object is created with CreateStub,
        /// then each receives Populate with its own source entry. Because stubs for all collections
        /// exist before any second-pass call runs, an object filled there can reach any other
        /// object through this config, wherever its collection sits in the list. Each source array
        /// must be non-null; a null one throws NullReferenceException at its Length and leaves the
        /// collections above it already replaced.
        /// </summary>
        public void Populate(GameConfigTO gameConfigTO)
        {
            // Stored first, so version reports the new data even if a later step throws.
            this.gameConfigTO = gameConfigTO;
            // Sections are created before any collection. A null source section skips creation and
            // leaves the field's current value in place.
            if (gameConfigTO.globals != null) _globals = Globals.CreateStub(root, gameConfigTO.globals);
            if (gameConfigTO.uiConfig != null) _uiConfig = UIConfig.CreateStub(root, gameConfigTO.uiConfig);
            if (gameConfigTO.battleConfig != null) _battleConfig = BattleConfig.CreateStub(root, gameConfigTO.battleConfig);
            if (gameConfigTO.leaderboardConfig != null) _leaderboardConfig = LeaderboardsDashboardConfig.CreateStub(root, gameConfigTO.leaderboardConfig);
            if (gameConfigTO.villagerConfig != null) _villagerConfig = VillagerConfig.CreateStub(root, gameConfigTO.villagerConfig);
            if (gameConfigTO.feature != null) _feature = FeatureConfig.CreateStub(root, gameConfigTO.feature);
            if (gameConfigTO.uiDialogMigration != null) _uiDialogMigration = UIDialogMigration.CreateStub(root, gameConfigTO.uiDialogMigration);

            // The source array is kept in a local because the second pass walks it again by index,
            // where its elements line up with buildings at the same positions.
            BuildingTemplateTO[] buildingsResource = gameConfigTO.buildings;
            // A fresh array on every call, even for the same source. An empty source gives a
            // zero-length array, and lookups then miss.
            buildings = new BuildingTemplate[buildingsResource.Length];
            for (int index = 0, length = buildingsResource.Length; index < length; index++) {
                // CreateStub receives this, which equals root. The returned object is the one
                // later lookups and the second pass use.
                buildings[index] = BuildingTemplate.CreateStub(this, buildingsResource[index]);
            }

            // Stubs are created in the listed order, so a CreateStub call can only see arrays
            // assigned above it in this first pass. The second pass has no such limit.
            TroopTemplateTO[] troopsResource = gameConfigTO.troops;
            troops = new TroopTemplate[troopsResource.Length];
            for (int index = 0, length = troopsResource.Length; index < length; index++) {
                troops[index] = TroopTemplate.CreateStub(this, troopsResource[index]);
            }

            // Abilities are created after troops and buildings. If a CreateStub here read those
            // arrays, it would find them already replaced.
            AbilityTemplateTO[] abilitiesResource = gameConfigTO.abilities;
            abilities = new AbilityTemplate[abilitiesResource.Length];
            for (int index = 0, length = abilitiesResource.Length; index < length; index++) {
                abilities[index] = AbilityTemplate.CreateStub(this, abilitiesResource[index]);
            }

            ProjectileTemplateTO[] projectilesResource = gameConfigTO.projectiles;
            projectiles = new ProjectileTemplate[projectilesResource.Length];
            for (int index = 0, length = projectilesResource.Length; index < length; index++) {
                projectiles[index] = ProjectileTemplate.CreateStub(this, projectilesResource[index]);
            }

            EffectTemplateTO[] effectsResource = gameConfigTO.effects;
            effects = new EffectTemplate[effectsResource.Length];
            for (int index = 0, length = effectsResource.Length; index < length; index++) {
                effects[index] = EffectTemplate.CreateStub(this, effectsResource[index]);
            }

            BannerTemplateTO[] bannersResource = gameConfigTO.banners;
            banners = new BannerTemplate[bannersResource.Length];
            for (int index = 0, length = bannersResource.Length; index < length; index++) {
                banners[index] = BannerTemplate.CreateStub(this, bannersResource[index]);
            }

            SpellTemplateTO[] spellsResource = gameConfigTO.spells;
            spells = new SpellTemplate[spellsResource.Length];
            for (int index = 0, length = spellsResource.Length; index < length; index++) {
                spells[index] = SpellTemplate.CreateStub(this, spellsResource[index]);
            }

            // Campaign levels are built here, but campaign groups and daily campaigns are built
            // much later in this pass.
            CampaignLevelTO[] campaignLevelsResource = gameConfigTO.campaignLevels;
            campaignLevels = new CampaignLevel[campaignLevelsResource.Length];
            for (int index = 0, length = campaignLevelsResource.Length; index < length; index++) {
                campaignLevels[index] = CampaignLevel.CreateStub(this, campaignLevelsResource[index]);
            }

            // Formations are built alongside the other collections and paired by index with their
            // source in the second pass.
            FormationTO[] formationsResource = gameConfigTO.formations;
            formations = new Formation[formationsResource.Length];
            for (int index = 0, length = formationsResource.Length; index < length; index++) {
                formations[index] = Formation.CreateStub(this, formationsResource[index]);
            }

            TitanTemplateTO[] titansResource = gameConfigTO.titans;
            titans = new TitanTemplate[titansResource.Length];
            for (int index = 0, length = titansResource.Length; index < length; index++) {
                titans[index] = TitanTemplate.CreateStub(this, titansResource[index]);
            }

            TroopViewTO[] troopViewsResource = gameConfigTO.troopViews;
            troopViews = new TroopView[troopViewsResource.Length];
            for (int index = 0, length = troopViewsResource.Length; index < length; index++) {
                troopViews[index] = TroopView.CreateStub(this, troopViewsResource[index]);
            }

            ScalingSpriteTO[] scalingSpritesResource = gameConfigTO.scalingSprites;
            scalingSprites = new ScalingSprite[scalingSpritesResource.Length];
            for (int index = 0, length = scalingSpritesResource.Length; index < length; index++) {
                scalingSprites[index] = ScalingSprite.CreateStub(this, scalingSpritesResource[index]);
            }

            ShopCategoryTO[] shopCategoriesResource = gameConfigTO.shopCategories;
            shopCategories = new ShopCategory[shopCategoriesResource.Length];
            for (int index = 0, length = shopCategoriesResource.Length; index < length; index++) {
                shopCategories[index] = ShopCategory.CreateStub(this, shopCategoriesResource[index]);
            }

            ResourceBundleTO[] resourceBundlesResource = gameConfigTO.resourceBundles;
            resourceBundles = new ResourceBundle[resourceBundlesResource.Length];
            for (int index = 0, length = resourceBundlesResource.Length; index < length; index++) {
                resourceBundles[index] = ResourceBundle.CreateStub(this, resourceBundlesResource[index]);
            }

            RequirementTemplateTO[] requirementsResource = gameConfigTO.requirements;
            requirements = new RequirementTemplate[requirementsResource.Length];
            for (int index = 0, length = requirementsResource.Length; index < length; index++) {
                requirements[index] = RequirementTemplate.CreateStub(this, requirementsResource[index]);
            }

            UpgradePathTO[] upgradePathsResource = gameConfigTO.upgradePaths;
            upgradePaths = new UpgradePath[upgradePathsResource.Length];
            for (int index = 0, length = upgradePathsResource.Length; index < length; index++) {
                upgradePaths[index] = UpgradePath.CreateStub(this, upgradePathsResource[index]);
            }

            // Titan upgrade paths follow the plain upgrade paths. Titan mastery paths are created
            // much further down.
            TitanUpgradePathTO[] titanUpgradePathsResource = gameConfigTO.titanUpgradePaths;
            titanUpgradePaths = new TitanUpgradePath[titanUpgradePathsResource.Length];
            for (int index = 0, length = titanUpgradePathsResource.Length; index < length; index++) {
                titanUpgradePaths[index] = TitanUpgradePath.CreateStub(this, titanUpgradePathsResource[index]);
            }

            AllianceRoleTO[] allianceRoleConfigsResource = gameConfigTO.allianceRoleConfigs;
            allianceRoleConfigs = new AllianceRole[allianceRoleConfigsResource.Length];
            for (int index = 0, length = allianceRoleConfigsResource.Length; index < length; index++) {
                allianceRoleConfigs[index] = AllianceRole.CreateStub(this, allianceRoleConfigsResource[index]);
            }

            PerkTemplateTO[] perksResource = gameConfigTO.perks;
            perks = new PerkTemplate[perksResource.Length];
            for (int index = 0, length = perksResource.Length; index < length; index++) {
                perks[index] = PerkTemplate.CreateStub(this, perksResource[index]);
            }

            AllianceProjectTemplateTO[] allianceProjectsResource = gameConfigTO.allianceProjects;
            allianceProjects = new AllianceProjectTemplate[allianceProjectsResource.Length];
            for (int index = 0, length = allianceProjectsResource.Length; index < length; index++) {
                allianceProjects[index] = AllianceProjectTemplate.CreateStub(this, allianceProjectsResource[index]);
            }

            ContestTemplateTO[] contestsResource = gameConfigTO.contests;
            contests = new ContestTemplate[contestsResource.Length];
            for (int index = 0, length = contestsResource.Length; index < length; index++) {
                contests[index] = ContestTemplate.CreateStub(this, contestsResource[index]);
            }

            EmblemLayerTO[] emblemsResource = gameConfigTO.emblems;
            emblems = new EmblemLayer[emblemsResource.Length];
            for (int index = 0, length = emblemsResource.Length; index < length; index++) {
                emblems[index] = EmblemLayer.CreateStub(this, emblemsResource[index]);
            }

            PatternLayerTO[] patternsResource = gameConfigTO.patterns;
            patterns = new PatternLayer[patternsResource.Length];
            for (int index = 0, length = patternsResource.Length; index < length; index++) {
                patterns[index] = PatternLayer.CreateStub(this, patternsResource[index]);
            }

            FlagColourTO[] flagColoursResource = gameConfigTO.flagColours;
            flagColours = new FlagColour[flagColoursResource.Length];
            for (int index = 0, length = flagColoursResource.Length; index < length; index++) {
                flagColours[index] = FlagColour.CreateStub(this, flagColoursResource[index]);
            }

            VillagerPathNodeTO[] villagerPathsResource = gameConfigTO.villagerPaths;
            villagerPaths = new VillagerPathNode[villagerPathsResource.Length];
            for (int index = 0, length = villagerPathsResource.Length; index < length; index++) {
                villagerPaths[index] = VillagerPathNode.CreateStub(this, villagerPathsResource[index]);
            }

            ActionGroupTO[] actionGroupsResource = gameConfigTO.actionGroups;
            actionGroups = new ActionGroup[actionGroupsResource.Length];
            for (int index = 0, length = actionGroupsResource.Length; index < length; index++) {
                actionGroups[index] = ActionGroup.CreateStub(this, actionGroupsResource[index]);
            }

            PlayerSwitchTO[] playerSwitchesResource = gameConfigTO.playerSwitches;
            playerSwitches = new PlayerSwitch[playerSwitchesResource.Length];
            for (int index = 0, length = playerSwitchesResource.Length; index < length; index++) {
                playerSwitches[index] = PlayerSwitch.CreateStub(this, playerSwitchesResource[index]);
            }

            UnityAssetTO[] unityAssetsResource = gameConfigTO.unityAssets;
            unityAssets = new UnityAsset[unityAssetsResource.Length];
            for (int index = 0, length = unityAssetsResource.Length; index < length; index++) {
                unityAssets[index] = UnityAsset.CreateStub(this, unityAssetsResource[index]);
            }

            // The local keeps the singular spelling of the field it mirrors.
            NewsFeedTemplateTO[] newsFeedTemplateResource = gameConfigTO.newsFeedTemplate;
            newsFeedTemplate = new NewsFeedTemplate[newsFeedTemplateResource.Length];
            for (int index = 0, length = newsFeedTemplateResource.Length; index < length; index++) {
                newsFeedTemplate[index] = NewsFeedTemplate.CreateStub(this, newsFeedTemplateResource[index]);
            }

            FeedbackGroupTO[] feedbackGroupsResource = gameConfigTO.feedbackGroups;
            feedbackGroups = new FeedbackGroup[feedbackGroupsResource.Length];
            for (int index = 0, length = feedbackGroupsResource.Length; index < length; index++) {
                feedbackGroups[index] = FeedbackGroup.CreateStub(this, feedbackGroupsResource[index]);
            }

            FeedbackLayerTO[] feedbackLayerResource = gameConfigTO.feedbackLayer;
            feedbackLayer = new FeedbackLayer[feedbackLayerResource.Length];
            for (int index = 0, length = feedbackLayerResource.Length; index < length; index++) {
                feedbackLayer[index] = FeedbackLayer.CreateStub(this, feedbackLayerResource[index]);
            }

            QuestTemplateTO[] questsResource = gameConfigTO.quests;
            quests = new QuestTemplate[questsResource.Length];
            for (int index = 0, length = questsResource.Length; index < length; index++) {
                quests[index] = QuestTemplate.CreateStub(this, questsResource[index]);
            }

            PlayerStatTO[] playerStatsResource = gameConfigTO.playerStats;
            playerStats = new PlayerStat[playerStatsResource.Length];
            for (int index = 0, length = playerStatsResource.Length; index < length; index++) {
                playerStats[index] = PlayerStat.CreateStub(this, playerStatsResource[index]);
            }

            NotificationTemplateTO[] notificationsResource = gameConfigTO.notifications;
            notifications = new NotificationTemplate[notificationsResource.Length];
            for (int index = 0, length = notificationsResource.Length; index < length; index++) {
                notifications[index] = NotificationTemplate.CreateStub(this, notificationsResource[index]);
            }

            BaseBoostTO[] boostsResource = gameConfigTO.boosts;
            boosts = new BaseBoost[boostsResource.Length];
            for (int index = 0, length = boostsResource.Length; index < length; index++) {
                boosts[index] = BaseBoost.CreateStub(this, boostsResource[index]);
            }

            TooltipConfigTO[] tooltipConfigsResource = gameConfigTO.tooltipConfigs;
            tooltipConfigs = new TooltipConfig[tooltipConfigsResource.Length];
            for (int index = 0, length = tooltipConfigsResource.Length; index < length; index++) {
                tooltipConfigs[index] = TooltipConfig.CreateStub(this, tooltipConfigsResource[index]);
            }

            ShopChestItemTO[] shopChestsResource = gameConfigTO.shopChests;
            shopChests = new ShopChestItem[shopChestsResource.Length];
            for (int index = 0, length = shopChestsResource.Length; index < length; index++) {
                shopChests[index] = ShopChestItem.CreateStub(this, shopChestsResource[index]);
            }

            // The local is named buildingFxsResource while the field is buildingFx. The second
            // pass below reuses this same local.
            BuildingFxGroupTO[] buildingFxsResource = gameConfigTO.buildingFx;
            buildingFx = new BuildingFxGroup[buildingFxsResource.Length];
            for (int index = 0, length = buildingFxsResource.Length; index < length; index++) {
                buildingFx[index] = BuildingFxGroup.CreateStub(this, buildingFxsResource[index]);
            }

            TitanMasteryPathTO[] titanMasteryPathsResource = gameConfigTO.titanMasteryPaths;
            titanMasteryPaths = new TitanMasteryPath[titanMasteryPathsResource.Length];
            for (int index = 0, length = titanMasteryPathsResource.Length; index < length; index++) {
                titanMasteryPaths[index] = TitanMasteryPath.CreateStub(this, titanMasteryPathsResource[index]);
            }

            DefensiveAbilityTemplateTO[] defensiveAbilitiesResource = gameConfigTO.defensiveAbilities;
            defensiveAbilities = new DefensiveAbilityTemplate[defensiveAbilitiesResource.Length];
            for (int index = 0, length = defensiveAbilitiesResource.Length; index < length; index++) {
                defensiveAbilities[index] = DefensiveAbilityTemplate.CreateStub(this, defensiveAbilitiesResource[index]);
            }

            InAppPurchaseSkuTO[] inAppPurchaseSkusResource = gameConfigTO.inAppPurchaseSkus;
            inAppPurchaseSkus = new InAppPurchaseSku[inAppPurchaseSkusResource.Length];
            for (int index = 0, length = inAppPurchaseSkusResource.Length; index < length; index++) {
                inAppPurchaseSkus[index] = InAppPurchaseSku.CreateStub(this, inAppPurchaseSkusResource[index]);
            }

            InAppPurchaseBundleItemTO[] inAppPurchaseBundleItemsResource = gameConfigTO.inAppPurchaseBundleItems;
            inAppPurchaseBundleItems = new InAppPurchaseBundleItem[inAppPurchaseBundleItemsResource.Length];
            for (int index = 0, length = inAppPurchaseBundleItemsResource.Length; index < length; index++) {
                inAppPurchaseBundleItems[index] = InAppPurchaseBundleItem.CreateStub(this, inAppPurchaseBundleItemsResource[index]);
            }

            BuildingInfoTemplateTO[] buildingInfoTemplatesResource = gameConfigTO.buildingInfoTemplates;
            buildingInfoTemplates = new BuildingInfoTemplate[buildingInfoTemplatesResource.Length];
            for (int index = 0, length = buildingInfoTemplatesResource.Length; index < length; index++) {
                buildingInfoTemplates[index] = BuildingInfoTemplate.CreateStub(this, buildingInfoTemplatesResource[index]);
            }

            InAppPurchaseBundleTO[] inAppPurchaseBundlesResource = gameConfigTO.inAppPurchaseBundles;
            inAppPurchaseBundles = new InAppPurchaseBundle[inAppPurchaseBundlesResource.Length];
            for (int index = 0, length = inAppPurchaseBundlesResource.Length; index < length; index++) {
                inAppPurchaseBundles[index] = InAppPurchaseBundle.CreateStub(this, inAppPurchaseBundlesResource[index]);
            }

            InAppPurchaseTimelineTO[] inAppPurchaseBundleTimelinesResource = gameConfigTO.inAppPurchaseBundleTimelines;
            inAppPurchaseBundleTimelines = new InAppPurchaseTimeline[inAppPurchaseBundleTimelinesResource.Length];
            for (int index = 0, length = inAppPurchaseBundleTimelinesResource.Length; index < length; index++) {
                inAppPurchaseBundleTimelines[index] = InAppPurchaseTimeline.CreateStub(this, inAppPurchaseBundleTimelinesResource[index]);
            }

            // pvpBattleConfig is an array of PVPBattleConfig, built like the other collections
            // despite its singular name.
            PVPBattleConfigTO[] pvpBattleConfigResource = gameConfigTO.pvpBattleConfig;
            pvpBattleConfig = new PVPBattleConfig[pvpBattleConfigResource.Length];
            for (int index = 0, length = pvpBattleConfigResource.Length; index < length; index++) {
                pvpBattleConfig[index] = PVPBattleConfig.CreateStub(this, pvpBattleConfigResource[index]);
            }

            ClientChestTemplateTO[] clientChestsResource = gameConfigTO.clientChests;
            clientChests = new ClientChestTemplate[clientChestsResource.Length];
            for (int index = 0, length = clientChestsResource.Length; index < length; index++) {
                clientChests[index] = ClientChestTemplate.CreateStub(this, clientChestsResource[index]);
            }

            CampaignGroupTO[] campaignGroupsResource = gameConfigTO.campaignGroups;
            campaignGroups = new CampaignGroup[campaignGroupsResource.Length];
            for (int index = 0, length = campaignGroupsResource.Length; index < length; index++) {
                campaignGroups[index] = CampaignGroup.CreateStub(this, campaignGroupsResource[index]);
            }

            // Timeline steps are created after the timelines themselves, but both exist before
            // either is populated.
            InAppPurchaseTimelineStepTO[] inAppPurchaseBundleTimelineStepsResource = gameConfigTO.inAppPurchaseBundleTimelineSteps;
            inAppPurchaseBundleTimelineSteps = new InAppPurchaseTimelineStep[inAppPurchaseBundleTimelineStepsResource.Length];
            for (int index = 0, length = inAppPurchaseBundleTimelineStepsResource.Length; index < length; index++) {
                inAppPurchaseBundleTimelineSteps[index] = InAppPurchaseTimelineStep.CreateStub(this, inAppPurchaseBundleTimelineStepsResource[index]);
            }

            RarityTO[] raritiesResource = gameConfigTO.rarities;
            rarities = new Rarity[raritiesResource.Length];
            for (int index = 0, length = raritiesResource.Length; index < length; index++) {
                rarities[index] = Rarity.CreateStub(this, raritiesResource[index]);
            }

            EnhanceMaterialTemplateTO[] enhanceMaterialsResource = gameConfigTO.enhanceMaterials;
            enhanceMaterials = new EnhanceMaterialTemplate[enhanceMaterialsResource.Length];
            for (int index = 0, length = enhanceMaterialsResource.Length; index < length; index++) {
                enhanceMaterials[index] = EnhanceMaterialTemplate.CreateStub(this, enhanceMaterialsResource[index]);
            }

            UnityAssetBundleTO[] unityAssetBundlesResource = gameConfigTO.unityAssetBundles;
            unityAssetBundles = new UnityAssetBundle[unityAssetBundlesResource.Length];
            for (int index = 0, length = unityAssetBundlesResource.Length; index < length; index++) {
                unityAssetBundles[index] = UnityAssetBundle.CreateStub(this, unityAssetBundlesResource[index]);
            }

            AvatarTemplateTO[] avatarsResource = gameConfigTO.avatars;
            avatars = new AvatarTemplate[avatarsResource.Length];
            for (int index = 0, length = avatarsResource.Length; index < length; index++) {
                avatars[index] = AvatarTemplate.CreateStub(this, avatarsResource[index]);
            }

            AlliancePortalTemplateTO[] alliancePortalsResource = gameConfigTO.alliancePortals;
            alliancePortals = new AlliancePortalTemplate[alliancePortalsResource.Length];
            for (int index = 0, length = alliancePortalsResource.Length; index < length; index++) {
                alliancePortals[index] = AlliancePortalTemplate.CreateStub(this, alliancePortalsResource[index]);
            }

            FontConfigTO[] fontsResource = gameConfigTO.fonts;
            fonts = new FontConfig[fontsResource.Length];
            for (int index = 0, length = fontsResource.Length; index < length; index++) {
                fonts[index] = FontConfig.CreateStub(this, fontsResource[index]);
            }

            CanvasConfigTO[] canvasesResource = gameConfigTO.canvases;
            canvases = new CanvasConfig[canvasesResource.Length];
            for (int index = 0, length = canvasesResource.Length; index < length; index++) {
                canvases[index] = CanvasConfig.CreateStub(this, canvasesResource[index]);
            }

            FaqCategoryTO[] faqCategoriesResource = gameConfigTO.faqCategories;
            faqCategories = new FaqCategory[faqCategoriesResource.Length];
            for (int index = 0, length = faqCategoriesResource.Length; index < length; index++) {
                faqCategories[index] = FaqCategory.CreateStub(this, faqCategoriesResource[index]);
            }

            TutorialSlideTO[] tutorialSlidesResource = gameConfigTO.tutorialSlides;
            tutorialSlides = new TutorialSlide[tutorialSlidesResource.Length];
            for (int index = 0, length = tutorialSlidesResource.Length; index < length; index++) {
                tutorialSlides[index] = TutorialSlide.CreateStub(this, tutorialSlidesResource[index]);
            }

            AssetPoolConfigTO[] poolsResource = gameConfigTO.pools;
            pools = new AssetPoolConfig[poolsResource.Length];
            for (int index = 0, length = poolsResource.Length; index < length; index++) {
                pools[index] = AssetPoolConfig.CreateStub(this, poolsResource[index]);
            }

            DialogTemplateTO[] dialogsResource = gameConfigTO.dialogs;
            dialogs = new DialogTemplate[dialogsResource.Length];
            for (int index = 0, length = dialogsResource.Length; index < length; index++) {
                dialogs[index] = DialogTemplate.CreateStub(this, dialogsResource[index]);
            }

            AdjustEventTemplateTO[] adjustEventsResource = gameConfigTO.adjustEvents;
            adjustEvents = new AdjustEventTemplate[adjustEventsResource.Length];
            for (int index = 0, length = adjustEventsResource.Length; index < length; index++) {
                adjustEvents[index] = AdjustEventTemplate.CreateStub(this, adjustEventsResource[index]);
            }

            DailyRewardScheduleTO[] dailyRewardScheduleResource = gameConfigTO.dailyRewardSchedule;
            dailyRewardSchedule = new DailyRewardSchedule[dailyRewardScheduleResource.Length];
            for (int index = 0, length = dailyRewardScheduleResource.Length; index < length; index++) {
                dailyRewardSchedule[index] = DailyRewardSchedule.CreateStub(this, dailyRewardScheduleResource[index]);
            }

            LanguageAssetTO[] languageAssetsResource = gameConfigTO.languageAssets;
            languageAssets = new LanguageAsset[languageAssetsResource.Length];
            for (int index = 0, length = languageAssetsResource.Length; index < length; index++) {
                languageAssets[index] = LanguageAsset.CreateStub(this, languageAssetsResource[index]);
            }

            DailyCampaignTO[] dailyCampaignsResource = gameConfigTO.dailyCampaigns;
            dailyCampaigns = new DailyCampaign[dailyCampaignsResource.Length];
            for (int index = 0, length = dailyCampaignsResource.Length; index < length; index++) {
                dailyCampaigns[index] = DailyCampaign.CreateStub(this, dailyCampaignsResource[index]);
            }

            ResourceVisualTO[] resourceVisualsResource = gameConfigTO.resourceVisuals;
            resourceVisuals = new ResourceVisual[resourceVisualsResource.Length];
            for (int index = 0, length = resourceVisualsResource.Length; index < length; index++) {
                resourceVisuals[index] = ResourceVisual.CreateStub(this, resourceVisualsResource[index]);
            }

            // The final collection of the first pass. After this, every stub array holds new
            // objects that are not yet populated.
            ResourceDropEventCloneTO[] resourceDropEventClonesResource = gameConfigTO.resourceDropEventClones;
            resourceDropEventClones = new ResourceDropEventClone[resourceDropEventClonesResource.Length];
            for (int index = 0, length = resourceDropEventClonesResource.Length; index < length; index++) {
                resourceDropEventClones[index] = ResourceDropEventClone.CreateStub(this, resourceDropEventClonesResource[index]);
            }

            // The second pass begins only now that every stub array exists, with sections first
            // and then collections in creation order. The guard tests the section object, not its
            // source. On a repeated Populate where the source section is null but an earlier
            // object exists, that earlier object's Populate receives null.
            if (_globals != null) _globals.Populate(gameConfigTO.globals);
            if (_uiConfig != null) _uiConfig.Populate(gameConfigTO.uiConfig);
            if (_battleConfig != null) _battleConfig.Populate(gameConfigTO.battleConfig);
            if (_leaderboardConfig != null) _leaderboardConfig.Populate(gameConfigTO.leaderboardConfig);
            if (_villagerConfig != null) _villagerConfig.Populate(gameConfigTO.villagerConfig);
            if (_feature != null) _feature.Populate(gameConfigTO.feature);
            // Last of the seven section Populate calls. Each receives the same source field that
            // decided whether the section was created.
            if (_uiDialogMigration != null) _uiDialogMigration.Populate(gameConfigTO.uiDialogMigration);

            // Index i of buildings is populated from source entry i, the same pairing used when
            // the stub was made.
            for (int index = 0, length = buildingsResource.Length; index < length; index++) {
                buildings[index].Populate(buildingsResource[index]);
            }

            // Troops are populated after buildings. Every troop stub already exists, so another
            // object populated earlier could already hold a troop reference.
            for (int index = 0, length = troopsResource.Length; index < length; index++) {
                troops[index].Populate(troopsResource[index]);
            }

            // The stored array is not re-read for its length. The loop bound comes from the source
            // local, which is the same length as the array built from it.
            for (int index = 0, length = abilitiesResource.Length; index < length; index++) {
                abilities[index].Populate(abilitiesResource[index]);
            }

            for (int index = 0, length = projectilesResource.Length; index < length; index++) {
                projectiles[index].Populate(projectilesResource[index]);
            }

            for (int index = 0, length = effectsResource.Length; index < length; index++) {
                effects[index].Populate(effectsResource[index]);
            }

            for (int index = 0, length = bannersResource.Length; index < length; index++) {
                banners[index].Populate(bannersResource[index]);
            }

            for (int index = 0, length = spellsResource.Length; index < length; index++) {
                spells[index].Populate(spellsResource[index]);
            }

            // Campaign levels are populated here, before the campaign groups that come near the
            // end of this pass.
            for (int index = 0, length = campaignLevelsResource.Length; index < length; index++) {
                campaignLevels[index].Populate(campaignLevelsResource[index]);
            }

            for (int index = 0, length = formationsResource.Length; index < length; index++) {
                formations[index].Populate(formationsResource[index]);
            }

            // Titans are populated after their stubs and all others exist, so a titan's Populate
            // can reach, for example, a TitanUpgradePath stub that is not yet filled in.
            for (int index = 0, length = titansResource.Length; index < length; index++) {
                titans[index].Populate(titansResource[index]);
            }

            for (int index = 0, length = troopViewsResource.Length; index < length; index++) {
                troopViews[index].Populate(troopViewsResource[index]);
            }

            for (int index = 0, length = scalingSpritesResource.Length; index < length; index++) {
                scalingSprites[index].Populate(scalingSpritesResource[index]);
            }

            for (int index = 0, length = shopCategoriesResource.Length; index < length; index++) {
                shopCategories[index].Populate(shopCategoriesResource[index]);
            }

            for (int index = 0, length = resourceBundlesResource.Length; index < length; index++) {
                resourceBundles[index].Populate(resourceBundlesResource[index]);
            }

            for (int index = 0, length = requirementsResource.Length; index < length; index++) {
                requirements[index].Populate(requirementsResource[index]);
            }

            for (int index = 0, length = upgradePathsResource.Length; index < length; index++) {
                upgradePaths[index].Populate(upgradePathsResource[index]);
            }

            for (int index = 0, length = titanUpgradePathsResource.Length; index < length; index++) {
                titanUpgradePaths[index].Populate(titanUpgradePathsResource[index]);
            }

            for (int index = 0, length = allianceRoleConfigsResource.Length; index < length; index++) {
                allianceRoleConfigs[index].Populate(allianceRoleConfigsResource[index]);
            }

            for (int index = 0, length = perksResource.Length; index < length; index++) {
                perks[index].Populate(perksResource[index]);
            }

            for (int index = 0, length = allianceProjectsResource.Length; index < length; index++) {
                allianceProjects[index].Populate(allianceProjectsResource[index]);
            }

            for (int index = 0, length = contestsResource.Length; index < length; index++) {
                contests[index].Populate(contestsResource[index]);
            }

            for (int index = 0, length = emblemsResource.Length; index < length; index++) {
                emblems[index].Populate(emblemsResource[index]);
            }

            for (int index = 0, length = patternsResource.Length; index < length; index++) {
                patterns[index].Populate(patternsResource[index]);
            }

            for (int index = 0, length = flagColoursResource.Length; index < length; index++) {
                flagColours[index].Populate(flagColoursResource[index]);
            }

            for (int index = 0, length = villagerPathsResource.Length; index < length; index++) {
                villagerPaths[index].Populate(villagerPathsResource[index]);
            }

            // Action groups have no getter shown here, but they still receive their second-pass
            // Populate in the listed order.
            for (int index = 0, length = actionGroupsResource.Length; index < length; index++) {
                actionGroups[index].Populate(actionGroupsResource[index]);
            }

            for (int index = 0, length = playerSwitchesResource.Length; index < length; index++) {
                playerSwitches[index].Populate(playerSwitchesResource[index]);
            }

            for (int index = 0, length = unityAssetsResource.Length; index < length; index++) {
                unityAssets[index].Populate(unityAssetsResource[index]);
            }

            // Uses the singular array and local names set up in the first pass.
            for (int index = 0, length = newsFeedTemplateResource.Length; index < length; index++) {
                newsFeedTemplate[index].Populate(newsFeedTemplateResource[index]);
            }

            for (int index = 0, length = feedbackGroupsResource.Length; index < length; index++) {
                feedbackGroups[index].Populate(feedbackGroupsResource[index]);
            }

            for (int index = 0, length = feedbackLayerResource.Length; index < length; index++) {
                feedbackLayer[index].Populate(feedbackLayerResource[index]);
            }

            for (int index = 0, length = questsResource.Length; index < length; index++) {
                quests[index].Populate(questsResource[index]);
            }

            for (int index = 0, length = playerStatsResource.Length; index < length; index++) {
                playerStats[index].Populate(playerStatsResource[index]);
            }

            // Notifications are populated in the same index order as they were created.
            for (int index = 0, length = notificationsResource.Length; index < length; index++) {
                notifications[index].Populate(notificationsResource[index]);
            }

            for (int index = 0, length = boostsResource.Length; index < length; index++) {
                boosts[index].Populate(boostsResource[index]);
            }

            for (int index = 0, length = tooltipConfigsResource.Length; index < length; index++) {
                tooltipConfigs[index].Populate(tooltipConfigsResource[index]);
            }

            for (int index = 0, length = shopChestsResource.Length; index < length; index++) {
                shopChests[index].Populate(shopChestsResource[index]);
            }

            // The buildingFx elements are filled from buildingFxsResource, pairing field and local
            // by index.
            for (int index = 0, length = buildingFxsResource.Length; index < length; index++) {
                buildingFx[index].Populate(buildingFxsResource[index]);
            }

            for (int index = 0, length = titanMasteryPathsResource.Length; index < length; index++) {
                titanMasteryPaths[index].Populate(titanMasteryPathsResource[index]);
            }

            for (int index = 0, length = defensiveAbilitiesResource.Length; index < length; index++) {
                defensiveAbilities[index].Populate(defensiveAbilitiesResource[index]);
            }

            for (int index = 0, length = inAppPurchaseSkusResource.Length; index < length; index++) {
                inAppPurchaseSkus[index].Populate(inAppPurchaseSkusResource[index]);
            }

            for (int index = 0, length = inAppPurchaseBundleItemsResource.Length; index < length; index++) {
                inAppPurchaseBundleItems[index].Populate(inAppPurchaseBundleItemsResource[index]);
            }

            for (int index = 0, length = buildingInfoTemplatesResource.Length; index < length; index++) {
                buildingInfoTemplates[index].Populate(buildingInfoTemplatesResource[index]);
            }

            for (int index = 0, length = inAppPurchaseBundlesResource.Length; index < length; index++) {
                inAppPurchaseBundles[index].Populate(inAppPurchaseBundlesResource[index]);
            }

            for (int index = 0, length = inAppPurchaseBundleTimelinesResource.Length; index < length; index++) {
                inAppPurchaseBundleTimelines[index].Populate(inAppPurchaseBundleTimelinesResource[index]);
            }

            // Each PVPBattleConfig element receives its matching source entry.
            for (int index = 0, length = pvpBattleConfigResource.Length; index < length; index++) {
                pvpBattleConfig[index].Populate(pvpBattleConfigResource[index]);
            }

            for (int index = 0, length = clientChestsResource.Length; index < length; index++) {
                clientChests[index].Populate(clientChestsResource[index]);
            }

            for (int index = 0, length = campaignGroupsResource.Length; index < length; index++) {
                campaignGroups[index].Populate(campaignGroupsResource[index]);
            }

            // Timeline steps are populated after their timelines have been populated.
            for (int index = 0, length = inAppPurchaseBundleTimelineStepsResource.Length; index < length; index++) {
                inAppPurchaseBundleTimelineSteps[index].Populate(inAppPurchaseBundleTimelineStepsResource[index]);
            }

            for (int index = 0, length = raritiesResource.Length; index < length; index++) {
                rarities[index].Populate(raritiesResource[index]);
            }

            for (int index = 0, length = enhanceMaterialsResource.Length; index < length; index++) {
                enhanceMaterials[index].Populate(enhanceMaterialsResource[index]);
            }

            for (int index = 0, length = unityAssetBundlesResource.Length; index < length; index++) {
                unityAssetBundles[index].Populate(unityAssetBundlesResource[index]);
            }

            for (int index = 0, length = avatarsResource.Length; index < length; index++) {
                avatars[index].Populate(avatarsResource[index]);
            }

            // Alliance portals are filled here, separately from alliance projects, which were
            // populated earlier.
            for (int index = 0, length = alliancePortalsResource.Length; index < length; index++) {
                alliancePortals[index].Populate(alliancePortalsResource[index]);
            }

            for (int index = 0, length = fontsResource.Length; index < length; index++) {
                fonts[index].Populate(fontsResource[index]);
            }

            for (int index = 0, length = canvasesResource.Length; index < length; index++) {
                canvases[index].Populate(canvasesResource[index]);
            }

            for (int index = 0, length = faqCategoriesResource.Length; index < length; index++) {
                faqCategories[index].Populate(faqCategoriesResource[index]);
            }

            for (int index = 0, length = tutorialSlidesResource.Length; index < length; index++) {
                tutorialSlides[index].Populate(tutorialSlidesResource[index]);
            }

            // Asset pool configs receive their source entries in index order.
            for (int index = 0, length = poolsResource.Length; index < length; index++) {
                pools[index].Populate(poolsResource[index]);
            }

            for (int index = 0, length = dialogsResource.Length; index < length; index++) {
                dialogs[index].Populate(dialogsResource[index]);
            }

            for (int index = 0, length = adjustEventsResource.Length; index < length; index++) {
                adjustEvents[index].Populate(adjustEventsResource[index]);
            }

            // Daily reward schedules are populated from the singular-named local.
            for (int index = 0, length = dailyRewardScheduleResource.Length; index < length; index++) {
                dailyRewardSchedule[index].Populate(dailyRewardScheduleResource[index]);
            }

            for (int index = 0, length = languageAssetsResource.Length; index < length; index++) {
                languageAssets[index].Populate(languageAssetsResource[index]);
            }

            for (int index = 0, length = dailyCampaignsResource.Length; index < length; index++) {
                dailyCampaigns[index].Populate(dailyCampaignsResource[index]);
            }

            for (int index = 0, length = resourceVisualsResource.Length; index < length; index++) {
                resourceVisuals[index].Populate(resourceVisualsResource[index]);
            }

            // The final step. Once it returns, every collection and section reflects the new
            // source, but any map built by an earlier lookup still indexes the array from before.
            for (int index = 0, length = resourceDropEventClonesResource.Length; index < length; index++) {
                resourceDropEventClones[index].Populate(resourceDropEventClonesResource[index]);
            }
        }
    }
}
