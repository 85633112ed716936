/*
 * Exposes a BattleConfigTO as typed battle settings. Scalar properties read straight from the
 * transfer object, and single asset and requirement references are resolved by id through root on
 * every read. The two cost resources and the four overlay arrays are built once, in Populate.
 * CreateStub only stores its arguments, so the cost properties and overlay arrays stay null until
 * Populate has run; after that they reflect the transfer object from the most recent Populate
 * call.
 */
using ProtoBuf;

/// <summary> Provides fast read access to all attributes.</summary>
namespace com.torvinex.wolf.config
{   
	public class BattleConfig
	{
		
		/// <summary>
		/// Config used to turn ids into assets, requirements and resources. It must be non-null
		/// before Populate or any reference property is used.
		/// </summary>
		protected GameConfig root = null;
		public BattleConfigTO battleConfigTO;

		// sub-structures
		private Resource _battleCost = null;
		/// <summary>
		/// Both cost fields are filled only by Populate and returned by battleCost and
		/// campaignBattleCost. They stay null until then, or whenever the transfer object has no
		/// such entry.
		/// </summary>
		private Resource _campaignBattleCost = null;

		// repeating structures
		public UnityAsset[] targetedOverlays;
		/// <summary>
		/// Public arrays replaced by Populate. Each holds one resolved asset per id in the matching
		/// transfer-object array, in the same order.
		/// </summary>
		public UnityAsset[] targetableOverlays;
		public UnityAsset[] troopTargetedOverlays;
		public UnityAsset[] troopTargetableOverlays;

		/// <summary>
		/// Protected, so instances come from CreateStub.
		/// </summary>
		protected BattleConfig(GameConfig root, BattleConfigTO battleConfigTO)
		{
			this.root = root;
			this.battleConfigTO = battleConfigTO;
		}

		public int battleConfigVersion{
			get {
				return battleConfigTO.battleConfigVersion;
			}
		}

		public int battleSecondsGiven{
			get {
				return battleConfigTO.battleSecondsGiven;
			}
		}

		public float attackedByTroopCalloutRange{
			get {
				return battleConfigTO.attackedByTroopCalloutRange;
			}
		}

		public int lowLodViewFilterMaxScore{
			get {
				return battleConfigTO.lowLodViewFilterMaxScore;
			}
		}

		public int highLodViewFilterMaxScore{
			get {
				return battleConfigTO.highLodViewFilterMaxScore;
			}
		}

		public bool useLowestWallConnection{
			get {
				return battleConfigTO.useLowestWallConnection;
			}
		}

		public int maxTransitionsLowLOD{
			get {
				return battleConfigTO.maxTransitionsLowLOD;
			}
		}

		public int maxTransitionsHighLOD{
			get {
				return battleConfigTO.maxTransitionsHighLOD;
			}
		}

		public float[] collidableRadiusRanges{
			get {
				return battleConfigTO.collidableRadiusRanges;
			}
		}

		public float[] collidableRadiusRangesCanvas{
			get {
				return battleConfigTO.collidableRadiusRangesCanvas;
			}
		}

		public float spellDragGameTimeScale{
			get {
				return battleConfigTO.spellDragGameTimeScale;
			}
		}

		public float fastForwardSpeedIncrement{
			get {
				return battleConfigTO.fastForwardSpeedIncrement;
			}
		}

		public float fastForwardSpeedMax{
			get {
				return battleConfigTO.fastForwardSpeedMax;
			}
		}

		public float pathFinderBaseBuildingCrossCost{
			get {
				return battleConfigTO.pathFinderBaseBuildingCrossCost;
			}
		}

		public float pathFinderMaxBuildingCrossCost{
			get {
				return battleConfigTO.pathFinderMaxBuildingCrossCost;
			}
		}

		public float pathFinderGlobalBuildingCrossCostMultiplier{
			get {
				return battleConfigTO.pathFinderGlobalBuildingCrossCostMultiplier;
			}
		}

		public float pathFinderTileRandomness{
			get {
				return battleConfigTO.pathFinderTileRandomness;
			}
		}

		public float spellPrecastDuration{
			get {
				return battleConfigTO.spellPrecastDuration;
			}
		}

		public float spellPrecastTimeScale{
			get {
				return battleConfigTO.spellPrecastTimeScale;
			}
		}

		public float defaultRepairingSeconds{
			get {
				return battleConfigTO.defaultRepairingSeconds;
			}
		}

