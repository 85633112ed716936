/*
 * Links one building to one titan. The titan's id and level are written to the saved layout and
 * read back from it. On the user's own homeworld, a coroutine waits one frame after parenting; if
 * no titan is set by then, it requests the first available titan that no other junction holds.
 * SetTitan is where every change lands: it overrides the primary ability, invalidates global
 * building effects, rebuilds defence-tower passive effects, respawns the troop shown in peaceful
 * worlds, refreshes the overlay and raises TitanChanged. The two nav fields keep the live troop
 * and the one retiring, so older retired troops are removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityTitanJunction : EntityComponent
{    
    public TitanTemplate Titan { get; private set; }
    public SpellTowerTargetOverlay OverlayIcon { get; private set; }
    /// <summary>
    /// Recomputed from the template on every read rather than cached.
    /// </summary>
    public BuildingType Type { get { return EntityConfigUtils.GetBuildingType (Template as BuildingTemplate); } }
	
    /// <summary>
    /// Raised at the end of SetTitan, and only when the titan actually differs from the current
    /// one.
    /// </summary>
    public event Action TitanChanged;
    
    private CanvasTitanTroopNav troopNav;
    /// <summary>
    /// The troop retired by the previous change. It stays in the world until the next change
    /// removes it.
    /// </summary>
    private CanvasTitanTroopNav departingTroopNav;
    /// <summary>
    /// Effect instances this component added to its own entity. They are tracked so the next
    /// UpdatePassiveEffects can remove exactly these and no others.
    /// </summary>
    private List<EntityEffect> managedEffects = new List<EntityEffect>();
    /// <summary>
    /// Rebuilt by UpdatePassiveEffects, so it only ever holds the current titan's defence effect
    /// templates.
    /// </summary>
    public List<EffectTemplate> PassiveEffectsToGiveSpawnedTroops = new List<EffectTemplate>();
	
    public override void SetParent (TileEntity parent)
    {
        base.SetParent(parent);
		
        // Auto-assignment only runs on the user's homeworld. Other worlds keep whatever titan the
        // layout supplied.
        if (World.Setup.IsUserHomeworld)
        {
            StartTask(CheckTitanAssignedAfterDelay());
        }
    }

    public override void PopulateFromLayoutTO (LayoutEntity to)
    {
        base.PopulateFromLayoutTO (to);
        // Loading goes through SetTitan, so a titan read from layout gets the same ability, effect
        // and troop setup as one chosen in play.
        SetTitan(Config.Shared.GetTitanById (to.building.titanId));
    }
    
    public override void PopulateToLayoutTO (LayoutEntity to)
    {
        base.PopulateToLayoutTO (to);
        // With no titan, titanId and titanLevel are left as the layout object already had them.
        if (Titan != null)
        {
            to.building.titanId = Titan.id;
            to.building.titanLevel = Titan.level;
        }
    }
	
    private IEnumerator CheckTitanAssignedAfterDelay() 
    {
        // Allow this dude to get PopulateFromLayoutTO first, in case they are loading this in.
        yield return null;
        // Assigns only when no titan arrived from layout, the owner is the current user, the
        // entity is not a placeholder and it has a positive uid.
        if (Titan == null && Owner.PlayerInfo.Profile is UserProfile && UserProfile.Current ==  Owner.PlayerInfo.Profile && !entity.Selectable.Placeholder && entity.Uid >0)
        {
            PlayerProfile profile = Owner.PlayerInfo.Profile;
            List<TitanTemplate> titans = profile.Titans.FindTitansAvailable(TitanFilter, false);
			
            // create an inverse lookup
            HashSet<TitanTemplate> dict   = new HashSet<TitanTemplate>();
            World.Entities.ForEachTargetableBuilding(delegate(EntityBuilding other) {
                EntityTitanJunction jun = other.Entity.TitanJunction;
                if (jun != null && jun.Titan != null)
                {
                    dict.Add (jun.Titan);
                }
                return true;
			});
			
            foreach (var titan in titans)
            {
                if (!dict.Contains(titan))
                {
                    // Goes through the change command instead of SetTitan. The break means at most
                    // one titan is requested per check.
                    comms.ChangeBuildingCommand.ChangeTitan(Building, titan, false);
                    break;
                }
            }
        }
    }
	
    public void SetTitan(TitanTemplate titan)
    {
        // Repeated calls with the same titan do nothing, including not raising TitanChanged.
        if (Titan == titan)
        {
            return;
        }
        Titan = titan;
        // A titan lacking a defensive ability leaves the primary ability as it was.
        if (Titan != null && Titan.defensiveAbility != null && Titan.defensiveAbility.ability != null)
        {
            this.Abilities.OverridePrimaryAbility (Titan.defensiveAbility.ability);
        }
		
        if (World != null && World.GlobalBuildingEffectsList != null)
        {
            World.GlobalBuildingEffectsList.InvalidateAll();
        }
		
        UpdatePassiveEffects ();
        UpdateCanvasTroopNav ();
		
        // The overlay is only re-created here if PopulateViewComponents already made one, so
        // entities without a view never get one.
        if (OverlayIcon != null)
        {
            OverlayIcon = SpellTowerTargetOverlay.CreateIfRequired(this);
        }
		
        if (TitanChanged != null)
        {
            TitanChanged();
        }
    }
	
    /// <summary>
    /// Predicate for FindTitansAvailable. Battle-troop junctions accept titans that have a battle
    /// troop; every other type requires a defensive ability.
    /// </summary>
    public bool TitanFilter (TitanTemplate titan)
    {
        if (Type == BuildingType.TitanBattleTroop)
        {
            return (titan.battleTroop != null);
        }
        return titan.defensiveAbility != null;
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
    
    /// <summary>
    /// Only defence towers carry passive effects. Old effects are removed and both lists are
    /// emptied before the titan is checked, so clearing the titan also clears its effects.
    /// </summary>
    public void UpdatePassiveEffects ()
    {
        // if this is not a defence tower, ignore it
        if (Type != BuildingType.TitanDefence) return;
        
        // reset the effects
        foreach (var effect in managedEffects) {
            Effects.RemoveEffect (effect);
        }
        managedEffects.Clear();
        if (PassiveEffectsToGiveSpawnedTroops != null) {
            PassiveEffectsToGiveSpawnedTroops.Clear();
        }
        
        // Null titan gets early bail out AFTER clearing old effects.
        if (Titan == null) {
            return ;
        }
        // A non-positive level from the world setup is raised to 1, so for example 0 looks up
        // level-1 effects.
        int level = World.Setup.GetDefenderTitanLevel(Titan.id);
        if (level <= 0) {
            level = 1;
        }
        World.WorldSession.RecordLog("TJ {0}={1} l{2}", entity.Id.ToString(), Titan.id, level);
        EffectTemplate[] foundEffects = TitanUtils.FindDefenceBuildingEffects(Titan, level);
        // A self-cast, so the found effects are applied to this tower's own entity.
        CastData data = CastData.CreateSelfCast(entity);
        if (foundEffects != null && foundEffects.Length > 0)
        {
            if (PassiveEffectsToGiveSpawnedTroops == null)
            {
                PassiveEffectsToGiveSpawnedTroops = new List<EffectTemplate>();
            }
            // These are appended after the list is cleared above, so only the current titan's
            // entries remain.
            PassiveEffectsToGiveSpawnedTroops.AddRange(foundEffects); // cache this for later.
        }
		
        foreach (var e in foundEffects) {
            // AddAndReturnList returns the instances it created. They are kept in managedEffects
            // for removal on the next update.
            managedEffects.AddRange (EffectsCaster.AddAndReturnList(data,e));
        }
    }

    /// <summary>
    /// Retires the current troop into departingTroopNav, removing any older departing one first. It
    /// then spawns a new troop for the titan's battle troop.
    /// </summary>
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

        
        // Spawns only in peaceful worlds, and only for titans that have a battle troop.
        if (Titan != null && Titan.battleTroop != null && World.Setup.IsPeaceful)
        {
            // Nothing spawns while work is in progress. If the building is being built, the
            // handler is removed before being added, so repeated calls leave exactly one
            // subscription.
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
            // The && binds tighter than ||, so this reads as edit mode or a replacement. Those get
            // +15 x and +30 y. After tick 5 the offset is +15/+15, and during the first ticks
            // there is no offset.
            if (editor != null && editor.EditMode || replaced)
            {
                tp.y += 30f;
                tp.x += 15f;
            } else if (World.TickNumber > 5)
            {
                tp.y += 15f;
                tp.x += 15f;
            }
			
            // The troop belongs to the defensive owner. The nav component attached to it is tied
            // back to this building's entity.
            var troopEntity = World.Factory.Add(Titan.battleTroop, World.DefensiveOwner, 0, tp.x, tp.y, tp.z, null, null);
            troopNav = new CanvasTitanTroopNav (entity);
            troopEntity.AddComponent(troopNav);
        }
    }

    void HandleWorkFinished (BuildingTemplate template)
    {
        // Rechecks state because the building may have been removed, or new work started, before
        // the event fired.
        if (!entity.IsRemoved && !Building.WorkInProgress) {
            UpdateCanvasTroopNav();
        }
    }

    public override void PopulateViewComponents (GameObject go)
    {
        base.PopulateViewComponents (go);
        OverlayIcon = SpellTowerTargetOverlay.CreateIfRequired(this);
    }
    
    
}
