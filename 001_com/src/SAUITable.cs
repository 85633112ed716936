using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scrolling table that creates only cells near the visible area, asks CellPopulator for each cell
/// by index and keeps hidden cells in pools per prefab.
/// </summary>
public class SAUITable : UIWidget{
	public delegate GameObject SATablePopulateCellHandle(SAUITable table, int cellIndex);
	public SATablePopulateCellHandle CellPopulator;
	public int NumberOfCells;
	public bool Inverted;
	public bool KeepInvisible;
	
	// List of cells currently visible in the table.
	public List<GameObject> VisibleCells { get; private set; }

	// Pooled instances that are not visible
	private readonly Dictionary<GameObject, List<GameObject>> PoolMap = new Dictionary<GameObject, List<GameObject>>();
	// Single instance map back to prefab
	private readonly Dictionary<GameObject, GameObject> InstanceToPrefab = new Dictionary<GameObject, GameObject>();
	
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
	
	
	// The first index that is visible in the grid.
	public int BeginningIndex { get; protected set; }
	// The last index that is visible in the grid.
	public int EndIndex { get; protected set; }
		 
	protected Vector3 BeginningPosition = Vector3.zero;
	protected Vector3 EndPosition = Vector3.zero;
	
	protected SpringPanel spring;
	protected bool tweening;
	
	public SATablePopulatorInterface autoPopulator;

	protected override void Awake ()
	{
		base.Awake ();
		// VisibleCells runs from the lowest to the highest shown index, BeginningIndex + 1 up to
		// EndIndex - 1.
		VisibleCells = new List<GameObject>();
	}

	protected override void OnStart ()
	{
		base.OnStart ();
		InitGrid();
	}
	
	public virtual void InitGrid(){
		if(!Application.isPlaying) return;
		var t = transform;
		
		// if the scroll view is not initialized yet, collect the children
		// as the initial elements inside the grid.
		List<Transform> initialChildren = null;
		
		if(!ScrollView){
			initialChildren = new List<Transform>();
			// Children present before the scroll view exists are collected first, before the panel
			// is added as a child, and then added as starting cells.
			for(int i = 0, c = t.childCount; i < c; i++) initialChildren.Add(t.GetChild(i));
		}
		
		if(!GridPanel) {
			BeginningIndex = -1;
			CreatePanel();
			GridPanel = NGUITools.AddChild<UIPanel>(gameObject);
			
			UIPanel p = panel;
			if (!p) p = UIPanel.Find(cachedTransform, false, cachedGameObject.layer);
			
			GridPanel.depth = p ? p.depth + 1 : 2;
			ScrollView = GridPanel.gameObject.AddComponent<UIScrollView>();
			
			if(CreateDragCollider){
				gameObject.AddComponent<BoxCollider>();
				autoResizeBoxCollider = true;
				ResizeCollider();
			}
		}
		
		GridPanel.clipping = Clipping;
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
		
		// The content pivot follows the widget's own pivot, the same one PlaceElement uses.
		ScrollView.contentPivot = pivot;
		
		if(initialChildren != null){
			foreach(var c in initialChildren){
				// Each child found at start raises NumberOfCells and is placed at the end.
				AddCell(c.gameObject);
			}
		}
	}

	// Convenience method to automatically cast prefab type
	public T GetPooledInstance<T>(T component) where T : Component{
		return GetPooledInstance(component.gameObject).GetComponent<T>();
	}

	// Convenience method to automatically cast prefab type
	public T GetPooledInstance<T>(GameObject prefab) where T : Component{
		return GetPooledInstance(prefab).GetComponent<T>();
	}

	// Use this when a new cell is added
	public void AddCell(GameObject go){
		NumberOfCells ++;
		PlaceAtEnd(go);
		// Cleared so a cell added by hand is not taken for a cell still being filled.
		lastPoolGo = null;
	}

