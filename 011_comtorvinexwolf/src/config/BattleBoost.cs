/*
 * Boost subtype built by BaseBoost.GetFactory when a BattleBoost sub-message is present. It adds
 * only a reference to that sub-message.
 */
using ProtoBuf;
using dynamicgame.core;

/// <summary> Provides fast read access to all attributes.</summary>
namespace com.torvinex.wolf.config
{   
	public class BattleBoost : BaseBoost
	{
		
		public BattleBoostTO battleBoostTO;

		protected BattleBoost(GameConfig root, BaseBoostTO _base) : base(root, _base)
		{
			
		}

		public static BattleBoost CreateStub(GameConfig root, BaseBoostTO _base)
		{
			return new BattleBoost(root, _base);
		}

		/// <summary>
		/// Runs the base step first, then stores the BattleBoost sub-message if it is present;
		/// otherwise battleBoostTO keeps its earlier value.
		/// </summary>
		public override void Populate(BaseBoostTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.BattleBoost != null)
				Populate(_base.BattleBoost);
		}

		public void Populate(BattleBoostTO battleBoostTO)
		{
			this.battleBoostTO = battleBoostTO;
		}
	}
}
