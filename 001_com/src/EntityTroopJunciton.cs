/*
 * Links a building to a single troop, using the same pattern as the titan junction. The troop id
 * is stored in the layout, and on the homeworld the troop is auto-assigned one frame after
 * parenting. Unlike the titan check, it also reassigns when the current troop is no longer among
 * those available. The available list is the profile's griffins available now, plus the battle
 * troops of permanent dragon titans. SetTroop respawns the peaceful-world troop and raises
 * TroopChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityTroopJunciton : EntityComponent
{    
    public TroopTemplate Troop { get; private set; }
    public BuildingType Type { get { return EntityConfigUtils.GetBuildingType (Template as BuildingTemplate); } }
	
    public event Action TroopChanged;
    
    private CanvasTitanTroopNav troopNav;
    private CanvasTitanTroopNav departingTroopNav;
	
    public override void SetParent (TileEntity parent)
    {
        base.SetParent(parent);
		
        if (World.Setup.IsUserHomeworld)
        {
            StartTask(CheckTroopAssignedAfterDelay());
        }
    }

    public override void PopulateFromLayoutTO (LayoutEntity to)
    {
        base.PopulateFromLayoutTO (to);
        // Loading passes through SetTroop, so the troop shown in the world matches the saved id.
        SetTroop(Config.Shared.GetTroopById (to.building.troopId));
    }
    
    public override void PopulateToLayoutTO (LayoutEntity to)
    {
        base.PopulateToLayoutTO (to);
        if (Troop != null)
        {
            to.building.troopId = Troop.id;
        }
    }

    IEnumerator CheckTroopAssignedAfterDelay ()
    {
        // Allow this dude to get PopulateFromLayoutTO first, in case they are loading this in.
        yield return null;
        // No null check on Troop here. The reassignment test comes after the available list is
        // built.
        if (Owner.PlayerInfo.Profile is UserProfile && UserProfile.Current ==  Owner.PlayerInfo.Profile && !entity.Selectable.Placeholder && entity.Uid >0)
        {
            PlayerProfile profile = Owner.PlayerInfo.Profile;
            // Availability is judged at the current server time. GetAllAvailableDragons then
            // appends to this same list in place.
            List<TroopTemplate> troops = profile.Griffins.GetAvailable(ServerTime.NowMs, Config.Shared.troops, null);
            GetAllAvailableDragons(troops);
			
		    // currently selected item might be removed.
            if (Troop == null || !troops.Contains(Troop))
            {

                // create an inverse lookup
                HashSet<TroopTemplate> dict = new HashSet<TroopTemplate>();
                // Troops already held by any junction are skipped. For example, with available
                // [G1, G2, D1] and G1 in use, G2 is requested.
                World.Entities.ForEachTargetableBuilding(delegate(EntityBuilding other) {
                    EntityTroopJunciton jun = other.Entity.TroopJunction;
    
                    if (jun != null && jun.Troop != null)
                    {
                        dict.Add (jun.Troop);
                    }
                    return true;
                });
                
                foreach (var t in troops)
                {
                    if (!dict.Contains(t))
                    {
                        comms.ChangeBuildingCommand.ChangeTroop(Building, t);
                        break;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Reads titans from the session profile rather than the owner's. It appends each dragon's
    /// battle troop after the griffins, so griffins are tried first.
    /// </summary>
    private void GetAllAvailableDragons(List<TroopTemplate> dragons)
    {
        List<TitanTemplate> titans = Session.Instance.Profile.Titans.FindTitansAvailable(IsTitanADragon, false);
        
        for (int i = 0; i < titans.Count; i++)
        {
            dragons.Add(titans[i].battleTroop);
        }
        
    }
    
    /// <summary>
    /// A dragon is a titan with a battle troop that is not flagged as temporary.
    /// </summary>
    bool IsTitanADragon(TitanTemplate titan)
    {
        return titan.battleTroop != null && !titan.isTemporaryBattleTroop;
    }
	
    public void SetTroop(TroopTemplate troop)
    {
        // A repeated call with the same troop neither respawns the troop nor raises the event.
        if (Troop == troop)
        {
            return;
        }
        Troop = troop;
        UpdateCanvasTroopNav();
		
        if (TroopChanged != null)
        {
            TroopChanged();
        }
    }
    
    public override void OnRemoved ()
    {
        base.OnRemoved();
        if (troopNav != null)
        {
            troopNav.Entity.Remove();
            troopNav = null;
        }
    }
    
    private void UpdateCanvasTroopNav()
    {
        // clean up old value
        bool replaced = false;
        if (troopNav != null)
        {
            replaced = true;
            troopNav.Retire();
            if (departingTroopNav != null) {
                departingTroopNav.Entity.Remove();
            }
            departingTroopNav = troopNav;
            troopNav = null;
        } else
        {
            departingTroopNav = null;
        }
        
        // Spawns only in peaceful worlds. Clearing the troop just retires the old one.
        if (Troop != null && World.Setup.IsPeaceful)
        {
            // Spawning is deferred while work is in progress. Unsubscribing before subscribing
            // keeps a single handler however often this runs.
            if (Building.WorkInProgress) {
                // hold back until work is finished
                if (Building.BeingBuilt)
                {
                    Building.WorkFinished -= HandleWorkFinished;
                    Building.WorkFinished += HandleWorkFinished;
                }
                return;
            }
            Vector3 tp = Position.Center + CanvasTitanTroopNav.SLEEP_OFFSET;
            WorldEditor editor = World.Editor;
            // Edit mode or a replacement gives +15 x and +30 y. After tick 5 the offset is
            // +15/+15; earlier ticks use the sleep spot as is.
            if (editor != null && editor.EditMode || replaced)
            {
                tp.y += 30f;
                tp.x += 15f;
            } else if (World.TickNumber > 5)
            {
                tp.y += 15f;
                tp.x += 15f;
            }
            // The troop template itself is spawned for the defensive owner.
            var troopEntity = World.Factory.Add(Troop, World.DefensiveOwner, 0, tp.x, tp.y, tp.z, null, null);
            troopNav = new CanvasTitanTroopNav (entity);
            troopEntity.AddComponent(troopNav);
        }
    }

    void HandleWorkFinished (BuildingTemplate template)
    {
        // Guards against the entity having been removed, or new work having begun, before the
        // event.
        if (!entity.IsRemoved && !Building.WorkInProgress) {
            UpdateCanvasTroopNav();
        }
    }
    
    /// <summary>
    /// Battle-troop junctions accept titans with a battle troop; other types require a defensive
    /// ability.
    /// </summary>
    public bool TitanFilter(TitanTemplate titan)
    {

        if (Type == BuildingType.TitanBattleTroop)
        {
            return (titan.battleTroop != null);
        }
        return titan.defensiveAbility != null;
        
    }
}
