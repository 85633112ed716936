/*
 * A WorldEvent that pairs an EntityEventType, read from the message on each access, with an
 * EntitySelector built from the nested EntitySelectorTO during Populate.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldEntityEvent : WorldEvent
	{
		public WorldEntityEventTO worldEntityEventTO;
		
		protected WorldEntityEvent(GameConfig root, WorldEventTO _base) : base(root, _base) {
		}
		public EntityEventType type
		{
			get { return worldEntityEventTO.type; }
		}
		private EntitySelector _selector;
		public EntitySelector selector
		{
			get { return _selector; }
		}
		
		
		public static WorldEntityEvent CreateStub(GameConfig root, WorldEventTO _base)
		{
			return new WorldEntityEvent(root,_base);
		}
		
		public override void Populate(WorldEventTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldEntityEvent != null)
				Populate(_base.WorldEntityEvent);
		}
		
		/// <summary>
		/// The selector stub is created before it is populated, the same two-step pattern the other
		/// config wrappers follow. When the message has no selector, no EntitySelector is built.
		/// </summary>
		public void Populate(WorldEntityEventTO worldEntityEventTO)
		{
			this.worldEntityEventTO = worldEntityEventTO;
			if (worldEntityEventTO.selector != null)
				this._selector = EntitySelector.CreateStub(root, worldEntityEventTO.selector);
			if (_selector != null)
				_selector.Populate(worldEntityEventTO.selector);
		}
	}
}
