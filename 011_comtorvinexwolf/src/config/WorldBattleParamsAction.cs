/*
 * Presents a WorldBattleParamsActionTO as a BaseAction whose three properties forward directly to
 * the stored message, so they reflect whatever message Populate last stored.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldBattleParamsAction : BaseAction
	{
		public WorldBattleParamsActionTO worldBattleParamsActionTO;
		
		protected WorldBattleParamsAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		/// <summary>
		/// Reads worldBattleParamsActionTO directly, so it needs a wrapper that carried the
		/// WorldBattleParamsAction sub-message; otherwise that field stays null.
		/// </summary>
		public BooleanOrDontCare loseIfNoTroopsLeft
		{
			get { return worldBattleParamsActionTO.loseIfNoTroopsLeft; }
		}
		
		public BooleanOrDontCare showResultScreen
		{
			get { return worldBattleParamsActionTO.showResultScreen; }
		}
		
		public BooleanOrDontCare winFromCastleDestroy
		{
			get { return worldBattleParamsActionTO.winFromCastleDestroy; }
		}
		
		
		public static WorldBattleParamsAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new WorldBattleParamsAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldBattleParamsAction != null)
				Populate(_base.WorldBattleParamsAction);
		}
		
		public void Populate(WorldBattleParamsActionTO worldBattleParamsActionTO)
		{
			this.worldBattleParamsActionTO = worldBattleParamsActionTO;
		}
	}
}
