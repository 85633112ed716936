/*
 * Manages an edit session for the buildings on a tile-world map. A session covers selecting
 * entities, dragging and rotating them, swapping two same-size buildings, moving buildings into an
 * inventory and back, buying extra walls and placing a new building. Each selection change goes
 * through the internal add and remove helpers, and the public caller then raises SelectionsChanged
 * once. StartMoving records each entity's first center in originalPositions and MovingItems.
 * UpdateMoving applies a rounded delta. StopMoving either finishes each entity or lists it in
 * InvalidItems. CommitEditMode compares current centers against originalPositions to queue move
 * commands, and CancelEditMode restores those centers. All session lists are shared by these paths
 * and are emptied together by ResetStates when the session ends.
 */
using System;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using System.Linq;
using UnityEngine;


public class WorldEditor : TileWorldComponent
{
  /// <summary>
  /// Ids of the selected entities, in selection order. Rotation, swapping, build-more and Reselect
  /// treat index 0 as the primary entity.
  /// </summary>
  public readonly List<int> Selections = new List<int>();
  /// <summary>
  /// Ids of every entity moved during the session. Each id is paired with an entry in
  /// originalPositions, and both stay until the session ends or the placeholder is cancelled.
  /// </summary>
  public readonly List<int> MovingItems = new List<int>();
  /// <summary>
  /// Ids of entities left where IsValid was false. While this list is non-empty, CanCommitEditMode
  /// returns false.
  /// </summary>
  public readonly List<int> InvalidItems = new List<int>();
  /// <summary>
  /// Layout snapshots of buildings removed from the map into the inventory. Any entry here blocks a
  /// commit.
  /// </summary>
  public readonly List<com.torvinex.wolf.config.LayoutEntity> InventoryItems = new List<com.torvinex.wolf.config.LayoutEntity>();
  /// <summary>
  /// Entities bought during this session. On cancel they are kept and moved to free space rather
  /// than reverted.
  /// </summary>
  public readonly List<TileEntity> BoughtMoreItems = new List<TileEntity>();

  public event Action SelectionsChanged;
  public event Action<bool> EditModeChanged;
  public event Action<bool> MultiselectModeChanged;
  public event Action MovingTileChanged;
  public event Action<bool> MovingChanged;
  public event Action<bool> ShowEditModeInfoChanged;
  public event Action InventoryChanged;

  private Vector3 startedMovingPosition;
  /// <summary>
  /// Maps an entity id to its center before its first move in this session. Commit uses it to
  /// detect changes, and cancel uses it to restore positions.
  /// </summary>
  private Dictionary<int, Vector3> originalPositions = new Dictionary<int, Vector3>();
  private bool multiSelectMode;
  /// <summary>
  /// Last rounded drag delta, kept so that MovingTileChanged fires only when the drag reaches a
  /// different tile.
  /// </summary>
  private Vector3 lastMoveDelta;
  public bool EditMode { get; private set; }
  public bool Moving { get; private set; }
  public TileEntity PlacingEntity { get; private set; }


  public bool IsSelected(TileEntity entity) {
    return entity.Selectable != null && Selections.Contains(entity.Id);
  }

  /// <summary>
  /// Walks the selections backwards so that removals do not skip indices. A removed entity is
  /// dropped, and if its building was replaced, the replacement joins the selection. Listeners are
  /// notified at most once per tick.
  /// </summary>
  public override void Tick(float deltaTime) {
    if (Selections.Count > 0) {
      bool selectionChanged = false;
      for (int i = Selections.Count - 1; i >= 0; i--) {
        TileEntity entity = World.Entities.GetEntityById(Selections[i]);
        if (entity != null && entity.IsRemoved) {
          RemoveSelectionInternal(entity.Selectable);
          if (entity.Building != null && entity.Building.ReplacedBy != null) {
            AddSelectionInternal(entity.Building.ReplacedBy.Selectable);
          }
          selectionChanged = true;
        }
      }
      if (selectionChanged) {
        AnnounceSelectionsChanged();
      }
    }
  }

  public bool CanAddToSelection(EntitySelectable selectable) {
    return selectable != null && !Selections.Contains(selectable.Entity.Id);
  }

  /// <summary>
  /// An entity with MaxHealth above 0.1 and HealthRatio below 0.95 is restored to full health
  /// before it is selected. A null entity clears the selection and returns false.
  /// </summary>
  public bool Select(TileEntity entity) {
    if (entity != null) {
      if (entity.Status.MaxHealth > 0.1f && entity.Status.HealthRatio < 0.95f) {
        entity.Status.SetHealth(entity.Status.MaxHealth);
      }
      return Select(entity.Selectable);
    }
    else {
      ClearSelection();
      return false;
    }
  }

