/*
 * Holds the statue placed on a plinth building and keeps the world's global building effects in
 * line with it. SetStatue swaps the requested statue for the owner's current level on the same
 * upgrade path, then replaces every global effect registered under this entity's id with the new
 * statue's effects and raises StatueChanged. The statue id is read from and written to the layout
 * record, and a subscription to the owner's statue-change event, made in SetParent and removed in
 * OnRemoved, re-runs SetStatue so an upgrade reaches a plinth that is already placed.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class EntityStatuePlinth : EntityComponent
{
	
	// -------------------------------------------------------------------------
	// EntityStatuePlinth
	// -------------------------------------------------------------------------
	public EntityStatuePlinth()
	{
		
	}
	
	// -------------------------------------------------------------------------
	// CurrentStatue
	// -------------------------------------------------------------------------
	public Statue currentStatue
	{
		get; private set;
	}
	
	// -------------------------------------------------------------------------
	// StatueChanged
	// -------------------------------------------------------------------------
	public event System.Action StatueChanged;

	// -------------------------------------------------------------------------
	// SetStatue
	// -------------------------------------------------------------------------
	public void SetStatue(Statue newStatue)
	{
		// Only when the owner's profile can be reached is the statue mapped to the level the
		// player holds for its upgrade path; otherwise the argument is used as given.
		if(newStatue != null && Entity != null && Entity.Owner != null && Entity.Owner.PlayerInfo != null)
		{
			var playerProfile = Entity.Owner.PlayerInfo.Profile;
			if(playerProfile != null)
			{
				var statueLevel = playerProfile.Statues.GetStatueLevelByUpgradePath(newStatue.upgradePath.id);
				if(statueLevel != null)
				{
					newStatue = Config.Shared.GetStatueById(statueLevel.statueId);
				}
			}
		}
				
		
		// The early return also covers null replacing null, so applying an unchanged statue
		// neither re-registers effects nor raises StatueChanged.
		if(currentStatue == newStatue)
		{
			return;
		}
		
		// Removal must come first because effects are removed by entity id alone: adding before
		// removing would strip the new statue's effects as well.
		RemoveEffectFromGlobal();
		currentStatue = newStatue;
		AddEffectToGlobal();
		
		if(StatueChanged != null)
		{
			StatueChanged();
		}
	}
	
	// -------------------------------------------------------------------------
	// PopulateFromLayoutTO
	// -------------------------------------------------------------------------
	public override void PopulateFromLayoutTO(LayoutEntity to)
	{
		base.PopulateFromLayoutTO(to);
		
		if(!string.IsNullOrEmpty(to.building.statueId))
		{
			var statue = Config.Shared.GetStatueById(to.building.statueId);
			SetStatue(statue);
		}
	}

	// -------------------------------------------------------------------------
	// PopulateToLayoutTO
	// -------------------------------------------------------------------------
	public override void PopulateToLayoutTO(LayoutEntity to)
	{
		base.PopulateToLayoutTO(to);
		
		// With no statue the layout's statueId is left as it was, not cleared.
		if(currentStatue != null)
		{
			to.building.statueId = currentStatue.id;
		}
	}

	// -------------------------------------------------------------------------
	// PopulateViewComponents
	// -------------------------------------------------------------------------
	public override void PopulateViewComponents(GameObject go)
	{
		base.PopulateViewComponents(go);
		go.AddMissingComponent<StatuePlinthViewComponent>();
	}

	// -------------------------------------------------------------------------
	// AddEffectToGlobal
	// -------------------------------------------------------------------------
	private void AddEffectToGlobal()
	{
		if(currentStatue != null)
		{
			foreach(var effect in currentStatue.globalBuildingEffects)
			{
				World.GlobalBuildingEffectsList.AddEffect(Entity.Id, effect, currentStatue.targetableFlags);
			}
		}
	}
	
	// -------------------------------------------------------------------------
	// RemoveEffectFromGlobal
	// -------------------------------------------------------------------------
	private void RemoveEffectFromGlobal()
	{
		World.GlobalBuildingEffectsList.RemoveAllByEntityId(Entity.Id);
	}
	
	// -------------------------------------------------------------------------
	// Refresh
	// -------------------------------------------------------------------------
	private void Refresh()
	{
		// Feeding the current statue back through SetStatue looks up the profile's level again; if
		// the player has upgraded, the mapped statue differs and the effects are swapped.
		SetStatue(currentStatue);
	}
	
	// -------------------------------------------------------------------------
	// SetParent
	// -------------------------------------------------------------------------
	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		// Subscribes only if the owner's profile is reachable at attach time; OnRemoved makes the
		// same checks before unsubscribing.
		if(Entity != null && Entity.Owner != null && Entity.Owner.PlayerInfo != null)
		{
			var playerProfile = Entity.Owner.PlayerInfo.Profile;
			if(playerProfile != null)
			{
				playerProfile.Statues.OnPlayerStatuesChanged += Refresh;
			}
		}
	}
	
	// -------------------------------------------------------------------------
	// OnRemoved
	// -------------------------------------------------------------------------
	public override void OnRemoved()
	{
		if(Entity != null && Entity.Owner != null && Entity.Owner.PlayerInfo != null)
		{
			var playerProfile = Entity.Owner.PlayerInfo.Profile;
			if(playerProfile != null)
			{
				playerProfile.Statues.OnPlayerStatuesChanged -= Refresh;
			}
		}
		base.OnRemoved();
	}
}