	// Return an object in the pool if available or intantiate a new one if not available.
	// When PopulateCell is called the table will keep track of these objects and when they
	// are no longer used they will be pooled to be available later.
	// Do not use if not calling inside PopulateCell
	public GameObject GetPooledInstance(GameObject prefab)
	{
		// lastPoolGo is reset before each populate call, so a value here means a second instance
		// was taken in the same call.
		if(lastPoolGo != null)
        {
        	Debug.LogWarning("SAPooledUITable.GetPooledInstance: Calling this method more than once within the same PopulateCell call will lead to memory leak.");
        }
        var list = GetPool(prefab);
		GameObject instance;
        if (list.Count > 0)
        {
            // The first pooled instance is reused; only an empty pool makes a new one under the
            // scroll view.
            instance = list[0];
            list.RemoveAt(0);
        }
        else
        {
            instance = NGUITools.AddChild(ScrollView.gameObject, prefab);
        }
		// The prefab is kept for each instance so a release puts it back in the right pool.
		InstanceToPrefab[instance] = prefab;
        instance.SetActive(true);
        lastPoolGo = instance;
        return instance;
	}

	// Helper function to return the Pool List for a prefab.
	// If not already have it will create the list.
	List<GameObject> GetPool(GameObject prefab){
		List<GameObject> list;
        if (PoolMap.ContainsKey(prefab))
        {
            list = PoolMap[prefab];
        }
        else
        {
            PoolMap[prefab] = list = new List<GameObject>();
        }
        return list;
	}
	
	// Return a instance to the pool to be reused later.
	void ReleasePooledInstance(GameObject go)
	{
		// Instances from the pool are hidden and kept; anything else is destroyed.
		VisibleCells.Remove(go);
		if (InstanceToPrefab.ContainsKey(go))
        {
            var prefab = InstanceToPrefab[go];
            go.SetActive(false);
            var Pool = GetPool(prefab);
            Pool.Add(go);
        }
        else
        {
        	Logger.WarnCh("UI", "Object not part of pool...? " + go);
            Destroy(go);
        }
	}
	
	// This is to make sure the objects are positioned correctly when the grid is dragged.
	
	protected void LateUpdate(){
		if(!ScrollView) return;
		
		
		// Runs every frame after movement, so cells are added and removed to follow the drag.
		UpdateCells();
	}
	
	/// <summary>
	/// Removes all elements from the grid.
	/// </summary>
	public void RemoveAll()
	{
		BeginningIndex = -1;
		EndIndex = 0;
		
		BeginningPosition = Vector3.zero;
		EndPosition = Vector3.zero;
		
		// Each cell goes back to its pool from the end, since releasing takes it out of
		// VisibleCells.
		for (int cellIndex = VisibleCells.Count-1; cellIndex >= 0; cellIndex--)
        {
			var cell = VisibleCells[cellIndex];
            ReleasePooledInstance(cell);
        }
        VisibleCells.Clear();
		
	}
	
	public void Refresh(){
		// True releases every cell, then the table is filled again from the start.
		UpdateCells(true);
	}
	
	public void ResetToBeginning(){
		RemoveAll();
		UpdateCells();
	}
	
