using UnityEngine;

/// <summary>
/// Base for grids that put their children in a clipped scroll panel created as a child of this
/// widget.
/// </summary>
public abstract class SAUIGridBase : UIWidget {
	
	// Scrolling panel the grid is on
	public UIPanel GridPanel { get; protected set; }
	
	// Scroll view for the grid.
	public UIScrollView ScrollView { get; protected set; }
		
	// Bounds of the grid.
	public float Padding = 10f;
	public bool CreateDragCollider = true;
	public UIDrawCall.Clipping Clipping = UIDrawCall.Clipping.SoftClip;
	public float CellWidth;
	public float CellHeight;
	public bool Horizontal;
	public bool BothDirection;
	
	public UIWidget.Pivot ScrollPivot;
	public Vector2 ClipSoftness;
	
	public bool BoundsConsiderInactive = true;
	
	// The first index that is visible in the grid.
	public int BeginningIndex { get; protected set; }
	// The last index that is visible in the grid.
	public int EndIndex { get; protected set; }
		 
	protected Vector3 BeginningPosition = Vector3.zero;
	protected Vector3 EndPosition = Vector3.zero;
	
	protected SpringPanel spring;

	protected override void OnStart ()
	{
		base.OnStart ();
		InitGrid();
	}
	
	public virtual void InitGrid(){
		// The panel and scroll view are created only in play mode, never in the editor.
		if(!Application.isPlaying) return;
		var t = transform;
		
		if(!GridPanel) {
			// Everything under this block runs once, the first time the panel is missing; the
			// settings below it run on every call.
			BeginningIndex = -1;
			CreatePanel();
			GridPanel = NGUITools.AddChild<UIPanel>(gameObject);
			
			UIPanel p = panel;
			if (!p) p = UIPanel.Find(cachedTransform, false, cachedGameObject.layer);
			
			// The grid panel is drawn one level above the panel holding this widget, or at depth 2
			// if none is found.
			GridPanel.depth = p ? p.depth + 1 : 2;
			ScrollView = GridPanel.gameObject.AddComponent<UIScrollView>();
			
			if(CreateDragCollider){
				// The collider on this widget takes press, drag and scroll events and passes them
				// to the scroll view through OnPress, OnDrag and OnScroll.
				gameObject.AddComponent<BoxCollider>();
				autoResizeBoxCollider = true;
				ResizeCollider();
			}
		}
		
		GridPanel.clipping = Clipping;
		GridPanel.clipSoftness = ClipSoftness;
		// All four anchors follow this widget with no offset, so the clip area always matches the
		// widget's rectangle.
		GridPanel.leftAnchor.target = t;
		GridPanel.leftAnchor.absolute = 0;
		GridPanel.rightAnchor.target = t;
		GridPanel.rightAnchor.absolute = 0;
		GridPanel.topAnchor.target = t;
		GridPanel.topAnchor.absolute = 0;
		GridPanel.bottomAnchor.target = t;
		GridPanel.bottomAnchor.absolute = 0;
		
		ScrollView.disableDragIfFits = true;
		
		if(BothDirection)
		{
			ScrollView.movement = UIScrollView.Movement.Unrestricted;
		}
		else if(Horizontal)
		{
			ScrollView.movement = UIScrollView.Movement.Horizontal;
		}
		else{
			ScrollView.movement = UIScrollView.Movement.Vertical;
		}
		
		ScrollView.contentPivot = ScrollPivot;
	}
	
	protected virtual void PlaceElement(GameObject go, Bounds bounds, Vector3 pos)
	{
		var t = go.transform;
		// Moves the position by the bounds so the child's edge that matches the pivot lies on the
		// running position, whatever the child's own centre.
		switch(pivot)
		{
			case Pivot.TopLeft:
			case Pivot.Left:
			case Pivot.BottomLeft:
				// Left pivots put the child's left edge on pos.x.
				pos.x += bounds.extents.x - bounds.center.x;
				break;
			case Pivot.Top:
			case Pivot.Center:
			case Pivot.Bottom:
				pos.x -= bounds.center.x;
				break;
			default:
				// Right pivots put the child's right edge on pos.x.
				pos.x -= bounds.extents.x + bounds.center.x;
				break;
		}	
		
		switch(pivot)
		{
			case Pivot.Top:
			case Pivot.TopLeft:
			case Pivot.TopRight:
				// Top pivots put the child's top edge on pos.y.
				pos.y -= bounds.extents.y + bounds.center.y;
				break;
			case Pivot.Left:
			case Pivot.Center:
			case Pivot.Right:
			
				pos.y -= bounds.center.y;
				break;
			default:
				// Bottom pivots put the child's bottom edge on pos.y.
				pos.y += bounds.extents.y - bounds.center.y;
				break;
		}	
		t.localPosition = pos;
	}
	
