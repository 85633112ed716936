using System.Collections;
using Pathfinding;
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Miner villager that appears at the mine, walks to the behind of its smelter, works, and walks
/// back until the smelter is removed.
/// </summary>
public class VillageMinerNav: VillagerNav
{
    private readonly static Vector3 MinePosition = new Vector3(-18f, -17f);
	
    public VillageMinerNav(EntityBuilding smelter) : base()
    {
        this.smelter = smelter;
    }

    public override void SetParent (TileEntity parent)
    {
        base.SetParent(parent);
        // Miners walk through other entities, so the collider is released.
        Position.ReleaseCollider();
    }
    
    private EntityBuilding smelter;
    private bool spawnedOnce = false;
    
    protected override IEnumerator MainTaskLoop ()
    {
        // After a respawn the miner first walks back to the mine before restarting.
        if (spawnedOnce)
        {
            yield return TravelToMineTask();
        }
        spawnedOnce = true;
        
        // don't show me until later
        float offsetPos = -10000;
        // Parks the miner far off-map, hiding it until its cycle starts.
        Position.SetCenterPosition(offsetPos, offsetPos);
        
        // time to get ready
        yield return World.UnSyncedRandom.Range(0f, 40f);
        
        // Super simple for now. Engage in a loop of mining and celebrating in the mine and go back to the smelter
        // for our precious ore an ingot
        while (!smelter.Entity.IsRemoved)
        {
            // as we are done with travelling let's hop back into our regular spot so we always
            // appear at "home"
            SetTargetEntity (smelter.Entity);
            Position.SetCenterPosition (offsetPos, offsetPos);
            Position.FaceToTarget();
            
            yield return World.UnSyncedRandom.Range(5f, 10f);
            
            // So everything is ready :D
            WalkSpeedMultiplier = 0.5f;
            Position.SetCenterPosition (MinePosition);  //move us there
            // could bugger about with the colliders here as we are still alive technically
            
            yield return CelebrateTask();
            
            path.Clear();
            // The path is cleared and replaced with a single point so the walk starts from the
            // map-centre area.
            path.Add(new Vector3(-1, -1));
            yield return FollowPathTask();
            
            yield return TravelToSmelterTask();
            yield return WorkAtPositionTask();
            yield return CelebrateTask();
            
            WalkSpeedMultiplier = World.UnSyncedRandom.Range(0.8f, 1.2f);
            yield return TravelToMineTask();
        }
        // The miner removes itself once its smelter is gone.
        entity.Remove();
    }

    IEnumerator CelebrateTask ()
    {
        // casting a celebrate ability, this might be better off just calling a function!
        AbilityTemplate celebrate = Config.Shared.villagerConfig.celebrateAbility;
        if (celebrate != null)
        {
            Abilities.CastCustomAbility (celebrate, CastData.CreateSelfCast (entity), false);
            while (Busy)
            {
                yield return null;
            }
        }
    }

    IEnumerator TravelToSmelterTask() 
    {
        while (!Tiles.HasCycleToPathFind()) 
        {
            yield return null; // yield for a much
        }
        
        Vector3 toSmelter = smelter.CenterPosition;
        toSmelter.x += 1.5f;
        toSmelter.y += 1.2f; // go around the back
        SetPathTo(toSmelter, 0.05f);
        yield return FollowPathTask();
    }
    
    IEnumerator TravelToMineTask()
    {
        while (!Tiles.HasCycleToPathFind()) 
        {
            yield return null; // yield for a much
        }
        
        SetPathTo(new Vector3(-0.5f, -0.5f), 0.05f);
        path.Add (new Vector3(-2f, -2f)); // a little point to show this really IS in the middle
        path.Add (MinePosition);
        yield return FollowPathTask();
    }
    
    IEnumerator WorkAtPositionTask ()
    {
        do {
            Position.FaceToTarget();
            if (Abilities.PrimaryAbility != null)
            {
                Abilities.CastCustomAbility(Abilities.PrimaryAbility, CastData.CreateSelfCast(entity), false);
                while (Busy)
                {
                    yield return null;
                }
                yield return 0.5f;
            } else
            {
                yield return 3f;
            }
        } while (World.UnSyncedRandom.Chance(0.3f));
        
    }
    
    
}
