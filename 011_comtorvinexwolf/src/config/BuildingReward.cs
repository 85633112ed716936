/*
 * Reward variant that keeps a BuildingRewardTO from the base data after the base population runs.
 * Its building property resolves the stored id to a BuildingTemplate through the root config on
 * each read.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingReward : BaseReward
	{
		public BuildingRewardTO buildingRewardTO;

		public BuildingTemplate building
		{
			get { return this.buildingRewardTO.building == null ? null : this.root.GetBuildingById(this.buildingRewardTO.building); }
		}


		protected BuildingReward(GameConfig root, BaseRewardTO _base) : base(root, _base)
		{
		}

		public static BuildingReward CreateStub(GameConfig root, BaseRewardTO _base)
		{
			return new BuildingReward(root, _base);
		}

		public override void Populate(BaseRewardTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.BuildingReward != null) Populate(_base.BuildingReward);
		}
		public void Populate(BuildingRewardTO buildingRewardTO)
		{
			this.buildingRewardTO = buildingRewardTO;
		}

	}
}
