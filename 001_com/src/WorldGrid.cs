/*
 * Colours tiles under edit-mode selections, invalid placements and large walls, and fades the grid
 * lines with edit mode. Each tile is a WorldGridSlot created on demand and keyed by TilePosition
 * hash. Editor events only set selectionInvalidated, and Update then repaints at most once per
 * frame. It sets every slot's target alpha to zero and paints new targets over that. Slots left at
 * zero fade out and destroy themselves, reporting through Removed so they leave Slots and
 * SlotsUsed.
 */
using Fabric.Core;
using Holoville.HOTween;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class WorldGrid : WorldDependent
{
	public GameObject GridLines;
	public WorldGridSlot GridSlotPrefab;
	private WorldEditor Editor;
	private bool selectionInvalidated = false;

	private Dictionary<int, WorldGridSlot> Slots = new Dictionary<int, WorldGridSlot>();
	private List<int> SlotsUsed = new List<int>();

	public void Start()
	{
		// Zero seconds hides the lines at once without a tween.
		SetLinesVisible(false, 0);
		Editor = World.Editor;
		if (Editor != null)
		{
			Editor.EditModeChanged += HandleEditModeChanged;
			Editor.SelectionsChanged += HandleChange;
			Editor.MovingTileChanged += HandleChange;
			Editor.MultiselectModeChanged += HandleMultiselectChange;
		}
	}

	void OnDestroy()
	{
		var mat = GridMaterial;
		if (mat)
			HOTween.Kill(mat);

		if (Editor != null)
		{
			Editor.EditModeChanged -= HandleEditModeChanged;
			Editor.SelectionsChanged -= HandleChange;
			Editor.MovingTileChanged -= HandleChange;
			Editor.MultiselectModeChanged -= HandleMultiselectChange;
		}
	}

	void HandleEditModeChanged(bool editMode)
	{
		SetLinesVisible(editMode, 1);
		selectionInvalidated = true;
	}

	void HandleChange()
	{
		selectionInvalidated = true;
	}

	void HandleMultiselectChange(bool multiselect)
	{
		selectionInvalidated = true;
		// Multiselect clears highlights at once, and UpdateSelectionHighlighting paints nothing
		// while it lasts.
		if (multiselect)
			FadeAllOut();
	}

	void Update()
	{
		if (selectionInvalidated)
			UpdateSelectionHighlighting();
	}

	void UpdateSelectionHighlighting()
	{ 
		selectionInvalidated = false;
		if (Editor.MultiSelectMode)
			return;
		// Fading everything first lets the painting code read a target alpha of zero as not yet
		// painted in this pass.
		FadeAllOut();
		if (!Editor.EditMode)
			return;
		PaintSelections();
	}

	void FadeAllOut()
	{
		foreach (var tile in Slots.Values)
		{
			tile.Alpha = 0;
			tile.ShowAtBottom();
		}
	}
	void PaintSelections()
	{
		// A spot-swappable entity replaces all other highlighting: only its footprint is painted
		// yellow.
		var spotSwapSelection = Editor.GetSpotSwappableEntity();
		if (spotSwapSelection != null)
		{
			var pos = spotSwapSelection.Position;
			var tile = pos.Tile;
			// Inclusive bounds: a 2x3 entity at (5,7) covers (5,7) to (6,9).
			int maxX = tile.x + pos.TileWidth - 1;
			int maxZ = tile.y + pos.TileHeight - 1;
			World.Tiles.ForEachTileContainerInArea(
				tile.x, tile.y, maxX, maxZ,
				container =>
				{
					tile.x = container.X;
					tile.y = container.Y;
					var slot = GetSlot(tile);
					slot.color = new Color(1, 1, 0, 0.5f);
					return true;
				});
		}
		else
		{
			// If any selection is a large wall, every targetable wall wider than one tile whose
			// position updates tiles gets its footprint tinted orange.
			bool containsAWall = Editor.Selections.Exists(e => Editor.World.Entities.GetEntityById(e).FindComponent<EntityLargeWall>() != null);
			if (containsAWall)
			{
				var tile = new TilePosition();
				WorldGridSlot slot;
				var wallColor = new Color(1f, 0.5f, 0.1f, 0.25f);
				World.Entities.ForEachTargetableBuilding(
					b =>
					{
						bool showGrid = EntityConfigUtils.IsWall(b.Template) && b.TemplateAsBuilding.width > 1;
						if (showGrid && b.Entity.Position.UpdateTiles)
						{
							var pos = b.Position.Tile;
							for (int w = b.Position.TileWidth - 1; w >= 0; w--)
								for (int h = b.Position.TileHeight - 1; h >= 0; h--)
								{
									tile.x = w + pos.x;
									tile.y = h + pos.y;
									slot = GetSlot(tile);
									if (slot != null)
										slot.color = wallColor;
								}
							var wall = b.Entity.FindComponent<EntityLargeWall>();
							if (wall != null)
							{
								// A Top2 wall extends the tint to (x-1, y) and (x-1, y+1); a
								// Right2 wall extends it to (x, y+2) and (x+1, y+2).
								if (wall.GetWall(DualWallDirection.Top2) != null)
								{
									slot = GetSlot(new TilePosition(pos.x - 1, pos.y));
									if (slot != null)
										slot.color = wallColor;
									slot = GetSlot(new TilePosition(pos.x - 1, pos.y + 1));
									if (slot != null)
										slot.color = wallColor;
								}
								if (wall.GetWall(DualWallDirection.Right2) != null)
								{
									slot = GetSlot(new TilePosition(pos.x, pos.y + 2));
									if (slot != null)
										slot.color = wallColor;
									slot = GetSlot(new TilePosition(pos.x + 1, pos.y + 2));
									if (slot != null)
										slot.color = wallColor;
								}
							}
						}
						return true;
					});
			}

			foreach (var id in Editor.InvalidItems)
			{
				var error = Editor.World.Entities.GetEntityById(id).Selectable;
				// Invalid items go first with invalidOnly, which reds blocked and off-map tiles
				// but leaves free ones. If AddGridsColor returns false, the whole footprint is
				// painted red.
				if (!AddGridsColor(error, 0, true))
				{
					var pos = error.Position;
					var origin = pos.Tile;
					var tile = new TilePosition();
					for (int w = pos.TileWidth - 1; w >= 0; w--)
						for (int h = pos.TileHeight - 1; h >= 0; h--)
						{
							tile.x = w + origin.x;
							tile.y = h + origin.y;
							var slot = GetSlot(tile);
							if (slot != null)
								slot.color = new Color(1f, 0.1f, 0.1f, 0.5f);
						}
				}
			}
			// All footprints are painted before the rings at distance 1 and 2. Rings only raise a
			// weaker target alpha, so they never cover another selection's footprint colour.
			Editor.Selections.ForEach(selection => AddGridsColor(Editor.World.Entities.GetEntityById(selection).Selectable, 0));
			Editor.Selections.ForEach(selection => AddGridsColor(Editor.World.Entities.GetEntityById(selection).Selectable, 1));
			Editor.Selections.ForEach(selection => AddGridsColor(Editor.World.Entities.GetEntityById(selection).Selectable, 2));
		}
	}

	/// <summary>
	/// Bound 0 paints the footprint, and a larger bound paints only the ring that many tiles
	/// outside it. For a 2x2 entity at (4,6) with bound 1, x runs 3..6 and y 5..8, visiting only
	/// cells with x 3 or 6 or y 5 or 8. Returns false when no tile is visited or the last visited
	/// ring tile is off the map.
	/// </summary>
	public bool AddGridsColor(EntitySelectable selection, int bound, bool invalidOnly = false)
	{
		var pos = selection.Position;
		var tile = pos.Tile;
		// Invalid red has alpha 0.5 in invalidOnly passes and 0.8 otherwise; rings are white at
		// 0.3 for bound 1 and 0.12 further out.
		var invalidLoc = new Color(1f, 0.1f, 0.1f, invalidOnly ? 0.5f : 0.8f);
		var square = bound <= 0 ? new Color(0.2f, 1f, 0.2f, 0.5f) : new Color(1, 1, 1, bound == 1 ? 0.3f : 0.12f);
		int minX = tile.x - bound;
		int minZ = tile.y - bound;
		int maxX = tile.x + pos.TileWidth + bound - 1;
		int maxZ = tile.y + pos.TileHeight + bound - 1;
		bool addedColor = false;
		WorldGridSlot tileGrid;
		var map = World.Tiles;
		TileContainer tileContainer;
		for (int x = minX; x <= maxX; x++)
			for (int y = minZ; y <= maxZ; y++)
			{
				if (bound > 0 && x != minX && x != maxX && y != minZ && y != maxZ)
					continue;
				tileContainer = map.GetBounded(x, y);

				addedColor = true;
				var key = tile;
				key.x = x;
				key.y = y;
				tileGrid = GetSlot(key);
				// Off-map tile: red and drawn on top in the footprint, left uncoloured in a ring.
				if (tileContainer == null)
				{
					if (bound == 0)
					{
						tileGrid.color = invalidLoc;
						tileGrid.ShowAtTop();
					}
					else
						addedColor = false;

					continue;
				}
				else if (tileContainer.HasPlacedBuilding && !Editor.Selections.Contains(tileContainer.BuildingEntity.Id))
				{
					// A tile held by an unselected building is red in the footprint. In a ring it
					// turns dark grey, but only if no colour has been set for it yet in this pass.
					if (bound == 0)
					{
						tileGrid.color = invalidLoc;
						tileGrid.ShowAtTop();
					}
					else
					{
						if (tileGrid.Alpha <= 0)
							tileGrid.color = new Color(0.1f, 0.1f, 0.1f, bound == 1 ? 0.4f : 0.2f);
					}
				}
				else
				{
					bool match = false;
					if (bound == 0)
					{
						foreach (var id in Editor.InvalidItems)
						{
							var invalid = World.Entities.GetEntityById(id);
							var pos2d = invalid.Selectable;
							// The reference comparison skips the entity's own position; a
							// footprint tile inside another invalid item turns yellow-green.
							if ((object)pos2d.Position != (object)pos && pos2d.Position.IsTileWithinBounds(x, y))
							{
								match = true;
								break;
							}
						}
					}
					if (match && tileGrid.Alpha <= 0)
					{
						tileGrid.color = new Color(0.8f, 1f, 0.2f, 0.5f);
						tileGrid.ShowAtTop();
					}
					else if (bound <= 0 || tileGrid.Alpha < square.a)
					{
						// Footprint tiles take the green square, ring tiles only raise a weaker
						// target alpha, and invalidOnly passes leave free tiles unchanged.
						if (!invalidOnly)
						{
							tileGrid.color = square;
							tileGrid.ShowAtBottom();
						}
					}
				}
			}
		return addedColor;
	}

	void SetLinesVisible(bool active, float seconds)
	{
		if (GridLines)
		{
			Color color = active ? Color.white : new Color(1, 1, 1, 0.0f);
			// Lines are activated even when hiding so the fade-out can be seen, then deactivated
			// at once or in the tween's completion callback.
			GridLines.SetActive(true);
			// Killing the running tween keeps an earlier fade from overriding this one.
			HOTween.Kill(GridMaterial);
			if (seconds <= 0)
			{
				GridMaterial.color = color;
				if (!active)
					GridLines.SetActive(false);
			}
			else
			{
				var tweenProps = new TweenParms();
				tweenProps.NewProp("color", color);
				tweenProps.Ease(EaseType.EaseOutCirc);
				if (!active)
					tweenProps.OnComplete(p_callbackData =>
					{
						if (GridLines)
							GridLines.SetActive(false);
					});
				HOTween.To(GridMaterial, seconds, tweenProps);
			}
		}
	}

	Material GridMaterial
	{
		get
		{
			return GridLines ? GridLines.GetComponent<Renderer>().material : null;
		}
	}

	/// <summary>
	/// Paints a w by h rectangle from pos; for example, pos (2,3) with w 2 and h 1 colours (2,3)
	/// and (3,3). Every other slot fades out, then the current selections are painted over it.
	/// </summary>
	public void SetGridColor(TilePosition pos, int w, int h, Color color)
	{
		int maxX = pos.x + w;
		int maxY = pos.y + h;
		var tilePos = pos;
		var updatedSlots = new List<int>();
		for (int x = pos.x; x < maxX; x++)
			for (int y = pos.y; y < maxY; y++)
			{
				tilePos.x = x;
				tilePos.y = y;
				updatedSlots.Add(tilePos.GetHashCode());
				GetSlot(tilePos).color = color;
			}
		RemoveNotInList(updatedSlots);
		PaintSelections();
	}

	WorldGridSlot GetSlot(TilePosition pos)
	{
		int hash = pos.GetHashCode();
		if (Slots.ContainsKey(hash))
			return Slots[hash];
		// The Removed callback drops the dictionary entry once the slot has faded out and
		// destroyed itself.
		var slot = (ResourceLoader.Instantiate(GridSlotPrefab.gameObject) as GameObject).GetComponent<WorldGridSlot>();
		Slots[hash] = slot;
		SlotsUsed.Add(hash);
		slot.Position(transform, pos);
		slot.Removed = OnSlotRemoved;
		return slot;
	}

	public void ClearGrid()
	{
		RemoveNotInList(new List<int>());
	}

	void RemoveNotInList(List<int> newList)
	{
		for (int i = SlotsUsed.Count - 1; i >= 0; i--)
		{
			var key = SlotsUsed[i];
			if (!newList.Contains(key))
				Slots[key].Hide();
		}
	}

	void OnSlotRemoved(WorldGridSlot slot)
	{
		var key = slot.Hash;
		Slots.Remove(key);
		SlotsUsed.Remove(key);
	}
}
