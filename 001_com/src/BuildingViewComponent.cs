/*
 * Builds and runs the on-screen look of one building entity. It stacks sprite layers from the
 * building template, with optional baseplate layers beneath them, keeps those layers in depth
 * order and facing the camera, and plays effects and sounds when entity events fire. OnInit copies
 * the template, calls Populate and subscribes to work, health, attack, move and session-evaluation
 * events; OnRelease removes the same subscriptions, so the two must be changed together. Work
 * events turn construction or removal overlays on and off, attacks add throttled hit and
 * damage-band effects, and OnKilled plays death effects and schedules removal. Selection and move
 * callbacks tint every sprite through SetColor, which also cancels any running blink.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class BuildingViewComponent : ViewComponent
{
	/// <summary>
	/// Tint applied while the selected entity is a placeholder; the move callbacks fall back to
	/// white otherwise.
	/// </summary>
	private static readonly Color PlaceholderColor = new Color(1f, 1f, 0.5f, 1f);

	private const string SpriteNodeName = "sprites";

	/// <summary>
	/// Depth distance between neighbouring sprite layers; Populate and AddSpriteOnTop both step by
	/// this amount.
	/// </summary>
	private const float OrderStep = 0.1f;

	private BuildingTemplate template;

	/// <summary>
	/// Every layer Populate created, baseplates first, in layer-index order; GetSprite, SetColor
	/// and the blink coroutine read it, so these need Populate to have run.
	/// </summary>
	private List<BuildingViewComponent.SpriteInfo> sprites;

	/// <summary>
	/// Subset of sprites whose layer carries an Animation or Animator; LateUpdate restores their z
	/// depth every frame.
	/// </summary>
	private List<BuildingViewComponent.SpriteInfo> animatedSprites;

	private Transform spriteNode;

	/// <summary>
	/// Last view position written to the transform, so UpdatePosition only touches the transform
	/// when the entity has actually moved.
	/// </summary>
	private Vector3 lastPosition;

	private GameObject constructionEffect;

	private GameObject damagedEffect;

	private BuildingUpgradeOverlay upgradeEffect;

	private UnderconstructionOverlay constructionUI;

	/// <summary>
	/// Damage band currently shown: 0 means 75% health or more, 1 means 25% up to 75%, 2 means
	/// below 25%; it starts at 0, so no damaged overlay shows until a hit drops health below 75%.
	/// </summary>
	private int damagedRatioIndex;

	public Action OnColorChange;

	/// <summary>
	/// Time.time of the last accepted hit effect, used to throttle hit effects to one per 0.2
	/// seconds.
	/// </summary>
	private float lastOnDamageTime;

	/// <summary>
	/// Lazily created material shared by every building sprite; see GetSharedSpriteMaterial.
	/// </summary>
	private static Material normalMaterial;

	/// <summary>
	/// Layer index of the first baseplate layer (-1, or minus the number of mithril layers), or
	/// -100 when no baseplate asset was found; it keeps its old value when baseplates are switched
	/// off.
	/// </summary>
	public int baseplateStartIndex;

	private GameObject repairingEffect;

	/// <summary>
	/// Cached result of FindNextLevel, so the upgrade check looks it up only until a level is
	/// found.
	/// </summary>
	private BuildingTemplate nextLevel;

	private void Awake()
	{
		// Reuses an existing "sprites" child if the prefab already has one; otherwise creates it
		// with an identity local transform so that layer offsets are measured from the building's
		// own origin.
		this.spriteNode = base.transform.FindChild("sprites");
		if (this.spriteNode == null)
		{
			this.spriteNode = new GameObject("sprites").transform;
			this.spriteNode.parent = base.transform;
			this.spriteNode.localPosition = Vector3.zero;
			this.spriteNode.localRotation = Quaternion.identity;
			this.spriteNode.localScale = Vector3.one;
		}
	}

	private void TrySpawnRepairOverlay(EntityStatus status)
	{
		// The implicit bool check on this skips destroyed components. The repair effect is added
		// only while health is below 99% of maximum, maximum health is meaningful, and no effect
		// exists yet; UpdateRepairEffect destroys it again at 99%, and a later health drop can
		// create it again.
		if (this && this.Entity != null && this.Entity.Status.HealthRatio < 0.99f && this.Entity.Status.MaxHealth > 0.1f && this.repairingEffect == null)
		{
			if (this.Entity.TemplateAsBuilding.fxGroup != null && this.Entity.TemplateAsBuilding.fxGroup.repairing != null)
			{
				GameObject repairPrefab = ResourceLoader.Instance.Load(this.Entity.TemplateAsBuilding.fxGroup.repairing, false) as GameObject;
				if (repairPrefab != null)
				{
					this.repairingEffect = (UnityEngine.Object.Instantiate(repairPrefab, base.transform.position, Quaternion.identity) as GameObject);
					this.repairingEffect.transform.parent = base.transform;
				}
			}
			// Called even when the repair prefab is missing or fails to load, so the overlay does
			// not depend on the particle effect.
			RepairingOverlay.Create(this.Entity);
		}
	}

	public override void OnInit()
	{
		base.OnInit();
		if (this.Entity != null)
		{
			this.template = this.Entity.TemplateAsBuilding;
			// Populate(false) reads the mithril flag from the world setup rather than from the
			// global flags.
			this.Populate(false);
			if (this.Entity.Building != null)
			{
				EntityBuilding building = this.Entity.Building;
				building.WorkStarted += new Action<BuildingTemplate>(this.HandleWorkStarted);
				building.WorkFinished += new Action<BuildingTemplate>(this.HandleWorkFinished);
				// Covers a building that is already under construction or removal when its view is
				// created; later starts come through HandleWorkStarted.
				if (building.WorkInProgress)
				{
					this.SetUpgradingOrBuilding();
				}
				// Repair overlays and upgrade flags apply only in a canvas world setup; OnRelease
				// and Update make the same check.
				if (this.Entity.World.Setup is CanvasWorldSetup)
				{
					this.Entity.Status.HealthChanged += new Action<EntityStatus>(this.TrySpawnRepairOverlay);
					this.TrySpawnRepairOverlay(this.Entity.Status);
					Session.Instance.Context.Evaluated += new Action<BaseAction[]>(this.HandleContextEvaluated);
				}
			}
			if (this.Entity.Status != null)
			{
				this.Entity.Status.ReceivedAttack += new Action<EntityStatus, AttackData>(this.HandleReceivedAttack);
			}
			this.Entity.Position.Moved += new Action<EntityPosition>(this.OnMoved);
		}
		// Uses the active world view's camera when there is one, otherwise Camera.main.
		this.FaceToCamera((!WorldView.Current) ? Camera.main : WorldView.Current.Camera.theCamera);
		base.gameObject.name = ConfigUtils.GetId(this.Entity.Template);
		BatchingUtils.TakeParticleSystemsToForeground(base.gameObject);
		this.SetShadowVisibility();
	}

	private void SetShadowVisibility()
	{
		// Shadow children are shown only when the "buildingShadows" flag is set; the flag defaults
		// to false.
		bool enable = FeatureFlags.CheckFlag("buildingShadows", false);
		this.SetShadowVisibility(base.gameObject, enable);
	}

	/// <summary>
	/// Walks the whole hierarchy depth-first. Any child whose name contains "shadow", in any letter
	/// case, is switched on or off, and the walk still continues into that child's own children.
	/// </summary>
	private void SetShadowVisibility(GameObject go, bool enable)
	{
		int childCount = go.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			Transform child = go.transform.GetChild(i);
			if (child.name.ToLower().Contains("shadow"))
			{
				child.gameObject.SetActive(enable);
			}
			this.SetShadowVisibility(child.gameObject, enable);
		}
	}

	/// <summary>
	/// Sets up a portrait render without an entity. Populate(true) takes the mithril flag from the
	/// global feature flags, and because Entity.Mithril is also checked, a view with no entity gets
	/// the single baseplate instead.
	/// </summary>
	public void PrepareForPortrait(BuildingTemplate building)
	{
		this.template = building;
		this.Populate(true);
		int i = 0;
		int count = this.sprites.Count;
		while (i < count)
		{
			// Orders the layers by list position, baseplates first, using render queues 1, 2, 3
			// and so on. Reading Renderer.material gives each renderer its own material instance,
			// so the shared material's queue is left unchanged.
			this.sprites[i].Renderer.material.renderQueue = i + 1;
			i++;
		}
		MeshRenderer[] meshRenderers = base.GetComponentsInChildren<MeshRenderer>();
		int j = 0;
		int rendererCount = meshRenderers.Length;
		while (j < rendererCount)
		{
			MeshRenderer meshRenderer = meshRenderers[j];
			// Hides mesh renderers that use the light shader named here, so that light meshes do
			// not appear in the portrait.
			if (meshRenderer && meshRenderer.material && meshRenderer.material.shader && meshRenderer.material.shader.name == "TorviNex/Light")
			{
				meshRenderer.enabled = false;
			}
			j++;
		}
		ParticleSystem[] particleSystems = base.GetComponentsInChildren<ParticleSystem>();
		int k = 0;
		int particleCount = particleSystems.Length;
		while (k < particleCount)
		{
			// Particle effects stay on the object but their renderers are switched off, so they do
			// not draw in the portrait.
			particleSystems[k].GetComponent<Renderer>().enabled = false;
			k++;
		}
		if (building.type == BuildingType.StatuePlinth)
		{
			StatuePlinthViewComponent statuePlinthViewComponent = base.gameObject.AddComponent<StatuePlinthViewComponent>();
			statuePlinthViewComponent.ShowDefaultView(building);
		}
	}

	public void FaceToCamera(Camera cam)
	{
		// Turns only the sprite node, so effects and other children keep their own orientation.
		if (this.spriteNode)
		{
			this.spriteNode.forward = cam.transform.forward;
		}
	}

	public override void OnRelease()
	{
		if (this.Entity != null)
		{
			if (this.Entity.Building != null)
			{
				EntityBuilding building = this.Entity.Building;
				building.WorkStarted -= new Action<BuildingTemplate>(this.HandleWorkStarted);
				building.WorkFinished -= new Action<BuildingTemplate>(this.HandleWorkFinished);
				if (this.Entity.World.Setup is CanvasWorldSetup)
				{
					this.Entity.Status.HealthChanged -= new Action<EntityStatus>(this.TrySpawnRepairOverlay);
					// The session may already be gone at shutdown; unsubscribing is skipped in
					// that case.
					if (Session.Exists)
					{
						Session.Instance.Context.Evaluated -= new Action<BaseAction[]>(this.HandleContextEvaluated);
					}
				}
			}
			if (this.Entity.Status != null)
			{
				this.Entity.Status.ReceivedAttack -= new Action<EntityStatus, AttackData>(this.HandleReceivedAttack);
			}
			this.Entity.Position.Moved -= new Action<EntityPosition>(this.OnMoved);
		}
	}

	private void HandleReceivedAttack(EntityStatus status, AttackData attackData)
	{
		// A hit counts only if it did damage, the world view filter lets an Attacked effect
		// through, and battle effects are enabled.
		if (attackData.Damage > 0f && WorldViewFilter.TryTrigger(WorldVFXType.Attacked, 10) && GameFeatures.Instance.Display_BattleEffects)
		{
			float time = Time.time;
			// Throttles hit effects to one per 0.2 seconds; a hit arriving 0.15 seconds after the
			// last accepted one adds no effect and does not move the timer.
			if (time - this.lastOnDamageTime > 0.2f)
			{
				this.lastOnDamageTime = time;
				// Uses the template's own on-damage effect if it has one, otherwise the global
				// building-damage asset; the effect is placed at the attack's position in view
				// space.
				UnityAsset asset = (this.template.fxGroup != null && this.template.fxGroup.onDamage != null) ? this.template.fxGroup.onDamage : Config.Shared.globals.buildingDamage;
				this.CreateOverlayEffect(asset, new Vector3?(TileViewUtils.ModelToView(attackData.Position)));
				float healthRatio = this.Entity.Status.HealthRatio;
				// For example, health ratio 0.5 gives band 1, so damagedLow replaces any previous
				// damaged overlay. Ratio 0.2 gives band 2 and damagedHigh. Going back to band 0
				// removes the overlay and adds nothing new.
				int ratioIndex = (healthRatio >= 0.75f) ? 0 : ((healthRatio >= 0.25f) ? 1 : 2);
				if (ratioIndex != this.damagedRatioIndex)
				{
					this.damagedRatioIndex = ratioIndex;
					this.KillOverlayEffect(this.damagedEffect);
					this.damagedEffect = null;
					if (this.template.fxGroup != null)
					{
						if (this.damagedRatioIndex == 1)
						{
							this.damagedEffect = this.CreateOverlayEffect(this.template.fxGroup.damagedLow, null);
						}
						else if (this.damagedRatioIndex == 2)
						{
							this.damagedEffect = this.CreateOverlayEffect(this.template.fxGroup.damagedHigh, null);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Places the effect at the given position, or at the building's position when none is given,
	/// and returns null if the asset is null or no model is produced.
	/// </summary>
	private GameObject CreateOverlayEffect(UnityAsset asset, Vector3? pos = null)
	{
		if (asset != null)
		{
			if (!pos.HasValue)
			{
				pos = new Vector3?(base.transform.position);
			}
			Model effectModel = EntityModelFactory.Instance.GetModelForAsset(asset, EntityTag.Global, pos);
			if (effectModel)
			{
				// Non-pooled effects are re-parented to the building's parent, so destroying the
				// building does not destroy the effect with it. Pooled effects stay under the
				// pool's control.
				if (effectModel.GetComponent<PooledObject>() == null)
				{
					effectModel.transform.parent = base.transform.parent;
				}
				return effectModel.gameObject;
			}
		}
		return null;
	}

	private void KillOverlayEffect(GameObject go)
	{
		VFXFadeOut.FadeOrDestroy(go, -1f);
	}

	/// <summary>
	/// Unwraps a component overlay to its GameObject; a destroyed or null component is ignored.
	/// </summary>
	private void KillOverlayEffect(MonoBehaviour effect)
	{
		if (effect)
		{
			this.KillOverlayEffect(effect.gameObject);
		}
	}

	public override void OnKilled()
	{
		base.OnKilled();
		// Removes the sprite layers at once; destroyed-overlay effects then stand in for the
		// building.
		if (this.spriteNode)
		{
			UnityEngine.Object.Destroy(this.spriteNode.gameObject);
		}
		this.KillOverlayEffect(this.constructionEffect);
		this.KillOverlayEffect(this.damagedEffect);
		this.KillOverlayEffect(this.upgradeEffect);
		if (GameFeatures.Instance.Display_BattleEffects)
		{
			if (this.template.type == BuildingType.Castle)
			{
				Sound.PostEvent("castle_win", null);
			}
			if (this.template.fxGroup != null && WorldView.Current)
			{
				UnityAsset onDeath = this.template.fxGroup.onDeath;
				if (onDeath != null)
				{
					this.CreateOverlayEffect(onDeath, null);
				}
				ScreenShakeScale destroyedShake = this.template.fxGroup.destroyedShake;
				// AutoShake scales the shake by footprint. For example, with tile width 4,
				// intensity and time are each four times the base values. Widths of 1 or 2 give no
				// shake at all.
				if (destroyedShake == ScreenShakeScale.AutoShake)
				{
					int tileWidth = this.Entity.Position.TileWidth;
					if (tileWidth > 2)
					{
						float shakeIntensity = GameFeatures.Instance.Battle_BuildingDestroyShakeIntensity * (float)tileWidth;
						float shakeTime = GameFeatures.Instance.Battle_BuildingDestroyShakeTime * (float)tileWidth;
						if (shakeIntensity > 0f && shakeTime > 0f)
						{
							WorldView.Current.Camera.Shake(shakeIntensity, shakeTime);
						}
					}
				}
				else
				{
					BuildingViewComponent.DoShake(destroyedShake);
				}
			}
			// Removal of the destroyed overlay and of the building is scheduled only when a
			// destroyed overlay was created and the removal delay is positive. Pooled objects are
			// moved off screen instead of being destroyed.
			GameObject destroyedOverlay = this.CreateDestroyedOverlay();
			if (destroyedOverlay)
			{
				float buildingDeathRemovalSeconds = WorldViewFilter.BuildingDeathRemovalSeconds;
				if (buildingDeathRemovalSeconds > 0f)
				{
					if (destroyedOverlay.GetComponent<PooledObject>() == null)
					{
						UnityEngine.Object.Destroy(destroyedOverlay, buildingDeathRemovalSeconds);
					}
					else
					{
						destroyedOverlay.transform.position = Constants.OFFSCREEN_LOCATION;
					}
					if (base.GetComponent<PooledObject>() == null)
					{
						UnityEngine.Object.Destroy(base.gameObject, buildingDeathRemovalSeconds);
					}
					else
					{
						base.transform.position = Constants.OFFSCREEN_LOCATION;
					}
				}
			}
		}
	}

	/// <summary>
	/// HighShake multiplies the base intensity by 8 and the base time by 3, and MidShake multiplies
	/// both by 2.5. Any other value except NoScreenShake uses the base values unchanged. No shake
	/// runs unless both results are positive and a world camera exists.
	/// </summary>
	public static void DoShake(ScreenShakeScale shake)
	{
		if (shake != ScreenShakeScale.NoScreenShake)
		{
			float shakeIntensity = GameFeatures.Instance.Battle_BuildingDestroyShakeIntensity;
			float shakeTime = GameFeatures.Instance.Battle_BuildingDestroyShakeTime;
			if (shake == ScreenShakeScale.HighShake)
			{
				shakeIntensity *= 8f;
				shakeTime *= 3f;
			}
			else if (shake == ScreenShakeScale.MidShake)
			{
				shakeIntensity *= 2.5f;
				shakeTime *= 2.5f;
			}
			if (shakeIntensity > 0f && shakeTime > 0f && WorldView.Current && WorldView.Current && WorldView.Current.Camera)
			{
				WorldView.Current.Camera.Shake(shakeIntensity, shakeTime);
			}
		}
	}

	private GameObject CreateDestroyedOverlay()
	{
		// A template with an fxGroup uses only that group's destroyed asset; the global destroyed
		// asset is used only when fxGroup is null. If the chosen asset is null, the destroyed
		// prefab of the baseplate matching the building's size is used.
		UnityAsset unityAsset = (this.template.fxGroup != null) ? this.template.fxGroup.destroyed : Config.Shared.globals.buildingDestroyed;
		if (unityAsset == null)
		{
			BuildingBaseplate baseplateConfig = this.GetBaseplateConfig();
			if (baseplateConfig != null && baseplateConfig.destroyedPrefab != null)
			{
				unityAsset = baseplateConfig.destroyedPrefab;
			}
		}
		return this.CreateOverlayEffect(unityAsset, null);
	}

	/// <summary>
	/// Looks up a layer by its GameObject name, which Populate sets to the layer index; -1 is the
	/// first baseplate layer. Returns null if no layer has that index.
	/// </summary>
	public SpriteRenderer GetSprite(int index)
	{
		SpriteRenderer result = null;
		int listIndex = this.sprites.FindIndex((BuildingViewComponent.SpriteInfo i) => i.Renderer.gameObject.name == index.ToString());
		if (listIndex != -1)
		{
			result = this.sprites[listIndex].Renderer;
		}
		return result;
	}

	public SpriteRenderer AddSpriteOnTop()
	{
		// Takes the nearest depth over all layers, starting from 0, and places the new sprite one
		// step in front of it. For example, depths 0.1, 0, -0.1 and -0.2 give -0.3; an empty list
		// gives -0.1. The new sprite is not added to sprites.
		float nearestDepth = 0f;
		foreach (BuildingViewComponent.SpriteInfo current in this.sprites)
		{
			nearestDepth = Mathf.Min(nearestDepth, current.Depth);
		}
		float newDepth = nearestDepth - BuildingViewComponent.OrderStep;
		GameObject spriteObject = new GameObject();
		Transform spriteTransform = spriteObject.transform;
		spriteTransform.parent = this.spriteNode;
		spriteTransform.localPosition = new Vector3(this.template.xOffset, this.template.yOffset, 0f);
		spriteTransform.localRotation = Quaternion.identity;
		spriteTransform.localScale = new Vector3(this.template.scale, this.template.scale, this.template.scale);
		spriteTransform.Translate(0f, 0f, newDepth, Space.World);
		SpriteRenderer result = spriteObject.AddMissingComponent<SpriteRenderer>();
		result.sharedMaterial = BuildingViewComponent.GetSharedSpriteMaterial();
		return result;
	}

	private void SetUpgradingOrBuilding()
	{
		// A non-null UpgradeTarget means building or upgrading; null means removal, which uses the
		// removal-start prefab.
		if (this.Entity.Building.UpgradeTarget != null)
		{
			this.CreateOverlayEffect(Config.Shared.globals.buildingStarted, null);
		}
		else
		{
			this.CreateOverlayEffect(Config.WorldConfig.buildingStartRemovePrefab, null);
		}
		this.AddConstructionEffect();
	}

	private void AddConstructionEffect()
	{
		// The guards on both fields keep repeated start events from stacking overlays. The
		// template's constructing asset, when set, overrides the choice between construction and
		// removal overlays.
		if (!this.constructionEffect)
		{
			UnityAsset unityAsset = (this.Entity.Building.UpgradeTarget != null) ? Config.WorldConfig.constructionOverlay : Config.WorldConfig.buildingRemovingPrefab;
			unityAsset = ((this.template.fxGroup != null && this.template.fxGroup.constructing != null) ? this.template.fxGroup.constructing : unityAsset);
			if (unityAsset != null)
			{
				this.constructionEffect = ResourceLoader.Instance.LoadInto(base.transform, unityAsset, Vector3.zero);
			}
		}
		if (!this.constructionUI && this.Entity.World.Setup.ShowUIOverlays)
		{
			this.constructionUI = UnderconstructionOverlay.Create(this.Entity);
		}
		Sound.PostEvent("construction_inprogress", base.gameObject);
	}

	private void HandleWorkStarted(BuildingTemplate target)
	{
		// Work that will finish within about a second gets no start sound and no overlays.
		if (this.Entity.Building.GetTimeRemainingToFinish().TotalSeconds > 1.0)
		{
			if (target != null)
			{
				Sound.PostEvent("construction_start", null);
			}
			else
			{
				// Removal falls back to the construction sound when no "remove_start" event is
				// posted.
				if (!Sound.PostEvent("remove_start", null))
				{
					Sound.PostEvent("construction_start", null);
				}
			}
			this.SetUpgradingOrBuilding();
		}
	}

	private void HandleWorkFinished(BuildingTemplate target)
	{
		this.KillOverlayEffect(this.constructionEffect);
		this.constructionEffect = null;
		if (this.constructionUI)
		{
			UnityEngine.Object.Destroy(this.constructionUI.gameObject);
		}
		Sound.PostStopEvent("construction_inprogress", base.gameObject);
		// A non-null target means construction finished; null means removal finished, which has
		// its own prefab and sound with the same fallback.
		if (target != null)
		{
			UnityAsset unityAsset = (this.template.fxGroup != null && this.template.fxGroup.onConstructed != null) ? this.template.fxGroup.onConstructed : Config.Shared.globals.buildingFinished;
			this.CreateOverlayEffect(unityAsset, null);
			Sound.PostEvent("construction_finish", null);
		}
		else
		{
			this.CreateOverlayEffect(Config.WorldConfig.buildingRemovedPrefab, null);
			if (!Sound.PostEvent("remove_finish", null))
			{
				Sound.PostEvent("construction_finish", null);
			}
		}
	}

	private BuildingBaseplate GetBaseplateConfig()
	{
		BuildingBaseplate result = null;
		if (this.template != null)
		{
			// Returns the first global baseplate whose width and height both equal the template's,
			// or null if there is none or no template is set.
			result = Array.Find<BuildingBaseplate>(Config.Shared.globals.buildingBaseplates, (BuildingBaseplate bp) => bp.width == this.template.width && bp.height == this.template.height);
		}
		return result;
	}

	/// <summary>
	/// Builds one child per layer, named by its layer index, and reuses children that already exist
	/// under those names, so calling it again updates layers in place. Template sprites use indices
	/// 0, 1, 2 and so on, and baseplate layers take the negative indices before them.
	/// </summary>
	private void Populate(bool visualOnly = false)
	{
		this.animatedSprites = new List<BuildingViewComponent.SpriteInfo>();
		this.sprites = new List<BuildingViewComponent.SpriteInfo>(this.template.sprites.Length);
		List<UnityAsset> layerAssets = new List<UnityAsset>(this.template.sprites);
		int layerIndex = 0;
		if (GameFeatures.Instance.Display_BuildingBasePlates)
		{
			// A baseplate sprite in the template's fxGroup takes priority over the size-matched
			// global baseplate.
			UnityAsset unityAsset = (this.template.fxGroup != null) ? this.template.fxGroup.baseplateSprite : null;
			if (unityAsset == null)
			{
				BuildingBaseplate baseplateConfig = this.GetBaseplateConfig();
				if (baseplateConfig != null)
				{
					unityAsset = baseplateConfig.baseplateSprite;
				}
			}
			if (unityAsset != null)
			{
				UnityAsset[] mithrilBasePlateLayers = Config.Shared.globals.mithrilBasePlateLayers;
				bool mithrilEnabled = false;
				if (visualOnly)
				{
					mithrilEnabled = FeatureFlags.CheckFlag("mithril", false);
				}
				else if (this.Entity != null && this.Entity.World != null && this.Entity.World.Setup != null)
				{
					mithrilEnabled = this.Entity.World.Setup.GetFeatureFlag("mithril");
				}
				// Mithril layers replace the single baseplate sprite; they need the flag, an
				// entity with mithril data, and at least one configured layer.
				if (mithrilEnabled && this.Entity != null && this.Entity.Mithril != null && mithrilBasePlateLayers != null && mithrilBasePlateLayers.Length > 0)
				{
					int mithrilLayerCount = mithrilBasePlateLayers.Length;
					// Each baseplate layer gets a negative index, so with 3 mithril layers layerIndex
					// starts at -3 and the template sprites still begin at 0; negative indices
					// land in the "Baseplate" sorting layer below.
					layerIndex -= mithrilLayerCount;
					for (int i = 0; i < mithrilLayerCount; i++)
					{
						// Each configured mithril layer asset is inserted in order ahead of the
						// template sprites.
						layerAssets.Insert(i, mithrilBasePlateLayers[i]);
					}
				}
				else
				{
					layerIndex--;
					layerAssets.Insert(0, unityAsset);
				}
				this.baseplateStartIndex = layerIndex;
			}
			else
			{
				// -100 marks that no baseplate layer exists.
				this.baseplateStartIndex = -100;
			}
		}
		using (List<UnityAsset>.Enumerator enumerator = layerAssets.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				UnityAsset layerAsset = enumerator.Current;
				Transform layerTransform = this.spriteNode.FindChild(layerIndex.ToString());
				float depth = 0f;
				if (layerTransform == null)
				{
					layerTransform = new GameObject(layerIndex.ToString()).transform;
					layerTransform.parent = this.spriteNode;
					layerTransform.localPosition = new Vector3(this.template.xOffset, this.template.yOffset, 0f);
					layerTransform.localRotation = Quaternion.identity;
					layerTransform.localScale = new Vector3(this.template.scale, this.template.scale, this.template.scale);
				}
				else
				{
					Vector3 localPosition = layerTransform.localPosition;
					float z = localPosition.z;
					// A child found with zero local z is treated as unplaced and receives the
					// computed depth below; a nonzero z is kept as this layer's depth.
					if (Mathf.Abs(z) <= 1.401298E-45f)
					{
						layerTransform.Translate(0f, 0f, -z, Space.World);
					}
					else
					{
						depth = z;
					}
				}
				SpriteRenderer spriteRenderer = layerTransform.GetComponent<SpriteRenderer>();
				if (spriteRenderer == null)
				{
					spriteRenderer = layerTransform.gameObject.AddComponent<SpriteRenderer>();
				}
				UnityEngine.Object loadedSprite = ResourceLoader.Instance.Load(layerAsset, false);
				if (!(loadedSprite is Sprite))
				{
					string assetPath = (layerAsset == null) ? "No sprite asset" : layerAsset.path;
					string templateId = (this.template == null) ? "No template" : this.template.id;
					Logger.Warn(new object[]
					{
						13,
						"Trying to load sprite as '" + assetPath + "' (" + ((layerAsset != null) ? layerAsset.id : "NULL") + "), got '" + loadedSprite + "' as sprite for " + templateId
					});
					// A load that does not return a Sprite is logged, and the built-in fallback
					// sprite is used, so every layer still gets a renderer with a sprite.
					loadedSprite = Resources.Load("fallbacks/defaultSprite", typeof(Sprite));
				}
				spriteRenderer.sprite = (loadedSprite as Sprite);
				if (layerIndex < 0)
				{
					// Negative indices are baseplate layers: they go in the "Baseplate" sorting
					// layer with order -1.
					spriteRenderer.sortingOrder = -1;
					spriteRenderer.sortingLayerName = "Baseplate";
				}
				spriteRenderer.material = BuildingViewComponent.GetSharedSpriteMaterial();
				if (Mathf.Abs(depth) <= 1.401298E-45f)
				{
					// Depth is the template's depthOffset minus one step per layer index. For
					// example, with offset 0, layer 2 moves to -0.2 (in front), while baseplate
					// layer -1 moves to +0.1 (behind).
					depth = this.template.depthOffset - BuildingViewComponent.OrderStep * (float)layerIndex;
					layerTransform.Translate(0f, 0f, depth, Space.World);
				}
				BuildingViewComponent.SpriteInfo spriteInfo = new BuildingViewComponent.SpriteInfo
				{
					Renderer = spriteRenderer,
					Transform = layerTransform,
					Depth = depth
				};
				// Animated layers are tracked so that LateUpdate can restore their depth each
				// frame.
				if (layerTransform.GetComponent<Animation>() != null || layerTransform.GetComponent<Animator>() != null)
				{
					this.animatedSprites.Add(spriteInfo);
				}
				this.sprites.Add(spriteInfo);
				layerIndex++;
			}
		}
	}

	/// <summary>
	/// Created on first use and shared by all building views: it is loaded from the global building
	/// material when one is configured, and otherwise built from the sprite shader named here.
	/// </summary>
	public static Material GetSharedSpriteMaterial()
	{
		if (BuildingViewComponent.normalMaterial == null)
		{
			if (Config.Shared.globals.buildingMaterial != null)
			{
				BuildingViewComponent.normalMaterial = (Material)ResourceLoader.Instance.Load(Config.Shared.globals.buildingMaterial, false);
			}
			else
			{
				BuildingViewComponent.normalMaterial = new Material(Shader.Find("TorviNex/Sprite"));
			}
		}
		return BuildingViewComponent.normalMaterial;
	}

	private void Update()
	{
		// Position and repair updates apply only in a canvas world setup.
		if (this.Entity != null && this.Entity.World.Setup is CanvasWorldSetup)
		{
			this.UpdatePosition();
			this.UpdateRepairEffect();
		}
	}

	private void LateUpdate()
	{
		if (this.animatedSprites == null)
		{
			return;
		}
		// LateUpdate runs after animations are evaluated, so writing the stored depth into local z
		// here keeps animated layers in their place in the layer order.
		for (int i = 0; i < this.animatedSprites.Count; i++)
		{
			BuildingViewComponent.SpriteInfo spriteInfo = this.animatedSprites[i];
			if (spriteInfo.Transform != null)
			{
				Vector3 localPosition = spriteInfo.Transform.localPosition;
				spriteInfo.Transform.localPosition = new Vector3(localPosition.x, localPosition.y, spriteInfo.Depth);
			}
		}
	}

	private void UpdateRepairEffect()
	{
		// Destroying the effect lets TrySpawnRepairOverlay create a new one on a later health
		// drop, because Unity then compares the field equal to null.
		if (this.repairingEffect != null && this.Entity.Status.HealthRatio >= 0.99f)
		{
			UnityEngine.Object.Destroy(this.repairingEffect);
		}
	}

	public void OnSelected()
	{
		if (this.Entity.Selectable.Placeholder)
		{
			this.SetColor(BuildingViewComponent.PlaceholderColor);
		}
	}

	public void OnDeselected()
	{
	}

	public void OnMovingValid()
	{
		// Valid, cancelled and finished moves all return to the placeholder tint or to plain
		// white.
		this.SetColor(this.Entity.Selectable.Placeholder ? BuildingViewComponent.PlaceholderColor : Color.white);
	}

	public void OnMovingInValid()
	{
		// Semi-transparent red marks a position where the building cannot be placed.
		Color col = new Color(1f, 0.4f, 0.4f, 0.6f);
		this.SetColor(col);
	}

	public void OnCancelledMoving()
	{
		this.SetColor(this.Entity.Selectable.Placeholder ? BuildingViewComponent.PlaceholderColor : Color.white);
	}

	public void OnFinishedMoving()
	{
		this.SetColor(this.Entity.Selectable.Placeholder ? BuildingViewComponent.PlaceholderColor : Color.white);
	}

	private void SetColor(Color col)
	{
		// Cancels any blink first so that the coroutine does not overwrite the new colour.
		this.StopBlinking();
		foreach (BuildingViewComponent.SpriteInfo current in this.sprites)
		{
			current.Renderer.color = col;
		}
		if (this.OnColorChange != null)
		{
			this.OnColorChange();
		}
	}

	public void Blink()
	{
		this.StopBlinking();
		// Started by name so that StopBlinking can stop it by the same name.
		base.StartCoroutine("BlinkCoroutine");
	}

	private void StopBlinking()
	{
		base.StopCoroutine("BlinkCoroutine");
	}

	private IEnumerator BlinkCoroutine()
	{
		// Blinks the layers one after another. Each layer fades from white toward red at 1.5 per
		// second, about 0.67 seconds each way, with 0.25-second pauses, twice. Then SetColor
		// restores the colour the layer had when its blink began.
		foreach (BuildingViewComponent.SpriteInfo info in this.sprites)
		{
			Color targetColor = Color.red;
			Color endColor = info.Renderer.color;
			float freq = 1.5f;
			int numBlinks = 2;
			float lerpValue = 0f;
			for (int i = 0; i < numBlinks; i++)
			{
				while (lerpValue < 1f)
				{
					info.Renderer.color = Color.Lerp(Color.white, targetColor, lerpValue);
					lerpValue += Time.deltaTime * freq;
					yield return null;
				}
				yield return new WaitForSeconds(0.25f);
				while (lerpValue > 0f)
				{
					info.Renderer.color = Color.Lerp(Color.white, targetColor, lerpValue);
					lerpValue -= Time.deltaTime * freq;
					yield return null;
				}
				yield return new WaitForSeconds(0.25f);
			}
			this.SetColor(endColor);
		}
		yield break;
	}

	public void SetSpriteColour(Color colour, int spriteIndex)
	{
		// Only the upper bound is checked here; indices follow sprites order, baseplates first.
		if (this.sprites != null && this.sprites.Count > 0 && spriteIndex < this.sprites.Count)
		{
			SpriteRenderer renderer = this.sprites.ElementAtClamped(spriteIndex).Renderer;
			if (renderer != null)
			{
				renderer.color = colour;
			}
		}
	}

	private void HandleContextEvaluated(BaseAction[] actions)
	{
		if (this && base.gameObject.activeInHierarchy)
		{
			// Restarting the coroutine means a burst of evaluations leads to a single delayed
			// check.
			base.StopCoroutine("UpdateUpgradeOverlayTask");
			base.StartCoroutine("UpdateUpgradeOverlayTask");
		}
	}

	private IEnumerator UpdateUpgradeOverlayTask()
	{
		// The random 0.1 to 2.5 second delay keeps buildings from all running the check in the
		// same frame after one evaluation.
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 2.5f));
		if (!Session.Exists)
		{
			yield break;
		}
		bool shouldShow = this.ShouldShowUpgradeFlag();
		if (shouldShow && this.upgradeEffect == null)
		{
			this.AddUpgradeEffect();
		}
		else if (!shouldShow && this.upgradeEffect != null)
		{
			this.KillOverlayEffect(this.upgradeEffect);
		}
		yield break;
	}

	private bool ShouldShowUpgradeFlag()
	{
		// No flag while work is in progress, when the building size is unsupported, or when the
		// current cost cannot be afforded. Otherwise the result is the requirement predicate for
		// the next level.
		if (this.Entity != null && this.Entity.Building != null && !this.Entity.Building.WorkInProgress)
		{
			if (!BuildingUpgradeOverlay.IsSupportedSize(this.Entity.TemplateAsBuilding.width))
			{
				return false;
			}
			if (!UserProfile.Current.Resources.CanAfford(this.Entity.Template.cost))
			{
				return false;
			}
			if (this.nextLevel == null)
			{
				this.nextLevel = this.Entity.Building.FindNextLevel(false);
			}
			if (this.nextLevel != null)
			{
				RequirementContext requirementContext = Session.Instance.RequirementContext;
				BasePredicate buildingPredicate = Requirements.GetBuildingPredicate(this.nextLevel, requirementContext.Profile, true, 1);
				return buildingPredicate.Evaluate(requirementContext);
			}
			// Reached when no next level exists: the handler unsubscribes itself, so later
			// evaluations no longer restart the upgrade check for this building.
			Session.Instance.Context.Evaluated -= new Action<BaseAction[]>(this.HandleContextEvaluated);
		}
		return false;
	}

	private void AddUpgradeEffect()
	{
		// Adds at most one upgrade overlay. It is sized by building width, and it stays unassigned
		// if the loaded object has no BuildingUpgradeOverlay component.
		if (!this.upgradeEffect)
		{
			UnityAsset unityAsset = Config.WorldConfig.buildingUpgradeOverlay;
			if (unityAsset != null)
			{
				GameObject overlayObject = ResourceLoader.Instance.LoadInto(base.transform, unityAsset, Vector3.zero);
				if (overlayObject != null)
				{
					this.upgradeEffect = overlayObject.GetComponent<BuildingUpgradeOverlay>();
					if (this.upgradeEffect != null)
					{
						this.upgradeEffect.SetBuildingSize(this.Entity.TemplateAsBuilding.width);
					}
				}
			}
		}
	}

	private void OnMoved(EntityPosition position)
	{
		this.UpdatePosition();
	}

	private void UpdatePosition()
	{
		Vector3 viewPosition = this.Entity.ViewPosition;
		if (this.lastPosition != viewPosition)
		{
			base.transform.position = this.Entity.ViewPosition;
			this.lastPosition = viewPosition;
		}
	}

	/// <summary>
	/// Pairs a layer's renderer and transform with the z depth that Populate gave it.
	/// </summary>
	private struct SpriteInfo
	{
		public SpriteRenderer Renderer;

		public Transform Transform;

		public float Depth;
	}
}
