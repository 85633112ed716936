/*
 * Computes path costs for a troop entity. Tile costs come from busy units standing on open tiles,
 * plus a seeded per-tile jitter. Passing costs come from the buildings the troop would walk
 * through or clip diagonally, scaled by the building's health and capped. The constructor reads
 * the entity's range, radius, preferences and world config once. AcceptEnRouteTile lets the search
 * stop at threatening buildings the troop can attack.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;

public class TroopPathFinderControls : PathFinderControls
{
    private const int randAccuracy = 10000;
    private TileEntity self;
    private EntityAbilities abilities;
    private EntityNavigation navs;
    private AbilityTemplate ability;
    private string[] preferences;
    private TileEntity initCollidingBuilding;
    private float randFactor;
    private int randSeed;
    public float healthToCostMultiplier = 0.01f;
    public float maxCrossingCost = 6f;
    public float radiusRequired = 0.4f;
    private float baseBuildingCrossCost = 1f;

    public TroopPathFinderControls(TileEntity entity, int randSeed = -1)
    {
        self = entity;
        this.randSeed = randSeed;
        
        var center = entity.Position.Center;
        var startingTile = entity.Tiles.Get(Mathf.FloorToInt(center.x), Mathf.FloorToInt(center.y));
        // The building under the troop's starting tile is remembered, so leaving it still costs as
        // a crossing.
        initCollidingBuilding = startingTile != null ? startingTile.BuildingEntity : null;
        radiusRequired = entity.Template.physicalRadius;
        // The goal is reached half a tile inside the primary range. A range of 1.5 gives 1.0, and
        // ranges under 0.5 give 0.
        GoalRange = Mathf.Max(0, entity.Abilities.PrimaryRange - 0.5f);
        baseBuildingCrossCost = Config.WorldConfig.pathFinderBaseBuildingCrossCost;
        maxCrossingCost = Config.WorldConfig.pathFinderMaxBuildingCrossCost;

        if (entity.TemplateAsTroop != null)
        {
            if (entity.TemplateAsTroop.buildingPathPointHealth != 0)
            {
                // Cost per health point is the global multiplier divided by the troop's
                // buildingPathPointHealth. Jitter is only enabled on this branch, so a value of
                // zero leaves randFactor at zero.
                healthToCostMultiplier = Config.WorldConfig.pathFinderGlobalBuildingCrossCostMultiplier / entity.TemplateAsTroop.buildingPathPointHealth;
                randFactor = Config.WorldConfig.pathFinderTileRandomness;
                if (randFactor > 0)
                {
                    // Scales the configured randomness to the 0 to 9999 range produced in
                    // GetTileCost. A seed below zero is replaced by a random one from the world's
                    // generator.
                    randFactor /= randAccuracy;
                    if (randSeed < 0)
                    {
                        this.randSeed = entity.World.Random.Range(1, 100000);
                    }
                }
            }
        }
        else
        {
            TileLogger.Log(()=>"Trying to pathfind with a " + entity.Template.GetType() + " what are you thinking?!");
        }

        abilities = entity.Abilities;
        navs = entity.Navigation;
        ability = abilities.PrimaryAbility;
        preferences = navs.PrimaryPreferences;

        if (preferences != null && preferences.Length == 0)
        {
            preferences = null;
        }
    }

    public override float GetTileCost(TileContainer tile)
    {
        float result = 0;

        if (tile.BuildingEntity == null)
        {
            var entities = tile.EntitiesByBlock;
            TileEntity entity;

            // Each busy, physical unit other than this troop adds half its radius. Two such units
            // of radius 0.4 add 0.4.
            for (var i = entities.Count - 1; i >= 0; i--)
            {
                entity = entities[i];

                if (entity.Position.PhysicalRadius > 0 && entity != self && entity.Status.Busy)
                {
                    result += entity.Position.PhysicalRadius * 0.5f;
                }
            }

            if (result > 0.5f)
            {
                result = 0.5f;
            }
            else if (result < 0.5f && randFactor > 0)
            {
                // Deterministic jitter for each tile and seed. For tile (2,1) and seed 12345: 2 +
                // (1<<3) = 10, 10*12345 = 123450, and 123450 % 10000 = 3450, which is then
                // multiplied by randFactor. A cost capped at 0.5 gets no jitter.
                result += ((tile.X + (tile.Y << 3)) * randSeed % randAccuracy) * randFactor;
            }
        }

        return result;
    }

    public override float GetPassingCost(TileContainer from, TileContainer to)
    {
        TileEntity building = to.BuildingEntity;

        if (building != null)
        {
            // Walking into the troop's own target is free, so paths to it are never penalised.
            if (self.TargetEntity == building)
            {
                return 0;
            }

            if ((building.Targetable || building.Building.PlacementParent != null)
              &&
              (((building != from.BuildingEntity) || (building == initCollidingBuilding))))
            {
                return GetCost(to.BuildingEntity);
            }
        }
        else
        {
            // On a diagonal step, the two corner tiles are checked. Going from (1,1) to (2,2)
            // tests (1,2) and then (2,1), and a targetable building counts when its radius plus
            // the troop's overlaps the segment.
            if (from.X != to.X && from.Y != to.Y)
            {
                var b = self.Tiles.Get(from.X, to.Y);

               
                
                if (b.BuildingEntity != null && b.BuildingEntity.Targetable)
                {
                    EntityPosition bp = b.BuildingEntity.Position;
                    if (bp.Tiles.PathFinder.CapsuleTest(from.X, from.Y, to.X, to.Y, bp.CenterPosition,bp.PhysicalRadius + radiusRequired))
                    {
                        return GetCost(bp.Entity);
                    }
                }

                b = self.Tiles.Get(to.X, from.Y);

                if (b.BuildingEntity != null && b.BuildingEntity.Targetable)
                {
                    EntityPosition bp = b.BuildingEntity.Position;
                    if (bp.Tiles.PathFinder.CapsuleTest(from.X, from.Y, to.X, to.Y, bp.CenterPosition, bp.PhysicalRadius + radiusRequired))
                    {
                        return GetCost(bp.Entity);
                    }
                }

            }

        }

        return 0f;
    }

    private float GetCost(TileEntity entity, float addedCost = 0f)
    {
        // For example, a base of 1, a multiplier of 0.01 and health 300 give 1 + 3 = 4, unless
        // maxCrossingCost is lower.
        return Math.Min(maxCrossingCost, baseBuildingCrossCost + addedCost + entity.Status.Health * healthToCostMultiplier);
    }

    public override bool AcceptEnRouteTile(TileContainer tile)
    {
        TileEntity en = tile.BuildingEntity;

        // A null primary ability skips the cast check. An empty preference list was turned into
        // null in the constructor.
        if (en != null && en.Status.Threat > 0 && (ability == null || abilities.CanCastToTarget(en, ability)) && EntityConfigUtils.TargetMatchesPreference(en, preferences))
        {
            return true;
        }

        return false;
    }
}
