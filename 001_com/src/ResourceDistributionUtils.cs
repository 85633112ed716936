using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Splits gold across storage buildings in near-equal shares, never exceeding any building's
/// goldStorage.
/// </summary>
public static class ResourceDistributionUtils
{
    /// <summary>
    /// Every finished gold-storage building is reset to its computed share, including zero, so
    /// existing gold in storages is overwritten rather than added to.
    /// </summary>
    public static void Distribute(TileWorld world, int goldAmount)
    {
        List<EntityResourceStorage> list = new List<EntityResourceStorage>();
        Dictionary<EntityResourceStorage, int> dictionary = new Dictionary<EntityResourceStorage, int>();
        foreach (TileEntity entity in world.Entities.Entities)
        {
            BuildingTemplate templateAsBuilding = entity.TemplateAsBuilding;
            // Buildings still under construction get no storage and no share.
            if (templateAsBuilding != null && templateAsBuilding.goldStorage > 0 && !entity.Building.BeingBuilt)
            {
                EntityResourceStorage entityResourceStorage = entity.FindComponent<EntityResourceStorage>();
                if (entityResourceStorage == null)
                {
                    entityResourceStorage = new EntityResourceStorage();
                    entity.AddComponent(entityResourceStorage);
                }
                list.Add(entityResourceStorage);
                // Seeding every storage with 0 makes the final pass write a value to all of them,
                // even ones that receive nothing.
                dictionary[entityResourceStorage] = 0;
            }
        }
        ResourceType resType = ResourceType.Gold;
        while (goldAmount > 0 && list.Count > 0)
        {
            // Share per round, at least 1 so small remainders still drain. Example: 10 gold over 3
            // storages gives 3 each, then the last 1 goes to the highest-index storage still open.
            int num = Mathf.Max(1, goldAmount / list.Count);
            // Iterates backwards because full storages are removed from the list inside the loop.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                EntityResourceStorage entityResourceStorage2 = list[i];
                int goldStorage = entityResourceStorage2.TemplateAsBuilding.goldStorage;
                int num2 = dictionary[entityResourceStorage2];
                // Capped by remaining gold, the round share and the storage's free space, so no
                // storage overflows.
                int num3 = Mathf.Min(goldAmount, Mathf.Min(num, goldStorage - num2));
                if (num3 > 0)
                {
                    dictionary[entityResourceStorage2] += num3;
                    num2 += num3;
                    TileLogger.Log(entityResourceStorage2, () => "gets " + num3 + " " + resType + ", total = " + num2);
                    goldAmount -= num3;
                }
                if (num2 >= goldStorage)
                {
                    list.Remove(entityResourceStorage2);
                }
            }
        }
        // Gold left over here means total capacity was smaller than the amount.
        if (goldAmount > 0)
        {
            Logger.WarnCh("tileworld", 18, "Failed to distribute resource, " + goldAmount + " left over.");
        }
        foreach (EntityResourceStorage key in dictionary.Keys)
        {
            key.Resources.Set(resType, dictionary[key]);
        }
    }

    /// <summary>
    /// Same equal-share split as Distribute, but over layout entities by template, producing a
    /// raidable record instead of touching live storages.
    /// </summary>
    public static RaidableTO CreateDistributedRaidable(VillageLayout layout, int goldAmount)
    {
        List<LayoutEntity> list = new List<LayoutEntity>();
        foreach (LayoutEntity entity in layout.entities)
        {
            if (entity.type == LayoutEntityType.Building)
            {
                BuildingTemplate buildingById = Config.Shared.GetBuildingById(entity.entityId);
                if (buildingById.goldStorage > 0)
                {
                    list.Add(entity);
                }
            }
        }
        RaidableTO raidableTO = new RaidableTO();
        List<object> list2 = new List<object>();
        while (goldAmount > 0 && list.Count > 0)
        {
            // Minimum of 1 per round keeps the loop progressing when gold is less than the
            // building count.
            int num = Mathf.Max(1, goldAmount / list.Count);
            RaidableBuildingTO raidableBuildingTO;
            Resource resource;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                LayoutEntity layoutEntity = list[i];
                BuildingTemplate buildingById2 = Config.Shared.GetBuildingById(layoutEntity.entityId);
                RaidableBuildingTO existingBuildingTO = list2.Find((object b) => ((RaidableBuildingTO)b).buildingId == layoutEntity.id) as RaidableBuildingTO;
                int num2 = Mathf.Min(goldAmount, Mathf.Min(num, buildingById2.goldStorage - ((existingBuildingTO != null) ? existingBuildingTO.resource[0].amount : 0)));
                // A zero share only occurs with goldStorage of 0, which the filter above excludes,
                // so this only guards bad config.
                if (num2 == 0)
                {
                    continue;
                }
                // Linear lookup of this building's record from earlier rounds so its single gold
                // entry accumulates across rounds.
                raidableBuildingTO = (list2.Find((object b) => ((RaidableBuildingTO)b).buildingId == layoutEntity.id) as RaidableBuildingTO);
                if (raidableBuildingTO == null)
                {
                    raidableBuildingTO = new RaidableBuildingTO();
                    list2.Add(raidableBuildingTO);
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
                resource.amount += num2;
                goldAmount -= num2;
                // Full buildings drop out so later rounds spread the rest over those with space.
                if (resource.amount >= buildingById2.goldStorage)
                {
                    list.Remove(layoutEntity);
                }
            }
        }
        raidableTO.buildings = list2.Select((object o) => (RaidableBuildingTO)o).ToArray();
        if (goldAmount > 0)
        {
            Logger.WarnCh("tileworld", 18, "Failed to distribute raidable resource, " + goldAmount + " left over.");
        }
        return raidableTO;
    }

    /// <summary>
    /// Builds a per-building report of what a raid took: stolen = original amount minus what the
    /// storage still holds.
    /// </summary>
    public static RaidableTO CreateRaided(RaidableTO raidable, TileWorld world)
    {
        RaidableTO raidableTO = new RaidableTO();
        // A null raidable yields an empty report rather than null.
        if (raidable == null)
        {
            return raidableTO;
        }
        List<object> list = new List<object>();
        foreach (RaidableBuildingTO building in raidable.buildings)
        {
            RaidableBuildingTO raidableBuildingTO = new RaidableBuildingTO();
            list.Add(raidableBuildingTO);
            raidableBuildingTO.buildingId = building.buildingId;
            raidableBuildingTO.type = building.type;
            // Shares the original resource array, not a copy; only stolen gets new objects.
            raidableBuildingTO.resource = building.resource;
            int id = building.buildingId;
            TileEntity tileEntity = world.Entities.Entities.Find((TileEntity e) => e.Id == id);
            // If the building no longer exists or has no storage, the full original amount counts
            // as stolen.
            EntityResourceStorage entityResourceStorage = (tileEntity != null) ? tileEntity.FindComponent<EntityResourceStorage>() : null;
            Resource[] resource = building.resource;
            foreach (Resource resource2 in resource)
            {
                Resource resource3 = ConfigUtils.CreateResource(resource2.type, resource2.amount);
                ArrayUtils.AddToArray(ref raidableBuildingTO.stolen, resource3);
                if (entityResourceStorage != null)
                {
                    // Example: 500 gold placed, storage now holds 320, stolen is 180.
                    resource3.amount -= entityResourceStorage.Resources.Get(resource2.type);
                }
            }
        }
        raidableTO.buildings = list.Select((object o) => (RaidableBuildingTO)o).ToArray();
        return raidableTO;
    }
}
