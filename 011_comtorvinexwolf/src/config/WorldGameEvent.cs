/*
 * A WorldEvent carrying a WorldGameEventType. The type property reads the stored WorldGameEventTO
 * on each access, so Populate must have been given a wrapper carrying the WorldGameEvent
 * sub-message, as WorldEvent.GetFactory ensures when it selects this class.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldGameEvent : WorldEvent
	{
		public WorldGameEventTO worldGameEventTO;
		
		protected WorldGameEvent(GameConfig root, WorldEventTO _base) : base(root, _base) {
		}
		public WorldGameEventType type
		{
			get { return worldGameEventTO.type; }
		}
		
		
		public static WorldGameEvent CreateStub(GameConfig root, WorldEventTO _base)
		{
			return new WorldGameEvent(root,_base);
		}
		
		public override void Populate(WorldEventTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldGameEvent != null)
				Populate(_base.WorldGameEvent);
		}
		
		public void Populate(WorldGameEventTO worldGameEventTO)
		{
			this.worldGameEventTO = worldGameEventTO;
		}
	}
}
