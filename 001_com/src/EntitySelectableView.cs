/*
 * Drives the selection visuals of a selectable entity: a scaled selection ring, a range circle, a
 * wall-extension helper and an obstacle overlay in edit mode, and a placeholder overlay with a
 * brief tooltip. OnInit subscribes to the selectable's selection and move events and replays the
 * current selection state; OnRelease kills the bounce tween, destroys the effects and
 * unsubscribes. Selection handling creates or removes most effects, while Update decides each
 * frame whether the range circle exists. During a move, movingSecs counts up so LateUpdate can
 * report validity changes to sibling components via SendMessage.
 */
using UnityEngine;

public class EntitySelectableView : ViewComponent
{
	private GameObject SelectionEffect;

	private WallExtendEffect wallExtender;

	private RangeRadiusView RangeRadius;

	private ObstacleOverlayUI ObstacleUI;

	private EntitySelectable Selectable;

	/// <summary>
	/// Seconds since the current move began; zero means no move is active, and HandleStartedMoving
	/// seeds it above zero so tracking starts at once.
	/// </summary>
	private float movingSecs;

	/// <summary>
	/// Last placement validity seen during a move; it starts true for each move, so the first
	/// message sent is OnMovingInValid when the position turns invalid.
	/// </summary>
	private bool wasValid;

	private Holoville.HOTween.Sequence bounceSeq;

	private GameObject placeholderEffect;

	public override void OnInit()
	{
		Selectable = Entity.Selectable;
		Selectable.SelectionChanged += HandleSelectionChanged;
		Selectable.StartedMoving += HandleStartedMoving;
		Selectable.FinishedMoving += HandleFinishedMoving;
		Selectable.CancelledMoving += HandleCancelledMoving;
		// Replaying the current state lets a view created for an already selected entity show its
		// effects immediately.
		HandleSelectionChanged(Selectable, Selectable.Selected);
	}

	public override void OnRelease()
	{
		wasValid = false;
		movingSecs = 0f;
		if (bounceSeq != null)
		{
			// Stops any running bounce so it does not keep animating this transform after release.
			bounceSeq.Kill();
		}
		RemoveEffects();
		if (Selectable != null)
		{
			Selectable.SelectionChanged -= HandleSelectionChanged;
			Selectable.StartedMoving -= HandleStartedMoving;
			Selectable.FinishedMoving -= HandleFinishedMoving;
			Selectable.CancelledMoving -= HandleCancelledMoving;
		}
	}

	public void Update()
	{
		if (Entity == null)
		{
			return;
		}
		com.torvinex.wolf.config.AbilityTemplate attackAbilityTemplate = Entity.Abilities.PrimaryAbility;
		float maxEffectRange = Entity.Effects.GetMaxRange();
		// Range visuals apply only if the primary ability has a positive minimum or maximum range,
		// or some effect reaches beyond zero.
		if ((attackAbilityTemplate != null && (attackAbilityTemplate.range.min > 0f || attackAbilityTemplate.range.max > 0f)) || maxEffectRange > 0f)
		{
			float abilityRange = Entity.Abilities.GetMaxRange(attackAbilityTemplate);
			// The outer radius is the larger reach, e.g. ability 5 and effect 7 give 7.
			float range = Mathf.Max(abilityRange, maxEffectRange);
			// A missing ability or a negative minimum gives an inner radius of 0.
			float minRange = ((attackAbilityTemplate == null || attackAbilityTemplate.range.min < 0f) ? 0f : attackAbilityTemplate.range.min);
			WorldEditor editor = Entity.World.Editor;
			if (Selectable.Selected || (editor != null && editor.ShowEditModeInfo))
			{
				// The circle is built once with the ranges of that moment and stays until the
				// entity is unselected and editor info is off.
				if (RangeRadius == null)
				{
					RangeRadius = RangeRadiusView.Create(base.transform);
					if (RangeRadius)
					{
						RangeRadius.SetRange(minRange, range);
					}
				}
			}
			else if (RangeRadius != null)
			{
				Object.Destroy(RangeRadius.gameObject);
				RangeRadius = null;
			}
		}
	}

