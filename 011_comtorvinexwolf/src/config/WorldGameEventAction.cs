/*
 * A BaseAction that stores the WorldGameEventAction sub-message from a BaseActionTO after the base
 * fields are populated. It exposes no properties of its own, so callers read
 * worldGameEventActionTO.type directly.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldGameEventAction : BaseAction
	{
		public WorldGameEventActionTO worldGameEventActionTO;
		
		protected WorldGameEventAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		
		public static WorldGameEventAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new WorldGameEventAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldGameEventAction != null)
				Populate(_base.WorldGameEventAction);
		}
		
		public void Populate(WorldGameEventActionTO worldGameEventActionTO)
		{
			this.worldGameEventActionTO = worldGameEventActionTO;
		}
	}
}