		/// <summary>
		/// Returns the Resource cached by Populate rather than reading the transfer object, so the
		/// value changes only when Populate runs again.
		/// </summary>
		public Resource battleCost{
			get {
				return _battleCost;
			}
		}

		public Resource campaignBattleCost{
			get {
				return _campaignBattleCost;
			}
		}

		/// <summary>
		/// A null id gives null; otherwise the asset is resolved through root on each read, without
		/// caching. The other single-asset properties below follow the same rule.
		/// </summary>
		public UnityAsset selectionEffect{
			get {
				return battleConfigTO.selectionEffect == null ? null : root.GetUnityAssetById(battleConfigTO.selectionEffect);
			}
		}

		public UnityAsset healthBar{
			get {
				return battleConfigTO.healthBar == null ? null : root.GetUnityAssetById(battleConfigTO.healthBar);
			}
		}

		public UnityAsset rangeRadius{
			get {
				return battleConfigTO.rangeRadius == null ? null : root.GetUnityAssetById(battleConfigTO.rangeRadius);
			}
		}

		public UnityAsset constructionOverlay{
			get {
				return battleConfigTO.constructionOverlay == null ? null : root.GetUnityAssetById(battleConfigTO.constructionOverlay);
			}
		}

		public UnityAsset moveEffect{
			get {
				return battleConfigTO.moveEffect == null ? null : root.GetUnityAssetById(battleConfigTO.moveEffect);
			}
		}

		public UnityAsset goldHarvestingEffect{
			get {
				return battleConfigTO.goldHarvestingEffect == null ? null : root.GetUnityAssetById(battleConfigTO.goldHarvestingEffect);
			}
		}

		public UnityAsset goldStoringEffect{
			get {
				return battleConfigTO.goldStoringEffect == null ? null : root.GetUnityAssetById(battleConfigTO.goldStoringEffect);
			}
		}

		public UnityAsset deployTroopRadius{
			get {
				return battleConfigTO.deployTroopRadius == null ? null : root.GetUnityAssetById(battleConfigTO.deployTroopRadius);
			}
		}

		public UnityAsset deploySpellRadius{
			get {
				return battleConfigTO.deploySpellRadius == null ? null : root.GetUnityAssetById(battleConfigTO.deploySpellRadius);
			}
		}

		public UnityAsset buyPlacementOverlay{
			get {
				return battleConfigTO.buyPlacementOverlay == null ? null : root.GetUnityAssetById(battleConfigTO.buyPlacementOverlay);
			}
		}

		public UnityAsset deployLine{
			get {
				return battleConfigTO.deployLine == null ? null : root.GetUnityAssetById(battleConfigTO.deployLine);
			}
		}

		public UnityAsset deployLineInward{
			get {
				return battleConfigTO.deployLineInward == null ? null : root.GetUnityAssetById(battleConfigTO.deployLineInward);
			}
		}

		public UnityAsset deployLineOutward{
			get {
				return battleConfigTO.deployLineOutward == null ? null : root.GetUnityAssetById(battleConfigTO.deployLineOutward);
			}
		}

		public UnityAsset deployTargetRadius{
			get {
				return battleConfigTO.deployTargetRadius == null ? null : root.GetUnityAssetById(battleConfigTO.deployTargetRadius);
			}
		}

		/// <summary>
		/// Resolved through GetRequirementById, unlike the asset lookups around it.
		/// </summary>
		public RequirementTemplate attackedReplayRequirement{
			get {
				return battleConfigTO.attackedReplayRequirement == null ? null : root.GetRequirementById(battleConfigTO.attackedReplayRequirement);
			}
		}

		public UnityAsset buildingStartRemovePrefab{
			get {
				return battleConfigTO.buildingStartRemovePrefab == null ? null : root.GetUnityAssetById(battleConfigTO.buildingStartRemovePrefab);
			}
		}

		public UnityAsset buildingRemovingPrefab{
			get {
				return battleConfigTO.buildingRemovingPrefab == null ? null : root.GetUnityAssetById(battleConfigTO.buildingRemovingPrefab);
			}
		}

		public UnityAsset buildingRemovedPrefab{
			get {
				return battleConfigTO.buildingRemovedPrefab == null ? null : root.GetUnityAssetById(battleConfigTO.buildingRemovedPrefab);
			}
		}

		public UnityAsset buildingUpgradeOverlay{
			get {
				return battleConfigTO.buildingUpgradeOverlay == null ? null : root.GetUnityAssetById(battleConfigTO.buildingUpgradeOverlay);
			}
		}

