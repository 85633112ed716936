/*
 * One level of a titan upgrade path. Plain numbers come straight from the message, the two costs
 * are built as Resource objects, and the three effect id lists are resolved to EffectTemplate
 * arrays through root. TitanUpgradePath builds levels through CreateAndPopulate, so all of these
 * are in place when a level is returned.
 */
namespace com.torvinex.wolf.config
{
	public class TitanUpgradePathLevel
	{
		protected GameConfig root;
		public TitanUpgradePathLevelTO titanUpgradePathLevelTO;

		public int extraMana
		{ get { return titanUpgradePathLevelTO.extraMana; } }
		/// <summary>
		/// Null until Populate sees a non-null cost in the message.
		/// </summary>
		private Resource _cost;
		public Resource cost { get { return _cost; } }
		public uint experience
		{ get { return titanUpgradePathLevelTO.experience; } }
		private Resource _costPerEnhanceMaterial;
		public Resource costPerEnhanceMaterial { get { return _costPerEnhanceMaterial; } }
		public EffectTemplate[] defenceBuildingEffects;
		public EffectTemplate[] battleTroopEffects;
		public EffectTemplate[] battleSquadEffects;

		protected TitanUpgradePathLevel(GameConfig root, TitanUpgradePathLevelTO titanUpgradePathLevelTO)
		{
			this.root = root;
			this.titanUpgradePathLevelTO = titanUpgradePathLevelTO;
		}

		public static TitanUpgradePathLevel CreateAndPopulate(GameConfig root, TitanUpgradePathLevelTO titanUpgradePathLevelTO)
		{
			TitanUpgradePathLevel level = new TitanUpgradePathLevel(root, titanUpgradePathLevelTO);
			level.Populate(titanUpgradePathLevelTO);
			return level;
		}

		public void Populate(TitanUpgradePathLevelTO titanUpgradePathLevelTO)
		{
			this.titanUpgradePathLevelTO = titanUpgradePathLevelTO;
			// Each cost is built only when the message has one. A missing cost leaves the field as
			// it was, which is null on a new level.
			if (titanUpgradePathLevelTO.cost != null) _cost = Resource.CreateStub(root, titanUpgradePathLevelTO.cost);
			if (titanUpgradePathLevelTO.costPerEnhanceMaterial != null) _costPerEnhanceMaterial = Resource.CreateStub(root, titanUpgradePathLevelTO.costPerEnhanceMaterial);
			// Each stub is populated from the same message object it was created from.
			if (_cost != null) _cost.Populate(titanUpgradePathLevelTO.cost);
			if (_costPerEnhanceMaterial != null) _costPerEnhanceMaterial.Populate(titanUpgradePathLevelTO.costPerEnhanceMaterial);
			// The three effect lists are handled alike. A null list keeps the old array; otherwise
			// ids map one-to-one, so 2 ids give a 2-element array.
			string[] defenceBuildingEffects = titanUpgradePathLevelTO.defenceBuildingEffects;
			if (defenceBuildingEffects != null)
			{
				var len = defenceBuildingEffects.Length;
				this.defenceBuildingEffects = new EffectTemplate[len];
				for (var i = 0; i < len; i++) this.defenceBuildingEffects[i] = root.GetEffectById(defenceBuildingEffects[i]);
			}
			string[] battleTroopEffects = titanUpgradePathLevelTO.battleTroopEffects;
			if (battleTroopEffects != null)
			{
				var len = battleTroopEffects.Length;
				this.battleTroopEffects = new EffectTemplate[len];
				for (var i = 0; i < len; i++) this.battleTroopEffects[i] = root.GetEffectById(battleTroopEffects[i]);
			}
			string[] battleSquadEffects = titanUpgradePathLevelTO.battleSquadEffects;
			if (battleSquadEffects != null)
			{
				var len = battleSquadEffects.Length;
				this.battleSquadEffects = new EffectTemplate[len];
				for (var i = 0; i < len; i++) this.battleSquadEffects[i] = root.GetEffectById(battleSquadEffects[i]);
			}
		}
	}
}
