/*
 * Keeps a villager wandering. Each pass waits for a pathfinding cycle, picks a nearby multi-tile
 * building or a random tile, walks there, faces it and sits 5 seconds. About 5% of passes then
 * walk a forest route from the controller's linked path nodes, casting node abilities along the
 * way. It runs until the task is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using Pathfinding;
using UnityEngine;

public class VillageTravelerNav : VillagerNav
{
    private VillagersController controller;
	
    public VillageTravelerNav (VillagersController controller, TileEntity startingEntity = null)
    {
        this.controller = controller;
        EditModeWalkSpeedIncrease = 1f; // 100% faster
    }

    public override void SetParent (TileEntity parent)
    {
        base.SetParent(parent);
    }

    protected override IEnumerator MainTaskLoop ()
    {
		
        TileRandom rand = World.UnSyncedRandom;
        while (true)
        {
            while (!Tiles.HasCycleToPathFind()) 
            {
                yield return null; // yield for a much
            }
            FindTargetAndPath();
			
            yield return FollowPathTask();
            yield return DoActionAtCurrentPositionTask();
            
            // A 5% chance per pass to take a forest detour.
            if (rand.Chance(0.05f))
            {
                yield return ExploreForestTask();
            }
        }
    }

    IEnumerator DoActionAtCurrentPositionTask()
    {
        // Turn towards what I am looking at
        if (TargetEntity != null)
        {
            Position.FaceToTarget();
        }
        
        // Sit for 5 seconds
        yield return (5f);
    }
    
    // targets the seleted building and sets a path
    private void FindTargetAndPath ()
    {
        // randomize target and position by the same amount, so they look like they are avoiding things
        TileRandom rand = World.UnSyncedRandom;
        // The target is cleared first, so if no building is found the random-tile branch below
        // runs.
        SetTargetEntity(null);
        TilePosition targetSpot = new TilePosition();
        // A 90% chance to look for a building within 10 tiles in a square around the current
        // centre.
        if (rand.Chance(0.9f))
        {
            Vector3 v = CenterPosition;
            int maxRange = 10; // tiles away
			
            List<TileEntity> buildings = new List<TileEntity>();
            Tiles.ForEachTileContainerInArea((int)(v.x - maxRange), (int)(v.y - maxRange), (int)(v.x + maxRange), (int)(v.y + maxRange), delegate(TileContainer container) {
                // Only buildings wider than one tile are candidates.
                if (container.BuildingEntity != null && container.BuildingEntity.Position.TileWidth > 1)
                {
                    buildings.Add(container.BuildingEntity);
                }
                return true;
            });
			
            if (buildings.Count > 0)
            {
                SetTargetEntity (buildings[rand.Range(0, buildings.Count)]);
                targetSpot = new TilePosition((int)TargetEntity.CenterPosition.x, (int)TargetEntity.CenterPosition.y);
            }
        }
        if (TargetEntity == null)
        {
            // Fallback: a random tile in the range set by these bounds.
            targetSpot = new TilePosition (rand.Range (0, 40), rand.Range (0, 40));
        }
        // Stops 0.75 beyond a building's physical radius, or exactly on a random tile.
        SetPathTo(targetSpot.ToCentreVector2(), (TargetEntity != null)? TargetEntity.Position.PhysicalRadius + 0.75f: 0f);
    }
    
    IEnumerator ExploreForestTask()
    {
        List<VillagerPathNode> entries = controller.GetAllForestEntryNodes();
        TileRandom rand = World.UnSyncedRandom;
        // A null pick skips the whole forest walk.
        VillagerPathNode node = rand.PickOne(entries);
        VillagerPathNode previousNode = node;
        if (node != null)
        {
            yield return PathToPositionTask(node.x, node.y, 0.05f);
            do
            {
                // Each node casts one of its abilities with that node's own chance.
                if (node.abilities.Length > 0 && rand.Chance(node.abilityChance))
                {
                    
                    // face the entrance to the forest
                    float facing = node.facing;

                    // A positive facing is shaken by 0.15 of a turn. Otherwise the shake spans a
                    // full turn, so any direction is possible.
                    if (facing > 0)
                    {
                        Position.FaceVector(GetFacing(rand.Shake(node.facing, 0.15f)), false);
                    } else
                    {
                        // facing full circle
                        Position.FaceVector(GetFacing(rand.Shake(node.facing, 1f)), false);
                    }
                    
                   
                    AbilityTemplate ability = rand.PickOne(node.abilities); // get up to no good.
                    Abilities.CastCustomAbility(ability, CastData.CreateSelfCast(entity), false);
                    while (Abilities.Casting)
                    {
                        yield return null;
                    }
                }
            
                // A copy, so weighting and filtering do not alter the node's own links.
                List<VillagerPathNode> links = new List<VillagerPathNode>(node.links);
            
                if (links.Count > 1)
                {
                    if (node.priorityPaths > 0)
                    {
                        // The first priorityPaths links are duplicated to raise their odds. For
                        // example, [A, B, C] with priority 1 becomes [A, B, C, A], giving A a 2/4
                        // chance.
                        links.AddRange(links.GetRange(0, Mathf.Min(links.Count, node.priorityPaths)));
                    }
                
                    // remove links by ID
                    if (!node.returnable && links.Count > 1)
                    {
                        // Non-returnable nodes drop the node just visited, so the walk does not
                        // turn back, unless that would leave no link.
                        links.RemoveAll(delegate(VillagerPathNode l) {
                            return l.id == previousNode.id;
                        });
                    }
                }
                if (links.Count == 0)
                {
                    // A dead end ends the walk after a travel task to the origin.
                    yield return TravelTask(0f, 0f, 0f);
                    break;
                } else
                {
                    previousNode = node;
                    node = rand.PickOne (links);
                    // Lands within posRange of the chosen node rather than exactly on it.
                    yield return TravelTask(rand.Shake(node.x, node.posRange), rand.Shake(node.y, node.posRange), node.z);
                    // Reaching an entry node ends the forest walk.
                    if (node.entry)
                    {
                        break; // we've arrived.
                    }
                }
            } while (node != null);
            
            if (editor != null && editor.EditMode)
            {
                StartEditModeTask();
            }
        }
    }
    
    public static Vector3 GetFacing (float facing)
    {
        // The facing is a fraction of a full turn, measured clockwise from +y. For example, 0
        // gives (0, 1) and 0.25 gives (1, 0).
        float rad = facing * Mathf.PI * 2;
        float x = Mathf.Sin(rad);
        float y = Mathf.Cos(rad);

        return new Vector3(x, y);
    }
}
