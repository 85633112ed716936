/*
 * Spreads an amount of gold across gold-storing buildings in repeated even rounds, each capped by
 * a building's storage. The result goes either onto storage components in a live tile world or
 * into a raidable transfer object built from a layout. A raidable can also be compared with a
 * world to work out what was stolen. Gold that fits nowhere is logged as a warning and dropped.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class ResourceDistributionUtils
{
    public static void Distribute(TileWorld world, int goldAmount)
    {
        List<EntityResourceStorage> openStorages = new List<EntityResourceStorage>();
        Dictionary<EntityResourceStorage, int> storedByStorage = new Dictionary<EntityResourceStorage, int>();
        // Only completed buildings with a positive goldStorage take part; each gets a storage
        // component if it lacks one, and its total starts at zero.
        foreach (TileEntity entity in world.Entities.Entities)
        {
            BuildingTemplate templateAsBuilding = entity.TemplateAsBuilding;
            if (templateAsBuilding != null && templateAsBuilding.goldStorage > 0 && !entity.Building.BeingBuilt)
            {
                EntityResourceStorage entityResourceStorage = entity.FindComponent<EntityResourceStorage>();
                if (entityResourceStorage == null)
                {
                    entityResourceStorage = new EntityResourceStorage();
                    entity.AddComponent(entityResourceStorage);
                }
                openStorages.Add(entityResourceStorage);
                storedByStorage[entityResourceStorage] = 0;
            }
        }
        ResourceType resType = ResourceType.Gold;
        while (goldAmount > 0 && openStorages.Count > 0)
        {
            // Each round gives every open storage an equal share of what is left, at least 1 so
            // small amounts still move. E.g. 10 gold over caps 5, 5 and 2: share 3 fills the last
            // storage to 2 and gives 3 to each of the others, then the remaining 2 over two
            // storages gives share 1 each, ending at 4, 4 and 2.
            int share = Mathf.Max(1, goldAmount / openStorages.Count);
            // Iterating backwards lets full storages be removed without skipping the ones not yet
            // visited.
            for (int i = openStorages.Count - 1; i >= 0; i--)
            {
                EntityResourceStorage storage = openStorages[i];
                int goldStorage = storage.TemplateAsBuilding.goldStorage;
                int stored = storedByStorage[storage];
                int added = Mathf.Min(goldAmount, Mathf.Min(share, goldStorage - stored));
                if (added > 0)
                {
                    storedByStorage[storage] += added;
                    stored += added;
                    TileLogger.Log(storage, () => "gets " + added + " " + resType + ", total = " + stored);
                    goldAmount -= added;
                }
                if (stored >= goldStorage)
                {
                    openStorages.Remove(storage);
                }
            }
        }
        if (goldAmount > 0)
        {
            // Gold is left over when every storage is full, or when no building qualifies.
            Logger.WarnCh("tileworld", ErrorCodes.ResourceDistribution, "Failed to distribute resource, " + goldAmount + " left over.");
        }
        // Each storage's gold is set to its distributed total only after all rounds, replacing
        // what it held before.
        foreach (EntityResourceStorage key in storedByStorage.Keys)
        {
            key.Resources.Set(resType, storedByStorage[key]);
        }
    }

    public static RaidableTO CreateDistributedRaidable(VillageLayout layout, int goldAmount)
    {
        List<LayoutEntity> openEntities = new List<LayoutEntity>();
        // Candidates are buildings whose template stores gold; unlike Distribute, no build-state
        // check applies.
        foreach (LayoutEntity entity in layout.entities)
        {
            if (entity.type == LayoutEntityType.Building)
            {
                BuildingTemplate template = Config.Shared.GetBuildingById(entity.entityId);
                if (template.goldStorage > 0)
                {
                    openEntities.Add(entity);
                }
            }
        }
        RaidableTO raidableTO = new RaidableTO();
        List<object> buildingTOs = new List<object>();
        while (goldAmount > 0 && openEntities.Count > 0)
        {
            // Same rounds as Distribute, but totals live in the Resource of each building's
            // transfer object, which is created with zero gold on its first share.
            int share = Mathf.Max(1, goldAmount / openEntities.Count);
            RaidableBuildingTO raidableBuildingTO;
            Resource resource;
            for (int i = openEntities.Count - 1; i >= 0; i--)
            {
                LayoutEntity layoutEntity = openEntities[i];
                BuildingTemplate template = Config.Shared.GetBuildingById(layoutEntity.entityId);
                RaidableBuildingTO existingBuildingTO = buildingTOs.Find((object b) => ((RaidableBuildingTO)b).buildingId == layoutEntity.id) as RaidableBuildingTO;
                int added = Mathf.Min(goldAmount, Mathf.Min(share, template.goldStorage - ((existingBuildingTO != null) ? existingBuildingTO.resource[0].amount : 0)));
                // A building with nothing to add this round gets no transfer object yet.
                if (added == 0)
                {
                    continue;
                }
                raidableBuildingTO = (buildingTOs.Find((object b) => ((RaidableBuildingTO)b).buildingId == layoutEntity.id) as RaidableBuildingTO);
                if (raidableBuildingTO == null)
                {
                    raidableBuildingTO = new RaidableBuildingTO();
                    buildingTOs.Add(raidableBuildingTO);
                    raidableBuildingTO.buildingId = (int)layoutEntity.id;
                    resource = ConfigUtils.CreateResource(ResourceType.Gold, 0);
                    raidableBuildingTO.resource = new Resource[]
                    {
                        resource
                    };
                }
                else
                {
                    resource = raidableBuildingTO.resource[0];
                }
                resource.amount += added;
                goldAmount -= added;
                // A building whose total reaches its template capacity leaves the open list.
                if (resource.amount >= template.goldStorage)
                {
                    openEntities.Remove(layoutEntity);
                }
            }
        }
        raidableTO.buildings = buildingTOs.Select((object o) => (RaidableBuildingTO)o).ToArray();
        if (goldAmount > 0)
        {
            Logger.WarnCh("tileworld", ErrorCodes.ResourceDistribution, "Failed to distribute raidable resource, " + goldAmount + " left over.");
        }
        return raidableTO;
    }

    public static RaidableTO CreateRaided(RaidableTO raidable, TileWorld world)
    {
        RaidableTO raidableTO = new RaidableTO();
        // A null raidable gives an empty result.
        if (raidable == null)
        {
            return raidableTO;
        }
        List<object> buildingTOs = new List<object>();
        foreach (RaidableBuildingTO building in raidable.buildings)
        {
            RaidableBuildingTO raidableBuildingTO = new RaidableBuildingTO();
            buildingTOs.Add(raidableBuildingTO);
            raidableBuildingTO.buildingId = building.buildingId;
            raidableBuildingTO.type = building.type;
            // The placed resources are carried over by array reference, not copied.
            raidableBuildingTO.resource = building.resource;
            int id = building.buildingId;
            TileEntity tileEntity = world.Entities.Entities.Find((TileEntity e) => e.Id == id);
            EntityResourceStorage entityResourceStorage = (tileEntity != null) ? tileEntity.FindComponent<EntityResourceStorage>() : null;
            Resource[] resource = building.resource;
            foreach (Resource placed in resource)
            {
                // The stolen amount starts at the placed amount and is reduced by what the
                // matching entity's storage still holds. Without such an entity or storage, the
                // whole placed amount counts; e.g. 300 placed with 120 left gives 180.
                Resource stolenResource = ConfigUtils.CreateResource(placed.type, placed.amount);
                ArrayUtils.AddToArray(ref raidableBuildingTO.stolen, stolenResource);
                if (entityResourceStorage != null)
                {
                    stolenResource.amount -= entityResourceStorage.Resources.Get(placed.type);
                }
            }
        }
        raidableTO.buildings = buildingTOs.Select((object o) => (RaidableBuildingTO)o).ToArray();
        return raidableTO;
    }
}
