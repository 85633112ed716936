/*
 * Boost variant that reads a BuildingBoostTO from the base data and builds a BuildingSelector for
 * its permitted field. Populate runs the base first, and the selector is created and populated
 * only when the data holds one.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingBoost : BaseBoost
	{
		public BuildingBoostTO buildingBoostTO;

		private BuildingSelector _permitted;

		protected BuildingBoost(GameConfig root, BaseBoostTO _base) : base(root, _base)
		{
		}

		public static BuildingBoost CreateStub(GameConfig root, BaseBoostTO _base)
		{
			return new BuildingBoost(root, _base);
		}

		public override void Populate(BaseBoostTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.BuildingBoost != null) Populate(_base.BuildingBoost);
		}
		public void Populate(BuildingBoostTO buildingBoostTO)
		{
			this.buildingBoostTO = buildingBoostTO;
			if(buildingBoostTO.permitted != null) _permitted = BuildingSelector.CreateStub(this.root, buildingBoostTO.permitted);
			if(_permitted != null) _permitted.Populate(buildingBoostTO.permitted);
		}

	}
}
