/*
 * Turns a WorldAbsoluteDragPointTO into a DragPoint with a Position object built from its nested
 * PositionTO.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldAbsoluteDragPoint : DragPoint
	{
		public WorldAbsoluteDragPointTO worldAbsoluteDragPointTO;
		
		protected WorldAbsoluteDragPoint(GameConfig root, DragPointTO _base) : base(root, _base) {
		}
		private Position _position;
		public Position position
		{
			get { return _position; }
		}
		
		
		public static WorldAbsoluteDragPoint CreateStub(GameConfig root, DragPointTO _base)
		{
			return new WorldAbsoluteDragPoint(root,_base);
		}
		
		public override void Populate(DragPointTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldAbsoluteDragPoint != null)
				Populate(_base.WorldAbsoluteDragPoint);
		}
		
		/// <summary>
		/// The Position stub is created first and then populated from the same nested message, the
		/// create-then-populate order used across these config types. With no position in the
		/// message, no new Position is made.
		/// </summary>
		public void Populate(WorldAbsoluteDragPointTO worldAbsoluteDragPointTO)
		{
			this.worldAbsoluteDragPointTO = worldAbsoluteDragPointTO;
			if (worldAbsoluteDragPointTO.position != null)
				this._position = Position.CreateStub(root, worldAbsoluteDragPointTO.position);
			if (_position != null)
				_position.Populate(worldAbsoluteDragPointTO.position);
		}
	}
}