	public void LateUpdate()
	{
		if (movingSecs > 0f)
		{
			movingSecs += Time.deltaTime;
			bool nowValid = Selectable.IsValid();
			// Messages go out only when validity flips, not every frame.
			if (nowValid != wasValid)
			{
				wasValid = nowValid;
				if (nowValid)
				{
					SendMessage("OnMovingValid", SendMessageOptions.DontRequireReceiver);
				}
				else
				{
					SendMessage("OnMovingInValid", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		if (SelectionEffect)
		{
			Vector3 selectionPos = SelectionEffect.transform.position;
			// Forces world height to 0 so the ring and the range circle stay on the ground while
			// the parent transform moves vertically; the circle is flattened only while a ring
			// exists.
			selectionPos.y = 0f;
			SelectionEffect.transform.position = selectionPos;
			if (RangeRadius)
			{
				selectionPos = RangeRadius.transform.position;
				selectionPos.y = 0f;
				RangeRadius.transform.position = selectionPos;
			}
		}
	}

	public void DoBounceAnimation()
	{
		// The returned sequence is kept so a later bounce or OnRelease can act on it.
		bounceSeq = TileViewUtils.DoBounceAnimation(base.transform, bounceSeq, 1.2f, 0.3f);
	}

	private void HandleSelectionChanged(EntitySelectable selectable, bool selected)
	{
		// Unity's bool check on this component: handles an event arriving after the component was
		// destroyed.
		if (!this)
		{
			return;
		}
		if (selected)
		{
			if (!SelectionEffect)
			{
				SelectionEffect = ResourceLoader.Instance.LoadInto(base.transform, Config.WorldConfig.selectionEffect, Vector3.zero);
				if (SelectionEffect)
				{
					// Ring scale is three times the physical radius with a floor of 0.5, e.g.
					// radius 0.2 gives 1.5 and radius 2 gives 6.
					SelectionEffect.transform.localScale = Vector3.one * Mathf.Max(0.5f, Entity.Template.physicalRadius) * 3f;
				}
			}
			WorldEditor editor = Entity.World.Editor;
			if (editor != null && editor.EditMode && wallExtender == null && EntityConfigUtils.IsWall(Entity.TemplateAsBuilding))
			{
				SetupWallExtendEffect();
			}
			// Placeholders get an overlay at four times the radius plus a "Drag to move" tooltip
			// raised 2 units and destroyed after 3 seconds.
			if (selectable.Placeholder && !placeholderEffect)
			{
				placeholderEffect = ResourceLoader.Instance.LoadInto(base.transform, Config.WorldConfig.buyPlacementOverlay, Vector3.zero);
				if (placeholderEffect)
				{
					placeholderEffect.transform.localScale = Vector3.one * Entity.Template.physicalRadius * 4f;
					FloatingTooltipOverlay tooltip = FloatingTooltipOverlay.Show(placeholderEffect.transform, Lang.Tran("tt-drag-to-move", "Drag to move"));
					if (tooltip)
					{
						tooltip.Offset = new Vector3(0f, 2f, 0f);
						Object.Destroy(tooltip.gameObject, 3f);
					}
				}
			}
			// Outside edit mode every selection bounces; in edit mode only multi-select does.
			if (editor == null || !editor.EditMode || editor.MultiSelectMode)
			{
				DoBounceAnimation();
			}
			// Immovable entities get an obstacle overlay in edit mode and lose it otherwise.
			if (!Selectable.Movable)
			{
				if (editor != null && editor.EditMode)
				{
					if (ObstacleUI == null)
					{
						ObstacleUI = ObstacleOverlayUI.Create(Selectable.Entity);
					}
				}
				else if (ObstacleUI)
				{
					Object.Destroy(ObstacleUI.gameObject);
				}
			}
			// Removed here on selection; Update recreates it next frame with current ranges if it
			// still applies.
			if (RangeRadius)
			{
				Object.Destroy(RangeRadius.gameObject);
				RangeRadius = null;
			}
			// SendMessage reaches every component on this GameObject; DontRequireReceiver means no
			// error when none handles it.
			SendMessage("OnSelected", SendMessageOptions.DontRequireReceiver);
			com.torvinex.wolf.config.BuildingTemplate buildingTemplate = Entity.TemplateAsBuilding;
			if (buildingTemplate != null && buildingTemplate.tapEffect != null)
			{
				// A tap effect is spawned under the model on each selection with its local
				// transform reset; this class does not track or remove it.
				Object tapEffect = ResourceLoader.Instance.Load(buildingTemplate.tapEffect, false);
				if (tapEffect != null)
				{
					GameObject effectGO = (GameObject)Object.Instantiate(tapEffect);
					effectGO.transform.parent = ParentView.ModelGameObject.transform;
					effectGO.transform.localPosition = Vector3.zero;
					effectGO.transform.localScale = Vector3.one;
					effectGO.transform.localRotation = Quaternion.identity;
				}
			}
		}
		else
		{
			// The range circle is not touched here; Update removes it next frame unless editor
			// info is shown.
			if (SelectionEffect)
			{
				Object.Destroy(SelectionEffect);
				SelectionEffect = null;
			}
			if (wallExtender != null)
			{
				Object.Destroy(wallExtender.gameObject);
				wallExtender = null;
			}
			if (ObstacleUI)
			{
				Object.Destroy(ObstacleUI.gameObject);
			}
			SendMessage("OnDeselected", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Unlike deselection, this also removes the range circle and clears every reference.
	/// </summary>
	private void RemoveEffects()
	{
		if (SelectionEffect)
		{
			Object.Destroy(SelectionEffect);
			SelectionEffect = null;
		}
		if (RangeRadius)
		{
			Object.Destroy(RangeRadius.gameObject);
			RangeRadius = null;
		}
		if (ObstacleUI)
		{
			Object.Destroy(ObstacleUI.gameObject);
			ObstacleUI = null;
		}
		if (wallExtender != null)
		{
			Object.Destroy(wallExtender.gameObject);
			wallExtender = null;
		}
	}

	private void SetupWallExtendEffect()
	{
		com.torvinex.wolf.config.UnityAsset wallExtendEffectAsset = Config.WorldConfig.wallExtendEffect;
		if (wallExtendEffectAsset != null && Entity != null)
		{
			// The prefab's WallExtendEffect is bound to this entity and kept for the move handlers
			// and GetWallExtendEffect.
			GameObject wallExtendEffect = ResourceLoader.Instance.LoadInto(base.transform, wallExtendEffectAsset, Vector3.zero);
			wallExtender = wallExtendEffect.GetComponent<WallExtendEffect>();
			wallExtender.Setup(Entity);
		}
	}

	private void HandleStartedMoving(EntitySelectable selectable)
	{
		// A value above zero marks the move active; wasValid starts true for a valid start
		// position.
		movingSecs = 0.01f;
		wasValid = true;
		SendMessage("OnStartedMoving", SendMessageOptions.DontRequireReceiver);
		if (wallExtender != null)
		{
			// The wall helper is hidden while dragging and shown and refreshed when the move ends
			// or is cancelled.
			wallExtender.gameObject.SetActive(false);
		}
	}

	private void HandleCancelledMoving(EntitySelectable selectable)
	{
		movingSecs = 0f;
		SendMessage("OnCancelledMoving", SendMessageOptions.DontRequireReceiver);
		if (wallExtender != null)
		{
			wallExtender.gameObject.SetActive(true);
			wallExtender.Refresh();
		}
	}

	private void HandleFinishedMoving(EntitySelectable selectable, Vector3 previousPosition)
	{
		// Only drags longer than 0.25 s play a landing effect, placed unparented at the entity's
		// view position and scaled to twice its radius.
		if (movingSecs > 0.25f)
		{
			GameObject moveLandingEffect = ResourceLoader.Instance.LoadInto(null, Config.WorldConfig.moveEffect, Entity.ViewPosition);
			if (moveLandingEffect)
			{
				moveLandingEffect.transform.localScale = Vector3.one * Entity.Template.physicalRadius * 2f;
			}
		}
		// Resetting to zero ends LateUpdate's validity tracking.
		movingSecs = 0f;
		SendMessage("OnFinishedMoving", SendMessageOptions.DontRequireReceiver);
		if (wallExtender != null)
		{
			wallExtender.gameObject.SetActive(true);
			wallExtender.Refresh();
		}
	}

	public WallExtendEffect GetWallExtendEffect()
	{
		return wallExtender;
	}
}
