/*
 * Reward built from a BaseRewardTO whose TitanLevelReward sub-message names a titan. Populate
 * fills the base reward and stores the sub-message, and titan resolves that name through root on
 * every read. Only a null name skips the lookup.
 */
namespace com.torvinex.wolf.config
{
	public class TitanLevelReward : BaseReward
	{
		public TitanLevelRewardTO titanLevelRewardTO;

		protected TitanLevelReward(GameConfig root, BaseRewardTO _base)
			: base(root, _base)
		{
		}

		public TitanTemplate titan
		{ get { return titanLevelRewardTO.titan == null ? null : root.GetTitanById(titanLevelRewardTO.titan); } }

		public static TitanLevelReward CreateStub(GameConfig root, BaseRewardTO _base)
		{ return new TitanLevelReward(root, _base); }

		public override void Populate(BaseRewardTO _base)
		{
			base.Populate(_base);

			if (_base != null && _base.TitanLevelReward != null) Populate(_base.TitanLevelReward);
		}

		public void Populate(TitanLevelRewardTO titanLevelRewardTO)
		{
			this.titanLevelRewardTO = titanLevelRewardTO;
		}
	}
}
