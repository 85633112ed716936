/*
 * Moves a builder between its home building and a building under work. MainTaskLoop switches
 * between the work and home tasks according to ShouldBeWorking. That requires a live work target
 * still in progress, and a target that is not being moved. The work task walks over, faces the
 * target and casts the primary ability a random number of times. The home task idles and sometimes
 * visits a pet. SetWork keeps the target entity in step with the work field.
 */
using System.Collections;
using Pathfinding;
using UnityEngine;

public class VillageBuilderNav : VillagerNav
{
    public VillageBuilderNav (EntityBuilding home)
    {
        this.home = home;
        // Added walk speed in edit mode for builders.
        EditModeWalkSpeedIncrease = 0.5f;
    }
    
    public override void SetParent (TileEntity parent)
    {
        base.SetParent (parent);
        // Builders start out targeting home until work is assigned.
        SetTargetEntity (home.Entity);
    }
    
    public bool HasValidWork ()
    {
        // As a side effect, stale work is cleared, which points the target back at home.
        bool validWork = (work != null && !work.Entity.IsRemoved && work.WorkInProgress);
        if (!validWork)
        {
            SetWork (null);
        }
        return validWork;
    }
    
    public void SetWork (EntityBuilding work)
    {
        this.work = work;
        if (work != null)
        {
            SetTargetEntity (work.Entity);
        } else
        {
            SetTargetEntity (home.Entity);
        }
    }
    
    public VillagerPetNav Pet;
    private EntityBuilding home;
    private EntityBuilding work;
    private Vector3 knownPosition = new Vector3 (-1, -1);
    
    
    bool MovedFromKnownPosition ()
    {
        return (work.Position.GetDistance (knownPosition) > 1f);
    }
    
    bool CanMove ()
    {
        // True when the target has no selectable, or is not currently being moved.
        return TargetEntity.Selectable == null || !TargetEntity.Selectable.Moving;
    }
    
    bool ShouldBeWorking ()
    {
        return HasValidWork () && CanMove ();
    }
    
    protected override IEnumerator MainTaskLoop ()
    {
        while (!Entity.IsRemoved)
        {
            if (ShouldBeWorking ())
            {
                yield return BuilderWorkTask ();
            } else
            {
                yield return BuilderHomeTask ();
            }
        }
    }
    
    IEnumerator BuilderWorkTask ()
    {
        while (ShouldBeWorking())
        {
            // The builder travels again on every outer pass, so it follows a building that has
            // shifted.
            yield return TravelToBuildingTask (work);

            Position.FaceToTarget();
        
            // Each extra cast happens with 25% chance while work stays valid, which gives about
            // 1.33 casts per visit on average.
            do {
                if (Abilities.PrimaryAbility != null)
                {
                    Abilities.CastCustomAbility(Abilities.PrimaryAbility, CastData.CreateSelfCast(entity), false);
                    // Waits out the cast, but cancels it if the work stops being valid mid-cast.
                    while (Busy && ShouldBeWorking())
                    {
                        yield return null;
                    }

                    if (Busy)
                    {
                        Abilities.CancelCurrent();
                    }

                } else
                {
                    // With no ability to cast, the builder just waits 3 seconds.
                    yield return 3f;
                }
            } while (World.UnSyncedRandom.Chance(0.25f) && ShouldBeWorking());
        }
    }

    IEnumerator BuilderHomeTask ()
    {
        while(!ShouldBeWorking ())
        {
            yield return TravelToBuildingTask(home);
            
            // A 25% chance to walk to the pet. The pet is then sent home and the builder follows.
            if (Pet != null && World.UnSyncedRandom.Chance(0.25f))
            {
                SetPathTo(Pet.CenterPosition, 0.05f);
                yield return FollowPathTask();
                Pet.TravelTo(home);
                
                yield return TravelToBuildingTask (home);
            }
            
            // Rechecked each second, leaving with a 1/16 chance per second, so idling lasts about
            // 16 seconds on average unless work appears.
            while (!ShouldBeWorking() && !World.UnSyncedRandom.Chance(0.0625f)){
                yield return 1f;
            }
        }
    }
    
    IEnumerator TravelToBuildingTask (EntityBuilding targetBuilding)
    {
            // Waits until the tile system allows a pathfinding cycle.
            while (!Tiles.HasCycleToPathFind()) 
            {
                yield return null; // yield for a much
            }
            // Stops just beyond the building's physical radius.
            SetPathTo (targetBuilding.CenterPosition, targetBuilding.Position.PhysicalRadius + 0.2f);
            AddSmallPathMove();
            yield return FollowPathTask();
    }

    private void AddSmallPathMove()
    {
        // Add a smaller more randomized end point so builders avoid walking on the building.
        Vector3 c = TargetEntity.CenterPosition;

        // The end point lies half a tile-width plus a margin from the centre. For width 3,
        // maxRange is 1.75 and minRange is 0.875. The side of approach picks which edge gets the
        // randomized offset.
        float maxRange = (TargetEntity.Position.TileWidth + 0.5f) * 0.5f;
        float minRange = maxRange * 0.5f;

        bool left = CenterPosition.x < c.x;
        bool bottom = CenterPosition.y > c.y;
        
        Vector3 offset = new Vector3(maxRange, -maxRange);
        TileRandom rand = World.UnSyncedRandom;
        if ((left && !bottom) || (!left && bottom))
        {
            bool bottomLeftDown = rand.Chance(0.5f);
            if (bottomLeftDown)
            {
                offset.x = rand.Range(minRange, maxRange);
            }
            else
            {
                offset.y = -rand.Range(minRange, maxRange);
            }
        }
        else
        {
            bool bottomRightDown = rand.Chance(0.5f);
            if (bottomRightDown)
            {
                offset.y = -maxRange;
                offset.x = -rand.Range(minRange, maxRange);
            }
            else
            {
                offset.y = maxRange;
                offset.x = rand.Range(minRange, maxRange);
            }
        }
        // Appended after SetPathTo's path, as its final point.
        path.Add(c + offset);
    }
    
}
