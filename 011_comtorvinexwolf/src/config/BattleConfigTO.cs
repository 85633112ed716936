/*
 * Plain data holder for battle-wide settings: mana limits, the seconds a battle is given, the
 * costs of normal and campaign battles, names of world backgrounds, overlays and effects,
 * level-of-detail limits, collision radius ranges, path-finder costs and spell timing. Each field
 * is public and starts with a default, so a new instance can be read before any value is assigned.
 * Implementing ProtoBuf's IExtensible lets the object carry extra serialized data in a private
 * slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BattleConfigTO : IExtensible
	{
		public BattleConfigTO()
		{
		}

		public int battleConfigVersion = 0;
		public int maxMana = 0;
		public int maxManaDisplay = 0;
		public int battleSecondsGiven = 0;
		/// <summary>
		/// Unlike most fields, both cost objects start as null, so readers must check for null
		/// before use.
		/// </summary>
		public ResourceTO battleCost = null;
		public ResourceTO campaignBattleCost = null;
		public string homeWorldBackground = "";
		public string battleWorldBackground = "";
		public string mountainWorldBackground = "";
		public float attackedByTroopCalloutRange = 0f;
		public int lowLodViewFilterMaxScore = 0;
		public int highLodViewFilterMaxScore = 0;
		/// <summary>
		/// This is the only flag that defaults to true; useUnityTimeScale below defaults to false.
		/// </summary>
		public bool useLowestWallConnection = true;
		public string selectionEffect = "";
		public string healthBar = "";
		public string rangeRadius = "";
		public string constructionOverlay = "";
		public string moveEffect = "";
		public string goldHarvestingEffect = "";
		public string goldStoringEffect = "";
		public string deployTarget = "";
		public string deployTroopRadius = "";
		public string deploySpellRadius = "";
		public string buyPlacementOverlay = "";
		public int maxTransitionsLowLOD = 0;
		/// <summary>
		/// High detail starts at 10 transitions, while low detail starts at 0.
		/// </summary>
		public int maxTransitionsHighLOD = 10;
		/// <summary>
		/// Arrays start empty rather than null, so a fresh instance can be looped over or have its
		/// Length read without a null check.
		/// </summary>
		public float[] collidableRadiusRanges = new float[] { };
		public float[] collidableRadiusRangesCanvas = new float[] { };
		public string deployLine = "";
		public string deployLineInward = "";
		public string deployLineOutward = "";
		public string deployTargetRadius = "";
		public string attackedReplayRequirement = "";
		public float spellDragGameTimeScale = 1f;
		public bool useUnityTimeScale = false;
		public float fastForwardSpeedIncrement = 0f;
		public float fastForwardSpeedMax = 0f;
		public float pathFinderBaseBuildingCrossCost = 2f;
		public float pathFinderMaxBuildingCrossCost = 6f;
		public float pathFinderGlobalBuildingCrossCostMultiplier = 0.5f;
		public float pathFinderTileRandomness = 0.33f;
		public string buildingStartRemovePrefab = "";
		public string buildingRemovingPrefab = "";
		public string buildingRemovedPrefab = "";
		public string buildingUpgradeOverlay = "";
		public float spellPrecastDuration = 0f;
		public float spellPrecastTimeScale = 0f;
		public string[] targetedOverlays = new string[] { };
		public string[] targetableOverlays = new string[] { };
		public string[] troopTargetedOverlays = new string[] { };
		public string[] troopTargetableOverlays = new string[] { };
		public string deployCommandRadius = "";
		public float defaultRepairingSeconds = 2f;
		public string scoutingHud = "";
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[] { };
		
		/// <summary>
		/// Extensible.GetExtensionObject creates this slot on demand when createIfMissing is true;
		/// otherwise it can stay null.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
