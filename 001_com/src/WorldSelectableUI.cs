/*
 * Lets the player tap a building in the primary tile world to select it. The info panel then shows
 * the building's name plus one line for a titan ability, mithril upgrade, statue or level. Update
 * tracks a press from mouse-down to mouse-up and counts it as a tap only if the pointer moved at
 * most 20 pixels, a single touch was used and the UI did not block it. A tap clears the previous
 * selection, picks the building on the tile under the pointer, raises a selected trigger and
 * refreshes the panel; multi-tile buildings are redirected to their placement parent. A removed
 * entity, or destroying this UI, also drops the selection.
 */
using UnityEngine;
using System.Collections.Generic;

using com.torvinex.wolf.config;

public class WorldSelectableUI : BaseHudUi {
	public TileWorld World {
		get { return TileWorld.Primary; }
	}

	[SerializeField] private GameObject infoContainer;

	public UILabel InfoLabel;
	[SerializeField] private Transform offsetNode;
	[SerializeField] private Transform battlePosition;

	bool clickSuccess = false;
	Vector3 mouseDownPosition;

	EntitySelectable selectedEntity;

	void Awake() {
		if(WorldView.Current.HudUi is BattleHud) {
			// Inside a battle HUD the info panel is moved to the battle position.
			offsetNode.localPosition = battlePosition.localPosition;
		}
	}

	void Start() {
		UpdateInfo();
	}

	void Update() {
		// If entity is destroyed or the player retreats
		if(selectedEntity != null && selectedEntity.Entity.IsRemoved) {
			selectedEntity = null;
			UpdateInfo();
		}

		if(Input.GetMouseButtonDown(0)) {
			clickSuccess = true;
			mouseDownPosition = Input.mousePosition;
		}

		if(Input.GetMouseButton(0)) {
			// Moving more than 20 pixels or adding a second finger turns the press into a drag or
			// pinch and cancels the tap.
			if(Vector3.Distance(mouseDownPosition, Input.mousePosition) > 20 || Input.touchCount > 1)
				clickSuccess = false;
		}

		// A tap that lands on no building still clears the old selection and hides the panel.
		if(Input.GetMouseButtonUp(0) && clickSuccess && Input.touchCount <= 1 && !RootUI.IsTouchBlockedByUI()) {
			ClearSelection();
			selectedEntity = GetBuildingAtMousePoint();

			// for buildings with the multiple tiles.
			if(selectedEntity != null && selectedEntity.Building != null && selectedEntity.Building.PlacementParent != null) {
				// Multi-tile buildings are redirected to their placement parent so the whole
				// building is selected rather than one tile part.
				selectedEntity = selectedEntity.Building.PlacementParent.Entity.Selectable;
			}
			if(selectedEntity != null) {
				selectedEntity.Selected = true;
				World.Triggers.TriggerSelectedEvent(selectedEntity);
			}

			UpdateInfo();
		}
	}

	public void OffsetDisplay(float x, float y) {
		if(infoContainer) {
			UIAnchor anchor = infoContainer.GetComponent<UIAnchor>();
			// An enabled UIAnchor would reposition the container, so the offset goes into its
			// pixelOffset; otherwise the container is moved directly.
			if(anchor && anchor.enabled) {
				anchor.pixelOffset = new Vector2(x, y);
			} else {
				infoContainer.transform.Translate(x, y, 0, Space.Self);
			}
		}
	}

	public void ClearSelection() {
		if(selectedEntity != null) {
			selectedEntity.Selected = false;
			selectedEntity = null;
		}
	}

	EntitySelectable GetBuildingAtMousePoint() {
		Vector3 groundPoint = WorldView.Current.GetGroundPointFromScreen(Input.mousePosition);

		// Ground coordinates are floored to tile indices, e.g. (3.7, 5.2) becomes tile (3, 5).
		TileContainer container = World.Tiles.Get(Mathf.FloorToInt(groundPoint.x), Mathf.FloorToInt(groundPoint.y));
		if(container != null && container.BuildingEntity != null) {
			EntitySelectable _selectable = container.BuildingEntity.Selectable;

			if(_selectable != null) {
				return _selectable;
			}
		}
		return null;
	}

	void UpdateInfo() {
		if(InfoLabel) {
			if(selectedEntity != null) {
				BuildingTemplate bTemplate = selectedEntity.TemplateAsBuilding;
				EntityTitanJunction junction = selectedEntity.Entity.TitanJunction;
				EntityMithrilUpgradeData mithril = selectedEntity.Entity.Mithril;
                EntityStatuePlinth statuePlinth = selectedEntity.Entity.StatuePlinth;

				string info = EntityConfigUtils.GetName(bTemplate);

                MithrilUpgradeData mud;
                Statue statue;
                Dictionary<string, string> replacements;

				// check for titan
				if(junction != null && junction.Titan != null && junction.Titan.defensiveAbility != null) {
					info += "\n" + Lang.Tran(junction.Titan.defensiveAbility.title) + " " + EntityConfigUtils.GetLevelString(World.Setup.GetDefenderTitanLevel(junction.Titan.id));
				} else if(mithril != null && mithril.Data != null) {
					// check for mithril upgrade data
					mud = mithril.Data;
					// The mithril format replaces the whole info string; a non-empty highlight
					// colour value c is wrapped as "[c]", and an empty one gives an empty string.
					info = Lang.Tran("mithril-select-info-format", new Dictionary<string, string>() {
						{ "building", info },
						{ "level", StringUtils.AddCommasToNumber(bTemplate.level) },
						{ "color", string.IsNullOrEmpty(mud.hightlightColour) ? string.Empty : "[" + mud.hightlightColour + "]" },
						{ "mithril", Lang.Tran(mud.name) },
						{ "mlevel", StringUtils.AddCommasToNumber(mithril.Level) },
					});
                } else if(statuePlinth != null && statuePlinth.currentStatue != null) {
                    // check if it has a statue on the pedestal
                    statue = statuePlinth.currentStatue;
                    replacements = new Dictionary<string, string>();
                    replacements.Add("rarity", Lang.Tran(PlayerStatues.GetStatueRarityKey(statue.level)));
                    replacements.Add("statue", Lang.Tran(statue.upgradePath.name));

                    // Append the new string to the default string
                    info += "\n" + Lang.Tran("statue-with-rarity", replacements);
                } else {
					// if a level 1 building just don't display any thing
					if(bTemplate.level > 1 || EntityConfigUtils.FindNextLevel(bTemplate, false) != null) {
						// building has many different levels
						info += "\n" + EntityConfigUtils.GetLevelString(bTemplate.level);
					}
				}

				InfoLabel.text = info;
				infoContainer.SetActiveIfExists(true);
			} else {
				InfoLabel.text = string.Empty;
				infoContainer.SetActiveIfExists(false);
			}
		}
	}

	void OnDestroy() {
		ClearSelection();
	}

	public static WorldSelectableUI Create() {
		Object prefab = ResourceLoader.Instance.Load("UI/WorldSelectableUI", false);
		// Returns null when the prefab fails to load.
		return prefab ? RootUI.AddPrefab<WorldSelectableUI>(prefab as GameObject) : null;
	}
}
