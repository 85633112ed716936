/*
 * Reward variant that stores the PlayerNameChangeReward sub-message of a BaseRewardTO after the
 * base reward is filled; it adds no properties, so the change count is read through
 * playerNameChangeRewardTO.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerNameChangeReward : BaseReward
	{
		
		public PlayerNameChangeRewardTO playerNameChangeRewardTO;
		
		protected PlayerNameChangeReward(GameConfig root, BaseRewardTO _base) : base(root, _base)
		{
		}
		
		public static PlayerNameChangeReward CreateStub(GameConfig root, BaseRewardTO _base)
		{ return new PlayerNameChangeReward (root, _base); }
		
		public override void Populate(BaseRewardTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.PlayerNameChangeReward != null)
				Populate(_base.PlayerNameChangeReward);
		}
		
		public void Populate(PlayerNameChangeRewardTO playerNameChangeRewardTO)
		{
			this.playerNameChangeRewardTO = playerNameChangeRewardTO;
		}
	}
}
