/*
 * A WorldEvent whose condition is a mana IntRange built from the nested IntRangeTO of the
 * WorldManaChangeEvent sub-message.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldManaChangeEvent : WorldEvent
	{
		public WorldManaChangeEventTO worldManaChangeEventTO;
		
		protected WorldManaChangeEvent(GameConfig root, WorldEventTO _base) : base(root, _base) {
		}
		private IntRange _newMana;
		public IntRange newMana
		{
			get { return _newMana; }
		}
		
		
		public static WorldManaChangeEvent CreateStub(GameConfig root, WorldEventTO _base)
		{
			return new WorldManaChangeEvent(root,_base);
		}
		
		public override void Populate(WorldEventTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldManaChangeEvent != null)
				Populate(_base.WorldManaChangeEvent);
		}
		
		/// <summary>
		/// The IntRange is created and then populated from the same nested message. With no newMana
		/// in the message, no new range is built and the field keeps its earlier value, null on a
		/// fresh object.
		/// </summary>
		public void Populate(WorldManaChangeEventTO worldManaChangeEventTO)
		{
			this.worldManaChangeEventTO = worldManaChangeEventTO;
			if (worldManaChangeEventTO.newMana != null)
				this._newMana = IntRange.CreateStub(root, worldManaChangeEventTO.newMana);
			if (_newMana != null)
				_newMana.Populate(worldManaChangeEventTO.newMana);
		}
	}
}
