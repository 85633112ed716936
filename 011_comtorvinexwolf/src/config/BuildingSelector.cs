/*
 * Wraps a BuildingSelectorTO that describes which buildings match: construction and
 * ready-to-finish states as three-way values, a tag, an upgrade path resolved by id, and a level
 * range. It can be made with CreateStub, which needs a later Populate, or with CreateAndPopulate,
 * which does both. Populate builds the IntRange wrapper only when the data has a range.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingSelector
	{
		protected GameConfig root;

		public BuildingSelectorTO buildingSelectorTO;
		public BooleanOrDontCare underConstruction
		{
			get { return this.buildingSelectorTO.underConstruction; }
		}

		public BooleanOrDontCare readyToFinish
		{
			get { return this.buildingSelectorTO.readyToFinish; }
		}

		public string tag
		{
			get { return this.buildingSelectorTO.tag; }
		}

		public UpgradePath upgradePath
		{
			get { return this.buildingSelectorTO.upgradePath == null ? null : this.root.GetUpgradePathById(this.buildingSelectorTO.upgradePath); }
		}

		private IntRange _levelRange;
		public IntRange levelRange
		{
			get { return this._levelRange; }
		}


		protected BuildingSelector(GameConfig root, BuildingSelectorTO buildingSelectorTO)
		{
			this.root = root;
			this.buildingSelectorTO = buildingSelectorTO;
		}

		public static BuildingSelector CreateStub(GameConfig root, BuildingSelectorTO buildingSelectorTO)
		{
			return new BuildingSelector(root, buildingSelectorTO);
		}

		public static BuildingSelector CreateAndPopulate(GameConfig root, BuildingSelectorTO buildingSelectorTO)
		{
			BuildingSelector buildingSelector = new BuildingSelector(root, buildingSelectorTO);
			buildingSelector.Populate(buildingSelectorTO);
			return buildingSelector;
		}

		public void Populate(BuildingSelectorTO buildingSelectorTO)
		{
			this.buildingSelectorTO = buildingSelectorTO;
			if(buildingSelectorTO.levelRange != null) _levelRange = IntRange.CreateStub(this.root, buildingSelectorTO.levelRange);
			// A null range in the data skips both steps, so levelRange stays null on a fresh
			// selector or keeps its earlier value on a repopulated one.
			if(_levelRange != null) _levelRange.Populate(buildingSelectorTO.levelRange);
		}

	}
}
