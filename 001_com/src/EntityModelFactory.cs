/*
 * Keeps a registry from entity templates and raw assets to pool settings, and has the sibling
 * ModelFactory allocate object pools for them in two setup phases. RegisterPreBattle registers the
 * global damage VFX and each defender entity's model, projectiles, building FX, health bar and
 * nested pooled assets. RegisterBattle then waits for readiness, drops Attack-tagged entries and
 * registers the attacker squads, and each phase ends by allocating pools. IsReady is false while
 * either phase runs, and the public getters and ClearForEntity refuse to work until it is true
 * again. Models that were not registered ahead are registered on demand with a pool size of 1
 * before being taken from the pool.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(ModelFactory), typeof(EntityModelCustomiser))]
public sealed class EntityModelFactory : MonoBehaviour
{
	private ModelFactory modelFactory;
	private EntityModelCustomiser modelCustomiser;

	/// <summary>
	/// Dictionary key. As a struct with default equality, two registrations share an entry only
	/// when entity id, banner id and tag all match.
	/// </summary>
	private struct EntityEntry
	{
		public readonly string entityID;
		public readonly string bannerID;
		public readonly EntityTag tag;

		public EntityEntry(EntityTemplate entityTemplate, EntityTag tag, BannerTemplate bannerTemplate = null) : this()
		{
			// The type name is prefixed, so a TroopTemplate and a BuildingTemplate that both have
			// id "x" get the distinct ids "TroopTemplatex" and "BuildingTemplatex".
			entityID = entityTemplate.GetType().Name + ConfigUtils.GetId(entityTemplate);

			bannerID = ConfigUtils.GetId(bannerTemplate);

			this.tag = tag;
		}

		public EntityEntry(UnityAsset unityAsset, EntityTag tag) : this()
		{
			// A null asset gets an empty id, so all null assets with the same tag map to one key.
			entityID = unityAsset == null ? String.Empty : unityAsset.id;

			bannerID = String.Empty;

			this.tag = tag;
		}
	}

	/// <summary>
	/// A reference type, so the template overload of RegisterModelTemplate can grow poolSize in
	/// place through the dictionary lookup.
	/// </summary>
	private class PoolEntry
	{
		public GameObject modelTemplate;
		public int poolSize;
		public EntityTag tag;

		public Pool.EEmptyPoolPolicy emptyPoolPolicy;
		public bool parentCanChange;

		public Action<PooledObject> pooledInstanceConstructor;
	}

	/// <summary>
	/// Entries stay across phases. Only ClearForTag at battle start and ClearForEntity remove them.
	/// </summary>
	private Dictionary<EntityEntry, PoolEntry> entitiesToModelTemplates;

	public static EntityModelFactory Instance { get; private set; }

	public bool IsReady { get; private set; }

	private void Awake()
	{
		entitiesToModelTemplates = new Dictionary<EntityEntry, PoolEntry>();

		//get model factory in Awake so anything that requires models in their Awake will get a valid reference.
		modelFactory = GetComponent<ModelFactory>();
		modelCustomiser = GetComponent<EntityModelCustomiser>();

		// A second instance only logs. It still replaces Instance below.
		if (Instance != null)
		{
			Debug.Log ("EntityModelFactory: Detected another EntityModelFactory. Only one instance is allowed!");
		}

		Instance = this;
		// Ready straight after Awake, so models can be fetched on demand before any phase has run.
		IsReady = true;
	}

	public Coroutine RegisterPreBattle(TileWorld tileWorld)
	{
		return StartCoroutine(RegisterPreBattle_Coroutine(tileWorld));
	}

	public Coroutine RegisterBattle(TileWorld tileWorld)
	{
		return StartCoroutine(RegisterBattle_Coroutine(tileWorld));
	}

	private IEnumerator RegisterPreBattle_Coroutine(TileWorld tileWorld)
	{
		// Unlike the battle phase, which waits, this phase gives up if a registration is already
		// running.
		if (!AssertIsReady(AssertReadyTime.PRE_BATTLE))
		{
			yield break;
		}

		IsReady = false;
		RegisterGlobalVFX();
		RegisterDefenderEntities(tileWorld);

		yield return StartCoroutine(AllocateModels());

		IsReady = true;
	}

	private IEnumerator RegisterBattle_Coroutine(TileWorld tileWorld)
	{
		// Polls once per frame, so RegisterBattle may be called while pre-battle allocation is
		// still in progress.
		while(!IsReady)
		{
			yield return null;
		}
		IsReady = false;

		RegisterAttackerEntities (tileWorld);

		yield return StartCoroutine(AllocateModels());

		IsReady = true;
	}

	private enum AssertReadyTime
	{
		PRE_BATTLE,
		BATTLE,
		CLEAR_FOR_ENTITY,
		GET_MODEL,
	}

	private bool AssertIsReady(AssertReadyTime time)
	{
		if (!IsReady)
		{
			Logger.Error(72, "EntityModelFactory cannot be used until it's ready. (i.e.: RegisterPreBattle and RegisterBattle must NOT be in progress) - " + time);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Walks every entry, including those from earlier phases. Allocation is requested when the
	/// template has no pool yet, or when the registered size is larger than the count already
	/// allocated (for example, size 3 with 2 allocated). Entries with size 0 are skipped.
	/// </summary>
	private IEnumerator AllocateModels()
	{
		foreach(PoolEntry entry in entitiesToModelTemplates.Values)
		{
			bool allocateModels = !modelFactory.IsModelAllocated(entry.modelTemplate) ||
				entry.poolSize > modelFactory.GetCountAllocatedForModel(entry.modelTemplate);

			allocateModels &= entry.poolSize > 0;

			if (allocateModels)
			{
				yield return modelFactory.AllocateModels (entry.modelTemplate, entry.poolSize, entry.tag, entry.parentCanChange, entry.emptyPoolPolicy, entry.pooledInstanceConstructor);
			}
		}
	}

	private void RegisterDefenderEntities(TileWorld tileWorld)
	{
		PoolSizeByAsset poolSizes = new PoolSizeByAsset();

		// Each defender adds 1 to its template's size, so N entities sharing a template and tag
		// give a pool of N. The health bar below sums the same way.
		foreach(TileEntity entity in tileWorld.Entities.Entities)
		{
			EntityTemplate template = entity.Template;

			RegisterModelTemplate(template, 1);

			if(entity.Abilities != null && entity.Abilities.PrimaryAbility != null)
			{
				// Nested assets of primary abilities go into poolSizes, which is shared with the
				// call at the end, so they are registered Global along with the templates' own
				// nested assets.
				PooledAssetFinder.FindNestedPooledAssets(entity.Abilities.PrimaryAbility, poolSizes);

				if (entity.Abilities.PrimaryAbility.spawnProjectiles != null)
				{
					foreach(ProjectileTemplate proj in entity.Abilities.PrimaryAbility.spawnProjectiles)
					{
						RegisterModelTemplate(proj, 1);
					}
				}
			}

			BuildingTemplate building = template as BuildingTemplate;

			if (building != null && building.fxGroup != null)
			{
				RegisterModelTemplate(building.fxGroup.onDeath, 1, EntityTag.Attack);
				RegisterModelTemplate(building.fxGroup.destroyed, 1, EntityTag.Attack);
				RegisterModelTemplate(building.fxGroup.damagedLow, 1, EntityTag.Attack);
				RegisterModelTemplate(building.fxGroup.damagedHigh, 1, EntityTag.Attack);
			}

			RegisterModelTemplate(Config.WorldConfig.healthBar, 1, EntityTag.Attack, parentCanChange: true);
		}

		RegisterNestedVFXForEntities(tileWorld.Entities.Entities.Select(a => a.Template), EntityTag.Global, poolSizes);
	}

	private void RegisterTroopTemplateProjectiles(TroopTemplate troop, EntityTag tag)
	{
		if (troop.abilities != null)
		{
			foreach (AbilityTemplate ability in troop.abilities)
			{
				if (ability.spawnProjectiles != null)
				{
					foreach (ProjectileTemplate proj in ability.spawnProjectiles)
					{
						RegisterModelTemplate(proj, 1, tag: tag);
					}
				}
			}
		}
	}

	private void RegisterAttackerEntities(TileWorld tileWorld)
	{
		// Previous attacker registrations and their pools are removed before the current squads
		// are registered.
		ClearForTag(EntityTag.Attack);

		// The boost is passed to GetTroops, so both the troop list and the banner and health bar
		// counts derived from troops.Count reflect it.
		int squadSizeBoostAmount = tileWorld.AttackerState.GetSquadSizeBoostAmount();

		foreach(Squad squad in tileWorld.AttackerState.SquadsGiven)
		{
			if(squad.DeployType == BattleSquadTO.DeployType.TitanTroop)
			{
				List<TroopTemplate> titanTroops = squad.GetTroops(squadSizeBoostAmount);

				foreach(TroopTemplate troop in titanTroops)
				{
					RegisterModelTemplate(troop, 1, squad.Banner, EntityTag.Attack);
					RegisterTroopTemplateProjectiles(troop, EntityTag.Attack);
				}

				// intentional continue, since titan squads should have a portal troop as well
				// but we don't need to register the same model twice
			}

			if (squad.PortalTroop == null)
			{
				//This supports where banner is ignored.
				continue;
			}

			List<TroopTemplate> troops = squad.GetTroops(squadSizeBoostAmount);
			bool registeredDeploySquadFx = false;

			foreach (TroopTemplate troop in troops)
			{
				// Troops whose view exists with useBatching false get no pooled model or death
				// overlay here. Their projectiles are still registered.
				if (troop.view == null || troop.view.useBatching)
				{
					RegisterModelTemplate(troop, 1, squad.Banner, EntityTag.Attack);
					// A null view gives a null asset, which the asset overload ignores.
					RegisterModelTemplate(troop.view != null ? troop.view.deathRemovalOverlay : null, 1, EntityTag.Attack);
				}

				RegisterTroopTemplateProjectiles(troop, EntityTag.Attack);

				//Register the squad deploy fx from the first troop.
				if (!registeredDeploySquadFx && troop.deploySquadFx != null)
				{
					registeredDeploySquadFx = true;
					RegisterModelTemplate(troop.deploySquadFx, 1, EntityTag.Attack);
				}
			}

			//Support banner being ignored. Pool using size of troops in squad.
			if (squad.Banner != null && squad.Banner.prefab != null)
			{
				// One banner instance per troop. For example, a 5-troop squad adds 5 to any
				// same-tag banner pool already registered by other squads.
				RegisterModelTemplate(squad.Banner.prefab, troops.Count, EntityTag.Attack);
			}

			RegisterModelTemplate(Config.WorldConfig.healthBar, troops.Count, EntityTag.Attack, parentCanChange: true);
			if (squad.Banner != null)
			{
				RegisterModelTemplate(squad.Banner.deployFx, 1, EntityTag.Attack);
				RegisterModelTemplate(squad.Banner.troopSpawnFx, troops.Count, EntityTag.Attack);
			}

			// Each squad collects into a fresh PoolSizeByAsset. Sizes still add up across squads
			// through the asset overload's merge.
			RegisterNestedVFXForEntities(troops.Select(t => (EntityTemplate)t), EntityTag.Attack);
		}
	}

	private void RegisterGlobalVFX()
	{
		if (Config.Shared.globals.buildingDamage != null)
		{
			int poolSize = ConfigUtils.GetPoolSize(Config.Shared.globals.buildingDamagePool);
			// PooledVFXConstructor is attached so every pooled damage effect receives a
			// VFXResetter.
			RegisterModelTemplate(Config.Shared.globals.buildingDamage, poolSize, EntityTag.Global, PooledVFXConstructor);
		}

		if (Config.Shared.globals.troopDamage != null)
		{
			int poolSize = ConfigUtils.GetPoolSize(Config.Shared.globals.troopDamagePool);
			RegisterModelTemplate(Config.Shared.globals.troopDamage, poolSize, EntityTag.Global, PooledVFXConstructor);
		}
	}

	private void RegisterNestedVFXForEntities(IEnumerable<EntityTemplate> entities, EntityTag tag, PoolSizeByAsset poolsByAsset = null)
	{
		PoolSizeByAsset poolSizes = poolsByAsset ?? new PoolSizeByAsset();
		PooledAssetFinder.FindNestedPooledAssets(entities, poolSizes);

		foreach (KeyValuePair<UnityAsset, int> pair in poolSizes)
		{
			RegisterModelTemplate(pair.Key, pair.Value, tag, PooledVFXConstructor);
		}
	}

	private void PooledVFXConstructor(PooledObject pooled)
	{
		pooled.gameObject.AddComponent<VFXResetter>();
	}

	private GameObject GetModelGameObject(EntityTemplate template)
	{
		GameObject gameObj = GetModelGameObject(template.prefab);

		if (gameObj == null)
		{
			// The asset overload already substitutes a fallback, so this warning appears only when
			// that fallback is null too, which happens when the grey-box resource fails to load.
			Logger.Warn(String.Format("Cannot load model '{0}' for entity {1}", template.prefab.path, ConfigUtils.GetId(template)));
		}

		return gameObj;
	}

	private GameObject GetModelGameObject(UnityAsset asset)
	{
		GameObject gameObj;

		if (asset == null)
		{
			// A null asset maps to the single shared empty object.
			gameObj = BlankDummy;
		}
		else
		{
			gameObj = ResourceLoader.Instance.Load(asset, false) as GameObject;

			if (gameObj == null)
			{
				Logger.Warn(String.Format("Cannot load asset {0}", asset.id));
				gameObj = LoadDummyModel();
			}
		}

		return gameObj;
	}

	private void ClearForTag(EntityTag tag)
	{
		Clear(p => p.Value.tag == tag);
	}

	public void ClearForEntity(EntityTemplate template)
	{
		if (!AssertIsReady(AssertReadyTime.CLEAR_FOR_ENTITY))
		{
			return;
		}

		// Builds the id the same way as the EntityEntry constructor, so every banner and tag
		// variant of this template is matched.
		Clear(p => p.Key.entityID == template.GetType().Name + ConfigUtils.GetId(template));
	}

	private void Clear(Predicate<KeyValuePair<EntityEntry, PoolEntry>> predicate)
	{
		// Matches are collected first and removed afterwards, because removing from a Dictionary
		// while enumerating it throws.
		List<GameObject> poolsToClear = new List<GameObject>();
		List<EntityEntry> keysToClear = new List<EntityEntry>();

		foreach(KeyValuePair<EntityEntry, PoolEntry> pair in entitiesToModelTemplates)
		{
			if (predicate(pair))
			{
				keysToClear.Add(pair.Key);
				poolsToClear.Add(pair.Value.modelTemplate);

				if (!String.IsNullOrEmpty(pair.Key.bannerID))
				{
					// Entries with a banner id hold the object returned by
					// modelCustomiser.Customise, and that object is destroyed here.
					Destroy(pair.Value.modelTemplate);
				}
			}
		}

		//Remove models references.
		keysToClear.ForEach(a =>entitiesToModelTemplates.Remove(a));

		//Destroy object pools.
		foreach(GameObject template in poolsToClear)
		{
			modelFactory.Clear(template);
		}
	}

	private void RegisterModelTemplates<T>(ICollection<T> templates, int poolSize = 0, BannerTemplate banner = null, EntityTag tag = EntityTag.Global) where T : EntityTemplate
	{
		foreach (EntityTemplate template in templates)
		{
			RegisterModelTemplate(template, poolSize, banner, tag);
		}
	}

	private void RegisterModelTemplate(EntityTemplate template, int poolSize = 0, BannerTemplate banner = null, EntityTag tag = EntityTag.Global)
	{
		EntityEntry key = new EntityEntry(template, tag, banner);

		if (!entitiesToModelTemplates.ContainsKey(key))
		{
			// The model is loaded only on first registration of the key.
			GameObject gameObj = GetModelGameObject(template);

			PoolEntry poolEntry = new PoolEntry();
			poolEntry.emptyPoolPolicy = Pool.EEmptyPoolPolicy.CreateNewInstance;
			poolEntry.modelTemplate = gameObj;

			bool hasSkinnedMeshRenderer = gameObj.GetComponentsInChildren<SkinnedMeshRenderer>(true).Length > 0;

			// Models containing an EmblemSymbol keep size 0 and the default tag on first
			// registration. Other models take the given tag when they have a skinned mesh or a
			// positive size.
			if (gameObj.GetComponentsInChildren<EmblemSymbol>(true).Length == 0)
			{
				if(hasSkinnedMeshRenderer || poolSize > 0)
				{
					poolEntry.poolSize = poolSize;
					poolEntry.tag = tag;
				}
			}

			if (banner != null)
			{
				// The emblem and skinned-mesh checks above ran on the uncustomised object.
				GameObject customisedGameObj = modelCustomiser.Customise(gameObj, banner);
				poolEntry.modelTemplate = customisedGameObj;
			}

			entitiesToModelTemplates.Add(key, poolEntry);
		}
		else //Update the pool size
		{
			PoolEntry poolEntry = entitiesToModelTemplates[key];
			// Repeats add to the size regardless of the checks above. For example, an emblem model
			// registered twice with size 1 ends at 0 + 1 = 1 and is then allocated.
			poolEntry.poolSize += poolSize;
		}
	}

	private void RegisterModelTemplate(UnityAsset asset, int poolSize, EntityTag tag = EntityTag.Global, Action<PooledObject> pooledInstanceConstructor = null, bool parentCanChange = false)
	{
		if (asset == null)
		{
			return;
		}

		// The asset is loaded even when the key already exists.
		GameObject gameObj = GetModelGameObject(asset);
		PoolEntry poolEntry = new PoolEntry ();

		poolEntry.modelTemplate = gameObj;
		poolEntry.poolSize = poolSize;
		poolEntry.tag = tag;
		poolEntry.parentCanChange = parentCanChange;
		poolEntry.emptyPoolPolicy = Pool.EEmptyPoolPolicy.CreateNewInstance;
		poolEntry.pooledInstanceConstructor = pooledInstanceConstructor;

		EntityEntry key = new EntityEntry(asset, tag);

		if(!entitiesToModelTemplates.ContainsKey(key))
		{
			//New entry.
			entitiesToModelTemplates.Add(key, poolEntry);
		}
		else
		{
			//Repeat entry. Update the pool size if it has the same tag.
			PoolEntry entry = entitiesToModelTemplates[key];

			if (entry.tag == tag)
			{
				// Merging keeps the first loaded template and sums the sizes, while
				// parentCanChange and the constructor come from the latest call. For example,
				// health bars registered with sizes 1, 1 and 4 end at 6.
				poolEntry.modelTemplate = entry.modelTemplate;
				poolEntry.tag = entry.tag;
				poolEntry.poolSize += entry.poolSize;
				entitiesToModelTemplates[key] = poolEntry;
			}
		}
	}

	public Model GetModelForEntity(TileEntity owner, EntityTag entityTag)
	{
		if (!AssertIsReady(AssertReadyTime.GET_MODEL))
		{
			return null;
		}

		// The key includes owner.Banner and entityTag, so the same template under another banner
		// or tag is a separate pool.
		EntityEntry key = new EntityEntry(owner.Template, entityTag, owner.Banner);
		Model model = null;

		if (!entitiesToModelTemplates.ContainsKey(key))
		{
			// An unregistered entity is registered on demand with size 1. It uses entityTag, so
			// the lookup below finds the key built with entityTag.
			RegisterModelTemplate(owner.Template, 1, owner.Banner, entityTag);
		}

		//Get the object from the pool.
		model = modelFactory.GetModel(entitiesToModelTemplates[key].modelTemplate, owner.ViewPosition);

		if (model != null)
		{
			// The model is activated before it is returned. A null result from the pool is passed
			// through.
			model.gameObject.SetActive(true);
		}

		return model;
	}

	public Model GetModelForAsset(UnityAsset asset, EntityTag entityTag, Vector3? position = null)
	{
		if (!AssertIsReady(AssertReadyTime.GET_MODEL))
		{
			return null;
		}

		// The lookup always uses the Global tag, so an asset registered only under Attack is
		// registered again here as Global with size 1.
		EntityEntry key = new EntityEntry(asset, EntityTag.Global);
		Model model = null;

		if (!entitiesToModelTemplates.ContainsKey(key))
		{
			RegisterModelTemplate(asset, 1);
		}

		//Get the object from the pool.
		model = modelFactory.GetModel(entitiesToModelTemplates[key].modelTemplate, position);

		if (model != null)
		{
			model.gameObject.SetActive(true);
		}

		return model;
	}

	private GameObject LoadDummyModel()
	{
		// Shows a grey box when that feature is enabled, otherwise an empty object.
		if (GameFeatures.Instance.Display_GreyBoxFallback)
		{
			return Resources.Load("fallbacks/GreyBox") as GameObject;
		}
		else
		{
			return BlankDummy;
		}
	}

	private GameObject _blankDummy = null;
	private GameObject BlankDummy
	{
		get
		{
			// Unity's overloaded bool test also treats a destroyed dummy as missing, so it is
			// recreated.
			if (!_blankDummy)
			{
				_blankDummy = new GameObject("DummyModel");
			}

			return _blankDummy;
		}
	}

	private void OnDestroy()
	{
		// Cleared unconditionally, even when another instance has replaced this one.
		Instance = null;
	}
}
