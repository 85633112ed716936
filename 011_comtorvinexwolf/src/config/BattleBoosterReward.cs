/*
 * Reward subtype that BaseReward.GetFactory chooses when BattleBoosterReward is set. It turns the
 * stored boost id into a BaseBoost through root.
 */
using ProtoBuf;

/// <summary> Provides fast read access to all attributes.</summary>
namespace com.torvinex.wolf.config
{   
	public class BattleBoosterReward : BaseReward
	{
		
		public BattleBoosterRewardTO battleBoosterRewardTO;

		protected BattleBoosterReward(GameConfig root, BaseRewardTO _base) : base(root, _base)
		{
			
		}

		/// <summary>
		/// Reads battleBoosterRewardTO, which only Populate assigns. The reward must therefore come
		/// from CreateAndPopulate, or be populated, before this property is read.
		/// </summary>
		public BaseBoost boost{
			get {
				return battleBoosterRewardTO.boost == null ? null : root.GetBoostById(battleBoosterRewardTO.boost);
			}
		}

		public static BattleBoosterReward CreateStub(GameConfig root, BaseRewardTO _base)
		{
			return new BattleBoosterReward(root, _base);
		}

		public override void Populate(BaseRewardTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.BattleBoosterReward != null)
				Populate(_base.BattleBoosterReward);
		}

		public void Populate(BattleBoosterRewardTO battleBoosterRewardTO)
		{
			this.battleBoosterRewardTO = battleBoosterRewardTO;
		}
	}
}