	protected virtual void EnsureScrollParent(Transform t)
	{
		if(t != null && ScrollView != null && t.parent != ScrollView.transform)
		{
			t.parent = ScrollView.transform;
		}
	}
	
	// Get the bounds if the cell calculated by the item bounds or
	// if defined set to CellWidth and CellHeight.
	protected virtual Bounds GetBounds(Transform t)
	{
		// A cell size is used only when both CellWidth and CellHeight are above zero; otherwise
		// the size comes from the child's widgets.
		if(CellWidth <= 0 || CellHeight <= 0){
			return NGUIMath.CalculateRelativeWidgetBounds(t, BoundsConsiderInactive);
		}
		return new Bounds(Vector3.zero, new Vector3(CellWidth, CellHeight));
	}
	
	public virtual bool Reversed{
		get{
			// True when the pivot is on the side where the list grows, right for horizontal and
			// bottom for vertical grids, so children are added at the front.
			return 	Horizontal && (pivot == Pivot.TopRight || pivot == Pivot.Right || pivot == Pivot.BottomRight) ||
					!Horizontal && (pivot == Pivot.BottomRight || pivot == Pivot.Bottom || pivot == Pivot.BottomLeft);
		}
	}
	
	/// <summary>
	/// Removes all elements from the grid.
	/// </summary>
	public virtual void RemoveAll()
	{
		GameObjectUtils.DestroyChildren(GridPanel, false);
		
		// The same values as a new grid, so the next child added at the end is placed at zero with
		// index 0.
		BeginningIndex = -1;
		EndIndex = 0;
		
		BeginningPosition = Vector3.zero;
		EndPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Determines whether the scroll view is at the beggining of the list.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is scroll near the beggining of the list; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='range'>
	/// The amount of distance from the begining is considerred near.
	/// </param>
	public virtual bool IsScrollNearBeginning(float range = 30){
		if(!ScrollView) return true;
		var localPosition = ScrollView.transform.localPosition;
		
		// The scroll offset is added to the start position; near means within range on x, one way,
		// and on y, the other way, since y runs down the list.
		return localPosition.x + BeginningPosition.x > -range && localPosition.y + BeginningPosition.y < range;
	}
	
	/// <summary>
	/// Scrolls to the beginning of the list. This is meant to be called when you know your scroll view
	/// already have elements at the beginning or have already called AddToBeginning.
	/// </summary>
	/// <param name='strength'>
	/// Strength of spring back. if this is 0 then no spring back will be applied and the position will be
	/// set immediately.
	/// </param>
	public virtual void ScrollToBeginning(float strength = 20){
		if(!ScrollView) return;
		
		if(strength > 0)
		{
			// The target is negated because the content has to move the opposite way to show that
			// position.
			spring = SpringPanel.Begin(ScrollView.gameObject, -BeginningPosition, strength);
			spring.onFinished = FinishedScrolling;
		}
		else{
			ScrollView.transform.localPosition = -BeginningPosition;
		}
	}
	
	public virtual void ScrollToEnd(float strength = 20f){
		if(!ScrollView) return;
		
		if(strength > 0)
		{
			StartedScrolling();
			spring = SpringPanel.Begin(ScrollView.gameObject, -EndPosition, strength);
			spring.onFinished = FinishedScrolling;
		}
		else{
			ScrollView.transform.localPosition = -EndPosition;
		}
	}
	
	protected virtual void StartedScrolling(){
		
	}
	
	protected virtual void FinishedScrolling(){
		
	}
	
	void OnPress (bool pressed)
	{
		if (ScrollView && enabled && NGUITools.GetActive(gameObject))
			ScrollView.Press(pressed);
	}
	
	void OnDrag (Vector2 delta)
	{
		if (ScrollView && NGUITools.GetActive(this))
			ScrollView.Drag();
	}
	
	void OnScroll (float delta)
	{
		if (ScrollView && NGUITools.GetActive(this))
			ScrollView.Scroll(delta);
	}
}
