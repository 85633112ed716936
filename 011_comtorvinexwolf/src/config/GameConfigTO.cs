/*
 * Defines the top-level serialized game configuration: one protobuf-net contract whose numbered
 * members carry a version string, seven single sub-messages and 66 repeated lists of records,
 * among them the effect, banner, avatar and pool records wrapped by the classes above. Reading
 * fills each field by its tag number. Anything that arrives under a number not declared here is
 * kept in the extension object rather than dropped. The class holds data only; it performs no
 * lookups, ordering or validation, so matching ids between lists is left to whatever consumes it.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"GameConfigTO")]
	public partial class GameConfigTO : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Holds the fields read under unknown tag numbers. protobuf-net reaches it through
		/// GetExtensionObject, and keeping it lets those fields be written back out when the
		/// message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// With a DefaultValue of an empty string, an empty version is not written to the wire, and
		/// a message without tag 1 reads back as an empty string rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string version = "";
		
		
		/// <summary>
		/// This and the other single sub-messages up to tag 8 start as null, so a configuration
		/// that omits one leaves its field null and readers must check before use. If the same tag
		/// appears twice in a stream, protobuf merges the second occurrence into the object built
		/// from the first instead of replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"globals", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public GlobalsTO globals = null;
		
		
		/// <summary>
		/// The Name values only label the fields; the binary encoding is keyed by the number.
		/// Renaming a C# field leaves stored data readable, while changing a number does not.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"uiConfig", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public UIConfigTO uiConfig = null;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"battleConfig", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BattleConfigTO battleConfig = null;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"leaderboardConfig", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public LeaderboardsDashboardConfigTO leaderboardConfig = null;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"villagerConfig", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public VillagerConfigTO villagerConfig = null;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"feature", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FeatureConfigTO feature = null;
		
		
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"uiDialogMigration", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public UIDialogMigrationTO uiDialogMigration = null;
		
		/// <summary>
		/// Every member from here on is a repeated field. Each list starts as a zero-length array,
		/// so a message with no entries under a tag still yields an empty array rather than null.
		/// Entries keep their stream order, and entries under one tag that are split apart are
		/// joined: two buildings entries, then other fields, then one more buildings entry give a
		/// three-element array.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BuildingTemplateTO[] buildings = new BuildingTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TroopTemplateTO[] troops = new TroopTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"abilities", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AbilityTemplateTO[] abilities = new AbilityTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"projectiles", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ProjectileTemplateTO[] projectiles = new ProjectileTemplateTO[0];
		
		/// <summary>
		/// Carries the EffectTemplateTO records that EffectTemplate wraps. Each marks id and
		/// effectTime as required on the wire, yet nothing in this class checks for them, or for
		/// two records that share an id.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public EffectTemplateTO[] effects = new EffectTemplateTO[0];
		
		/// <summary>
		/// Each banner record nests its own entity record inside it, so entity data for banners
		/// travels within this list rather than under a separate top-level tag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"banners", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BannerTemplateTO[] banners = new BannerTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"spells", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public SpellTemplateTO[] spells = new SpellTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"campaignLevels", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public CampaignLevelTO[] campaignLevels = new CampaignLevelTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"formations", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FormationTO[] formations = new FormationTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"titans", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TitanTemplateTO[] titans = new TitanTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"troopViews", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TroopViewTO[] troopViews = new TroopViewTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"scalingSprites", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ScalingSpriteTO[] scalingSprites = new ScalingSpriteTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"shopCategories", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ShopCategoryTO[] shopCategories = new ShopCategoryTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"resourceBundles", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ResourceBundleTO[] resourceBundles = new ResourceBundleTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"requirements", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public RequirementTemplateTO[] requirements = new RequirementTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"upgradePaths", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public UpgradePathTO[] upgradePaths = new UpgradePathTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"titanUpgradePaths", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TitanUpgradePathTO[] titanUpgradePaths = new TitanUpgradePathTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"allianceRoleConfigs", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AllianceRoleTO[] allianceRoleConfigs = new AllianceRoleTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"perks", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public PerkTemplateTO[] perks = new PerkTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"allianceProjects", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AllianceProjectTemplateTO[] allianceProjects = new AllianceProjectTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"contests", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ContestTemplateTO[] contests = new ContestTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"emblems", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public EmblemLayerTO[] emblems = new EmblemLayerTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"patterns", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public PatternLayerTO[] patterns = new PatternLayerTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"flagColours", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FlagColourTO[] flagColours = new FlagColourTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"villagerPaths", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public VillagerPathNodeTO[] villagerPaths = new VillagerPathNodeTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"actionGroups", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ActionGroupTO[] actionGroups = new ActionGroupTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name=@"playerSwitches", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public PlayerSwitchTO[] playerSwitches = new PlayerSwitchTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name=@"unityAssets", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public UnityAssetTO[] unityAssets = new UnityAssetTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name=@"newsFeedTemplate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NewsFeedTemplateTO[] newsFeedTemplate = new NewsFeedTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(38, IsRequired = false, Name=@"feedbackGroups", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FeedbackGroupTO[] feedbackGroups = new FeedbackGroupTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(39, IsRequired = false, Name=@"feedbackLayer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FeedbackLayerTO[] feedbackLayer = new FeedbackLayerTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(40, IsRequired = false, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public QuestTemplateTO[] quests = new QuestTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name=@"playerStats", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public PlayerStatTO[] playerStats = new PlayerStatTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name=@"notifications", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NotificationTemplateTO[] notifications = new NotificationTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name=@"boosts", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BaseBoostTO[] boosts = new BaseBoostTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false, Name=@"tooltipConfigs", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TooltipConfigTO[] tooltipConfigs = new TooltipConfigTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(45, IsRequired = false, Name=@"shopChests", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ShopChestItemTO[] shopChests = new ShopChestItemTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false, Name=@"buildingFx", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BuildingFxGroupTO[] buildingFx = new BuildingFxGroupTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false, Name=@"titanMasteryPaths", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TitanMasteryPathTO[] titanMasteryPaths = new TitanMasteryPathTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false, Name=@"defensiveAbilities", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public DefensiveAbilityTemplateTO[] defensiveAbilities = new DefensiveAbilityTemplateTO[0];
		
		/// <summary>
		/// The purchase data is split into five sibling lists: skus, bundle items, bundles,
		/// timelines and timeline steps, under tags 49, 50, 52, 53 and 57. The tags are not
		/// contiguous, which has no effect on reading, since each field is found by its number and
		/// not by its position in the class.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(49, IsRequired = false, Name=@"inAppPurchaseSkus", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public InAppPurchaseSkuTO[] inAppPurchaseSkus = new InAppPurchaseSkuTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name=@"inAppPurchaseBundleItems", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public InAppPurchaseBundleItemTO[] inAppPurchaseBundleItems = new InAppPurchaseBundleItemTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name=@"buildingInfoTemplates", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BuildingInfoTemplateTO[] buildingInfoTemplates = new BuildingInfoTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false, Name=@"inAppPurchaseBundles", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public InAppPurchaseBundleTO[] inAppPurchaseBundles = new InAppPurchaseBundleTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false, Name=@"inAppPurchaseBundleTimelines", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public InAppPurchaseTimelineTO[] inAppPurchaseBundleTimelines = new InAppPurchaseTimelineTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name=@"pvpBattleConfig", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public PVPBattleConfigTO[] pvpBattleConfig = new PVPBattleConfigTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false, Name=@"clientChests", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ClientChestTemplateTO[] clientChests = new ClientChestTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false, Name=@"campaignGroups", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public CampaignGroupTO[] campaignGroups = new CampaignGroupTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false, Name=@"inAppPurchaseBundleTimelineSteps", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public InAppPurchaseTimelineStepTO[] inAppPurchaseBundleTimelineSteps = new InAppPurchaseTimelineStepTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false, Name=@"rarities", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public RarityTO[] rarities = new RarityTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false, Name=@"enhanceMaterials", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public EnhanceMaterialTemplateTO[] enhanceMaterials = new EnhanceMaterialTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(60, IsRequired = false, Name=@"unityAssetBundles", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public UnityAssetBundleTO[] unityAssetBundles = new UnityAssetBundleTO[0];
		
		/// <summary>
		/// Avatar records leave their id null when the message omits it, so code that reads entries
		/// from this list cannot count on a non-null id.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false, Name=@"avatars", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AvatarTemplateTO[] avatars = new AvatarTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false, Name=@"alliancePortals", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AlliancePortalTemplateTO[] alliancePortals = new AlliancePortalTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false, Name=@"fonts", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FontConfigTO[] fonts = new FontConfigTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(64, IsRequired = false, Name=@"canvases", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public CanvasConfigTO[] canvases = new CanvasConfigTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(65, IsRequired = false, Name=@"faqCategories", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FaqCategoryTO[] faqCategories = new FaqCategoryTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(66, IsRequired = false, Name=@"tutorialSlides", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public TutorialSlideTO[] tutorialSlides = new TutorialSlideTO[0];
		
		/// <summary>
		/// No member uses tag 67; the numbers jump from 66 to 68. A member later given 67 would
		/// pick up any data already stored under that tag, so the gap matters when adding fields.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(68, IsRequired = false, Name=@"pools", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AssetPoolConfigTO[] pools = new AssetPoolConfigTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(69, IsRequired = false, Name=@"dialogs", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public DialogTemplateTO[] dialogs = new DialogTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(70, IsRequired = false, Name=@"adjustEvents", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public AdjustEventTemplateTO[] adjustEvents = new AdjustEventTemplateTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(71, IsRequired = false, Name=@"dailyRewardSchedule", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public DailyRewardScheduleTO[] dailyRewardSchedule = new DailyRewardScheduleTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(72, IsRequired = false, Name=@"languageAssets", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public LanguageAssetTO[] languageAssets = new LanguageAssetTO[0];
		
		/// <summary>
		/// Tag 73 is likewise unassigned, between languageAssets at 72 and dailyCampaigns at 74.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(74, IsRequired = false, Name=@"dailyCampaigns", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public DailyCampaignTO[] dailyCampaigns = new DailyCampaignTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(75, IsRequired = false, Name=@"resourceVisuals", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ResourceVisualTO[] resourceVisuals = new ResourceVisualTO[0];
		
		[global::ProtoBuf.ProtoMemberAttribute(76, IsRequired = false, Name=@"resourceDropEventClones", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ResourceDropEventCloneTO[] resourceDropEventClones = new ResourceDropEventCloneTO[0];
		
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor by default before
		/// reading. That is what applies the initialisers above: an empty version, null
		/// sub-messages and empty arrays, for every tag the stream leaves out.
		/// </summary>
		public GameConfigTO() {}
		
		#region IExtensible Members
		
		/// <summary>
		/// Explicit interface implementation, so the extension data is reachable only through an
		/// IExtensible reference. The helper creates the backing object on demand when
		/// createIfMissing is true; otherwise it returns whatever is stored, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		#endregion
		
	}
	
}
