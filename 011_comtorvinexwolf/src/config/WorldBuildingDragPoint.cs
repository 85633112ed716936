/*
 * Turns a WorldBuildingDragPointTO into a DragPoint whose target is given by a BuildingSelector
 * built from the nested BuildingSelectorTO.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldBuildingDragPoint : DragPoint
	{
		public WorldBuildingDragPointTO worldBuildingDragPointTO;
		
		protected WorldBuildingDragPoint(GameConfig root, DragPointTO _base) : base(root, _base) {
		}
		private BuildingSelector _selector;
		public BuildingSelector selector
		{
			get { return _selector; }
		}
		
		
		public static WorldBuildingDragPoint CreateStub(GameConfig root, DragPointTO _base)
		{
			return new WorldBuildingDragPoint(root,_base);
		}
		
		public override void Populate(DragPointTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldBuildingDragPoint != null)
				Populate(_base.WorldBuildingDragPoint);
		}
		
		/// <summary>
		/// The selector stub is made only when the message carries a selector, and is then
		/// populated from that same nested message. Without one, no new BuildingSelector is made
		/// and the field keeps its earlier value, null on a fresh object.
		/// </summary>
		public void Populate(WorldBuildingDragPointTO worldBuildingDragPointTO)
		{
			this.worldBuildingDragPointTO = worldBuildingDragPointTO;
			if (worldBuildingDragPointTO.selector != null)
				this._selector = BuildingSelector.CreateStub(root, worldBuildingDragPointTO.selector);
			if (_selector != null)
				_selector.Populate(worldBuildingDragPointTO.selector);
		}
	}
}
