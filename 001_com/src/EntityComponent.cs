/*
 * Base class for the parts of an entity. It holds the owning TileEntity and gives shortcuts to it,
 * to its world and map, and to its sibling components. A component is attached through SetParent,
 * and the accessors depend on that having happened first. Tick, view population, layout transfer
 * and OnRemoved are empty hooks for subclasses.
 */
using UnityEngine;
using System;
using System.Collections;
using com.torvinex.wolf.config;


public abstract class EntityComponent
{
	protected TileEntity entity;
	
	public TileEntity Entity { get { return entity; } }
	public EntityTemplate Template { get { return entity.Template; } }
	public BuildingTemplate TemplateAsBuilding { get { return Template as BuildingTemplate; } }
	public TroopTemplate TemplateAsTroop { get { return Template as TroopTemplate; } }
	public BannerTemplate TemplateAsBanner { get { return Template as BannerTemplate; } }
	
	public TileWorld World { get { return entity.World; } }
	public AbilityCaster Caster { get { return World.AbilitiesCaster; } }
	public EffectsFactory EffectsCaster { get { return World.EffectsCaster; } }
	
	public TileMap Tiles { get { return entity.Tiles; } }
	public EntityPosition Position { get { return entity.Position; } }
	
	public EntityStatus Status { get { return Entity.Status; } }
	public EntityEffects Effects { get { return Entity.Effects; } }
	public EntityAbilities Abilities { get { return Entity.Abilities; } }
	public EntityOwner Owner { get { return Entity.Owner; } }
	public EntityOwner AssumedOwner { get { return Entity.AssumedOwner; } }
	public EntityOwner ConfusedTargetOwner { get { return Entity.ConfusedTargetOwner; } }
	public EntityNavigation Navigation { get { return Entity.Navigation; } }
	public EntityBuilding Building { get { return Entity.Building; } }
	public Vector3 CenterPosition { get { return Position.Center; } }

	public virtual TileEntity TargetEntity
	{
		get
		{
			// Returns null when the entity has no navigation component.
			return Navigation == null ? null : Navigation.TargetEntity;
		}
	}

	public virtual bool Busy
	{
		get
		{
			return Status.Busy;
		}
	}

	public virtual void SetParent(TileEntity parent)
	{
		if (entity != null)
		{
			// A second SetParent throws, so a component cannot be moved to another entity.
			throw new Exception("Component already has parent. " + this);
		}
		entity = parent;
	}

	public virtual void Tick(float deltaTime)
	{
	}

	public virtual void PopulateViewComponents(GameObject go)
	{
	}

	public virtual void PopulateFromLayoutTO(LayoutEntity to)
	{
	}

	public virtual void PopulateToLayoutTO(LayoutEntity to)
	{
	}

	public virtual void OnRemoved()
	{
	}

	public TileTask StartTask(IEnumerator enumerator)
	{
		// Starts the task on the owning entity and passes this component along with it.
		return entity.StartTask(enumerator, this);
	}

	public override string ToString()
	{
		// Falls back to the default text before the component is attached.
		if (entity != null && Template != null)
		{
			return string.Format("[{0} {1}:{2}]", GetType().Name, ConfigUtils.GetId(Template),
			                     entity != null ? entity.Id.ToString() : "?");
		}
		return base.ToString();
	}
}
