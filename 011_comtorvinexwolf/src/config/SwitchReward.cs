/*
 * Wraps a BaseRewardTO whose switch part is carried in its SwitchReward sub-message. CreateStub
 * builds the object, and the overriding Populate fills the base fields and then stores that
 * sub-message. playerSwitch is resolved from it through root on each read.
 */
namespace com.torvinex.wolf.config
{
	public class SwitchReward : BaseReward
	{
		public SwitchRewardTO switchRewardTO;

		protected SwitchReward(GameConfig root, BaseRewardTO _base)
			: base(root, _base)
		{
		}

		public PlayerSwitch playerSwitch
		{ get { return switchRewardTO.playerSwitch == null ? null : root.GetPlayerSwitcheById(switchRewardTO.playerSwitch); } }

		public static SwitchReward CreateStub(GameConfig root, BaseRewardTO _base)
		{ return new SwitchReward(root, _base); }

		public override void Populate(BaseRewardTO _base)
		{
			base.Populate(_base);

			if (_base != null && _base.SwitchReward != null) Populate(_base.SwitchReward);
		}

		public void Populate(SwitchRewardTO switchRewardTO)
		{
			this.switchRewardTO = switchRewardTO;
		}
	}
}
