/*
 * Drives the base-layout edit mode from pointer input and keeps its toolbar in step with a
 * WorldEditor. Start subscribes to the editor's events and hands the camera IsCameraDraggable; the
 * handlers refresh the selection banner, the build-more, rotate, batch-upgrade and remove
 * controls, and the inventory strip. Update turns presses, holds and releases into selection,
 * long-press entry into edit mode, moving, wall extension and rectangle multi-selection, carrying
 * state across frames in the mouse-down fields. Committing takes two presses when items are
 * misplaced or left in inventory: the first highlights the problems, the second auto-resolves and
 * commits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using Wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

public class WorldEditorUI : WorldDependent
{
	/// <summary>
	/// When false, Update starts no new press, while hold and release handling still runs with
	/// whatever state the last accepted press left.
	/// </summary>
	public bool Selectable = true;
	/// <summary>
	/// Number of inventory slots used when the table's width fits no whole cell.
	/// </summary>
	public int InventoryDefaultItems = 8;
	
	private WorldEditor editor;
	private bool cameraWasDragging;
	
	public ButtonSymbol InfoButton;
	
	public ButtonSymbol MultiSelectButton;
	
	public GameObject RotateButton;
	
	public ButtonSymbol CommitButton;
	
	public GameObject SelectedNode;
	
	public UILabel SelectionName;
	
	public UILabel SelectionLevel;
	
	public ResourceAmountSymbol BatchUpgradeResource;
		
	public ResourceAmountSymbol BuildMoreResource;
	
	public GameObject[] InventoryFlaggedItems;
	
	public UIWidget InventoryContainer;
	
	public GameObject RemoveButton;
	
	public GameObject BuildMoreButton;
	
	public GameObject BatchUpgradeButton;
	
	public EditModeInventoryItem InventoryItemPrefab;
	
	public SAPooledUITable InventoryTable;
	
	public TouchTimerRing TouchRingPrefab;
	
	private TouchTimerRing TouchRing;
	
	private Vector3 mouseDownPosition;
	/// <summary>
	/// Seconds a press must be held on a movable building, outside edit mode, before edit mode
	/// starts and the building begins moving.
	/// </summary>
	private	float TouchToEditModeDelay = 0.5f;
	private float timeSinceMouseDown;
	
	/// <summary>
	/// Wall extension started by the current press; while it is set, drags extend the wall and the
	/// camera can't be dragged.
	/// </summary>
	private WallExtendEffect mouseDownWallExtend;
	
	/// <summary>
	/// Building under the current press, or null; it is cleared on release and when a long press is
	/// abandoned.
	/// </summary>
	private TileEntity mouseDownSelection;
	
	public		event Action EditModeChanged;	// Announced whenever the edit mode state changes
	/// <summary>
	/// Set by a commit press that found problems; the next commit press auto-resolves instead, and
	/// touching a building in edit mode resets it.
	/// </summary>
	private	bool hadFailedCommit;
	
	/// <summary>
	/// Keeps one press from being handled twice, since Update can also run from IsCameraDraggable
	/// within the same frame.
	/// </summary>
	private bool wasMouseDown;
	
	private bool justSelected;

	/// <summary>
	/// Without a current world view the component disables itself and never subscribes to the
	/// editor. With the edit-mode inventory flag off, the flagged items are hidden and the
	/// container is collapsed to a height of 2 after its anchors are applied.
	/// </summary>
	public void Start() {
		if (!WorldView.Current) {
			enabled = false;
			return;
		}
		
		editor = World.Editor;
		
		editor.EditModeChanged += HandleEditModeChanged;
		editor.SelectionsChanged += HandleSelectionsChanged;
		editor.MovingChanged += HandleMovingChanged;
		editor.InventoryChanged += HandleInventoryChanged;
		
		WorldView.Current.Camera.IsDraggableHandle = IsCameraDraggable;
		
		if(TouchRingPrefab)
		{
			TouchRing = NGUITools.AddChild(gameObject, TouchRingPrefab.gameObject).GetComponent<TouchTimerRing>();
		}
		
		bool showInventory = FeatureFlags.CheckFlag("editModeInventory", false);
		GameObjectUtils.SetAllActive(showInventory, InventoryFlaggedItems);
		if(InventoryContainer != null && !showInventory)
		{
			InventoryContainer.UpdateAnchors();
			InventoryContainer.height = 2;
		} 
	}
	
	/// <summary>
	/// Removes the handlers added in Start so the editor stops calling into this destroyed
	/// component.
	/// </summary>
	private void OnDestroy() {
		if(editor != null) {
			editor.EditModeChanged -= HandleEditModeChanged;
			editor.SelectionsChanged -= HandleSelectionsChanged;
			editor.MovingChanged -= HandleMovingChanged;
			editor.InventoryChanged -= HandleInventoryChanged;
		}
	}
	
	/// <summary>
	/// Each selection change refreshes every selection-dependent control; edit-mode changes also
	/// route through here.
	/// </summary>
	private void HandleSelectionsChanged() {
		UpdateSelectionBanner();
		UpdateBuildMore();
		UpdateRotateButtons();
		UpdateBatchUpgradeButton();
		UpdateRemoveButton();
	}
	
	private void UpdateSelectionBanner() {
		if(SelectedNode == null) {
			return;
		}
		
		if(editor.Selections.Count <= 0) {
			ShowSelectedNode(false);
		} else {
			ShowSelectedNode(true);
			
			// Distinct templates are compared with Contains, so buildings count as one type only
			// when they share a template.
			List<BuildingTemplate> selectedTypes = new List<BuildingTemplate>();
			
			foreach(int id in editor.Selections) {
				TileEntity entity = editor.World.Entities.GetEntityById(id);
				BuildingTemplate building = entity.TemplateAsBuilding;
				
				if(!selectedTypes.Contains(building)) {
					selectedTypes.Add(building);
				}
			}
			
			if(selectedTypes.Count == 1) {
				BuildingTemplate building = selectedTypes[0];
				
				PopulateUtil.Populate(SelectionName, Lang.Tran(building.name));
				PopulateUtil.Populate(SelectionLevel, Lang.Tran("level-n", "Level", StringUtils.AddCommasToNumber(building.level)));
			} else {
				PopulateUtil.Populate(SelectionName, Lang.Tran("edit-mode-multiple"));
				PopulateUtil.Populate(SelectionLevel, string.Empty);
			}
		}
	}
	
	/// <summary>
	/// Showing fades the widget's alpha to 1 over 0.25 seconds; hiding kills any running tween and
	/// zeroes alpha, so the next show fades in from transparent.
	/// </summary>
	private void ShowSelectedNode(bool show) {
		if(SelectedNode != null) {
			UIWidget widget = SelectedNode.GetComponent<UIWidget>();
			if(widget != null) {
				if(show) {
					HOTween.To(widget, 0.25f, "alpha", 1f);
				} else {
					HOTween.Kill(widget);
					widget.alpha = 0;
				}
			}
			
			SelectedNode.SetActive(show);
		}
	}
	
	private void HandleMovingChanged(bool moving) {
		UpdateBatchUpgradeButton();
	}
	
	/// <summary>
	/// Rebuilds the inventory strip: layout entries are grouped by entity id into one item per
	/// template with a count, then padded with nulls so the table shows empty slots.
	/// </summary>
	private void HandleInventoryChanged() {
		if(InventoryTable != null) {
			List<BuildingInventoryInfo> buildingInvently = new List<BuildingInventoryInfo>();
			List<LayoutEntity> inventoryItems = editor.InventoryItems;

			foreach(LayoutEntity layout in inventoryItems) {
				BuildingInventoryInfo data = buildingInvently.Find(x => x.template.id == layout.entityId);
				if(data != null) {
					data.quantity++;
				} else {
					BuildingInventoryInfo newData = new BuildingInventoryInfo();
					newData.template = Config.Shared.GetBuildingById(layout.entityId);
					newData.quantity = 1;
					buildingInvently.Add(newData);
				}
			}
			
			// Slots that fit the table width: a width of 400 with cell width 90 and padding 10
			// gives 4 slots, so two distinct templates are followed by two empty slots. When there
			// are more templates than slots, all of them are kept and no padding is added.
			int maxItems = Mathf.FloorToInt(InventoryTable.width / (InventoryTable.CellWidth + InventoryTable.Padding));
			if(maxItems ==0){
				maxItems = InventoryDefaultItems;
			}
			
			// get the total count to fill the remaining blanks
			int count = buildingInvently.Count;
			for(int i = count; i < maxItems; i++) {
				buildingInvently.Add(null);
			}
				
			InventoryTable.Populate<EditModeInventoryItem, BuildingInventoryInfo>(InventoryItemPrefab, buildingInvently, delegate(EditModeInventoryItem item, BuildingInventoryInfo info) {
				if(info != null) {
					item.Populate(info.template, info.quantity);
				} else {
					item.Populate(null, 0);
				}
			});
		}
	}
	
	public void MultiSelectClicked() {
		StartCoroutine(MultiSelectModeDelayedTask());
	}
	
	/// <summary>
	/// Waits one frame before turning on multi-select, then shows the hint toast and stops any
	/// camera drag so the next drag draws a selection rectangle.
	/// </summary>
	IEnumerator MultiSelectModeDelayedTask()
	{
		yield return null;
		
		AlertToast.AddToRootUI(Lang.Tran("multiselect-tooltip", "Touch and drag across an area to select multiple buildings."), 3);		
		editor.MultiSelectMode = true;
		
		View.Camera.StopDragging();
	}
	
	public void ToggleInfoVisibleClicked() {
		editor.ToggleShowEditModeInfo();
		UpdateInfoButton();
	}
	
	private void UpdateInfoButton() {
		if(InfoButton != null) {
			InfoButton.Sprite.spriteName = editor.ShowEditModeInfo ? "Icon_ViewOn" : "Icon_ViewOff";
			InfoButton.InternalNormalSprite = InfoButton.Sprite.spriteName;
		}
	}
	
	public void BatchUpgradeClicked() {
		editor.PerformBatchUpgrade();
	}
	
	public void CommitEditClicked() {
		FinishEditMode();
	}
	
	public void CancelEditClicked() {
		// With more than two changes, confirmation is asked first; the cancel button has no
		// action, so only revert discards the changes. With two or fewer, edit mode is cancelled
		// at once.
		if(editor.GetNumberOfChanges() > 2) { //more than just a move + place of the town center.
			BasicDialog.DialogData dialogData = new BasicDialog.DialogData("title-headline-1");
			dialogData.Title = Lang.Tran("EditModeRevertConfirm-title", "Edit Mode");
			dialogData.Headline = Lang.Tran("EditModeRevertConfirm-headline", "Revert your changes?");
			dialogData.Body = Lang.Tran("EditModeRevertConfirm");
			
			Dictionary<string, Action> dialogButtons = new Dictionary<string, Action>();
			dialogButtons.Add(Lang.Tran("button-cancel"), null);
			dialogButtons.Add(Lang.Tran("button-revert"), CancelEditMode);
			dialogData.Buttons = dialogButtons;
			
			BasicDialog.Show(dialogData);			
		} else {
			CancelEditMode();
		}
	}
	
	/// <summary>
	/// Runs every frame and also from IsCameraDraggable. A new press or a held button is handled
	/// first, then a release is checked separately, so a press and a release can both be handled in
	/// one call.
	/// </summary>
	private void Update() {
		if(MultiSelectButton) {
			MultiSelectButton.gameObject.SetActive(editor.PlacingEntity == null);
		}
		
		if(Input.GetMouseButtonDown(0) && Selectable) {
			// A repeat call during the same press, or a press that lands on UI, is ignored.
			if(wasMouseDown || RootUI.IsTouchBlockedByUI()) {
				return;
			}
			wasMouseDown = true;
			
			timeSinceMouseDown = 0;
			justSelected = false;
			
			mouseDownWallExtend = null;
			
			mouseDownPosition = Input.mousePosition;
			mouseDownSelection = GetBuildingAtScreenPoint(Input.mousePosition, true);
			
			if(editor.Moving) {
				// We mouse down-d while something was in movement.  Buildings will try and stop movement when mousedown.
					// Inventory items won't they be 'locked in' to their move to inventory position.
				editor.StopMoving();
			}
			
			// On a press, multi-select mode stops camera dragging. In edit mode, touching an
			// already selected building starts moving it and drops any pending auto-resolve
			// prompt. Outside edit mode, a movable building starts the long-press ring. In edit
			// mode with nothing under the press and exactly one building selected, a wall
			// extension may start from that building.
			if(editor.MultiSelectMode) {
				View.Camera.StopDragging();
			} else if(editor.EditMode && mouseDownSelection != null) {
				CancelAutoResolveConfirm();
				
				if(editor.IsSelected(mouseDownSelection)) {
					editor.StartMoving(GetGroundPositionOfMouse());
				}
			} else if(mouseDownSelection != null) {
				bool pressedOnCanvasInteractable = false;
				
				foreach(EntityComponent component in mouseDownSelection.Components)
				{
					if(component is EntityInteractable && ((EntityInteractable)component).PressedOnCanvasView())
					{
						pressedOnCanvasInteractable = true;
						break;
					}
				}
				
				//don't allow direct edit mode activation by pressing on a CanvasView
				//don't allow edit mode activation by pressing on a building that isn't movable
				//in both situations, cancel the selection
				if(pressedOnCanvasInteractable || (editor.EditMode && mouseDownSelection != null && !mouseDownSelection.Selectable.Movable))
				{
					mouseDownSelection = null;
				}
				else if(TouchRing && mouseDownSelection != null && mouseDownSelection.Selectable.Movable)
				{
					TouchRing.StartFilling(mouseDownSelection.ViewPosition, TouchToEditModeDelay);
				}
			} else if (EditMode && editor.Selections.Count == 1){
				TileEntity selectee = editor.World.Entities.GetEntityById(editor.Selections[0]);
				
				if(selectee != null) {
					EntityView view = WorldView.Current.FindView(selectee);
					if(view != null) {
						EntitySelectableView selectableView = view.ModelGameObject.GetComponent<EntitySelectableView>();
						if(selectableView != null) {
							WallExtendEffect wee = selectableView.GetWallExtendEffect();
							if(wee != null) {
								if(wee.TryStartPlacement(GetGroundPositionOfMouse())) {
									mouseDownWallExtend = wee;
								}
							}
						}
					}
				}
			}
		} else if (Input.GetMouseButton(0)) {
			timeSinceMouseDown += Time.deltaTime;
			
			// While the button is held in edit mode, only one of multi-select, wall extension or
			// moving is updated, and moving ignores multi-touch.
			if(editor.EditMode) {
				if(editor.MultiSelectMode) {
					UpdateMultiSelect();
				}
				else if(mouseDownWallExtend) {
					mouseDownWallExtend.UpdatePlacement(GetGroundPositionOfMouse());
				} else if (editor.Moving && Input.touchCount <= 1) {
					editor.UpdateMoving(GetGroundPositionOfMouse());
				}
			} else {
				// Outside edit mode the long press survives only while the pointer stays within 20
				// pixels of where it went down and a single touch is used. After 0.5 seconds on a
				// movable building it enters edit mode, selects the building and starts moving it;
				// leaving that range cancels the ring and forgets the building for this press.
				if(mouseDownSelection != null &&
					Vector3.Distance(mouseDownPosition, Input.mousePosition) < 20 && Input.touchCount <= 1){
					if(timeSinceMouseDown >= TouchToEditModeDelay && mouseDownSelection.Selectable.Movable) {
						/*mouse pressed longer than the wait time and held
						 * be sure to select (if needed) and then activate the move*/
						if(TouchRing)
						{
							TouchRing.FinishedFilling();
						}
						
						editor.StartEditMode();
						editor.Select(mouseDownSelection);
						editor.StartMoving(GetGroundPositionOfMouse());
						
						SendSelectSound(mouseDownSelection);
					}
				} else {
					if(TouchRing)
					{					
						TouchRing.CancelFilling();
					}
					
					timeSinceMouseDown = 0;
					mouseDownSelection = null;	
				}
			}
		}
			
		// On release the ring is always cancelled, then at most one outcome applies, checked in
		// this order: end multi-select, finish a wall extension, stop moving, tap a building, or
		// tap empty ground.
		if(Input.GetMouseButtonUp(0)) {
			wasMouseDown = false;
			
			if(TouchRing)
			{
				TouchRing.CancelFilling();
			}
			
			if(editor.MultiSelectMode) {
				EndMultiSelectMode();
			} else if(mouseDownWallExtend) {
				mouseDownWallExtend.FinalizePlacement();
				mouseDownWallExtend = null;
			} else if(editor.Moving) {
				if(editor.IsMovingValid()) {
					Sound.PostEvent("building_moved");
				}
				
				// The first time a thing is mouse downed that has never been moved it should be selected (moving begins)
				// Subsequent mouse-downs are when we wait to see if they want to move it.  Mouse-up without movement
					// should deselect it.
				bool hasAlreadyMoved = mouseDownSelection != null && mouseDownSelection.Selectable.Moved;
				editor.StopMoving();
				
				// A quick tap, under 0.5 seconds, on a building that had not been moved before or
				// during the press calls Reselect.
				if(mouseDownSelection != null && !hasAlreadyMoved && !justSelected && timeSinceMouseDown < 0.5f && !mouseDownSelection.Selectable.Moved) {
					editor.Reselect(mouseDownSelection);
				}
			} else if(mouseDownSelection != null) {
				// A tap moves less than 30 pixels: Shift adds the building to the selection,
				// otherwise an unselected building replaces it. Tapping empty ground clears the
				// selection only within 20 pixels, so a camera drag doesn't deselect.
				if(Input.touchCount <= 1 && CanTouch() && Vector3.Distance(mouseDownPosition, Input.mousePosition) < 30) {
					if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
						editor.AddSelection(mouseDownSelection);
						SendSelectSound(mouseDownSelection);
					} else if(!mouseDownSelection.Selectable.Selected) {
						editor.Select(mouseDownSelection);
						SendSelectSound(mouseDownSelection);
					}
				}
			} else if(Vector3.Distance(mouseDownPosition, Input.mousePosition) < 20 && CanTouch()) {
				editor.ClearSelection();
			}
			
			mouseDownSelection = null;
		}
	}
	
	private bool CanTouch()
	{
		return !RootUI.IsTouchBlockedByUI();
	}

	private void SendSelectSound(TileEntity entity) {
		Sound.PostPrefixed(entity.Template.soundKey, "_select");
	}
	
	private void EndMultiSelectMode() {
		editor.MultiSelectMode = false;
		
		WorldView.Current.Grid.ClearGrid();
	}
	
	/// <summary>
	/// Selects every movable building on the tile rectangle between the press point and the current
	/// ground point, rounded outward. For points (2.3, 5.7) and (4.1, 3.2), x spans 2 to 5 and y
	/// spans 3 to 6, so the nine tiles 2..4 by 3..5 are tinted and scanned. The whole selection is
	/// replaced on every held frame.
	/// </summary>
	private void UpdateMultiSelect() {
		List<TileEntity> newSelections = new List<TileEntity>();
		
		Vector3 mouseDownPoint = WorldView.Current.GetGroundPointFromScreen(mouseDownPosition);
		Vector3 mousePoint = WorldView.Current.GetGroundPointFromScreen(Input.mousePosition);
		
		int minX = Mathf.FloorToInt(Mathf.Min(mouseDownPoint.x, mousePoint.x));
		int maxX = Mathf.CeilToInt(Mathf.Max(mouseDownPoint.x, mousePoint.x));
		
		int minY = Mathf.FloorToInt(Mathf.Min(mouseDownPoint.y, mousePoint.y));
		int maxY = Mathf.CeilToInt(Mathf.Max(mouseDownPoint.y, mousePoint.y));
		
		WorldView.Current.Grid.SetGridColor(new TilePosition(minX, minY), maxX - minX, maxY - minY, new Color(1, 1, 1, 0.3f));
		
		for(int x = minX; x < maxX; x++) {
			for(int y = minY; y < maxY; y++) {
				TileEntity maybeSelection = GetBuildingAtTile(new Vector3(x, y), false);
				
				if(maybeSelection != null && maybeSelection.Selectable.Movable && !newSelections.Contains(maybeSelection)) {
					newSelections.Add(maybeSelection);
				}
			}
		}
		
		editor.SetSelections(newSelections);
	}
	
	public void BuildMoreClicked() {
		editor.BuildMore(false);
	}
	
	public void RotateLeftClicked() {
		editor.RotateLeft();
	}
	
	public void RotateRightClicked() {
		editor.RotateRight();
	}
	
	private void UpdateBuildMore() {
		// Unity's overloaded bool test is false once the component is destroyed, so late events
		// don't touch destroyed widgets.
		if (!this) {
			return;
		}
		
		bool showControl = editor.CanBuildMore();
		
		if(BuildMoreButton) {
			BuildMoreButton.SetActive(showControl);
			BuildMoreResource.gameObject.SetActive(showControl);
			
			if(showControl){
				BuildMoreResource.SetCost(editor.GetBuildMoreCost(), false);
			}
		}
	}
	
	private void UpdateRotateButtons() {
		bool showControl = editor.CanRotate();
		GameObjectUtils.SetActiveIfExists(RotateButton, showControl);
	}
	
	private void UpdateBatchUpgradeButton() {
		bool showUpgrade = editor.CanBatchUpgrade();	
		
		if(BatchUpgradeButton) {
			BatchUpgradeButton.SetActive(showUpgrade);
			BatchUpgradeResource.gameObject.SetActive(showUpgrade);
			
			if(showUpgrade) {
				BatchUpgradeResource.SetCost(editor.GetBatchUpgradeCost(), false);
			}
		}
	}
	private void UpdateRemoveButton() {
		if(RemoveButton != null) {
			// Remove is offered only with the inventory feature flag on and a selection the editor
			// can send to inventory.
			bool showRemove = FeatureFlags.CheckFlag("editModeInventory", false) && editor.CanMoveSelectionToInventory();
			RemoveButton.gameObject.SetActive(showRemove);
		}
	}
	public bool EditMode {
		get { return editor != null && editor.EditMode; }
	}
	
	/// <summary>
	/// Entering edit mode stops camera drags and notifies listeners; in both directions the info
	/// icon, the selection controls and the inventory are refreshed.
	/// </summary>
	private void HandleEditModeChanged(bool editMode) {
		UpdateInfoButton();
		
		if(editMode) {
			View.Camera.StopDragging();
			
			AnnounceEditModeChange();
		}
		
		HandleSelectionsChanged();
		HandleInventoryChanged();
	}
	
	private void CancelEditMode() {
		hadFailedCommit = false;
		
		editor.CancelEditMode();

		AnnounceEditModeChange();
	}
	
	/// <summary>
	/// Commit runs directly when nothing is invalid and nothing waits in inventory. Otherwise the
	/// first press pans to the first invalid building, blinks every invalid one and relabels the
	/// commit button as an auto-resolve question, and a second press auto-resolves and commits.
	/// With only inventory items left, the first press just relabels the button. Listeners are
	/// notified on every path.
	/// </summary>
	private void FinishEditMode() {
		if(editor.InvalidItems.Count <= 0 && editor.InventoryItems.Count <=0) {
			CancelAutoResolveConfirm();
			editor.CommitEditMode();
		} else if(hadFailedCommit) {
			CancelAutoResolveConfirm();
			if(editor.AutoResolveAndCommit()) {
				AnnounceEditModeChange();
			}
		} else {
			hadFailedCommit = true;
			
			if(editor.InvalidItems.Count > 0) {
				TileEntity entity = editor.World.Entities.GetEntityById(editor.InvalidItems[0]);
			
				WorldView.Current.Camera.SoftPanToPosition(entity.CenterPosition.x, entity.CenterPosition.y);
				
				foreach(int id in editor.InvalidItems){
					TileEntity invalidEntity = editor.World.Entities.GetEntityById(id);
					EntityView view = WorldView.Current.FindView(invalidEntity);
					if(view) {
						view.ModelGameObject.SendMessage("Blink");
					}
				}
			}
			UpdateCommitButton();
		}
		
		AnnounceEditModeChange();
	}
	
	/// <summary>
	/// Drops a pending auto-resolve prompt and restores the OK label, so the next commit press
	/// starts over from the first step.
	/// </summary>
	private void CancelAutoResolveConfirm() {
		if(hadFailedCommit) {
			hadFailedCommit = false;
			
			UpdateCommitButton();
		}
	}
	
	private void UpdateCommitButton() {
		if(CommitButton) {
			CommitButton.SetText(hadFailedCommit ? Lang.Tran("auto-resolve-question") : Lang.Tran("button-ok"));
		}
	}
	
	private void AnnounceEditModeChange() {
		if(EditModeChanged != null) {
			EditModeChanged();
		}
	}	
	
	public WorldEditor GetWorldEditor() {
		return editor;
	}
	
	/// <summary>
	/// Places the template in free space found near the ground point under the screen center, with
	/// the given owner and a new id. Returns null when no space is found or it lies at a negative
	/// coordinate.
	/// </summary>
	public TileEntity AddNewEntity(EntityTemplate addingTemplate, int ownerIndex) {
		TileEntity entity = null;

		Vector3 groundPoint = View.GetGroundPointFromScreenCenter();
		TilePosition? freeSpace = TileWorldUtils.FindFreeSpaceToFit(World, groundPoint, addingTemplate);
		if(freeSpace.HasValue) {
			TilePosition place = freeSpace.Value;
			if(place.x >= 0 && place.y >= 0) {
				EntityOwner owner = World.Owners.GetOwner(ownerIndex);
			
				entity = World.Factory.Add(addingTemplate, owner, World.Factory.GenerateId(), place.x, place.y);
			}
		}
		
		return entity;
	}
	
	private Vector3 GetGroundPositionOfMouse() {
		return WorldView.Current.GetGroundPointFromScreen(Input.mousePosition);
	}
	
	private TileEntity GetBuildingAtScreenPoint(Vector3 screenPoint, bool flexSelect = false) {
		Vector3 groundPoint = WorldView.Current.GetGroundPointFromScreen(screenPoint);
		
		return GetBuildingAtTile(groundPoint, flexSelect);
	}
	
	/// <summary>
	/// Invalid items are checked first: each is tested at the tile under the point and at offsets
	/// (+1, -0.5) and (+0.5, -1), so for (3.4, 7.8) the tiles (3, 7), (4, 7) and (3, 6) are
	/// checked. Otherwise the tile's building is used, flexSelect also tries the tile at (+1, -1),
	/// and a placed child resolves to its placement parent.
	/// </summary>
	private TileEntity GetBuildingAtTile(Vector3 point, bool flexSelect = false) {
		int x = Mathf.FloorToInt(point.x);
		int y = Mathf.FloorToInt(point.y);
		foreach(int id in editor.InvalidItems) {
			EntitySelectable selectable = editor.World.Entities.GetEntityById(id).Selectable;
			if(selectable.Position.IsTileWithinBounds(x,y)) {
				return selectable.Entity;
			} else if(selectable.Position.IsTileWithinBounds(Mathf.FloorToInt(point.x + 1), Mathf.FloorToInt(point.y - 0.5f))) {
				return selectable.Entity;
			} else if(selectable.Position.IsTileWithinBounds(Mathf.FloorToInt(point.x + 0.5f), Mathf.FloorToInt(point.y - 1))) {
				return selectable.Entity;
			}
		}
		TileEntity select = null;
		
		TileContainer container = GetTileContainer(point);
		if(container != null) {
			if(container.BuildingEntity != null) {
				select = container.BuildingEntity;
			} else if(flexSelect) {
				// Be lenient; try to select a neighboring building
				point.x += 1;
				point.y -= 1;
				container = GetTileContainer(point);
				
				if(container != null) {
					select = container.BuildingEntity;
				}
			}
		}
		if(select != null && select.Building.PlacementParent != null) {
			select = select.Building.PlacementParent.Entity;
		}
		
		return select;
	}
	
	private TileContainer GetTileContainer(Vector3 point) {
		return World.Tiles.GetBounded(Mathf.FloorToInt(point.x), Mathf.FloorToInt(point.y));
	}
	
	/// <summary>
	/// Called by the camera. Dragging is allowed only when nothing is moving, multi-select is off,
	/// UI doesn't block touch and no wall is being extended.
	/// </summary>
	public bool IsCameraDraggable() {
		//BUG fix: //fix for when the items jump to the mouse and then spring back
			// the camera may need to be informed that editor.moving has changed state,
			// it doesn't seem to receive the update event in time to set the IsCameraDraggable bool.  
		if(this != null && gameObject.activeInHierarchy) {
			Update();
		}
		
		return !editor.Moving && !editor.MultiSelectMode && !RootUI.IsTouchBlockedByUI() && mouseDownWallExtend == null;
	}
	public void RemoveAll() {
		editor.MoveAllToInventory();
	}
	
	public void RemoveSelection() {
		editor.MoveSelectionToInventory();
	}
	
	/// <summary>
	/// One inventory slot: a template and how many layout entries share its id.
	/// </summary>
	private class BuildingInventoryInfo {
		public BuildingTemplate template;
		public int quantity;
	}
}