		public UnityAsset deployCommandRadius{
			get {
				return battleConfigTO.deployCommandRadius == null ? null : root.GetUnityAssetById(battleConfigTO.deployCommandRadius);
			}
		}

		public UnityAsset scoutingHud{
			get {
				return battleConfigTO.scoutingHud == null ? null : root.GetUnityAssetById(battleConfigTO.scoutingHud);
			}
		}

		/// <summary>
		/// Stores root and the transfer object without building sub-structures, so Populate must
		/// follow.
		/// </summary>
		public static BattleConfig CreateStub(GameConfig root, BattleConfigTO battleConfigTO)
		{
			return new BattleConfig(root, battleConfigTO);
		}

		/// <summary>
		/// Works in two phases: it first creates a Resource stub for each cost entry present, then
		/// populates each stub. A cost entry missing from the transfer object leaves the previous
		/// field value in place, which is null on the first call.
		/// </summary>
		public void Populate(BattleConfigTO battleConfigTO)
		{
			this.battleConfigTO = battleConfigTO;

			// sub-structures
			if (battleConfigTO.battleCost != null)
				_battleCost = Resource.CreateStub(root, battleConfigTO.battleCost);
			if (battleConfigTO.campaignBattleCost != null)
				_campaignBattleCost = Resource.CreateStub(root, battleConfigTO.campaignBattleCost);

			// The null checks skip a cost whose entry was absent, because no stub was created for
			// it.
			if (_battleCost != null)
				_battleCost.Populate(battleConfigTO.battleCost);
			if (_campaignBattleCost != null)
				_campaignBattleCost.Populate(battleConfigTO.campaignBattleCost);
			// repeating structures

			string[] targetedOverlaysTO = battleConfigTO.targetedOverlays;
			int targetedOverlaysTOLength;
			int i;

			// Each overlay list maps ids to assets index by index. For three ids, the new array
			// has length 3 and element k is root.GetUnityAssetById of id k. An empty list gives an
			// empty array, and a null list leaves the previous array in place, null on the first
			// call.
			if (targetedOverlaysTO != null)
			{
				targetedOverlaysTOLength = targetedOverlaysTO.Length;
				// A new array is allocated on each call, so references to an earlier array keep
				// the old assets.
				targetedOverlays = new UnityAsset[targetedOverlaysTOLength];

				for (i = 0; i < targetedOverlaysTOLength; i++)
				{
					targetedOverlays[i] = root.GetUnityAssetById(targetedOverlaysTO[i]);
				}
			}

			// Same index-by-index mapping, for targetableOverlays.
			string[] targetableOverlaysTO = battleConfigTO.targetableOverlays;
			int targetableOverlaysTOLength;
			int j;

			if (targetableOverlaysTO != null)
			{
				targetableOverlaysTOLength = targetableOverlaysTO.Length;
				targetableOverlays = new UnityAsset[targetableOverlaysTOLength];

				for (j = 0; j < targetableOverlaysTOLength; j++)
				{
					targetableOverlays[j] = root.GetUnityAssetById(targetableOverlaysTO[j]);
				}
			}

			// Same mapping, for troopTargetedOverlays.
			string[] troopTargetedOverlaysTO = battleConfigTO.troopTargetedOverlays;
			int troopTargetedOverlaysTOLength;
			int l;

			if (troopTargetedOverlaysTO != null)
			{
				troopTargetedOverlaysTOLength = troopTargetedOverlaysTO.Length;
				troopTargetedOverlays = new UnityAsset[troopTargetedOverlaysTOLength];

				for (l = 0; l < troopTargetedOverlaysTOLength; l++)
				{
					troopTargetedOverlays[l] = root.GetUnityAssetById(troopTargetedOverlaysTO[l]);
				}
			}

			// Same mapping, for troopTargetableOverlays, the last of the four arrays.
			string[] troopTargetableOverlaysTO = battleConfigTO.troopTargetableOverlays;
			int troopTargetableOverlaysTOLength;
			int m;

			if (troopTargetableOverlaysTO != null)
			{
				troopTargetableOverlaysTOLength = troopTargetableOverlaysTO.Length;
				troopTargetableOverlays = new UnityAsset[troopTargetableOverlaysTOLength];

				for (m = 0; m < troopTargetableOverlaysTOLength; m++)
				{
					troopTargetableOverlays[m] = root.GetUnityAssetById(troopTargetableOverlaysTO[m]);
				}
			}
		}
	}
}