	private void UpdateCells(bool removeAll = false){
		// The populator first sets NumberOfCells to the current item count.
		if(autoPopulator != null) autoPopulator.PreUpdateCells();
		var clipRegion = GridPanel.finalClipRegion;
		
		// make it a bit bigger just to start loading just slightly before shown on panel
		clipRegion.z += Mathf.Max(200f, clipRegion.z * 0.5f);
		clipRegion.w += Mathf.Max(200f, clipRegion.w * 0.5f);
		
		// Turns the centre and size into the lower-left corner with the size.
		var localRegion = new Vector4(clipRegion.x - clipRegion.z * 0.5f, clipRegion.y - clipRegion.w * 0.5f, clipRegion.z, clipRegion.w);

		// An empty table starts again at index 0 and places the first cell so the fill loops below
		// have a position to grow from.
		if(VisibleCells.Count == 0)
        {
        	RemoveAll();
        	if(NumberOfCells > 0){
		        GameObject cell = PopulateCell(EndIndex);
				PlaceAtEnd(cell);
			}
        }
        
        if(VisibleCells.Count > 0){
			// remove cells off the region
			if(!KeepInvisible && !tweening && !ScrollView.isDragging)
			{
				// remove cells on the end
				for (int cellIndex = VisibleCells.Count-1; cellIndex >= 0; cellIndex--)
		        {
					var cell = VisibleCells[cellIndex];
					var bounds = GetBounds(cell.transform);
					bounds.center += cell.transform.localPosition;
					// Cells are released from the end while out of view or past NumberOfCells; the
					// first one still in view stops the loop.
					if (removeAll || EndIndex > NumberOfCells || !IsInRegion(bounds, localRegion))
		            {
		                EndIndex--;
	                    if(Horizontal)
	                    {
	                        EndPosition.x -= bounds.size.x + Padding;
	                    }
	                    else{
	                        EndPosition.y += bounds.size.y + Padding;
	                    }
		                ReleasePooledInstance(cell);
						// At least one cell is kept so the table has a position to grow from,
						// unless all are removed.
						if(!removeAll && VisibleCells.Count == 1) break;
		            }
		            else
		            {
		                break;
		            }
		        }
				
				// remove cells in the top
				for (int cellIndex = 0; cellIndex < VisibleCells.Count; cellIndex++)
		        {
					var cell = VisibleCells[cellIndex];
					var bounds = GetBounds(cell.transform);
					bounds.center += cell.transform.localPosition;
					if (!IsInRegion(bounds, localRegion))
		            {
	                    BeginningIndex++;
	                    if(Horizontal)
	                    {
	                        BeginningPosition.x += bounds.size.x + Padding;
	                    }
	                    else{
	                        BeginningPosition.y -= bounds.size.y + Padding;
	                    }
		                ReleasePooledInstance(cell);
						if(VisibleCells.Count == 1) break;
						// Releasing moved the next cell into this slot, so the same index is
						// checked again.
						cellIndex --;
		            }
					else
					{
						break;
					}
		        }
			}
			
			
			// New cells are added at the end until the end position goes past the far edge of the
			// area or there are no cells left.
			while((Horizontal && EndPosition.x < localRegion.x + localRegion.z) ||
					(!Horizontal && EndPosition.y > localRegion.y) ){
				if(EndIndex >= NumberOfCells) break;
				GenerateNextCell();
			}
				
			while(Horizontal && BeginningPosition.x > localRegion.x || (!Horizontal && BeginningPosition.y < localRegion.y + localRegion.w)){
				// BeginningIndex -1 means the first cell is already shown.
				if(BeginningIndex < 0) break;
				GeneratePreviousCell();
			}
			
			// The view is kept inside the panel only when one end of the list is shown, so the
			// edge cells don't move past their limit.
			if(BeginningIndex <= 0 || EndIndex == NumberOfCells){
				ScrollView.restrictWithinPanel = true;
			}
			else{
				ScrollView.restrictWithinPanel = false;
			}
			
			if(BeginningIndex <= 0 && EndIndex == NumberOfCells){
				ScrollView.disableDragIfFits = true;
			}
			else{
				ScrollView.disableDragIfFits = false;
			}
		}	
	}
	
	private void GenerateNextCell()
	{
        GameObject cell = PopulateCell(EndIndex);
		PlaceAtEnd(cell);
	}
	
	private void GeneratePreviousCell()
	{
		GameObject cell = PopulateCell(BeginningIndex);
		PlaceAtBeginning(cell);
	}
	
	GameObject lastPoolGo;
	
	private GameObject PopulateCell(int index)
    {
        lastPoolGo = null;
        // With Inverted the populator is asked for cells from the last one back; for 10 cells,
        // index 0 asks for 9.
        GameObject cell = CellPopulator(this, Inverted ? NumberOfCells - (index + 1) : index);
        // The cell is named after its place in the table, not the index passed to the populator.
        if(cell) cell.name = index.ToString();
        // A pooled instance that is not the returned cell is never tracked and never goes back to
        // the pool.
        if(lastPoolGo && cell != lastPoolGo)
        {
        	Debug.LogWarning("SAPooledUITable.PopulateCell: Called GetPooledInstance but was not returned as GameObject. This will lead to memory leak as they will never be released again.");
        }
        lastPoolGo = null;
        return cell;
    }
	
	private bool IsInRegion(Bounds bounds, Vector4 region)
    {
        var min = bounds.min;
        var max = bounds.max;

        // True when the bounds overlap the area on both axes; touching edges do not count.
        return (min.y < region.y + region.w && max.y > region.y) && (min.x < region.x + region.z && max.x > region.x);
    }
	
	private void PlaceAtBeginning(GameObject go){
		
		if(go)
		{
			var t = go.transform;
			EnsureScrollParent(t);
			var bounds = GetBounds(t);
			
			if(Horizontal)
			{
				BeginningPosition.x -= (bounds.size.x + Padding);
			}
			else {
				BeginningPosition.y += (bounds.size.y + Padding);
			}
			
			PlaceElement(go, GetBounds(go.transform), BeginningPosition);
			VisibleCells.Insert(0, go);
		}
		
		// The index moves even when the populator returns null, so a missing cell still takes its
		// slot.
		BeginningIndex--;
	}
	