  /// <summary>
  /// Replaces the whole selection with this one selectable. Returns false, without clearing
  /// anything, when the selectable is null or already selected.
  /// </summary>
  public bool Select(EntitySelectable selectable) {
    if (CanAddToSelection(selectable)) {
      ClearSelectionInternal();
      if (AddSelectionInternal(selectable)) {
        AnnounceSelectionsChanged();
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Handles a tap on an entity. For a valid, selected entity, the entity is moved to the front and
  /// AutoMultiSelector may add more entities. For an invalid entity that is the sole selection, a
  /// single movable building under it may be lifted. Only the multi-select expansion returns true.
  /// </summary>
  public bool Reselect(TileEntity entity) {
    if (entity == null) {
      return false;
    }

    if (entity.Selectable.IsValid()) {
      if (Selections.Contains(entity.Id)) {
        Selections.Remove(entity.Id);
        Selections.Insert(0, entity.Id);

        // AutoMultiSelector.Next sees the tapped id at index 0. The returned items are added with
        // the field set to true, then the field is set to false directly, so
        // MultiselectModeChanged is not raised.
        var newSelections = AutoMultiSelector.Next(this);
        if (newSelections.Count > 0) {
          multiSelectMode = true;
          foreach (var possibility in newSelections) {
            AddSelectionInternal(possibility);
          }
          multiSelectMode = false;
          AnnounceSelectionsChanged();
          return true;
        }
      }
    }
    else {
      // Scans the tiles under the entity's footprint. Example: an entity at tile (4,6) of size 2x3
      // scans x 4..5 and y 6..8.
      if (Selections.Count == 1 && Selections[0] == entity.Id) {
        TilePosition startPos = entity.Position.Tile;
        List<TileEntity> liftables = new List<TileEntity>();
        // The callback returns false to stop the scan at the first non-movable building, which
        // leaves liftables empty. Movable buildings are collected once each.
        Tiles.ForEachTileContainerInArea(startPos.x, startPos.y,
          startPos.x + entity.Position.TileWidth - 1,
          startPos.y + entity.Position.TileHeight - 1,
          container =>
          {
            if (container.HasPlacedBuilding) {
              TileEntity containerEntity = container.BuildingEntity;
              if (containerEntity.Selectable.Movable) {
                if (!liftables.Contains(containerEntity)) {
                  liftables.Add(containerEntity);
                }
              }
              else {
                liftables.Clear();
                return false;
              }
            }
            return true;
          });
        // The selection switches only when exactly one distinct movable building was found.
        if (liftables.Count == 1) {
          SetSelections(liftables);

          // Each selected entity is lifted: it is recorded in the moving list, put into the moving
          // state, releases its tiles and is marked invalid until it is placed.
          Selections.ForEach
          (
            delegate(int entityId)
            {
              EntitySelectable selectable = World.Entities.GetEntityById(entityId).Selectable;

              AddToMovingList(selectable);
              selectable.StartMoving();
              selectable.Position.GiveUpTiles();

              AddToInvalidList(selectable);
            }
          );
          // The tapped entity is finished only after the lifted building has released its tiles,
          // and it is taken off the invalid list.
          InvalidItems.Remove(entity.Id);
          entity.Selectable.FinishMoving();
          AnnounceSelectionsChanged();
        }
      }
    }
    return false;
  }

  public bool AddSelection(TileEntity entity) {
    if (entity != null) {
      return AddSelection(entity.Selectable);
    }
    return false;
  }

  public bool AddSelection(EntitySelectable selectable) {
    if (AddSelectionInternal(selectable)) {
      AnnounceSelectionsChanged();
      return true;
    }
    return false;
  }

  /// <summary>
  /// Adds the new entities first. Previously selected ones not in the new list are removed, but
  /// only when the counts differ after adding. Listeners are notified even if nothing changed.
  /// </summary>
  public void SetSelections(List<TileEntity> newSelections) {
    foreach (TileEntity entity in newSelections) {
      AddSelectionInternal(entity.Selectable);
    }

    if (newSelections.Count != Selections.Count) {
      // remove stale old ones
      List<EntitySelectable> staleModels = new List<EntitySelectable>();
      foreach (int entityId in Selections) {
        staleModels.Add(World.Entities.GetEntityById(entityId).Selectable);
      }
      foreach (EntitySelectable entity in staleModels) {
        if (!newSelections.Contains(entity.Entity)) {
          RemoveSelectionInternal(entity);
        }
      }
    }

    AnnounceSelectionsChanged();
  }

  public void RemoveSelection(TileEntity entity) {
    if (entity != null) {
      RemoveSelection(entity.Selectable);
    }
  }

  /// <summary>
  /// Notifies only when the selectable was actually in the selection.
  /// </summary>
  public void RemoveSelection(EntitySelectable selectable) {
    if (selectable != null && RemoveSelectionInternal(selectable)) {
      AnnounceSelectionsChanged();
    }
  }

  public void ClearSelection() {
    if (Selections.Count > 0) {
      ClearSelectionInternal();
      AnnounceSelectionsChanged();
    }
  }

  /// <summary>
  /// The internal helpers update the list and the Selected flag without notifying anyone. Public
  /// callers batch them and then announce once.
  /// </summary>
  private bool AddSelectionInternal(EntitySelectable selectable) {
    if (CanAddToSelection(selectable)) {
      Selections.Add(selectable.Entity.Id);
      selectable.Selected = true;
      return true;
    }
    return false;
  }

  private bool RemoveSelectionInternal(EntitySelectable selectable) {
    if (selectable != null && Selections.Contains(selectable.Entity.Id)) {
      Selections.Remove(selectable.Entity.Id);
      selectable.Selected = false;
      return true;
    }
    return false;
  }

  /// <summary>
  /// Entities no longer found in the world are skipped, but their ids are still dropped by Clear.
  /// </summary>
  private void ClearSelectionInternal() {
    foreach (int entityId in Selections) {
      TileEntity entity = World.Entities.GetEntityById(entityId);
      if (entity != null) {
        EntitySelectable selectable = entity.Selectable;
        selectable.Selected = false;
      }
    }
    Selections.Clear();
  }

  private void AnnounceSelectionsChanged() {
    if (SelectionsChanged != null)
      SelectionsChanged();
  }

  /// <summary>
  /// While a placement is pending, any request to turn multi-select on is forced to false. The
  /// analytics event is tracked on every set that leaves the mode on, including repeated sets of
  /// true.
  /// </summary>
  public bool MultiSelectMode
  {
    get { return multiSelectMode; }
    set
    {
      if (PlacingEntity != null)
        value = false;
      if (multiSelectMode != value) {
        multiSelectMode = value;
        if (MultiselectModeChanged != null)
          MultiselectModeChanged(value);
      }
      if (multiSelectMode) {
        Analytics.TrackEvent("edit.multistart", new Dictionary<string, string>());
      }
    }
  }

  /// <summary>
  /// Rotation needs at least three selected entities.
  /// </summary>
  public bool CanRotate() {
    return Selections.Count >= 3;
  }

  public void RotateLeft() {
    Rotate(true);
  }

  public void RotateRight() {
    Rotate(false);
  }

  /// <summary>
  /// Rotation is performed as a synthetic move. The current move is stopped, a pivot is computed,
  /// StartMoving begins at the pivot, each entity gets a rotated delta, and StopMoving then places
  /// each entity or marks it invalid.
  /// </summary>
  private void Rotate(bool isLeft = false) {
    if (!CanRotate())
      return;

    StopMoving();

    // Rotate around middle pivot using bounding box
    TileEntity tileEntity = World.Entities.GetEntityById(Selections[0]);
    Vector3 center = tileEntity.CenterPosition;
    // The box starts as 1x1 at the first entity's center and grows over each entity's top-left
    // plus its width and height. Example: first entity at top-left (2,3), size 2x2, center (3,4),
    // plus one at (6,3), size 1x1, gives x 2..7 and y 3..5. The box center (4.5, 4) is then
    // rounded with SAMath.Round.
    Rect bbox = new Rect(center.x, center.y, 1f, 1f);
    foreach (int entityId in Selections) {
      EntitySelectable selectable = World.Entities.GetEntityById(entityId).Selectable;
      center = selectable.Position.TopLeft;
      bbox.xMin = Mathf.Min(center.x, bbox.xMin);
      bbox.yMin = Mathf.Min(center.y, bbox.yMin);
      bbox.xMax = Mathf.Max(center.x + selectable.Position.TileWidth, bbox.xMax);
      bbox.yMax = Mathf.Max(center.y + selectable.Position.TileHeight, bbox.yMax);
    }
    center.x = SAMath.Round(bbox.center.x);
    center.y = SAMath.Round(bbox.center.y);
    center.z = 0;

    StartMoving(center);

    foreach (int entityId in Selections) {
      EntitySelectable selectable = World.Entities.GetEntityById(entityId).Selectable;
      // Left gives a delta of (x+y, y-x) and right gives (x-y, y+x), where (x,y) is the offset to
      // the pivot. This lands each center at its pivot offset turned a quarter turn. Example:
      // center (2,4), pivot (4,5), offset (2,1): left gives delta (3,-1) and center (5,3), which
      // is the pivot plus (1,-2).
      Vector3 relMove = center - selectable.CenterPosition;
      float moveX = relMove.x;
      relMove.x += relMove.y * (isLeft ? 1 : -1);
      relMove.y += moveX * (isLeft ? -1 : 1);
      selectable.UpdateMoving(relMove);
    }

    if (MovingTileChanged != null)
      MovingTileChanged();

    StopMoving();
  }

  /// <summary>
  /// Returns the shared upgrade template only when all of these hold: two or more entities are
  /// selected, none is invalid or a placeholder, all are walls, and every next level resolves to
  /// the same template id. Any miss returns null.
  /// </summary>
  private BuildingTemplate GetBatchUpgradeTemplate() {
    int itemsCount = Selections.Count;
    if (itemsCount > 1) {

      int invalidItems = Selections.Intersect(InvalidItems).Count();
      if (invalidItems > 0) {
        return null;
      }

      BuildingTemplate batchUpgrade = null;

      foreach (int entityId in Selections) {
        EntitySelectable selectable = World.Entities.GetEntityById(entityId).Selectable;
        if (selectable.Placeholder) {
          return null;
        }

        if (!EntityConfigUtils.IsWall(selectable.Template)) {
          return null;
        }

        BuildingTemplate building = EntityConfigUtils.FindNextBuildingLevel((selectable.Template as BuildingTemplate), false);
        if (building == null) {
          return null;
        }

        if (batchUpgrade == null) {
          batchUpgrade = building;
        }
        else if (building.id != batchUpgrade.id) {
          return null;
        }
      }

      return batchUpgrade;
    }
    return null;
  }

  /// <summary>
  /// The cost is the single-upgrade amount times the selection count. Example: three walls at 500
  /// each cost 1500 of the same resource type.
  /// </summary>
  public Resource GetBatchUpgradeCost() {
    BuildingTemplate batchUpgradeTemplate = GetBatchUpgradeTemplate();
    if (batchUpgradeTemplate != null) {
      Resource resource =
        ConfigUtils.CreateResource(batchUpgradeTemplate.cost.type,
          batchUpgradeTemplate.cost.amount*Selections.Count);
      return resource;
    }
    return null;
  }

  public bool CanBatchUpgrade() {
    BuildingTemplate batchUpgradeTemplate = GetBatchUpgradeTemplate();
    return batchUpgradeTemplate != null;
  }

  /// <summary>
  /// Requirements.Act receives the count as a multiplier. On success, one upgrade command is queued
  /// per selected entity, reading Selections at the time the callback runs.
  /// </summary>
  public void PerformBatchUpgrade() {
    BuildingTemplate nextLevel = GetBatchUpgradeTemplate();
    if (nextLevel != null) {
      int multiply = Selections.Count;
      Requirements.Act(nextLevel, delegate(RequirementActionResult result) {
        if (result.Success) {
          foreach (int entityId in Selections) {
            TileEntity tileEntity = World.Entities.GetEntityById(entityId);
            comms.StartUpgradeBuildingCommand.CreateAndEnqueue(tileEntity.Building, nextLevel);
          }
        }
      }, multiply);
    }
  }

  /// <summary>
  /// Entering edit mode clears only originalPositions. The other session lists are cleared by
  /// ResetStates when the mode ends.
  /// </summary>
  public void StartEditMode() {
    if (!EditMode) {
      ShowEditModeInfo = false;
      EditMode = true;
      originalPositions.Clear();

      if (EditModeChanged != null)
        EditModeChanged(true);

      Analytics.TrackEvent("edit.start", new Dictionary<string, string>());
    }
  }

  public bool CanCommitEditMode() {
    return (EditMode && InvalidItems.Count <= 0 && !(InventoryItems.Count > 0));
  }

  /// <summary>
  /// Drops any pending placement, then tries to put each inventory building back at its saved tile
  /// or the nearest free space. If any building cannot be placed, the method returns early with
  /// edit mode still on and the unplaced items left in the inventory.
  /// </summary>
  public void CancelEditMode() {
    CancelPlacement();

    if (EditMode) {
      bool errorPlacing = false;
      List<LayoutEntity> removedInventoryItems = new List<LayoutEntity>();
      InventoryItems.ForEach(delegate(LayoutEntity entity) {
        TileEntity fromInventory = PlaceInventoryBuildingOnCanvas(entity, new TilePosition((int)entity.x, (int)entity.y), false, Vector3.zero, false);
        if (fromInventory == null) {
          errorPlacing = true;
        }
        else {
          removedInventoryItems.Add(entity);
        }
      });
      // Placed items are removed after the ForEach, because a List cannot be modified during its
      // own ForEach.
      for (int i = 0; i < removedInventoryItems.Count; i++) {
        MovingItems.Remove((int)removedInventoryItems[i].id);
        InventoryItems.Remove(removedInventoryItems[i]);
      }
      AnnounceInventoryChanged();

      if (errorPlacing) {
        return;
      }

      // Every moved and bought entity releases its tiles before any is restored, so a restored
      // spot is not blocked by a building that is still in transit.
      MovingItems.ForEach
      (
        delegate(int selectable)
        {
          World.Entities.GetEntityById(selectable).Position.GiveUpTiles();
        }
      );

      BoughtMoreItems.ForEach
      (
        delegate(TileEntity e)
        {
          e.Position.GiveUpTiles();
        }
      );

      // Each recorded entity returns to its original center and is finished. Bought and removed
      // entities are skipped.
      foreach (KeyValuePair<int, Vector3> kvp in originalPositions) {
        TileEntity entity = World.Entities.GetEntityById(kvp.Key);

        if (!BoughtMoreItems.Contains(entity) && !entity.IsRemoved) {
          entity.Position.SetCenterPosition(kvp.Value);
          entity.Selectable.FinishMoving();
        }
      }

      List<MoveBuildingTO> movedBuildings = new List<MoveBuildingTO>();
      // Bought entities stay and are set at free space near their current tile. If one had a
      // recorded original position and ends up elsewhere, a move record is sent for it.
      foreach (TileEntity newEntity in BoughtMoreItems) {
        if (newEntity.IsRemoved) {
          continue;
        }
        EntityPosition position = newEntity.Position;

        TilePosition? freeSpace = TileWorldUtils.FindFreeSpaceToFit(World, position.Tile, new Vector2(position.TileWidth, position.TileHeight));
        bool error = true;
        if (freeSpace.HasValue) {
          TilePosition availablePosition = freeSpace.Value;
          // A negative coordinate from FindFreeSpaceToFit is treated as a failure, the same as no
          // value.
          if (availablePosition.x >= 0 && availablePosition.y >= 0) {
            position.SetTopLeftPosition(availablePosition.x, availablePosition.y, 0);
            if (originalPositions.ContainsKey(newEntity.Id)) {
              Vector3 prevTopLeft = newEntity.Position.GetTopLeftFrom(originalPositions[newEntity.Id]);
              Vector3 currentTopLeft = position.TopLeft;
              if (prevTopLeft != currentTopLeft) {
                movedBuildings.Add(new MoveBuildingTO { id = newEntity.Uid, newX = currentTopLeft.x, newY = currentTopLeft.y, previousX = prevTopLeft.x, previousY = prevTopLeft.y });
              }
            }
            position.TakeUpTiles();
            error = false;
          }
        }

        if (error) {
          Logger.ErrorCh("tileworld", 20, "Unable to find new space for newly bought item " + newEntity.ToString() + " " + position.TileWidth + "x" + position.TileHeight);
        }
      }

      if (movedBuildings.Count > 0) {
        comms.EditVillageCommand.CreateAndEnqueue(movedBuildings);
      }

      // Building effects are refreshed when buildings moved. EndedEditMode also refreshes them
      // when any entities were bought.
      EndedEditMode(movedBuildings.Count > 0);
    }
  }

  /// <summary>
  /// Stops the current drag first, so the last moves are resolved into valid or invalid. When not
  /// in edit mode, or when commit is blocked, only a pending placement is attempted, and only if
  /// the inventory is empty.
  /// </summary>
  public void CommitEditMode() {
    StopMoving();

    if (EditMode && CanCommitEditMode()) {
      List<MoveBuildingTO> movedBuildings = new List<MoveBuildingTO>();
      foreach (int entityId in MovingItems) {
        TileEntity entity = World.Entities.GetEntityById(entityId);
        EntitySelectable selectable = entity.Selectable;
        // Every moving id has an original position, because AddToMovingList writes both together
        // and CancelPlacement removes both.
        Vector3 originalPos = originalPositions[entity.Id];

        // Placeholders are skipped here because TryCommitPlacement buys them. Move records use
        // top-left coordinates, and GetTopLeftFrom converts the stored center.
        if (selectable.Position.Center != originalPos && !entity.Selectable.Placeholder) {
          Vector3 prevTopLeft = selectable.Position.GetTopLeftFrom(originalPos);
          Vector3 currentTopLeft = selectable.Position.TopLeft;
          Logger.InfoCh("tileworld", "Moved " + entity + " => " + prevTopLeft + " to " + currentTopLeft);
          movedBuildings.Add(new MoveBuildingTO { id = entity.Uid, newX = currentTopLeft.x, newY = currentTopLeft.y, previousX = prevTopLeft.x, previousY = prevTopLeft.y });
        }
      }

      if (movedBuildings.Count > 0) {
        comms.EditVillageCommand.CreateAndEnqueue(movedBuildings);
      }
      TryCommitPlacement();
      EndedEditMode(movedBuildings.Count > 0);
    }
    else {
      if (InventoryItems.Count <= 0)
        TryCommitPlacement();
    }
  }

  /// <summary>
  /// Moves each invalid entity to the nearest free space and puts inventory items back. The session
  /// is committed only when nothing is left over. Returns true when no invalid entity remains.
  /// </summary>
  public bool AutoResolveAndCommit() {
    StopMoving();
    TryCommitPlacement();

    List<int> remainingConflicts = new List<int>();
    foreach (int invalidEntityId in InvalidItems) {
      EntitySelectable selectable = World.Entities.GetEntityById(invalidEntityId).Selectable;
      EntityPosition position = selectable.Position;
      TilePosition? freeSpace = TileWorldUtils.FindFreeSpaceToFit(World, position.Tile, new Vector2(position.TileWidth, position.TileHeight));
      bool error = true;
      if (freeSpace.HasValue) {
        TilePosition availablePosition = freeSpace.Value;
        if (availablePosition.x >= 0 && availablePosition.y >= 0) {
          position.SetTopLeftPosition(availablePosition.x, availablePosition.y, 0);
          selectable.FinishMoving();
          error = false;
        }
      }

      if (error) {
        remainingConflicts.Add(selectable.Entity.Id);
        Logger.Warn("Auto world editor resolution failed for: " + selectable);
      }
    }
    // Rebuilt from the failures only, so resolved entities leave the invalid list.
    InvalidItems.Clear();
    InvalidItems.AddRange(remainingConflicts);

    // Inventory failures join the same list by layout id. Entries that were placed are removed
    // from InventoryItems below, or the list is cleared when everything succeeded.
    InventoryItems.ForEach(delegate(LayoutEntity entity) {
      TileEntity fromInventory = PlaceInventoryBuildingOnCanvas(entity, new TilePosition((int)entity.x, (int)entity.y), false, Vector3.zero, false);
      if (fromInventory == null) {
        remainingConflicts.Add((int)entity.id);
      }
    });

    if (remainingConflicts.Count == 0) {
      InventoryItems.Clear();
      CommitEditMode();
    }
    else {
      // Both unresolved entity ids and failed inventory ids are removed from MovingItems.
      for (int i = 0; i < remainingConflicts.Count; i++) {
        MovingItems.Remove(remainingConflicts[i]);
      }

      // Iterates backwards and keeps only the inventory entries whose id is still in conflict.
      for (int i = InventoryItems.Count - 1; i >= 0; i--) {
        if (!remainingConflicts.Contains((int)InventoryItems[i].id)) {
          InventoryItems.RemoveAt(i);
        }
      }

      AnnounceInventoryChanged();
    }


    return InvalidItems.Count == 0;
  }

  /// <summary>
  /// Resets all session lists, clears the selection, hides the info panel and raises
  /// EditModeChanged(false).
  /// </summary>
  private void EndedEditMode(bool refreshEffects = false) {
    if (refreshEffects || BoughtMoreItems.Count > 0) {
      World.GlobalBuildingEffectsList.InvalidateAll();
    }
    ResetStates();
    ClearSelection();
    EditMode = false;
    ShowEditModeInfo = false;
    if (EditModeChanged != null)
      EditModeChanged(false);
  }

  /// <summary>
  /// Counts moving entities whose center differs from the recorded original. Entities no longer in
  /// the world are skipped.
  /// </summary>
  public int GetNumberOfChanges() {
    int numChanges = 0;
    if (EditMode) {
      foreach (int entityId in MovingItems) {
        TileEntity entity = World.Entities.GetEntityById(entityId);
        if (entity != null) {
          if (entity.Position.Center != originalPositions[entity.Id]) {
            ++numChanges;
          }
        }
      }
    }
    return numChanges;
  }

  private void ResetStates() {
    MovingItems.Clear();
    originalPositions.Clear();
    InvalidItems.Clear();
    BoughtMoreItems.Clear();
    InventoryItems.Clear();
  }


  /// <summary>
  /// Drops non-movable selections first, and each drop announces. Every remaining entity is
  /// recorded and set moving. Its PositionBeforeMove is snapped to a whole-tile top-left, which
  /// StopMoving uses when swapping.
  /// </summary>
  public void StartMoving(Vector3 groundPosition) {
    if (Moving)
      return;

    for (int i = Selections.Count - 1; i >= 0; i--) {
      EntitySelectable selectable = World.Entities.GetEntityById(Selections[i]).Selectable;
      if (!selectable.Movable) {
        RemoveSelection(selectable);
      }
    }

    Moving = true;
    lastMoveDelta = Vector3.zero;
    startedMovingPosition = groundPosition;

    Selections.ForEach
    (
      delegate(int entityId)
      {
        EntitySelectable selectable = World.Entities.GetEntityById(entityId).Selectable;

        AddToMovingList(selectable);
        selectable.StartMoving();
        Vector3 prev = selectable.Position.GetTopLeftFrom(selectable.PositionBeforeMove);
        Vector3 newVec = new Vector3(SAMath.Round(prev.x), SAMath.Round(prev.y), prev.z);

        selectable.PositionBeforeMove = selectable.Position.GetCenterPositionFromTopLeft(newVec);
      }
    );

    if (MovingChanged != null) {
      MovingChanged(false);
    }
  }

  /// <summary>
  /// The original position is recorded only on the first call per session, so repeated drags still
  /// compare against the spot held before the session.
  /// </summary>
  private void AddToMovingList(EntitySelectable selectable) {
    if (!MovingItems.Contains(selectable.Entity.Id)) {
      MovingItems.Add(selectable.Entity.Id);
      originalPositions[selectable.Entity.Id] = selectable.CenterPosition;
    }
  }

  private void AddToInvalidList(EntitySelectable selectable) {
    if (!InvalidItems.Contains(selectable.Entity.Id)) {
      InvalidItems.Add(selectable.Entity.Id);
    }
  }

  /// <summary>
  /// The delta is measured from the ground point where the drag began and rounded to tiles. Every
  /// selected entity receives the same delta.
  /// </summary>
  public void UpdateMoving(Vector3 groundPosition) {
    if (!Moving)
      return;

    var delta = TileWorldUtils.Round(groundPosition - startedMovingPosition);

    Selections.ForEach(selection =>
      World.Entities.GetEntityById(selection).Selectable.UpdateMoving(delta));

    if (delta != lastMoveDelta) {
      lastMoveDelta = delta;
      if (MovingTileChanged != null) {
        MovingTileChanged();
      }
    }
  }

  /// <summary>
  /// Also returns true for an empty selection.
  /// </summary>
  public bool IsMovingValid() {
    return Selections.TrueForAll(
      selectable =>
        World.Entities.GetEntityById(selectable).Selectable.IsValid()
      );
  }

  /// <summary>
  /// A single dragged building dropped onto a matching building swaps places with it. Otherwise
  /// each valid entity is finished and pending invalid ones are retried, while invalid ones stay
  /// moving and are listed.
  /// </summary>
  public void StopMoving() {
    if (!Moving)
      return;

    TileEntity swappable = GetSpotSwappableEntity();
    if (swappable != null) {
      EntitySelectable selectable = World.Entities.GetEntityById(Selections[0]).Selectable;
      InvalidItems.Remove(selectable.Entity.Id);

      AddToMovingList(swappable.Selectable);

      // The swap target is recorded in the moving list before its position changes, so its
      // original center is kept. It then takes the dragged building's pre-move spot.
      swappable.Position.SetCenterPosition(selectable.PositionBeforeMove);
      selectable.FinishMoving();

      if (MovingTileChanged != null) {
        MovingTileChanged();
      }
    }
    else {
      Selections.ForEach
      (
        delegate(int entityId)
        {
          EntitySelectable selectable = World.Entities.GetEntityById(entityId).Selectable;

          if (selectable.IsValid()) {
            InvalidItems.Remove(selectable.Entity.Id);
            selectable.FinishMoving();
            // Invalid entities that are still moving are retried once for each entity that
            // finishes.
            TryPlaceInvalids();
          }
          else {
            AddToInvalidList(selectable);
          }
        }
      );
    }

    Moving = false;
    if (MovingChanged != null) {
      MovingChanged(true);
    }
  }

  /// <summary>
  /// Returns a swap target only when all of these hold: exactly one entity is being dragged, and
  /// the building at its top-left tile is a different, movable entity of the same owner. That
  /// building must have the same center x and y, the same size with a width above 1, and a free fit
  /// at the dragged entity's pre-move top-left.
  /// </summary>
  public TileEntity GetSpotSwappableEntity() {
    if (!Moving || Selections.Count != 1) {
      return null;
    }

    TileEntity selectedEntity = World.Entities.GetEntityById(Selections[0]);
    EntitySelectable selectable = selectedEntity.Selectable;
    EntityPosition position = selectable.Position;
    Vector3 topLeft = selectable.Position.TopLeft;
    TileContainer container = Tiles.Get((int)topLeft.x, (int)topLeft.y);
    if (container != null && container.HasPlacedBuilding) {
      TileEntity containerEntity = container.BuildingEntity;
      Vector3 prevTopLeft = containerEntity.Position.GetTopLeftFrom(selectable.PositionBeforeMove);
      if (containerEntity != selectedEntity && containerEntity.CenterPosition.x == selectedEntity.CenterPosition.x && containerEntity.CenterPosition.y == selectedEntity.CenterPosition.y
         && containerEntity.Owner == selectedEntity.Owner
         && containerEntity.Selectable.Movable
         && containerEntity.Position.TileWidth > 1 && containerEntity.Position.TileWidth == position.TileWidth && containerEntity.Position.TileHeight == position.TileHeight
         && TileWorldUtils.CanPlaceBuildingAt(World, new TilePosition((int)prevTopLeft.x, (int)prevTopLeft.y), new Vector2(position.TileWidth, position.TileHeight))) {
        return containerEntity;
      }
    }
    return null;
  }

  /// <summary>
  /// Unlike StopMoving, this raises no events and leaves the session lists untouched. Each selected
  /// entity reverts through its own CancelMoving.
  /// </summary>
  public void CancelMoving() {
    if (Moving) {
      Moving = false;
      Selections.ForEach
        (
          delegate(int selection)
          {
            World.Entities.GetEntityById(selection).Selectable.CancelMoving();
          }
        );
    }
  }

  /// <summary>
  /// Iterates backwards so that RemoveAt does not shift entries not yet visited.
  /// </summary>
  private void TryPlaceInvalids() {
    for (int i = InvalidItems.Count - 1; i >= 0; i--) {
      EntitySelectable selectable = World.Entities.GetEntityById(InvalidItems[i]).Selectable;
      if (selectable.Moving && selectable.IsValid()) {
        InvalidItems.RemoveAt(i);
        selectable.FinishMoving();
      }
    }
  }

  /// <summary>
  /// Returns the cost of level 1 on the selected wall's upgrade path.
  /// </summary>
  public Resource GetBuildMoreCost() {
    if (CanBuildMore()) {
      TileEntity entity = World.Entities.GetEntityById(Selections[0]);
      BuildingTemplate temp = entity.TemplateAsBuilding;
      if (temp == null) {
        return null;
      }
      temp = EntityConfigUtils.FindBuildingByPathAndLevel(temp.upgradePath, 1);
      if (temp == null) {
        return null;
      }
      return temp.cost;
    }
    return null;
  }

  /// <summary>
  /// Applies only to a single selected wall that is not a rampart. It also passes when the only
  /// failing requirements are cost-related.
  /// </summary>
  public bool CanBuildMore() {
    if (Selections.Count == 1) {
      TileEntity entity = World.Entities.GetEntityById(Selections[0]);
      if (EntityConfigUtils.IsWall(entity.Template) && !EntityConfigUtils.IsRampart(entity.Template)) {
        RequirementContext requirementContext = new RequirementContext(Session.Instance.Profile, entity.Template);
        var result = Requirements.EvalBuilding(requirementContext);
        return (result.Passed || result.IsCostRelatedRequirementOnly());
      }
    }
    return false;
  }

  /// <summary>
  /// With giveWithoutSpending, a level-1 building is added directly for the defensive owner near
  /// the selection, then selected and tracked as bought. Otherwise a spot is searched for and the
  /// building is bought through TryBuy.
  /// </summary>
  public void BuildMore(bool giveWithoutSpending = false) {
    if (Selections.Count == 1) {
      TileEntity entity = World.Entities.GetEntityById(Selections[0]);

      BuildingTemplate temp = entity.TemplateAsBuilding;
      if (temp == null) {
        return;
      }

      TryCommitPlacement();
      temp = EntityConfigUtils.FindBuildingByPathAndLevel(temp.upgradePath, 1);

      if (temp == null) {
        return;
      }

      if (giveWithoutSpending) {
        TilePosition position = TileWorldUtils.FindPlacementNearEntity(World, temp, entity);
        if (position.x >= 0 && position.y >= 0) {
          TileEntity boughtBuilding = World.Factory.Add
            (
              temp,
              World.DefensiveOwner,
              World.Factory.GenerateId(),
              position.x,
              position.y
            );
          Select(boughtBuilding);
          BoughtMoreItems.Add(boughtBuilding);
        }
      }
      else {
        System.Predicate<TilePosition> additionalCheck = null;

        // In edit mode, the search also rejects spots that a cancel would restore.
        if (EditMode) {
          Vector2 size = TileWorldUtils.GetSize(temp);
          additionalCheck = delegate(TilePosition x)
            {
              return EditModePositionCheck(x, size);
            };
        }

        TilePosition position = TileWorldUtils.FindPlacementNearEntity(World, temp, entity, additionalCheck);
        if (position.x >= 0 && position.y >= 0) {
          TryBuy(temp, position);
        }
        else {
          Logger.ErrorCh("tileworld", 20, "Unable to find space for " + temp.id + " " + temp.width + "x" + temp.height);
        }
      }
    }
  }

  /// <summary>
  /// Rejects overlap with the original footprint of moved non-placeholder entities and with the
  /// saved footprint of each inventory item.
  /// </summary>
  private bool EditModePositionCheck(TilePosition position, Vector2 size) {
    foreach (int entityId in MovingItems) {
      var tileEntity = World.Entities.GetEntityById(entityId);
      if (tileEntity != null) {
        Vector3 originalPos = originalPositions[tileEntity.Id];
        bool moved = tileEntity.Position.Center != originalPos;
        if (moved && !tileEntity.Selectable.Placeholder &&
            TileWorldUtils.CheckOverlap(position.ToVector2(), size, originalPos, TileWorldUtils.GetSize(tileEntity.Template))) {
          return false;
        }
      }
    }

    foreach (LayoutEntity entity in InventoryItems) {
      BuildingTemplate temp = Config.Shared.GetBuildingById(entity.entityId);
      Vector2 selfPosition = new Vector2(entity.x, entity.y);
      if (TileWorldUtils.CheckOverlap(position.ToVector2(), size, selfPosition, TileWorldUtils.GetSize(temp))) {
        return false;
      }
    }

    return true;
  }

  /// <summary>
  /// Uses a multiplier of 1. The created entity is tracked as bought, with its current center
  /// stored as its original position.
  /// </summary>
  private void TryBuy(BuildingTemplate building, TilePosition position) {
    Requirements.Act(building, delegate(RequirementActionResult result) {
      if (result.Success) {
        comms.StartBuildingCommand command = comms.StartBuildingCommand.CreateAndEnqueue(building, position, true);
        if (command.CreatedEntity != null) {
          BoughtMoreItems.Add(command.CreatedEntity);
          originalPositions[command.CreatedEntity.Id] = command.CreatedEntity.CenterPosition;
        }
      }
    }, 1);
  }

  /// <summary>
  /// Opens edit mode if needed and replaces any pending placement with a new placeholder. The
  /// placeholder has id 0, belongs to the defensive owner, is not targetable, is busy-locked and is
  /// selected.
  /// </summary>
  public void StartPlacement(EntityTemplate template, TilePosition tile) {
    StartEditMode();
    CancelPlacement();
    EntityOwner owner = World.DefensiveOwner;
    PlacingEntity = World.Factory.Add(template, owner, 0, tile.x, tile.y);
    PlacingEntity.Status.ReleaseTargetable();
    PlacingEntity.Selectable.Placeholder = true;
    PlacingEntity.Status.AddBusyLocker(PlacingEntity.Status);
    Select(PlacingEntity);
  }

  /// <summary>
  /// An invalid placeholder is first moved to the nearest free space. If it is then valid, a real
  /// building is bought at its tile. The placeholder is cancelled in every case.
  /// </summary>
  private void TryCommitPlacement() {
    if (PlacingEntity != null) {
      if (!PlacingEntity.Selectable.IsValid()) {
        EntityPosition position = PlacingEntity.Position;

        TilePosition? freeSpace = TileWorldUtils.FindFreeSpaceToFit(World, position.Tile, new Vector2(position.TileWidth, position.TileHeight));
        if (freeSpace.HasValue) {
          TilePosition availablePosition = freeSpace.Value;
          if (availablePosition.x >= 0 && availablePosition.y >= 0) {
            PlacingEntity.Position.SetTopLeftPosition(availablePosition.x, availablePosition.y, 0);
          }
        }
      }
      if (PlacingEntity.Selectable.IsValid()) {
        // The template and tile for the purchase are read from the placeholder after its removal.
        PlacingEntity.RemoveImmediately();

        TryBuy(PlacingEntity.TemplateAsBuilding, PlacingEntity.Position.Tile);
        Sound.PostEvent("construction_start", null);
      }

      CancelPlacement();
    }
  }

  /// <summary>
  /// Removes the placeholder along with its entries in the session lists.
  /// </summary>
  public void CancelPlacement() {
    if (PlacingEntity != null) {
      originalPositions.Remove(PlacingEntity.Id);
      MovingItems.Remove(PlacingEntity.Id);
      InvalidItems.Remove(PlacingEntity.Id);
      PlacingEntity.Remove();
      PlacingEntity = null;
    }
  }

  public void ToggleShowEditModeInfo() {
    ShowEditModeInfo = !ShowEditModeInfo;
  }

  /// <summary>
  /// The setter raises ShowEditModeInfoChanged only when the value actually changes.
  /// </summary>
  private bool _showEditModeInfo = false;
  public bool ShowEditModeInfo {
    get { return _showEditModeInfo; }
    set {
      if (_showEditModeInfo != value) {
        _showEditModeInfo = value;
        if (ShowEditModeInfoChanged != null) {
          ShowEditModeInfoChanged(value);
        }
      }
    }
  }

  /// <summary>
  /// Rejects the pending placement, null entities, non-movable or placeholder entities, and removed
  /// entities.
  /// </summary>
  public bool CanMoveToInventory(TileEntity entity) {
    if (PlacingEntity == entity) {
      return false;
    }

    if (entity == null || entity.Selectable == null || !entity.Selectable.Movable) {
      return false;
    }

    if (entity.Selectable.Placeholder || entity.IsRemoved) {
      return false;
    }

    return true;
  }

  /// <summary>
  /// True when at least one selected entity can be moved to the inventory.
  /// </summary>
  public bool CanMoveSelectionToInventory() {
    int firstInSelection = Selections.FindIndex(x => { return CanMoveToInventory(World.Entities.GetEntityById(x)); });
    return firstInSelection >= 0;
  }

  /// <summary>
  /// Records the original position, stores a layout snapshot and removes the entity. It neither
  /// announces InventoryChanged nor touches the selection, and the same holds for
  /// MoveListToInventory.
  /// </summary>
  public void MoveEntityToInventory(TileEntity tileEntity) {
    InvalidItems.Remove(tileEntity.Id);
    AddToMovingList(tileEntity.Selectable);
    LayoutEntity layoutEntity = new LayoutEntity(Config.Shared.Root);
    tileEntity.PopulateToLayoutTO(layoutEntity);
    InventoryItems.Add(layoutEntity);

    tileEntity.RemoveImmediately();
  }

  public void MoveListToInventory(List<TileEntity> entityList) {
    foreach (TileEntity entity in entityList) {
      MoveEntityToInventory(entity);
    }
  }

  /// <summary>
  /// Snapshots are built while iterating. The selection is cleared before the removals, and
  /// listeners are notified once.
  /// </summary>
  public void MoveSelectionToInventory() {
    if (Selections.Count > 0) {
      List<TileEntity> removeEntities = new List<TileEntity>();
      foreach (int entityId in Selections) {
        TileEntity entity = World.Entities.GetEntityById(entityId);
        if (CanMoveToInventory(entity)) {
          removeEntities.Add(entity);
          InvalidItems.Remove(entityId);
          AddToMovingList(entity.Selectable);
          LayoutEntity layoutEntity = new LayoutEntity(Config.Shared.Root);
          entity.PopulateToLayoutTO(layoutEntity);
          InventoryItems.Add(layoutEntity);
        }
      }

      ClearSelection();

      foreach (TileEntity entity in removeEntities) {
        entity.RemoveImmediately();
      }

      AnnounceInventoryChanged();
    }
  }

  /// <summary>
  /// The ForEachBuilding callback returns true to continue. Removal is deferred until after the
  /// iteration.
  /// </summary>
  public void MoveAllToInventory() {
    ClearSelection();

    List<TileEntity> removeEntities = new List<TileEntity>();

    World.Entities.ForEachBuilding(delegate(EntityBuilding building) {
      if (CanMoveToInventory(building.Entity)) {
        removeEntities.Add(building.Entity);
      }
      return true;
    });

    foreach (TileEntity entity in removeEntities) {
      InvalidItems.Remove(entity.Id);
      AddToMovingList(entity.Selectable);
      LayoutEntity layoutEntity = new LayoutEntity(Config.Shared.Root);
      entity.PopulateToLayoutTO(layoutEntity);
      InventoryItems.Add(layoutEntity);

      entity.RemoveImmediately();
    }
    AnnounceInventoryChanged();
  }

  /// <summary>
  /// The ground point is treated as the building's center: half the width and height are subtracted
  /// and the result is rounded. Example: a 3x3 building at (10.4, 7.9) gives (8.9, 6.4) before
  /// rounding. FindLast takes the newest matching entry, which is removed only if it was placed.
  /// </summary>
  public void PlaceInventoryBulidingOnCanvas(BuildingTemplate buildingTemplate, Vector3 groundPosition, bool select, bool forDrag) {
    LayoutEntity item = InventoryItems.FindLast(x => { return x.entityId == buildingTemplate.id; });
    if (item != null) {
      Vector3 up = groundPosition;
      up.x -= buildingTemplate.width * 0.5f;
      up.y -= buildingTemplate.height * 0.5f;
      up = TileWorldUtils.Round(up);

      TilePosition tp = new TilePosition((int)up.x, (int)up.y);
      TileEntity fromInventory = PlaceInventoryBuildingOnCanvas(item, tp, select, groundPosition, forDrag);
      if (fromInventory != null) {
        InventoryItems.Remove(item);
      }

      AnnounceInventoryChanged();
    }
  }

  /// <summary>
  /// Restores the saved id, owner and layout data at the nearest free space from the requested
  /// tile. Returns null when no space is found.
  /// </summary>
  public TileEntity PlaceInventoryBuildingOnCanvas(LayoutEntity item, TilePosition tilePosition, bool select, Vector3 groundPosition, bool forDrag) {
    EntityOwner owner = Owners.GetOwner(item.owner);

    BuildingTemplate buildingTemplate = Config.Shared.GetBuildingById(item.entityId);

    TilePosition? freeSpace = TileWorldUtils.FindFreeSpaceToFit(World, tilePosition, new Vector2(buildingTemplate.width, buildingTemplate.height));
    if (!freeSpace.HasValue) {
      return null;
    }
    TilePosition availablePosition = freeSpace.Value;

    TileEntity newEntity = World.Factory.Add(buildingTemplate, owner, (int)item.id, availablePosition.x, availablePosition.y);
    newEntity.PopulateFromLayoutTO(item);
    if (select) {
      // If the building landed away from the requested tile, dragging starts from a point offset
      // by that difference. The entity is then moved back under the pointer. Example: requested
      // (5,5), landed (7,5), giving a delta of (-2,0).
      if (forDrag) {
        if (tilePosition != availablePosition) {
          Vector3 changedTilePos = (availablePosition - tilePosition).ToVector3();
          Select(newEntity.Selectable);
          StartMoving(groundPosition + changedTilePos);
          UpdateMoving(groundPosition);
        }
        else {
          Select(newEntity.Selectable);
          StartMoving(groundPosition);
        }
      }
      else {
        Select(newEntity.Selectable);
      }
    }
    return newEntity;
  }

  public void AnnounceInventoryChanged() {
    if (InventoryChanged != null) {
      InventoryChanged();
    }
  }
}
