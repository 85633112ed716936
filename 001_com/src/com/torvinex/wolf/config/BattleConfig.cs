/*
 * Holds battle tuning values and asset references for one config record, and converts that record
 * to and from a keyed stream of the raksha library. Plain settings are public fields. Each asset,
 * requirement or canvas reference is stored as a string id field, and a JsonIgnore property
 * resolves that id through GetDb<GameConfig>() and caches the result in a private field. ReadKey
 * handles one key number per call, assigns the matching field and skips unknown keys. Write emits
 * each field under the same key and leaves out values equal to their defaults. Keys, read methods
 * and default checks in the two methods must be kept in step.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// For each field, the initializer, the DefaultValueAttribute value and the comparison in Write
	/// agree. Write leaves a value out when it equals the initializer, and ReadKey only assigns
	/// keys it actually meets, so a new instance keeps the initializer for anything absent. If only
	/// one of the three is changed, a stored value can come back different: with an initializer of
	/// 12 and a Write check of 10, a value of 10 is not written and reads back as 12.
	/// </summary>
	public class BattleConfig : global::raksha.RakshaItem {
		
		/// <summary>
		/// Read under key 1 with ReadIntZ and written with WriteZ only when non-zero. Key 2 has no
		/// case in ReadKey, so it is skipped.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int battleConfigVersion;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int maxMana;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int maxManaDisplay;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int battleSecondsGiven;
		/// <summary>
		/// A nested Resource object read under key 6 through ReadObject. Write leaves it out when
		/// null, so an absent key leaves it null on a new instance.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::com.torvinex.wolf.config.Resource battleCost;
		/// <summary>
		/// Every *_id string follows this pattern: the id is the stored form, and the private field
		/// after it caches the object that the matching property looks up in GameConfig. Write
		/// leaves out both null and empty ids, so either one reads back as string.Empty on a new
		/// instance.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string homeWorldBackground_id = string.Empty;
		/// <summary>
		/// Cache for homeWorldBackground. It is never serialized, is filled by the property getter,
		/// and is refreshed when _IsPropertyDirty reports it against the current id.
		/// </summary>
		private global::com.torvinex.wolf.config.UnityAsset _homeWorldBackground;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string battleWorldBackground_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _battleWorldBackground;
		/// <summary>
		/// Second Resource object, read under key 9. It has the same null handling as battleCost.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::com.torvinex.wolf.config.Resource campaignBattleCost;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string mountainWorldBackground_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _mountainWorldBackground;
		/// <summary>
		/// Float read with ReadFloat under key 11. Write compares it exactly against 0f.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(0f)]
		public float attackedByTroopCalloutRange;
		/// <summary>
		/// The two LOD score limits use keys 12 and 13 and the Z integer methods on both sides.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int lowLodViewFilterMaxScore;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int highLodViewFilterMaxScore;
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool useLowestWallConnection = true;
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool useNeverwhereEffectStacking;
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool useNeverwhereHealthAvgEffect;
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool useTimeBasedProjectile;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string selectionEffect_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _selectionEffect;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string healthBar_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _healthBar;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string rangeRadius_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _rangeRadius;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string constructionOverlay_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _constructionOverlay;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string moveEffect_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _moveEffect;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string goldHarvestingEffect_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _goldHarvestingEffect;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string goldStoringEffect_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _goldStoringEffect;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployTarget_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployTarget;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployTroopRadius_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployTroopRadius;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deploySpellRadius_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deploySpellRadius;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buyPlacementOverlay_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _buyPlacementOverlay;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int maxTransitionsLowLOD;
		/// <summary>
		/// Default is 10 rather than 0. Write compares against 10, so a value of 0 is written under
		/// key 63 and 10 is not.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(10)]
		public int maxTransitionsHighLOD = 10;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployLine_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployLine;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployLineInward_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployLineInward;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployLineOutward_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployLineOutward;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployTargetRadius_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployTargetRadius;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string attackedReplayRequirement_id = string.Empty;
		private global::com.torvinex.wolf.config.RequirementTemplate _attackedReplayRequirement;
		/// <summary>
		/// Write compares this float with exact equality against 1f. So 1.0001f is stored under key
		/// 71 and exactly 1f is not.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(1f)]
		public float spellDragGameTimeScale = 1f;
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool useUnityTimeScale;
		[global::System.ComponentModel.DefaultValueAttribute(0f)]
		public float fastForwardSpeedMax;
		[global::System.ComponentModel.DefaultValueAttribute(0f)]
		public float fastForwardSpeedIncrement;
		/// <summary>
		/// The four path-finder values have non-zero defaults (2, 6, 0.5, 0.33) for keys 76 to 79.
		/// Write checks each by exact float comparison before writing it. Key 75 has no case in
		/// ReadKey.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(2f)]
		public float pathFinderBaseBuildingCrossCost = 2f;
		[global::System.ComponentModel.DefaultValueAttribute(6f)]
		public float pathFinderMaxBuildingCrossCost = 6f;
		[global::System.ComponentModel.DefaultValueAttribute(0.5f)]
		public float pathFinderGlobalBuildingCrossCostMultiplier = 0.5f;
		[global::System.ComponentModel.DefaultValueAttribute(0.33f)]
		public float pathFinderTileRandomness = 0.33f;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buildingStartRemovePrefab_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _buildingStartRemovePrefab;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buildingRemovingPrefab_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _buildingRemovingPrefab;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buildingRemovedPrefab_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _buildingRemovedPrefab;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buildingUpgradeOverlay_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _buildingUpgradeOverlay;
		/// <summary>
		/// Precast values use keys 84 and 85 and are written only when not exactly 0f.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(0f)]
		public float spellPrecastDuration;
		[global::System.ComponentModel.DefaultValueAttribute(0f)]
		public float spellPrecastTimeScale;
		/// <summary>
		/// String id lists start as empty arrays rather than null. ReadKey replaces the whole array
		/// from ReadStrings, and Write passes it on whatever its length.
		/// </summary>
		public string[] targetedOverlays_id = new string[]{
};
		/// <summary>
		/// Filled once from targetedOverlays_id the first time the property is read while this is
		/// null. Unlike the single ids, it is not checked with _IsPropertyDirty.
		/// </summary>
		private global::com.torvinex.wolf.config.UnityAsset[] _targetedOverlays;
		public string[] targetableOverlays_id = new string[]{
};
		private global::com.torvinex.wolf.config.UnityAsset[] _targetableOverlays;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string deployCommandRadius_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _deployCommandRadius;
		/// <summary>
		/// Default 2f for key 89. Write skips exactly 2f.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(2f)]
		public float defaultRepairingSeconds = 2f;
		public string[] troopTargetedOverlays_id = new string[]{
};
		private global::com.torvinex.wolf.config.UnityAsset[] _troopTargetedOverlays;
		public string[] troopTargetableOverlays_id = new string[]{
};
		private global::com.torvinex.wolf.config.UnityAsset[] _troopTargetableOverlays;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string scoutingHud_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _scoutingHud;
		/// <summary>
		/// Key 93. It is written only when true.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool suspendAbilityWhileBusy;
		/// <summary>
		/// Key 94, with a true default. It is written only when false.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool stackDeployTroopButtons = true;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string floatingCombatText_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _floatingCombatText;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string wallExtendEffect_id = string.Empty;
		private global::com.torvinex.wolf.config.UnityAsset _wallExtendEffect;
		/// <summary>
		/// Flag strings are kept exactly as read, with no lookup property. This list uses key 97;
		/// the spell list below uses key 100.
		/// </summary>
		public string[] notTargetableFlagsGlobal = new string[]{
};
		/// <summary>
		/// Enum lists go to the stream as one unsigned number per element under a shared key. They
		/// come back through ReadUints, cast through int to the enum.
		/// </summary>
		public global::com.torvinex.wolf.config.PerkModifierType[] excludePvpPerks = new global::com.torvinex.wolf.config.PerkModifierType[]{
};
		public global::com.torvinex.wolf.config.PerkModifierType[] excludeArenaPerks = new global::com.torvinex.wolf.config.PerkModifierType[]{
};
		public string[] notTargetableFlagsGlobalForSpells = new string[]{
};
		/// <summary>
		/// BattleType list under key 101, encoded the same way as the perk lists.
		/// </summary>
		public global::com.torvinex.wolf.config.BattleType[] retryableBattleTypes = new global::com.torvinex.wolf.config.BattleType[]{
};
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string extremeModeCanvas_id = string.Empty;
		private global::com.torvinex.wolf.config.CanvasConfig _extremeModeCanvas;
		/// <summary>
		/// Integer settings with non-zero defaults (10, 3 and 30) for keys 103 to 105. Write leaves
		/// each out only when it equals that default.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(10)]
		public int retryBattleTimeLimit = 10;
		[global::System.ComponentModel.DefaultValueAttribute(3)]
		public int survivalHardMaxRestartsPerStreak = 3;
		[global::System.ComponentModel.DefaultValueAttribute(30)]
		public int troopTargetedOverlayPoolSize = 30;
		public global::com.torvinex.wolf.config.PerkModifierType[] excludeWarPerks = new global::com.torvinex.wolf.config.PerkModifierType[]{
};
		public global::com.torvinex.wolf.config.PerkModifierType[] excludeDailyCampaignPerks = new global::com.torvinex.wolf.config.PerkModifierType[]{
};
    	
		/// <summary>
		/// Builds an instance with every field at its initializer, without passing a root to the
		/// base class.
		/// </summary>
		public BattleConfig() {
		}
		
		/// <summary>
		/// Passes the root to RakshaItem. GetDb, used by the lookup properties, is a base member,
		/// so how it reaches GameConfig is decided there.
		/// </summary>
		public BattleConfig( global::raksha.RakshaRoot root) : base(root) {
		}
		
		/// <summary>
		/// JsonIgnore keeps the resolved asset out of JsonFx output, so JSON carries only
		/// homeWorldBackground_id.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset homeWorldBackground { 
			get {
				// Looks the id up again whenever _IsPropertyDirty reports the cached object
				// against the current id; otherwise the cached object is returned without calling
				// GetDb. Whatever GetUnityAssetById returns for an unknown or empty id is cached
				// as it is.
				if (_IsPropertyDirty(_homeWorldBackground, homeWorldBackground_id)) {
					_homeWorldBackground = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( homeWorldBackground_id);
				}
				return _homeWorldBackground;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 8, the same way as homeWorldBackground.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset battleWorldBackground { 
			get {
				if (_IsPropertyDirty(_battleWorldBackground, battleWorldBackground_id)) {
					_battleWorldBackground = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( battleWorldBackground_id);
				}
				return _battleWorldBackground;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 10.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset mountainWorldBackground { 
			get {
				if (_IsPropertyDirty(_mountainWorldBackground, mountainWorldBackground_id)) {
					_mountainWorldBackground = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( mountainWorldBackground_id);
				}
				return _mountainWorldBackground;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 50.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset selectionEffect { 
			get {
				if (_IsPropertyDirty(_selectionEffect, selectionEffect_id)) {
					_selectionEffect = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( selectionEffect_id);
				}
				return _selectionEffect;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 51.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset healthBar { 
			get {
				if (_IsPropertyDirty(_healthBar, healthBar_id)) {
					_healthBar = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( healthBar_id);
				}
				return _healthBar;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 52.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset rangeRadius { 
			get {
				if (_IsPropertyDirty(_rangeRadius, rangeRadius_id)) {
					_rangeRadius = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( rangeRadius_id);
				}
				return _rangeRadius;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 53.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset constructionOverlay { 
			get {
				if (_IsPropertyDirty(_constructionOverlay, constructionOverlay_id)) {
					_constructionOverlay = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( constructionOverlay_id);
				}
				return _constructionOverlay;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 54.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset moveEffect { 
			get {
				if (_IsPropertyDirty(_moveEffect, moveEffect_id)) {
					_moveEffect = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( moveEffect_id);
				}
				return _moveEffect;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 55.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset goldHarvestingEffect { 
			get {
				if (_IsPropertyDirty(_goldHarvestingEffect, goldHarvestingEffect_id)) {
					_goldHarvestingEffect = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( goldHarvestingEffect_id);
				}
				return _goldHarvestingEffect;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 56.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset goldStoringEffect { 
			get {
				if (_IsPropertyDirty(_goldStoringEffect, goldStoringEffect_id)) {
					_goldStoringEffect = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( goldStoringEffect_id);
				}
				return _goldStoringEffect;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 58. Key 57 has no case and is skipped.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployTarget { 
			get {
				if (_IsPropertyDirty(_deployTarget, deployTarget_id)) {
					_deployTarget = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployTarget_id);
				}
				return _deployTarget;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 59.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployTroopRadius { 
			get {
				if (_IsPropertyDirty(_deployTroopRadius, deployTroopRadius_id)) {
					_deployTroopRadius = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployTroopRadius_id);
				}
				return _deployTroopRadius;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 60.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deploySpellRadius { 
			get {
				if (_IsPropertyDirty(_deploySpellRadius, deploySpellRadius_id)) {
					_deploySpellRadius = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deploySpellRadius_id);
				}
				return _deploySpellRadius;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 61.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset buyPlacementOverlay { 
			get {
				if (_IsPropertyDirty(_buyPlacementOverlay, buyPlacementOverlay_id)) {
					_buyPlacementOverlay = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( buyPlacementOverlay_id);
				}
				return _buyPlacementOverlay;
			}
		}
		
		/// <summary>
		/// Radius range lists have no lookup. They are read whole under keys 64 and 65 and always
		/// passed to Write, even when empty.
		/// </summary>
		public float[] collidableRadiusRanges = new float[]{
};
		public float[] collidableRadiusRangesCanvas = new float[]{
};
		/// <summary>
		/// Resolves the id read from key 66.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployLine { 
			get {
				if (_IsPropertyDirty(_deployLine, deployLine_id)) {
					_deployLine = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployLine_id);
				}
				return _deployLine;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 67.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployLineInward { 
			get {
				if (_IsPropertyDirty(_deployLineInward, deployLineInward_id)) {
					_deployLineInward = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployLineInward_id);
				}
				return _deployLineInward;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 68.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployLineOutward { 
			get {
				if (_IsPropertyDirty(_deployLineOutward, deployLineOutward_id)) {
					_deployLineOutward = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployLineOutward_id);
				}
				return _deployLineOutward;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 69.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployTargetRadius { 
			get {
				if (_IsPropertyDirty(_deployTargetRadius, deployTargetRadius_id)) {
					_deployTargetRadius = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployTargetRadius_id);
				}
				return _deployTargetRadius;
			}
		}
		
		/// <summary>
		/// Uses the same caching pattern, but resolves the id from key 70 with GetRequirementById
		/// into a RequirementTemplate.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.RequirementTemplate attackedReplayRequirement { 
			get {
				if (_IsPropertyDirty(_attackedReplayRequirement, attackedReplayRequirement_id)) {
					_attackedReplayRequirement = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetRequirementById( attackedReplayRequirement_id);
				}
				return _attackedReplayRequirement;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 80.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset buildingStartRemovePrefab { 
			get {
				if (_IsPropertyDirty(_buildingStartRemovePrefab, buildingStartRemovePrefab_id)) {
					_buildingStartRemovePrefab = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( buildingStartRemovePrefab_id);
				}
				return _buildingStartRemovePrefab;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 81.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset buildingRemovingPrefab { 
			get {
				if (_IsPropertyDirty(_buildingRemovingPrefab, buildingRemovingPrefab_id)) {
					_buildingRemovingPrefab = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( buildingRemovingPrefab_id);
				}
				return _buildingRemovingPrefab;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 82.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset buildingRemovedPrefab { 
			get {
				if (_IsPropertyDirty(_buildingRemovedPrefab, buildingRemovedPrefab_id)) {
					_buildingRemovedPrefab = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( buildingRemovedPrefab_id);
				}
				return _buildingRemovedPrefab;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 83.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset buildingUpgradeOverlay { 
			get {
				if (_IsPropertyDirty(_buildingUpgradeOverlay, buildingUpgradeOverlay_id)) {
					_buildingUpgradeOverlay = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( buildingUpgradeOverlay_id);
				}
				return _buildingUpgradeOverlay;
			}
		}
		
		/// <summary>
		/// Resolves the whole id list from key 86 in one GetUnityAssetsList call.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset[] targetedOverlays { 
			get {
				// This is a null check only. While the cache holds an array, later assignments to
				// targetedOverlays_id are not looked up again.
				if (_targetedOverlays == null) {
					_targetedOverlays = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetsList( targetedOverlays_id);
				}
				return _targetedOverlays;
			}
		}
		
		/// <summary>
		/// Resolves the id list from key 87, cached under the same null-only rule.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset[] targetableOverlays { 
			get {
				if (_targetableOverlays == null) {
					_targetableOverlays = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetsList( targetableOverlays_id);
				}
				return _targetableOverlays;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 88.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset deployCommandRadius { 
			get {
				if (_IsPropertyDirty(_deployCommandRadius, deployCommandRadius_id)) {
					_deployCommandRadius = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( deployCommandRadius_id);
				}
				return _deployCommandRadius;
			}
		}
		
		/// <summary>
		/// Resolves the id list from key 90, cached under the null-only rule.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset[] troopTargetedOverlays { 
			get {
				if (_troopTargetedOverlays == null) {
					_troopTargetedOverlays = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetsList( troopTargetedOverlays_id);
				}
				return _troopTargetedOverlays;
			}
		}
		
		/// <summary>
		/// Resolves the id list from key 91, cached under the null-only rule.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset[] troopTargetableOverlays { 
			get {
				if (_troopTargetableOverlays == null) {
					_troopTargetableOverlays = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetsList( troopTargetableOverlays_id);
				}
				return _troopTargetableOverlays;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 92.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset scoutingHud { 
			get {
				if (_IsPropertyDirty(_scoutingHud, scoutingHud_id)) {
					_scoutingHud = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( scoutingHud_id);
				}
				return _scoutingHud;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 95.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset floatingCombatText { 
			get {
				if (_IsPropertyDirty(_floatingCombatText, floatingCombatText_id)) {
					_floatingCombatText = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( floatingCombatText_id);
				}
				return _floatingCombatText;
			}
		}
		
		/// <summary>
		/// Resolves the id read from key 96.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.UnityAsset wallExtendEffect { 
			get {
				if (_IsPropertyDirty(_wallExtendEffect, wallExtendEffect_id)) {
					_wallExtendEffect = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetUnityAssetById( wallExtendEffect_id);
				}
				return _wallExtendEffect;
			}
		}
		
		/// <summary>
		/// Canvas reference from key 102, resolved with GetCanvaseById into a CanvasConfig and
		/// cached like the assets.
		/// </summary>
		[global::JsonFx.Json.JsonIgnoreAttribute]
		public global::com.torvinex.wolf.config.CanvasConfig extremeModeCanvas { 
			get {
				if (_IsPropertyDirty(_extremeModeCanvas, extremeModeCanvas_id)) {
					_extremeModeCanvas = GetDb<global::com.torvinex.wolf.config.GameConfig>().GetCanvaseById( extremeModeCanvas_id);
				}
				return _extremeModeCanvas;
			}
		}
		
		/// <summary>
		/// Assigns the one field that matches _key by reading its value from _input. The read
		/// method must match the one Write uses for that key: ReadIntZ pairs with WriteZ, ReadFloat
		/// with float Write, and likewise ReadString, ReadStrings, ReadFloats, ReadUints and
		/// ReadObject.
		/// </summary>
		protected override void ReadKey( int _key , global::raksha.ProtoInput _input) {
			switch(_key) {
				case 1:
					battleConfigVersion = _input.ReadIntZ();
					break;
				case 3:
					maxMana = _input.ReadIntZ();
					break;
				case 4:
					maxManaDisplay = _input.ReadIntZ();
					break;
				case 5:
					battleSecondsGiven = _input.ReadIntZ();
					break;
				// ReadObject is given the Resource type, and its result is cast back to Resource.
				case 6:
					battleCost = (global::com.torvinex.wolf.config.Resource) _input.ReadObject( typeof(global::com.torvinex.wolf.config.Resource));
					break;
				case 7:
					homeWorldBackground_id = _input.ReadString();
					break;
				case 8:
					battleWorldBackground_id = _input.ReadString();
					break;
				case 9:
					campaignBattleCost = (global::com.torvinex.wolf.config.Resource) _input.ReadObject( typeof(global::com.torvinex.wolf.config.Resource));
					break;
				case 10:
					mountainWorldBackground_id = _input.ReadString();
					break;
				case 11:
					attackedByTroopCalloutRange = _input.ReadFloat();
					break;
				case 12:
					lowLodViewFilterMaxScore = _input.ReadIntZ();
					break;
				case 13:
					highLodViewFilterMaxScore = _input.ReadIntZ();
					break;
				// Booleans take whatever is read, so a stored false for key 14 overrides the true
				// initializer.
				case 14:
					useLowestWallConnection = _input.ReadBool();
					break;
				case 15:
					useNeverwhereEffectStacking = _input.ReadBool();
					break;
				case 16:
					useNeverwhereHealthAvgEffect = _input.ReadBool();
					break;
				case 17:
					useTimeBasedProjectile = _input.ReadBool();
					break;
				case 50:
					selectionEffect_id = _input.ReadString();
					break;
				case 51:
					healthBar_id = _input.ReadString();
					break;
				case 52:
					rangeRadius_id = _input.ReadString();
					break;
				case 53:
					constructionOverlay_id = _input.ReadString();
					break;
				case 54:
					moveEffect_id = _input.ReadString();
					break;
				case 55:
					goldHarvestingEffect_id = _input.ReadString();
					break;
				case 56:
					goldStoringEffect_id = _input.ReadString();
					break;
				case 58:
					deployTarget_id = _input.ReadString();
					break;
				case 59:
					deployTroopRadius_id = _input.ReadString();
					break;
				case 60:
					deploySpellRadius_id = _input.ReadString();
					break;
				case 61:
					buyPlacementOverlay_id = _input.ReadString();
					break;
				case 62:
					maxTransitionsLowLOD = _input.ReadIntZ();
					break;
				case 63:
					maxTransitionsHighLOD = _input.ReadIntZ();
					break;
				// Whole-array assignment: each key 64 or 65 entry replaces the previous array
				// rather than adding to it.
				case 64:
					collidableRadiusRanges = _input.ReadFloats();
					break;
				case 65:
					collidableRadiusRangesCanvas = _input.ReadFloats();
					break;
				case 66:
					deployLine_id = _input.ReadString();
					break;
				case 67:
					deployLineInward_id = _input.ReadString();
					break;
				case 68:
					deployLineOutward_id = _input.ReadString();
					break;
				case 69:
					deployTargetRadius_id = _input.ReadString();
					break;
				case 70:
					attackedReplayRequirement_id = _input.ReadString();
					break;
				case 71:
					spellDragGameTimeScale = _input.ReadFloat();
					break;
				case 72:
					useUnityTimeScale = _input.ReadBool();
					break;
				case 73:
					fastForwardSpeedMax = _input.ReadFloat();
					break;
				case 74:
					fastForwardSpeedIncrement = _input.ReadFloat();
					break;
				case 76:
					pathFinderBaseBuildingCrossCost = _input.ReadFloat();
					break;
				case 77:
					pathFinderMaxBuildingCrossCost = _input.ReadFloat();
					break;
				case 78:
					pathFinderGlobalBuildingCrossCostMultiplier = _input.ReadFloat();
					break;
				case 79:
					pathFinderTileRandomness = _input.ReadFloat();
					break;
				case 80:
					buildingStartRemovePrefab_id = _input.ReadString();
					break;
				case 81:
					buildingRemovingPrefab_id = _input.ReadString();
					break;
				case 82:
					buildingRemovedPrefab_id = _input.ReadString();
					break;
				case 83:
					buildingUpgradeOverlay_id = _input.ReadString();
					break;
				case 84:
					spellPrecastDuration = _input.ReadFloat();
					break;
				case 85:
					spellPrecastTimeScale = _input.ReadFloat();
					break;
				case 86:
					targetedOverlays_id = _input.ReadStrings();
					break;
				case 87:
					targetableOverlays_id = _input.ReadStrings();
					break;
				case 88:
					deployCommandRadius_id = _input.ReadString();
					break;
				case 89:
					defaultRepairingSeconds = _input.ReadFloat();
					break;
				case 90:
					troopTargetedOverlays_id = _input.ReadStrings();
					break;
				case 91:
					troopTargetableOverlays_id = _input.ReadStrings();
					break;
				case 92:
					scoutingHud_id = _input.ReadString();
					break;
				case 93:
					suspendAbilityWhileBusy = _input.ReadBool();
					break;
				case 94:
					stackDeployTroopButtons = _input.ReadBool();
					break;
				case 95:
					floatingCombatText_id = _input.ReadString();
					break;
				case 96:
					wallExtendEffect_id = _input.ReadString();
					break;
				case 97:
					notTargetableFlagsGlobal = _input.ReadStrings();
					break;
				// Key 98 carries the PvP perk exclusions.
				case 98:
					// Each case declares its own local array with a distinct name, because all
					// sections of a C# switch share one declaration space.
					uint[] valexcludePvpPerks = _input.ReadUints();
					// Allocates an enum array of the same length, so an empty uint array gives an
					// empty enum array.
					excludePvpPerks = new PerkModifierType[valexcludePvpPerks.Length];
					// Fills from the last index down to 0. Each slot is written once, so the order
					// does not change the result: reading [4, 7] sets index 1 to 7, then index 0
					// to 4.
					for(int i = excludePvpPerks.Length - 1; i >= 0; i--) {
						// The cast through int accepts any number, whether or not PerkModifierType
						// names it.
						excludePvpPerks[i] = (PerkModifierType) ( (int)valexcludePvpPerks[i]);
					}
					break;
				case 99:
					uint[] valexcludeArenaPerks = _input.ReadUints();
					excludeArenaPerks = new PerkModifierType[valexcludeArenaPerks.Length];
					for(int i = excludeArenaPerks.Length - 1; i >= 0; i--) {
						excludeArenaPerks[i] = (PerkModifierType) ( (int)valexcludeArenaPerks[i]);
					}
					break;
				case 100:
					notTargetableFlagsGlobalForSpells = _input.ReadStrings();
					break;
				case 101:
					// Key 101 is decoded into BattleType values the same way as the perk lists.
					uint[] valretryableBattleTypes = _input.ReadUints();
					retryableBattleTypes = new BattleType[valretryableBattleTypes.Length];
					for(int i = retryableBattleTypes.Length - 1; i >= 0; i--) {
						retryableBattleTypes[i] = (BattleType) ( (int)valretryableBattleTypes[i]);
					}
					break;
				case 102:
					extremeModeCanvas_id = _input.ReadString();
					break;
				case 103:
					retryBattleTimeLimit = _input.ReadIntZ();
					break;
				case 104:
					survivalHardMaxRestartsPerStreak = _input.ReadIntZ();
					break;
				case 105:
					troopTargetedOverlayPoolSize = _input.ReadIntZ();
					break;
				case 106:
					// Key 106 holds the war perk exclusions, decoded like key 98.
					uint[] valexcludeWarPerks = _input.ReadUints();
					excludeWarPerks = new PerkModifierType[valexcludeWarPerks.Length];
					for(int i = excludeWarPerks.Length - 1; i >= 0; i--) {
						excludeWarPerks[i] = (PerkModifierType) ( (int)valexcludeWarPerks[i]);
					}
					break;
				case 107:
					// Key 107 holds the daily campaign perk exclusions, decoded like key 98.
					uint[] valexcludeDailyCampaignPerks = _input.ReadUints();
					excludeDailyCampaignPerks = new PerkModifierType[valexcludeDailyCampaignPerks.Length];
					for(int i = excludeDailyCampaignPerks.Length - 1; i >= 0; i--) {
						excludeDailyCampaignPerks[i] = (PerkModifierType) ( (int)valexcludeDailyCampaignPerks[i]);
					}
					break;
				// Keys with no case here (2, 18 to 49, 57, 75, and any number above 107) go to
				// Skip, so reading continues with the next key.
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Writes non-default fields in ascending key order, each with the writer overload for its
		/// type. Integers go through WriteZ so that ReadIntZ reads them.
		/// </summary>
		public override void Write( global::raksha.ProtoOutput _output) {
			// Zero is left out. An absent key 1 leaves a new instance's battleConfigVersion at 0,
			// which is the same value.
			if(battleConfigVersion != 0) {
				_output.WriteZ( 1 , battleConfigVersion);
			}
			
			if(maxMana != 0) {
				_output.WriteZ( 3 , maxMana);
			}
			
			if(maxManaDisplay != 0) {
				_output.WriteZ( 4 , maxManaDisplay);
			}
			
			if(battleSecondsGiven != 0) {
				_output.WriteZ( 5 , battleSecondsGiven);
			}
			
			// Null nested objects are not written; a non-null one goes through the output's object
			// overload.
			if(battleCost != null) {
				_output.Write( 6, battleCost);
			}
			
			// IsNullOrEmpty covers both null and "", so neither one produces a key 7 entry.
			if(!string.IsNullOrEmpty(homeWorldBackground_id)) {
				_output.Write( 7 , homeWorldBackground_id);
			}
			
			if(!string.IsNullOrEmpty(battleWorldBackground_id)) {
				_output.Write( 8 , battleWorldBackground_id);
			}
			
			if(campaignBattleCost != null) {
				_output.Write( 9, campaignBattleCost);
			}
			
			if(!string.IsNullOrEmpty(mountainWorldBackground_id)) {
				_output.Write( 10 , mountainWorldBackground_id);
			}
			
			// In C#, -0f compares equal to 0f, so negative zero is not written either.
			if(attackedByTroopCalloutRange != 0f) {
				_output.Write( 11 , attackedByTroopCalloutRange);
			}
			
			if(lowLodViewFilterMaxScore != 0) {
				_output.WriteZ( 12 , lowLodViewFilterMaxScore);
			}
			
			if(highLodViewFilterMaxScore != 0) {
				_output.WriteZ( 13 , highLodViewFilterMaxScore);
			}
			
			// The test is inverted because the default is true: only false is written.
			if(!useLowestWallConnection) {
				_output.Write( 14 , useLowestWallConnection);
			}
			
			if(useNeverwhereEffectStacking) {
				_output.Write( 15 , useNeverwhereEffectStacking);
			}
			
			if(useNeverwhereHealthAvgEffect) {
				_output.Write( 16 , useNeverwhereHealthAvgEffect);
			}
			
			if(useTimeBasedProjectile) {
				_output.Write( 17 , useTimeBasedProjectile);
			}
			
			if(!string.IsNullOrEmpty(selectionEffect_id)) {
				_output.Write( 50 , selectionEffect_id);
			}
			
			if(!string.IsNullOrEmpty(healthBar_id)) {
				_output.Write( 51 , healthBar_id);
			}
			
			if(!string.IsNullOrEmpty(rangeRadius_id)) {
				_output.Write( 52 , rangeRadius_id);
			}
			
			if(!string.IsNullOrEmpty(constructionOverlay_id)) {
				_output.Write( 53 , constructionOverlay_id);
			}
			
			if(!string.IsNullOrEmpty(moveEffect_id)) {
				_output.Write( 54 , moveEffect_id);
			}
			
			if(!string.IsNullOrEmpty(goldHarvestingEffect_id)) {
				_output.Write( 55 , goldHarvestingEffect_id);
			}
			
			if(!string.IsNullOrEmpty(goldStoringEffect_id)) {
				_output.Write( 56 , goldStoringEffect_id);
			}
			
			if(!string.IsNullOrEmpty(deployTarget_id)) {
				_output.Write( 58 , deployTarget_id);
			}
			
			if(!string.IsNullOrEmpty(deployTroopRadius_id)) {
				_output.Write( 59 , deployTroopRadius_id);
			}
			
			if(!string.IsNullOrEmpty(deploySpellRadius_id)) {
				_output.Write( 60 , deploySpellRadius_id);
			}
			
			if(!string.IsNullOrEmpty(buyPlacementOverlay_id)) {
				_output.Write( 61 , buyPlacementOverlay_id);
			}
			
			if(maxTransitionsLowLOD != 0) {
				_output.WriteZ( 62 , maxTransitionsLowLOD);
			}
			
			// For example, a maxTransitionsHighLOD of 0 is written under key 63 through WriteZ,
			// while 10 is skipped.
			if(maxTransitionsHighLOD != 10) {
				_output.WriteZ( 63 , maxTransitionsHighLOD);
			}
			
			// Written without a check; whether an empty or null array produces any output is up to
			// ProtoOutput.Write.
			_output.Write( 64, collidableRadiusRanges);
			
			_output.Write( 65, collidableRadiusRangesCanvas);
			
			if(!string.IsNullOrEmpty(deployLine_id)) {
				_output.Write( 66 , deployLine_id);
			}
			
			if(!string.IsNullOrEmpty(deployLineInward_id)) {
				_output.Write( 67 , deployLineInward_id);
			}
			
			if(!string.IsNullOrEmpty(deployLineOutward_id)) {
				_output.Write( 68 , deployLineOutward_id);
			}
			
			if(!string.IsNullOrEmpty(deployTargetRadius_id)) {
				_output.Write( 69 , deployTargetRadius_id);
			}
			
			if(!string.IsNullOrEmpty(attackedReplayRequirement_id)) {
				_output.Write( 70 , attackedReplayRequirement_id);
			}
			
			if(spellDragGameTimeScale != 1f) {
				_output.Write( 71 , spellDragGameTimeScale);
			}
			
			if(useUnityTimeScale) {
				_output.Write( 72 , useUnityTimeScale);
			}
			
			if(fastForwardSpeedMax != 0f) {
				_output.Write( 73 , fastForwardSpeedMax);
			}
			
			if(fastForwardSpeedIncrement != 0f) {
				_output.Write( 74 , fastForwardSpeedIncrement);
			}
			
			// For example, a value of 2f is skipped and 3f is written under key 76.
			if(pathFinderBaseBuildingCrossCost != 2f) {
				_output.Write( 76 , pathFinderBaseBuildingCrossCost);
			}
			
			if(pathFinderMaxBuildingCrossCost != 6f) {
				_output.Write( 77 , pathFinderMaxBuildingCrossCost);
			}
			
			if(pathFinderGlobalBuildingCrossCostMultiplier != 0.5f) {
				_output.Write( 78 , pathFinderGlobalBuildingCrossCostMultiplier);
			}
			
			if(pathFinderTileRandomness != 0.33f) {
				_output.Write( 79 , pathFinderTileRandomness);
			}
			
			if(!string.IsNullOrEmpty(buildingStartRemovePrefab_id)) {
				_output.Write( 80 , buildingStartRemovePrefab_id);
			}
			
			if(!string.IsNullOrEmpty(buildingRemovingPrefab_id)) {
				_output.Write( 81 , buildingRemovingPrefab_id);
			}
			
			if(!string.IsNullOrEmpty(buildingRemovedPrefab_id)) {
				_output.Write( 82 , buildingRemovedPrefab_id);
			}
			
			if(!string.IsNullOrEmpty(buildingUpgradeOverlay_id)) {
				_output.Write( 83 , buildingUpgradeOverlay_id);
			}
			
			if(spellPrecastDuration != 0f) {
				_output.Write( 84 , spellPrecastDuration);
			}
			
			if(spellPrecastTimeScale != 0f) {
				_output.Write( 85 , spellPrecastTimeScale);
			}
			
			// Both overlay id lists, keys 86 and 87, are written unconditionally, like the radius
			// ranges.
			_output.Write( 86, targetedOverlays_id);
			
			_output.Write( 87, targetableOverlays_id);
			
			if(!string.IsNullOrEmpty(deployCommandRadius_id)) {
				_output.Write( 88 , deployCommandRadius_id);
			}
			
			// Exact comparison against the 2f default: 2.5f is written under key 89.
			if(defaultRepairingSeconds != 2f) {
				_output.Write( 89 , defaultRepairingSeconds);
			}
			
			_output.Write( 90, troopTargetedOverlays_id);
			
			_output.Write( 91, troopTargetableOverlays_id);
			
			if(!string.IsNullOrEmpty(scoutingHud_id)) {
				_output.Write( 92 , scoutingHud_id);
			}
			
			if(suspendAbilityWhileBusy) {
				_output.Write( 93 , suspendAbilityWhileBusy);
			}
			
			// Written only when false, because this field defaults to true.
			if(!stackDeployTroopButtons) {
				_output.Write( 94 , stackDeployTroopButtons);
			}
			
			if(!string.IsNullOrEmpty(floatingCombatText_id)) {
				_output.Write( 95 , floatingCombatText_id);
			}
			
			if(!string.IsNullOrEmpty(wallExtendEffect_id)) {
				_output.Write( 96 , wallExtendEffect_id);
			}
			
			// Flag lists under keys 97 and 100 are written without a length check.
			_output.Write( 97, notTargetableFlagsGlobal);
			
			// For a null or empty list, nothing is written under key 98, and a new instance read
			// back keeps its empty initializer array.
			if(excludePvpPerks != null && excludePvpPerks.Length > 0) {
				// One Write call per element, all under key 98, each the enum's int value
				// converted to uint. For [4, 7] that makes two entries, 4 then 7, in index order.
				for(int _indexexcludePvpPerks = 0, _listSizeexcludePvpPerks = excludePvpPerks.Length; _indexexcludePvpPerks < _listSizeexcludePvpPerks; _indexexcludePvpPerks++) {
					_output.Write( 98 , (uint) ( (int)excludePvpPerks[_indexexcludePvpPerks]));
				}
			}
			
			if(excludeArenaPerks != null && excludeArenaPerks.Length > 0) {
				for(int _indexexcludeArenaPerks = 0, _listSizeexcludeArenaPerks = excludeArenaPerks.Length; _indexexcludeArenaPerks < _listSizeexcludeArenaPerks; _indexexcludeArenaPerks++) {
					_output.Write( 99 , (uint) ( (int)excludeArenaPerks[_indexexcludeArenaPerks]));
				}
			}
			
			_output.Write( 100, notTargetableFlagsGlobalForSpells);
			
			// Retryable battle types go out under key 101, one entry per element, in the same way.
			if(retryableBattleTypes != null && retryableBattleTypes.Length > 0) {
				for(int _indexretryableBattleTypes = 0, _listSizeretryableBattleTypes = retryableBattleTypes.Length; _indexretryableBattleTypes < _listSizeretryableBattleTypes; _indexretryableBattleTypes++) {
					_output.Write( 101 , (uint) ( (int)retryableBattleTypes[_indexretryableBattleTypes]));
				}
			}
			
			if(!string.IsNullOrEmpty(extremeModeCanvas_id)) {
				_output.Write( 102 , extremeModeCanvas_id);
			}
			
			// Integers with non-zero defaults: a retryBattleTimeLimit of 0 is written under key
			// 103, while 10 is not.
			if(retryBattleTimeLimit != 10) {
				_output.WriteZ( 103 , retryBattleTimeLimit);
			}
			
			if(survivalHardMaxRestartsPerStreak != 3) {
				_output.WriteZ( 104 , survivalHardMaxRestartsPerStreak);
			}
			
			if(troopTargetedOverlayPoolSize != 30) {
				_output.WriteZ( 105 , troopTargetedOverlayPoolSize);
			}
			
			// War perk exclusions go out under key 106, one entry per element.
			if(excludeWarPerks != null && excludeWarPerks.Length > 0) {
				for(int _indexexcludeWarPerks = 0, _listSizeexcludeWarPerks = excludeWarPerks.Length; _indexexcludeWarPerks < _listSizeexcludeWarPerks; _indexexcludeWarPerks++) {
					_output.Write( 106 , (uint) ( (int)excludeWarPerks[_indexexcludeWarPerks]));
				}
			}
			
			// Daily campaign perk exclusions go out under key 107, one entry per element.
			if(excludeDailyCampaignPerks != null && excludeDailyCampaignPerks.Length > 0) {
				for(int _indexexcludeDailyCampaignPerks = 0, _listSizeexcludeDailyCampaignPerks = excludeDailyCampaignPerks.Length; _indexexcludeDailyCampaignPerks < _listSizeexcludeDailyCampaignPerks; _indexexcludeDailyCampaignPerks++) {
					_output.Write( 107 , (uint) ( (int)excludeDailyCampaignPerks[_indexexcludeDailyCampaignPerks]));
				}
			}
		}
	}
}
