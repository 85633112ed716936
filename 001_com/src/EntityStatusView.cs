/*
 * Shows an entity's status visuals: overlays and sounds for active effects, health and mana bars,
 * and targeting highlight overlays. OnInit subscribes to the entity's effect, mana, health and
 * targeting events when the battle-effects feature is on, replays effects already present, and in
 * battle may prebuild hidden building target overlays and a hidden troop health bar. Effect
 * visuals are tracked per effect template, so effects sharing a template share one overlay that
 * goes away only when the last of them ends. OnKilled and OnRelease tear down overlays, sounds and
 * bars, returning pooled bars to their pool; OnRelease also unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;

public class EntityStatusView : ViewComponent
{
	private HealthBar healthBar;

	private HealthBar manaBar;

	private ManaDisplayable manaDisplayable;

	/// <summary>
	/// One entry per effect template that spawned an overlay or started a sound; an entry may hold
	/// an empty list, and its presence blocks a second spawn for that template.
	/// </summary>
	private Dictionary<com.torvinex.wolf.config.EffectTemplate, List<GameObject>> overlaysByEffect = new Dictionary<com.torvinex.wolf.config.EffectTemplate, List<GameObject>>();

	/// <summary>
	/// Mode from the previous targeting event, compared to detect a mode change.
	/// </summary>
	private EntityStatus.HighlightMode currentTargetMode;

	private TargetedOverlay targetedOverlay;

	/// <summary>
	/// Prebuilt building overlays, reused for Targetable and Targeted highlights instead of new
	/// ones; null unless created in OnInit.
	/// </summary>
	private TargetedOverlay buildingSpellTargetableOverlay;

	private TargetedOverlay buildingTroopTargetedOverlay;

	public override void OnInit()
	{
		base.OnInit();
		if (GameFeatures.Instance.Display_BattleEffects)
		{
			Entity.Effects.EffectAdded += HandleEffectAdded;
			Entity.Effects.EffectRemoved += HandleEffectRemoved;
			Entity.Status.ManaDisplayDelegateChanged += UpdateManaDisplayDelegate;
			Entity.Status.TargetedFromUIChanged += HandleTargetedFromUIChanged;
			Entity.Status.HealthChanged += HandleHealthChanged;
			foreach (EntityEffect effect in Entity.Effects.List)
			{
				HandleEffectAdded(Entity.Effects, effect);
			}
		}
		// Runs regardless of the feature check, so a mana display present at init gets its bar.
		UpdateManaDisplayDelegate(Entity.Status.ManaDisplay);
		// Under the flag, building overlays are parented to the world's in-built container when it
		// exists, set to the SetActive show type and hidden until a highlight needs them.
		if (IsInBattle() && Entity.Template is com.torvinex.wolf.config.BuildingTemplate && FeatureFlags.CheckFlag("buildingTargetedOverlayUseInBuilt", false))
		{
			Vector3 offset = Vector3.zero;
			buildingSpellTargetableOverlay = TargetedOverlay.CreateForTargetable(null, base.transform, offset, GetTileSize(), false);
			buildingTroopTargetedOverlay = TargetedOverlay.CreateForTargeted(null, base.transform, offset, GetTileSize(), true);
			if (WorldView.Current != null && WorldView.Current.InBuiltBuildingTargetedOverlay != null)
			{
				buildingSpellTargetableOverlay.transform.parent = WorldView.Current.InBuiltBuildingTargetedOverlay;
				buildingTroopTargetedOverlay.transform.parent = WorldView.Current.InBuiltBuildingTargetedOverlay;
			}
			buildingSpellTargetableOverlay.SetShowType(TargetedOverlay.ShowType.SetActive);
			buildingTroopTargetedOverlay.SetShowType(TargetedOverlay.ShowType.SetActive);
			buildingSpellTargetableOverlay.Show(false);
			buildingTroopTargetedOverlay.Show(false);
		}
		// Troops with positive hp get their bar up front but inactive; UpdateHealth later
		// activates it.
		if (ShouldCreateHealthBar() && IsInBattle() && Entity.TemplateAsTroop != null && Entity.TemplateAsTroop.hp > 0)
		{
			CreateHealthBar();
			GameObjectUtils.SetActiveIfExists(healthBar, false);
		}
	}

	private void HandleEffectAdded(EntityEffects status, EntityEffect effect)
	{
		com.torvinex.wolf.config.EffectTemplate template = effect.EffectTemplate;
		// Templates already tracked are skipped, so duplicate effects of one template spawn one
		// overlay and post the sound once.
		if (template == null || overlaysByEffect.ContainsKey(template))
		{
			return;
		}
		// Visual choice in order: the feedback item matching the effects' feedback layer, else a
		// fusion overlay when the streamingVfx flag is on, else the plain overlay; a feedback
		// group without a match spawns nothing even if an overlay is set.
		if (template.feedbackGroup != null)
		{
			com.torvinex.wolf.config.FeedbackLayer feedbackLayer = status.Template.feedbackLayer;
			if (feedbackLayer != null)
			{
				com.torvinex.wolf.config.FeedbackItem item = System.Array.Find(template.feedbackGroup.feedbacks, (com.torvinex.wolf.config.FeedbackItem a) => a.feedbackLayer == feedbackLayer);
				if (item != null && item.vfx != null)
				{
					SpawnEffectFromAsset(item.vfx, effect, template);
				}
			}
		}
		else if (FeatureFlags.CheckFlag("streamingVfx", false) && template.fusionOverlay != null)
		{
			SpawnFusionEffect(template.fusionOverlay, effect, template);
		}
		else if (template.overlay != null)
		{
			SpawnEffectFromAsset(template.overlay, effect, template);
		}
		if (!string.IsNullOrEmpty(template.soundKey))
		{
			// An empty entry is stored for sound-only effects so HandleEffectRemoved still finds
			// it and stops the sound.
			if (!overlaysByEffect.ContainsKey(template))
			{
				overlaysByEffect[template] = new List<GameObject>();
			}
			Sound.PostEvent(template.soundKey, base.gameObject);
		}
	}

	/// <summary>
	/// Scratch list reused by each fusion spawn and cleared before and after use.
	/// </summary>
	private List<Model> fusedVfxModels = new List<Model>(16);
	private void SpawnFusionEffect(com.torvinex.wolf.config.VfxFusionTemplate fusionTemplate, EntityEffect effect, com.torvinex.wolf.config.EffectTemplate effTemplate)
	{
		if (fusionTemplate != null)
		{
			fusedVfxModels.Clear();
			VfxFusionEngine.Create(fusionTemplate, base.transform.position, null, base.transform, fusedVfxModels);
			// ConvertAll builds a new list, so the stored entry is independent of the scratch list
			// cleared next.
			overlaysByEffect[effTemplate] = fusedVfxModels.ConvertAll((Model model) => model.gameObject);
			fusedVfxModels.Clear();
		}
	}

	private void SpawnEffectFromAsset(com.torvinex.wolf.config.UnityAsset asset, EntityEffect effect, com.torvinex.wolf.config.EffectTemplate effTemplate)
	{
		if (asset == null)
		{
			return;
		}
		Model overlay = null;
		// If the model factory isn't ready nothing spawns and no entry is stored, so a later add
		// of this template can try again.
		if (EntityModelFactory.Instance.IsReady)
		{
			overlay = EntityModelFactory.Instance.GetModelForAsset(asset, EntityTag.Global, base.transform.position);
		}
		if (overlay != null)
		{
			List<GameObject> overlays = new List<GameObject>();
			overlays.Add(overlay.gameObject);
			overlaysByEffect[effTemplate] = overlays;
			// The overlay follows this transform and, if it has an EntityEffectView, is bound to
			// the triggering effect.
			Attachment.AttachTo(overlay.gameObject, base.transform);
			EntityEffectView effectView = overlay.GetComponent<EntityEffectView>();
			if (effectView)
			{
				effectView.SetEffect(effect);
			}
		}
	}

	private void HandleEffectRemoved(EntityEffects status, EntityEffect effect)
	{
		com.torvinex.wolf.config.EffectTemplate template = effect.EffectTemplate;
		if (template == null)
		{
			return;
		}
		// While any effect of this template remains, its shared overlay and sound stay.
		List<EntityEffect> effects = Entity.Effects.GetEffectsByTemplate(template);
		if (effects != null && effects.Count > 0)
		{
			return;
		}
		if (overlaysByEffect.ContainsKey(template))
		{
			overlaysByEffect[template].ForEach(RemoveEffectOverlay);
			overlaysByEffect.Remove(template);
			StopEffectSound(template);
		}
	}

	private void StopEffectSound(com.torvinex.wolf.config.EffectTemplate effect)
	{
		if (effect != null && !string.IsNullOrEmpty(effect.soundKey))
		{
			Sound.PostStopEvent(effect.soundKey, base.gameObject);
		}
	}

	/// <summary>
	/// Fades every tracked overlay and stops each template's sound, then empties the map so later
	/// adds spawn afresh.
	/// </summary>
	private void RemoveAllEffectOverlays()
	{
		foreach (KeyValuePair<com.torvinex.wolf.config.EffectTemplate, List<GameObject>> pair in overlaysByEffect)
		{
			pair.Value.ForEach(RemoveEffectOverlay);
			StopEffectSound(pair.Key);
		}
		overlaysByEffect.Clear();
	}

	private void RemoveEffectOverlay(GameObject go)
	{
		// Overlays are handed to VFXFadeOut instead of being destroyed directly.
		VFXFadeOut.FadeOrDestroy(go, -1f);
	}

	private void HandleHealthChanged(EntityStatus status)
	{
		UpdateHealth();
	}

	/// <summary>
	/// Moves the ManaChanged subscription from the old display to the new one; the bar is refreshed
	/// at once only if it exists or the new display already has mana, and a null display destroys
	/// the bar.
	/// </summary>
	private void UpdateManaDisplayDelegate(ManaDisplayable display)
	{
		if (manaDisplayable != null)
		{
			manaDisplayable.ManaChanged -= HandleManaChanged;
		}
		manaDisplayable = display;
		if (manaDisplayable != null)
		{
			manaDisplayable.ManaChanged += HandleManaChanged;
			if (manaBar || manaDisplayable.Mana > 0)
			{
				HandleManaChanged();
			}
		}
		else if (manaBar)
		{
			Object.Destroy(manaBar.gameObject);
			manaBar = null;
		}
	}

	private void HandleManaChanged()
	{
		UpdateMana();
	}

	/// <summary>
	/// Troops take x from healthBarSize, then the whole vector is divided by scaleFactor, e.g. size
	/// 2 and factor 2 give (1, 0.5, 0.5); buildings wider than 3 get x = width - 2, e.g. width 5
	/// gives 3.
	/// </summary>
	private Vector3 GetHealthBarScale()
	{
		Vector3 scale = Vector3.one;
		if (Entity.Template is com.torvinex.wolf.config.TroopTemplate)
		{
			com.torvinex.wolf.config.TroopView troopview = Entity.TemplateAsTroop.view;
			if (troopview != null)
			{
				scale.x = troopview.healthBarSize;
				scale /= troopview.scaleFactor;
			}
		}
		else if (Entity.Template is com.torvinex.wolf.config.BuildingTemplate)
		{
			com.torvinex.wolf.config.BuildingTemplate building = Entity.TemplateAsBuilding;
			if (building.width > 3)
			{
				scale.x = building.width - 2;
			}
		}
		return scale;
	}

	/// <summary>
	/// Default 2.1 plus difference; troops with a view use healthBarOffset plus difference instead;
	/// buildings taller than 3 add 0.75 per tile beyond 2, e.g. height 4 gives 2.1 + 1.5 = 3.6.
	/// </summary>
	private float GetHealthBarOffset(float difference = 0f)
	{
		float offset = 2.1f + difference;
		if (Entity.Template is com.torvinex.wolf.config.TroopTemplate)
		{
			com.torvinex.wolf.config.TroopView troopview = Entity.TemplateAsTroop.view;
			if (troopview != null)
			{
				offset = troopview.healthBarOffset + difference;
			}
		}
		else if (Entity.Template is com.torvinex.wolf.config.BuildingTemplate)
		{
			com.torvinex.wolf.config.BuildingTemplate building = Entity.TemplateAsBuilding;
			if (building.height > 3)
			{
				offset += (building.height - 2) * 0.75f;
			}
		}
		return offset;
	}

	private bool ShouldCreateHealthBar()
	{
		return GameFeatures.Instance.Battle_HealthBar;
	}

	private void CreateHealthBar()
	{
		if (!healthBar)
		{
			healthBar = HealthBar.Create(base.transform, GetHealthBarOffset());
			if (healthBar)
			{
				healthBar.transform.localScale = GetHealthBarScale();
				// Bars of entities not owned by the user player get the enemy look.
				if (!Entity.Owner.IsUserPlayer())
				{
					healthBar.SetEnemy();
				}
			}
		}
	}

	private void UpdateHealth()
	{
		bool showHealthBar = ShouldCreateHealthBar();
		float healthRatio = Entity.Status.HealthRatio;
		// On the user's homeworld a bar at 99% health or more is hidden; elsewhere it shows
		// whenever the feature is on.
		if (healthRatio >= 0.99f && Entity.World.Setup.IsUserHomeworld)
		{
			showHealthBar = false;
		}
		if (!healthBar && showHealthBar)
		{
			CreateHealthBar();
		}
		GameObjectUtils.SetActiveIfExists(healthBar, showHealthBar);
		if (healthBar)
		{
			healthBar.Set(healthRatio);
		}
	}

	private void UpdateMana()
	{
		if (manaDisplayable == null)
		{
			return;
		}
		if (!manaBar && GameFeatures.Instance.Battle_HealthBar)
		{
			// The mana bar's offset is 0.235 less than the health bar's.
			manaBar = HealthBar.Create(base.transform, GetHealthBarOffset(-0.235f));
			if (manaBar != null)
			{
				manaBar.transform.localScale = GetHealthBarScale();
				manaBar.SetMana();
			}
			// Also creates, shows or hides and sets the health bar when the mana bar first
			// appears.
			UpdateHealth();
		}
		if (manaBar)
		{
			float maxMana = manaDisplayable.MaxMana;
			// A maximum of 0 or less leaves the bar unchanged, avoiding division by zero; a ratio
			// of 1 or more also sets the full look.
			if (maxMana > 0f)
			{
				float manaRatio = manaDisplayable.Mana / maxMana;
				manaBar.Set(manaRatio);
				if (manaRatio >= 1f)
				{
					manaBar.SetManaFull();
				}
			}
		}
	}

	/// <summary>
	/// A mode change hides the shown overlay first, and a new one is fetched only when none is
	/// shown; modes other than Targeted and Targetable leave it null, so ShowOverlay does nothing,
	/// and None hides it.
	/// </summary>
	private void HandleTargetedFromUIChanged(TileEntity entity, EntityStatus.HighlightMode targetMode, EntityStatus.HighlightTargeter targeter)
	{
		if (targetMode != EntityStatus.HighlightMode.None)
		{
			if (targetedOverlay && targetMode != currentTargetMode)
			{
				ShowOverlay(false);
			}
			if (!targetedOverlay)
			{
				switch (targetMode)
				{
				case EntityStatus.HighlightMode.Targeted:
					targetedOverlay = GetTargetedOverlay(targeter);
					break;
				case EntityStatus.HighlightMode.Targetable:
					targetedOverlay = GetTargetableOverlay(targeter);
					break;
				}
				ShowOverlay(true);
			}
		}
		else if (targetedOverlay)
		{
			ShowOverlay(false);
		}
		currentTargetMode = targetMode;
	}

	private static bool IsInBattle()
	{
		// Battle means the current world view's world has a BattleSetup.
		return WorldView.Current.World.BattleSetup != null;
	}

	private TargetedOverlay GetTargetedOverlay(EntityStatus.HighlightTargeter targeter)
	{
		if (buildingTroopTargetedOverlay != null)
		{
			return buildingTroopTargetedOverlay;
		}
		// The prebuilt building overlay wins when present; otherwise one comes from the shared
		// factory, flagged by whether the targeter is a troop.
		return TargetedOverlay.CreateForTargeted(WorldView.Current.GetTargetedOverlayFactory(), base.transform, GetOffset(), GetTileSize(), targeter == EntityStatus.HighlightTargeter.Troop);
	}

	private TargetedOverlay GetTargetableOverlay(EntityStatus.HighlightTargeter targeter)
	{
		if (buildingSpellTargetableOverlay != null)
		{
			return buildingSpellTargetableOverlay;
		}
		return TargetedOverlay.CreateForTargetable(WorldView.Current.GetTargetedOverlayFactory(), base.transform, GetOffset(), GetTileSize(), targeter == EntityStatus.HighlightTargeter.Troop);
	}

	private Vector3 GetOffset()
	{
		if (Entity.Template is com.torvinex.wolf.config.BuildingTemplate)
		{
			return Vector3.zero;
		}
		// Troop overlays sit at (1, 2 + radius, -1); buildings use no offset.
		return new Vector3(1f, 2f + Entity.Template.physicalRadius, -1f);
	}

	private int GetTileSize()
	{
		if (Entity.Template is com.torvinex.wolf.config.BuildingTemplate)
		{
			// Buildings size the overlay by their width; troops always use 1.
			return (Entity.Template as com.torvinex.wolf.config.BuildingTemplate).width;
		}
		return GetTroopSize();
	}

	private static int GetTroopSize()
	{
		return 1;
	}

	public static void PreCreateTroopTargetPools()
	{
		if (IsInBattle())
		{
			// Warms both shared troop-size overlay pools, only in battle.
			TargetedOverlay.PreCreatePoolTargetable(WorldView.Current.GetTargetedOverlayFactory(), GetTroopSize(), false);
			TargetedOverlay.PreCreatePoolTargeted(WorldView.Current.GetTargetedOverlayFactory(), GetTroopSize(), false);
		}
	}

	private void ShowOverlay(bool show)
	{
		if (targetedOverlay == null)
		{
			return;
		}
		targetedOverlay.Show(show);
		// Hiding drops the reference, so the next highlight fetches or creates an overlay again.
		if (!show)
		{
			targetedOverlay = null;
		}
	}

	public override void OnKilled()
	{
		base.OnKilled();
		Cleanup();
	}

	private void Cleanup()
	{
		RemoveAllEffectOverlays();
		if (healthBar)
		{
			// Bars with a PooledObject go back to their pool, others are destroyed; the reference
			// is cleared either way.
			PooledObject pooledHealthBar = healthBar.gameObject.GetComponent<PooledObject>();
			if (pooledHealthBar != null)
			{
				pooledHealthBar.Release();
			}
			else
			{
				Object.Destroy(healthBar.gameObject);
			}
			healthBar = null;
		}
		if (manaBar)
		{
			PooledObject pooled = manaBar.gameObject.GetComponent<PooledObject>();
			if (pooled != null)
			{
				pooled.Release();
			}
			else
			{
				Object.Destroy(manaBar.gameObject);
			}
			manaBar = null;
		}
	}

	public override void OnRelease()
	{
		base.OnRelease();
		RemoveAllEffectOverlays();
		if (Entity != null)
		{
			Entity.Effects.EffectAdded -= HandleEffectAdded;
			Entity.Effects.EffectRemoved -= HandleEffectRemoved;
			Entity.Status.ManaDisplayDelegateChanged -= UpdateManaDisplayDelegate;
			Entity.Status.HealthChanged -= HandleHealthChanged;
			Entity.Status.TargetedFromUIChanged -= HandleTargetedFromUIChanged;
		}
		// Passing null drops the ManaChanged subscription and destroys the mana bar before Cleanup
		// runs.
		UpdateManaDisplayDelegate(null);
		Cleanup();
	}
}