	private void PlaceAtEnd(GameObject go){
		if(go)
		{
			var t = go.transform;
			EnsureScrollParent(t);
			var bounds = GetBounds(t);
			
			PlaceElement(go, GetBounds(go.transform), EndPosition);
			
			if(Horizontal)
			{
				EndPosition.x += bounds.size.x + Padding;
			}
			else {
				EndPosition.y -= bounds.size.y + Padding;
			}
			VisibleCells.Add(go);
		}
		// EndIndex moves even for a null cell, so the fill loops never ask for the same index
		// twice.
		EndIndex++;
	}

	protected virtual void PlaceElement(GameObject go, Bounds bounds, Vector3 pos)
	{
		var t = go.transform;
		switch(pivot)
		{
			case Pivot.TopLeft:
			case Pivot.Left:
			case Pivot.BottomLeft:
				pos.x += bounds.extents.x - bounds.center.x;
				break;
			case Pivot.Top:
			case Pivot.Center:
			case Pivot.Bottom:
				pos.x -= bounds.center.x;
				break;
			default:
				pos.x -= bounds.extents.x + bounds.center.x;
				break;
		}	
		
		switch(pivot)
		{
			case Pivot.Top:
			case Pivot.TopLeft:
			case Pivot.TopRight:
				pos.y -= bounds.extents.y + bounds.center.y;
				break;
			case Pivot.Left:
			case Pivot.Center:
			case Pivot.Right:
			
				pos.y -= bounds.center.y;
				break;
			default:
				pos.y += bounds.extents.y - bounds.center.y;
				break;
		}	
		t.localPosition = pos;
	}
	
	protected virtual void EnsureScrollParent(Transform t)
	{
		if(t.parent != ScrollView.transform)
		{
			t.parent = ScrollView.transform;
		}
	}
	
	// Get the bounds if the cell calculated by the item bounds or
	// if defined set to CellWidth and CellHeight.
	protected virtual Bounds GetBounds(Transform t)
	{
		if(CellWidth <= 0 || CellHeight <= 0){
			return NGUIMath.CalculateRelativeWidgetBounds(t, true);
		}
		return new Bounds(Vector3.zero, new Vector3(CellWidth, CellHeight));
	}
	
	public virtual bool Reversed{
		get{
			return 	Horizontal && (pivot == Pivot.TopRight || pivot == Pivot.Right || pivot == Pivot.BottomRight) ||
					!Horizontal && (pivot == Pivot.BottomRight || pivot == Pivot.Bottom || pivot == Pivot.BottomLeft);
		}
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
	
	public void ScrollToIndex(int index, float strength = 20f){
		if(!ScrollView) return;
		
		// Cells are added until the target index is shown or reached from each side.
		while(BeginningIndex >= index && BeginningIndex >= 0)
		{
			GeneratePreviousCell();
		}
		while(EndIndex <= index && EndIndex < NumberOfCells)
		{
			 GenerateNextCell();
		}
		
		// VisibleCells[0] holds BeginningIndex + 1, so the target's list position is its index
		// minus that.
		var relativeIndex = index - (BeginningIndex + 1);
		if(relativeIndex >= 0 && relativeIndex < VisibleCells.Count){
			var evt = VisibleCells[relativeIndex];
			var newPosition = Vector3.zero;
			if(Horizontal){
				// Moves by half the widget size in the scroll direction, so the target cell's
				// position shows at the centre of the view.
				newPosition.x = evt.transform.localPosition.x - width/2;
			}
			else
			{
				newPosition.y = evt.transform.localPosition.y + height/2;
			}
			
			if(strength > 0)
			{
				// Cells are not removed while the spring runs; FinishedScrolling turns this off
				// again.
				tweening = true;
				spring = SpringPanel.Begin(ScrollView.gameObject, -newPosition, strength);
				spring.onFinished = FinishedScrolling;
				
			}
			else{
				ScrollView.transform.localPosition = -newPosition;
			}
		}
	}
	
	protected virtual void StartedScrolling(){
		tweening = false;
	}
	
	protected virtual void FinishedScrolling(){
		tweening = false;
	}
}
