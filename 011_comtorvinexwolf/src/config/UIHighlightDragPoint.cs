/*
 * Extends DragPoint with a second transfer object. Populate first lets DragPoint handle the shared
 * DragPointTO. Then, when that message carries a UIHighlightDragPoint part, it stores the part so
 * highlightKey and copyScalingSpriteToOverlay read from it.
 */
namespace com.torvinex.wolf.config
{
	public class UIHighlightDragPoint : DragPoint
	{
		public UIHighlightDragPointTO uIHighlightDragPointTO;
		
		protected UIHighlightDragPoint( GameConfig root, DragPointTO _base ) : base( root, _base )
		{
		}
		
		public string highlightKey
		{
			get { return uIHighlightDragPointTO.highlightKey; }
		}

		public bool copyScalingSpriteToOverlay
		{
			get { return uIHighlightDragPointTO.copyScalingSpriteToOverlay; }
		}

		/// <summary>
		/// Declared static new, so it hides DragPoint.CreateStub rather than overriding it. Code
		/// must call this type's CreateStub by name to get a UIHighlightDragPoint.
		/// </summary>
		public static new UIHighlightDragPoint CreateStub( GameConfig root, DragPointTO _base )
		{
			return new UIHighlightDragPoint( root, _base );
		}
		
		public override void Populate( DragPointTO _base )
		{
			base.Populate( _base );
			if ( _base != null && _base.UIHighlightDragPoint != null ) Populate( _base.UIHighlightDragPoint );
		}
		
		public void Populate( UIHighlightDragPointTO uIHighlightDragPointTO )
		{
			this.uIHighlightDragPointTO = uIHighlightDragPointTO;
		}
	}
	
}
