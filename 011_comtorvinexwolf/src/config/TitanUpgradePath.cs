/*
 * Runtime upgrade path. Populate turns each level message, in order, into a populated
 * TitanUpgradePathLevel, so levels[i] matches the i-th level message. CreateStub stores only the
 * message, leaving levels null until Populate is called. A later Populate with a null levels array
 * keeps the previous levels.
 */
namespace com.torvinex.wolf.config
{
	public class TitanUpgradePath
	{
		protected GameConfig root;
		public TitanUpgradePathTO titanUpgradePathTO;

		public TitanUpgradePathLevel[] levels;

		protected TitanUpgradePath(GameConfig root, TitanUpgradePathTO titanUpgradePathTO)
		{
			this.root = root;
			this.titanUpgradePathTO = titanUpgradePathTO;
		}

		public string id
		{ get { return titanUpgradePathTO.id; } }

		public static TitanUpgradePath CreateStub(GameConfig root, TitanUpgradePathTO titanUpgradePathTO)
		{
			return new TitanUpgradePath(root, titanUpgradePathTO);
		}

		public void Populate(TitanUpgradePathTO titanUpgradePathTO)
		{
			this.titanUpgradePathTO = titanUpgradePathTO;
			TitanUpgradePathLevelTO[] levels = titanUpgradePathTO.levels;
			if (levels != null)
			{
				var len = levels.Length;
				this.levels = new TitanUpgradePathLevel[len];
				for (var i = 0; i < len; i++) this.levels[i] = TitanUpgradePathLevel.CreateAndPopulate(root, levels[i]);
			}
		}
	}
}
