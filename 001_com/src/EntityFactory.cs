/*
 * Creates entities and registers them in the world. Create gives an entity an id, sets its parent
 * to the owner's entity and runs the subclass's SetupEntity. Add then also positions it, applies
 * optional casting modifiers and adds it to World.Entities. Two counters supply ids: positive
 * unique ids counting up from 1, and weak ids counting down from -1000 for entities created with
 * id 0. The class also rebuilds and exports village layouts, loads raidable resources onto
 * buildings, and creates the entity for each player owner.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public abstract class EntityFactory : TileWorldComponent
{
	/// <summary>
	/// The next positive id to hand out. The layout import moves it past the highest id it read.
	/// </summary>
	private int nextUniqueIndex = 1;
	private int nextWeakIndex = -1000; // should be a big enough number to not get confused with dynamic uniqueId
	private EntityTemplate OwnerTemplate; //owner has no visual so should be able to use the same for all
	/// <summary>
	/// Built on first request and then shared.
	/// </summary>
	private BuildingTemplate _slaveTemplate;
	public abstract void SetupEntity(TileEntity entity);

	public EntityFactory()
	{
		OwnerTemplate = new EntityTemplate(Config.GameHandle.Root);
	}

	public TileEntity Add(EntityTemplate template, EntityOwner owner, int id, float x, float y, float z = 0, CastModifier castingModifier = null, TitanGearEffectModifier titanGearModifier = null)
	{
		var entity = Create(template, owner, id);
		// The position is set after SetupEntity has already run inside Create.
		entity.Position.SetCenterPosition(new Vector3(x,y,z));
		if (Config.Shared.globals.allowEntityEffectsToUseParentCastingModifier && castingModifier != null)
		{
			entity.CastingModifier = castingModifier;
		}
		if (TitanGear.IsFeatureFlagEnabled() && TitanGear.ComplicatedSpellFixEnabled() && titanGearModifier != null)
		{
			entity.TitanGearCastingModifier = titanGearModifier;
		}
		World.Entities.Add(entity);
		return entity;
	}
	
	public TileEntity Create(EntityTemplate template, EntityOwner owner, int id)
	{
		// An id of 0 means none was given. The first such entity gets -1000 and the next gets
		// -1001.
		if (id == 0)
		{
			id = GenerateWeakId();
		}
		TileEntity entity = new TileEntity(template, owner, id);
		entity.ParentEntity = owner.Entity;
		SetupEntity(entity);
		return entity;
	}

	public int GenerateId()
	{
		return nextUniqueIndex++;
	}

	public int GenerateWeakId()
	{
		return nextWeakIndex--;
	}

	/// <summary>
	/// Returns the most recent unique id, or 0 if none has been handed out.
	/// </summary>
	public int GetLastUniqueIndex()
	{
		return nextUniqueIndex-1;
	}

	/// <summary>
	/// Returns the most recent weak id. Before any weak id is handed out it returns -999, which was
	/// never handed out.
	/// </summary>
	public int GetLastWeakIndex()
	{
		return nextWeakIndex + 1;
	}

	public virtual EntityOwner CreatePlayerEntity(WorldPlayerInfo player)
	{
		EntityOwner owner = new EntityOwner(player);
		// The owner entity is created with id 0, so it gets a weak id, and the owner itself is
		// attached to it as a component.
		var entity = Add(OwnerTemplate, owner, 0, -5, -5);
		entity.AddComponent(owner);
		return owner;
	}

	public virtual void PopulateFromLayoutTO(VillageLayout layout)
	{
		GameConfig root = Config.Shared;
		uint maxIndex = 1;
		HashSet<uint> ids = new HashSet<uint>();
		bool canHaveObstacles = Setup.CanHaveObstacles;
		foreach (LayoutEntity entity in layout.entities)
		{
			// Fix indexes
			if (maxIndex < entity.id)
			{
				maxIndex = entity.id;
			}
			// A duplicate id is logged and replaced with one from the unique counter, which is
			// only moved past the layout's ids after the loop ends.
			if (!ids.Add(entity.id))
			{
				uint newId = (uint)GenerateId();
				Logger.ErrorCh(CH.tileworld, "Conflicting entity index " + entity.id + " reassigned to -> " + newId + " for a " + entity.entityId);
				entity.id = newId;
			}

			if (entity.type == LayoutEntityType.Building)
			{
				BuildingTemplate building = root.GetBuildingById(entity.entityId);
				if (building != null)
				{
					// Obstacles are dropped when the setup disallows them. Entries whose template
					// id is unknown are dropped without a log.
					if (!canHaveObstacles && building.type == BuildingType.Obstacle)
					{
						Logger.Log("Ignored obstacle " + entity.entityId + " for " + entity.id);
						continue;
					}
					EntityOwner owner = Owners.GetOwner(entity.owner);
					var ent = Add(building, owner, (int) entity.id, entity.x, entity.y);
					ent.PopulateFromLayoutTO(entity);
				}
			}
			else if (entity.type == LayoutEntityType.Troop)
			{
				TroopTemplate troop = root.GetTroopById(entity.entityId);
				if (troop != null)
				{
					EntityOwner owner = Owners.GetOwner(entity.owner);
					var ent = Add(troop, owner, (int) entity.id, entity.x, entity.y);
					ent.PopulateFromLayoutTO(entity);
				}
			}
		}

		// maxIndex counts every entry seen, including skipped ones. For ids 3, 7 and 5 the next
		// unique id becomes 8.
		nextUniqueIndex = (int)maxIndex + 1;
	}

	public bool ShouldIncludeEntityInLayoutTO(TileEntity entity)
	{
		return entity.Template is TroopTemplate || entity.Template is BuildingTemplate;
	}	

	/// <summary>
	/// Exports the entities that pass both CanPopulateLayoutTO and the predicate. The default
	/// predicate keeps troops and buildings, and entries are appended in World.Entities order.
	/// </summary>
	public virtual VillageLayout PopulateLayoutTO(Func<TileEntity, bool> includePredicate = null)
	{
		VillageLayout layout = new VillageLayout(Config.GameHandle.Root);
		if (includePredicate == null)
		{
			includePredicate = ShouldIncludeEntityInLayoutTO;
		}


		foreach (TileEntity entity in World.Entities.Entities)
		{
			if (!entity.CanPopulateLayoutTO())
			{
				continue;
			}

			if (!includePredicate(entity))
			{
				continue;
			}
			
			LayoutEntity entityTo = new LayoutEntity(Config.GameHandle.Root);
			entity.PopulateToLayoutTO(entityTo);
			ArrayUtils.AddToArray(ref layout.entities, entityTo);
		}

		return layout;
	}
	
	public virtual void ApplyRaidableResources(RaidableTO raidable)
	{
		foreach (RaidableBuildingTO building in raidable.buildings)
		{
			int id = building.buildingId;
			// Looks up by entity id with a linear search over all entities.
			TileEntity village = World.Entities.Entities.Find((TileEntity e) => e.Id == id);
			if (village != null)
			{
				EntityResourceStorage storage = village.FindComponent<EntityResourceStorage>();
				if (storage == null)
				{
					storage = new EntityResourceStorage();
					village.AddComponent(storage);
				}
				foreach (Resource resource in building.resource)
				{
					// Set overwrites any amount the storage already held for that resource type.
					storage.Resources.Set(resource.type, resource.amount);
					TileLogger.Log(village, () => "gets " + resource.amount + " " + resource.type + " raidable.");
				}
				// This effect passes the storage's resources to the attacker as the building takes
				// damage, and passes the rest on when it is removed.
				village.Effects.AddEffect(new ResourceStealableEffect());
			}
			else
			{
				Logger.ErrorCh(CH.tileworld, "Failed to find raidable building id: " + id);
			}
		}
	}

	/// <summary>
	/// The parent is ignored: every caller gets the same template.
	/// </summary>
	public BuildingTemplate GetLargeWallSlaveTempate(BuildingTemplate parent)
	{
		if (_slaveTemplate == null)
		{
			_slaveTemplate = new BuildingTemplate(Config.GameHandle.Root) {id = "***LargeWallSlave***", physicalRadius = 0.6f, width = 2, height = 2};
		}
		return _slaveTemplate;
	}

}
