/*
 * Shows a long scrollable list while keeping only the cells near the visible area as live objects.
 * Each LateUpdate trims cells whose bounds left an enlarged copy of the panel's clip region, first
 * from the end and then from the front. It then builds new cells at either edge until the edge
 * cursors pass that region. BeginningIndex and EndIndex bracket the live range exclusively, so the
 * first live cell is index BeginningIndex + 1, and BeginningPosition and EndPosition mark where
 * the next cell before or after goes. Cells come from a callback that is expected to take exactly
 * one object from GetPooledInstance, which records each instance's prefab so released cells are
 * deactivated into a per-prefab pool.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/SAPooledUITable")]
public class SAPooledUITable : SAUIGridBase
{
	/// <summary>
	/// Receives the table and a table index, already mirrored when Inverted, and returns the cell
	/// or null; a null still uses up that index but takes no space.
	/// </summary>
	public delegate GameObject SATablePopulateCellHandle(SAPooledUITable table, int cellIndex);

	private SATablePopulateCellHandle CellPopulator;
	public int NumberOfCells = 0;
	public bool Inverted = false;
	/// <summary>
	/// When set, cells that scroll out of the region are kept, and only the fill loops run.
	/// </summary>
	public bool KeepInvisible;

	/// <summary>
	/// Set while a SpringPanel from ScrollToIndex is moving the view, and trimming is skipped until
	/// a scroll start or finish clears it.
	/// </summary>
	protected bool tweening = false;
	public bool CentreIfFits;

	/// <summary>
	/// Set by the list-based Populate overloads; its PreUpdateCells runs at the start of every
	/// UpdateCells to refresh NumberOfCells.
	/// </summary>
	private SATablePopulatorInterface autoPopulator;

	/// <summary>
	/// Inactive instances for each prefab, ready for reuse.
	/// </summary>
	private readonly Dictionary<GameObject, List<GameObject>> PoolMap = new Dictionary<GameObject, List<GameObject>>();
	/// <summary>
	/// Maps an instance to the prefab it came from; only instances with an entry here go back to a
	/// pool on release, and the others are destroyed.
	/// </summary>
	private readonly Dictionary<GameObject, GameObject> cellToPoolPrefab = new Dictionary<GameObject, GameObject>();
	/// <summary>
	/// Bounds measured when a cell was placed, reused by trimming so the cells are not measured
	/// again every frame.
	/// </summary>
	private readonly Dictionary<GameObject, Bounds> cellToBounds = new Dictionary<GameObject, Bounds>();
	/// <summary>
	/// Live cells in on-screen order; entry 0 sits at table index BeginningIndex + 1.
	/// </summary>
	public readonly List<GameObject> VisibleCells = new List<GameObject>();

	public bool ScrollToBeginningOnPopulate = true;
	/// <summary>
	/// When false, released cells are destroyed instead of pooled.
	/// </summary>
	public bool CanPool = true;

	/// <summary>
	/// Empty object parented to the table and created on the first GetBlankCell call; it serves
	/// only as the pool key for blank cells.
	/// </summary>
	private GameObject _blankPrefab;

	protected override void Awake()
	{
		base.Awake();
	}

	public override void InitGrid()
	{
		List<Transform> backupChildren = null;

		// Only when no ScrollView is assigned yet are the current children recorded before
		// base.InitGrid runs; they are then appended as cells, each adding one to NumberOfCells.
		if (!ScrollView)
		{
			Transform myTransform = transform;
			backupChildren = new List<Transform>();

			for (int i = 0, imax = myTransform.childCount; i < imax; ++i)
			{
				Transform t = myTransform.GetChild(i);
				backupChildren.Add(t);
			}
		}

		base.InitGrid();

		if (backupChildren != null)
		{
			foreach (Transform t in backupChildren)
			{
				AddCell(t.gameObject);
			}
		}
	}

	/// <summary>
	/// The returned populator lets callers change the list afterwards, for example through
	/// InsertAtBeginning.
	/// </summary>
	public SATableScalablePopulator<T> Populate<T>(SATablePopulateCellHandle<T> handler, IList<T> items)
	{
		var pop = new SATableScalablePopulator<T>(this, items, handler);
		autoPopulator = pop;
		autoPopulator.Init();
		return pop;
	}

	public void PopulateSections<T>(List<List<T>> items, SATablePopulateSectionHandle sectionHandler, SATablePopulateSectionRowHandle<T> cellHandler)
	{
		var pop = new SATableSectionsPopulator<T>(this, items, sectionHandler, cellHandler);
		autoPopulator = pop;
		autoPopulator.Init();
	}

	public void Populate<ComponentType, FillType>(ComponentType childPrefab, IList<FillType> contents, System.Action<ComponentType, FillType> action) where ComponentType : Component
	{
		Populate((table, index) =>
		{
			// Indices past the list return null, which keeps the index slot but builds nothing.
			if (index >= 0 && index < contents.Count)
			{
				var instance = GetPooledInstance(childPrefab);
				action(instance, contents[index]);

				return instance.gameObject;
			}
			return null;
		}, contents.Count);
	}

	public void Populate<ComponentType, FillType>(ComponentType childPrefab, FillType[] contents, System.Action<ComponentType, FillType> action) where ComponentType : Component
	{
		Populate((table, index) =>
		{
			if (index >= 0 && index < contents.Length)
			{
				var instance = GetPooledInstance(childPrefab);
				action(instance, contents[index]);

				return instance.gameObject;
			}
			return null;
		}, contents.Length);
	}

	/// <summary>
	/// Here the pooled component fills itself from the item through SATablePopulatable instead of
	/// through a separate action.
	/// </summary>
	public void Populate<ComponentType, FillType>(ComponentType childPrefab, IList<FillType> contents) where ComponentType : Component, SATablePopulatable<FillType>
	{
		var prefab = childPrefab.gameObject;
		var pop = new SATableScalablePopulator<FillType>(this, contents, (table, item, index) =>
		{
			if (index >= 0 && index < contents.Count)
			{
				var instance = GetPooledInstance<ComponentType>(prefab);
				instance.Populate(item);
				return instance.gameObject;
			}
			return null;
		});
		autoPopulator = pop;
		autoPopulator.Init();
	}

	/// <summary>
	/// Switches the table to a new source: RemoveAll releases the live cells and resets the
	/// cursors, and the first cell is built once UpdateCells finds VisibleCells empty.
	/// </summary>
	public void Populate(SATablePopulateCellHandle handler, int initialCount = 0)
	{
		CellPopulator = handler;
		NumberOfCells = initialCount;
		InitGrid();
		RemoveAll();
		if (ScrollToBeginningOnPopulate)
		{
			ScrollToBeginning(0);
		}

		// UpdateCells sets this again once cells exist.
		ScrollView.disableDragIfFits = false;
	}

	public T GetPooledInstance<T>(T component) where T : Component
	{
		return GetPooledInstance(component.gameObject).GetComponent<T>();
	}
	
	public T GetPooledInstance<T>(GameObject prefab) where T : Component
	{
		return GetPooledInstance(prefab).GetComponent<T>();
	}

	public GameObject GetBlankCell()
	{
		if (_blankPrefab == null)
		{
			_blankPrefab = new GameObject();
			_blankPrefab.transform.parent = transform;
		}

		return GetPooledInstance(_blankPrefab);
	}

	/// <summary>
	/// Places an object that was already built after the last cell; it has no pool entry, so it is
	/// destroyed when released. Clearing lastPoolGo stops the next GetPooledInstance call from
	/// warning.
	/// </summary>
	public void AddCell(GameObject go)
	{
		NumberOfCells++;
		PlaceAtEnd(go);
		lastPoolGo = null;
	}

	/// <summary>
	/// The instance handed out most recently; PopulateCell clears it before and after each callback
	/// so that a second request, or an instance that was not returned, can be detected.
	/// </summary>
	private GameObject lastPoolGo;
	public GameObject GetPooledInstance(GameObject prefab)
	{
		if (lastPoolGo != null)
		{
			Debug.LogWarning("SAPooledUITable.GetPooledInstance: Calling this method more than once within the same PopulateCell call will lead to memory leak.");
		}

		List<GameObject> pool = GetPool(prefab);

		GameObject inst;

		// Takes the oldest pooled instance if there is one, and otherwise instantiates the prefab
		// under the scroll view.
		if (pool.Count > 0)
		{
			inst = pool[0];
			pool.RemoveAt(0);
		}
		else
		{
			inst = NGUITools.AddChild(ScrollView.gameObject, prefab);
		}

		// Records the source prefab so that ReleasePooledInstance returns the instance to the
		// right pool.
		cellToPoolPrefab[inst] = prefab;
		inst.SetActive(true);
		lastPoolGo = inst;

		return inst;
	}

	private List<GameObject> GetPool(GameObject prefab)
	{
		List<GameObject> pool;

		if (PoolMap.ContainsKey(prefab))
		{
			pool = PoolMap[prefab];
		}
		else
		{
			PoolMap[prefab] = pool = new List<GameObject>();
		}

		return pool;
	}

	private void ReleasePooledInstance(GameObject go)
	{
		// The cell leaves the bookkeeping first, so it is no longer tracked whether it is then
		// pooled or destroyed.
		cellToBounds.Remove(go);
		VisibleCells.Remove(go);

		if (CanPool && cellToPoolPrefab.ContainsKey(go))
		{
			var prefab = cellToPoolPrefab[go];

			go.SetActive(false);
			GetPool(prefab).Add(go);
		}
		else
		{
			Destroy(go);
		}
	}

	protected void LateUpdate()
	{
		// Nothing is built or trimmed until a ScrollView exists.
		if (!ScrollView)
		{
			return;
		}

		UpdateCells(false);
	}

	public override void RemoveAll()
	{
		// Resets to the empty state, with -1 before and 0 after and both cursors at the origin, so
		// the next build starts at index 0.
		BeginningIndex = -1;
		EndIndex = 0;
		BeginningPosition = Vector3.zero;
		EndPosition = Vector3.zero;

		// Walks backwards because each release removes the cell from VisibleCells.
		for (int i = VisibleCells.Count - 1; i >= 0; --i)
		{
			ReleasePooledInstance(VisibleCells[i]);
		}

		VisibleCells.Clear();
	}
	
	/// <summary>
	/// With forcedRedraw, every live cell is released while EndIndex and EndPosition are rewound,
	/// and the fill loop then rebuilds the same range through the callback.
	/// </summary>
	public void Refresh(bool forcedRedraw = true)
    {
        UpdateCells(forcedRedraw);
	}

	/// <summary>
	/// Drops all cells and rebuilds from index 0 at once, rather than waiting for LateUpdate.
	/// </summary>
	public void ResetToBeginning()
	{
		RemoveAll();
		UpdateCells(false);

		if (ScrollView != null)
		{
			ScrollView.ResetMovement();
		}
	}

	private void UpdateCells(bool removeAll)
	{
		if (autoPopulator != null)
		{
			autoPopulator.PreUpdateCells();
		}

		Vector4 clipping = GridPanel.finalClipRegion;
		// Widens the clip by 200 units or by half its size, whichever is larger; a 400-wide clip
		// becomes 600 and a 1000-wide clip becomes 1500. The region then holds its minimum corner
		// plus its size, which is the form IsInRegion expects.
		clipping.z += Mathf.Max(200, clipping.z * 0.5f);
		clipping.w += Mathf.Max(200, clipping.w * 0.5f);

		Vector4 region = new Vector4(
			clipping.x - clipping.z * 0.5f,
			clipping.y - clipping.w * 0.5f,
			clipping.z,
			clipping.w);

		// An empty table starts over with one cell at index 0 and the origin, which gives the
		// loops below a cell to measure from.
		if (VisibleCells.Count == 0)
		{
			RemoveAll();

			if (NumberOfCells > 0)
			{
				GameObject go = PopulateCell(EndIndex);
				PlaceAtEnd(go);
			}
		}

		if (VisibleCells.Count > 0)
		{
			// Trimming waits while the view is dragged or tweened, so cells are not released under
			// a moving view.
			if (!KeepInvisible && !tweening && !ScrollView.isDragging)
			{
				// Trims from the end, releasing trailing cells that are outside the region, or all
				// cells when removeAll is set, or any cell past NumberOfCells after the list
				// shrank (EndIndex 10 with 8 items releases at least the last two). Each release
				// moves EndIndex and EndPosition back by the cell's size plus padding, and the
				// loop keeps at least one cell unless removeAll is set.
				for (int i = VisibleCells.Count - 1; i >= 0; --i)
				{
					GameObject go = VisibleCells[i];

					Bounds bounds = cellToBounds.ContainsKey(go) ? cellToBounds[go] : GetBounds(go.transform);
					// Cached bounds are local to the cell, and adding its position moves them into
					// the same space as the region.
					bounds.center += go.transform.localPosition;

					if (removeAll || EndIndex > NumberOfCells || !IsInRegion(bounds, region))
					{
						EndIndex -= 1;

						if (Horizontal)
						{
							EndPosition.x -= bounds.size.x + Padding;
						}
						else
						{
							EndPosition.y += bounds.size.y + Padding;
						}

						ReleasePooledInstance(go);

						if (!removeAll && VisibleCells.Count == 1)
						{
							break;
						}
					}
					else
					{
						break;
					}
				}

				// Trims from the front in the same way; each release shifts the list, so --i
				// examines position 0 again.
				for (int i = 0; i < VisibleCells.Count; i++)
				{
					GameObject go = VisibleCells[i];

					Bounds bounds = cellToBounds.ContainsKey(go) ? cellToBounds[go] : GetBounds(go.transform);
					bounds.center += go.transform.localPosition;

					if (!IsInRegion(bounds, region))
					{
						BeginningIndex += 1;

						if (Horizontal)
						{
							BeginningPosition.x += bounds.size.x + Padding;
						}
						else
						{
							BeginningPosition.y -= bounds.size.y + Padding;
						}

						ReleasePooledInstance(go);

						if (VisibleCells.Count == 1)
						{
							break;
						}

						--i;
					}
					else
					{
						break;
					}
				}
			}

			// Fills forward until the end cursor passes the far edge of the region (the right edge
			// when horizontal, the bottom edge when vertical, where cells stack downward) or the
			// items run out.
			while ((Horizontal && EndPosition.x < region.x + region.z) || (!Horizontal && EndPosition.y > region.y))
			{
				if (EndIndex >= NumberOfCells)
				{
					break;
				}

				GenerateNextCell();
			}

			// Fills backward until the beginning cursor passes the opposite edge or index 0 has
			// been built.
			while ((Horizontal && BeginningPosition.x > region.x) || (!Horizontal && BeginningPosition.y < region.y + region.w))
			{
				if (BeginningIndex < 0)
				{
					break;
				}

				GeneratePreviousCell();
			}

			// The view is held inside the panel only at either end of the list, and dragging is
			// turned off only when the whole list is built.
			ScrollView.restrictWithinPanel = BeginningIndex <= 0 || EndIndex == NumberOfCells;
			ScrollView.disableDragIfFits = BeginningIndex <= 0 && EndIndex == NumberOfCells;

			if (ScrollView.disableDragIfFits && CentreIfFits)
			{
				Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, ScrollView.panel.transform);
				if (Horizontal)
				{
					if (b.size.y <= panel.width)
					{
						switch (pivot)
						{
						case Pivot.TopLeft:
						case Pivot.Left:
						case Pivot.BottomLeft:
							break;

						case Pivot.TopRight:
						case Pivot.Right:
						case Pivot.BottomRight:
							break;

						default:
							ScrollView.MoveRelative(new Vector3(-b.center.x, 0, 0));
							break;
						}
					}
				}
			}
		}
	}

	private void GenerateNextCell()
	{
		GameObject go = PopulateCell(EndIndex);
		PlaceAtEnd(go);
	}

	private void GeneratePreviousCell()
	{
		GameObject go = PopulateCell(BeginningIndex);
		PlaceAtBeginning(go);
	}

	private GameObject PopulateCell(int index)
	{
		lastPoolGo = null;
		// Inverted maps table index i to NumberOfCells - 1 - i, so with 10 cells index 0 asks for
		// item 9.
		GameObject go = (CellPopulator != null) ? CellPopulator(this, Inverted ? (NumberOfCells - (index + 1)) : index) : null;
		
		if (lastPoolGo && go != lastPoolGo)
		{
			Debug.LogWarning("SAPooledUITable.PopulateCell: Called GetPooledInstance but was not returned as GameObject. This will lead to memory leak as they will never be released again.");
		}

		lastPoolGo = null;

		return go;
	}

	public GameObject GetCell(int index)
	{
		// Turns a table index into a VisibleCells position; with BeginningIndex 4, index 7 gives
		// position 2. Indices that are not on screen give null.
		var cellIndex = index - (BeginningIndex + 1);
		if (cellIndex >= 0 && cellIndex < VisibleCells.Count)
		{
			return VisibleCells[cellIndex];
		}
		return null;
	}

	/// <summary>
	/// Will take non-section index and convert it into index including section indices.
	/// 
	/// EXAMPLE:
	/// 3 Sections
	///		Section 1 - 2 Rows -> [0] is Section1, [1] is Row1, [2] is Row2, [3] is Section2
	///		Section 2 - 2 Rows -> [0] is Section2, [1] is Row1, [2] is Row2, [4] is Section3
	///		Section 3 - 2 Rows -> [0] is Section3, [1] is Row1, [2] is Row2
	/// 
	/// If you use Populate Extension without sections you will already have index including section indices.
	/// 
	/// Returns -1 if there is no section populator.
	/// </summary>
	/// <returns>The cell index including sections.</returns>
	/// <param name="index">Index.</param>
	public int GetCellIndexIncludingSections<T>(int index)
	{
		if (autoPopulator is SATableSectionsPopulator<T>)
		{
			return ((SATableSectionsPopulator<T>)autoPopulator).ConvertCellIndexToCellIndexWithSections(index);
		}
		return index;
	}

	public GameObject GetVisibleCell<T>(int _index)
	{
		// Unlike GetCell, this index counts from the first live cell; with a sections populator it
		// is replaced by the populator's next non-section index when that is not negative.
		var index = _index;
		if (autoPopulator is SATableSectionsPopulator<T>)
		{
			int nextNonSectionIndex = ((SATableSectionsPopulator<T>)autoPopulator).GetIndexOfNextNonSection(_index);
			if (nextNonSectionIndex >= 0)
			{
				index = nextNonSectionIndex;
			}
		}

		if (index >= 0 && index < VisibleCells.Count)
		{
			return VisibleCells[index];
		}
		return null;
	}

	private bool IsInRegion(Bounds bounds, Vector4 region)
	{
		Vector3 min = bounds.min;
		Vector3 max = bounds.max;

		// A strict overlap test on both axes, so a cell that only touches the region's edge counts
		// as outside.
		return min.y < region.y + region.w &&
				max.y > region.y &&
				min.x < region.x + region.z &&
				max.x > region.x;
	}

	/// <summary>
	/// The cursor moves back first and the cell is placed at it, whereas PlaceAtEnd places first
	/// and then advances. A null cell still moves BeginningIndex.
	/// </summary>
	private void PlaceAtBeginning(GameObject go)
	{
		if (go)
		{
			Transform myTransform = go.transform;
			EnsureScrollParent(myTransform);

			Bounds bounds = GetBounds(myTransform);
			cellToBounds[go] = bounds;

			if (Horizontal)
			{
				BeginningPosition.x -= bounds.size.x + Padding;
			}
			else
			{
				BeginningPosition.y += bounds.size.y + Padding;
			}

			PlaceElement(go, bounds, BeginningPosition);
			VisibleCells.Insert(0, go);
		}

		BeginningIndex -= 1;
	}

	private void PlaceAtEnd(GameObject go)
	{
		if (go)
		{
			Transform myTransform = go.transform;
			EnsureScrollParent(myTransform);

			Bounds bounds = GetBounds(myTransform);
			cellToBounds[go] = bounds;

			PlaceElement(go, bounds, EndPosition);

			if (Horizontal)
			{
				EndPosition.x += bounds.size.x + Padding;
			}
			else
			{
				EndPosition.y -= bounds.size.y + Padding;
			}

			VisibleCells.Add(go);
		}

		EndIndex += 1;
	}

	/// <summary>
	/// Moves the index window so that the cells on screen keep their items when items are added
	/// ahead of them; the sign flips when Inverted because table order runs opposite to item order.
	/// </summary>
	public void ShiftIndexes(int delta)
	{
		if (Inverted)
		{
			delta = -delta;
		}

		BeginningIndex += delta;
		EndIndex += delta;
	}

	/// <summary>
	/// Builds cells toward the index until it is live, then moves the view. Horizontally it moves
	/// only as far as needed to bring the cell's edges inside 0..width and otherwise keeps the
	/// current position; vertically it aligns the cell's y with the height scaled by the pivot. A
	/// positive strength springs there and sets tweening, while zero or less jumps.
	/// </summary>
	public void ScrollToIndex(int index, float strength = 20f)
	{
		if (!ScrollView)
		{
			return;
		}

		while (BeginningIndex >= index && BeginningIndex >= 0)
		{
			GeneratePreviousCell();
		}

		while (EndIndex <= index && EndIndex <= NumberOfCells)
		{
			GenerateNextCell();
		}

		var cellIndex = index - (BeginningIndex + 1);

		if (cellIndex >= 0 && cellIndex < VisibleCells.Count)
		{
			var go = VisibleCells[cellIndex];

			Vector3 moveBy = Vector3.zero;

			if (Horizontal)
			{
				Bounds bounds = cellToBounds.ContainsKey(go) ? cellToBounds[go] : GetBounds(go.transform);

				// The left edge of the cell in panel space, taking the cell position as its
				// centre.
				float cur = ScrollView.transform.localPosition.x + go.transform.localPosition.x - bounds.size.x * 0.5f;

				if (cur < 0)
				{
					moveBy.x = go.transform.localPosition.x - bounds.size.x * 0.5f;
				}
				else if (cur + bounds.size.x > width)
				{
					moveBy.x = go.transform.localPosition.x + bounds.size.x * 0.5f - width;
				}
				else
				{
					moveBy.x = -ScrollView.transform.localPosition.x;
				}
			}
			else
			{
				moveBy.y = go.transform.localPosition.y + height * (1f - pivotOffset.y);
			}

			if (strength > 0f)
			{
				tweening = true;
				spring = SpringPanel.Begin(ScrollView.gameObject, -moveBy, strength);
				spring.onFinished = FinishedScrolling;
			}
			else
			{
				ScrollView.transform.localPosition = -moveBy;
			}
		}
	}

	protected override void StartedScrolling()
	{ 
		base.StartedScrolling();
		// Either end of a scroll clears tweening, so trimming resumes.
		tweening = false;
	}

	protected override void FinishedScrolling()
	{ 
		base.FinishedScrolling();
		tweening = false;
	}
}
