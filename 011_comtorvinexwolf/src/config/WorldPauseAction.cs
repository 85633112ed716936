/*
 * A BaseAction that reads its pause flag straight from the WorldPauseAction sub-message. Populate
 * stores that sub-message after the base fields, and pause needs it set before the first read.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldPauseAction : BaseAction
	{
		public WorldPauseActionTO worldPauseActionTO;
		
		protected WorldPauseAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		public bool pause
		{
			get { return worldPauseActionTO.pause; }
		}
		
		
		public static WorldPauseAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new WorldPauseAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldPauseAction != null)
				Populate(_base.WorldPauseAction);
		}
		
		public void Populate(WorldPauseActionTO worldPauseActionTO)
		{
			this.worldPauseActionTO = worldPauseActionTO;
		}
	}
}
