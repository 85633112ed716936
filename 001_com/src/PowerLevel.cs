/*
 * Rates a tile world's strength from its buildings. Offensive power multiplies the summed squad
 * power of banner-providing buildings by a rank-weighted troop power. Defensive power sums the
 * defensive power of targetable buildings. All methods are static and only read the world.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class PowerLevel
{
    public static float GetOffensivePower(TileWorld world)
    {
        return GetSquadPower(world) * GetTroopPower(world);
    }

    public static float GetTroopPower(TileWorld world)
    {
        var buildingsEnumerable = world.Entities.IterateBuildings();
        // Every building yields one entry, so a building without a troop template adds a 0 that
        // still takes a rank slot.
        var sortedOffensivePowers = buildingsEnumerable.Select(
            building => {
                TroopTemplate temp = building.TemplateAsBuilding.providesTroop;
                return temp != null ? temp.offensivePower : 0;
            }).ToList(); // ToList so can do Sort
        // Descending order puts the strongest troop at index 0.
        sortedOffensivePowers.Sort(delegate(int a, int b) { return b - a; });

        // weighting: the highest power is 50%, second is 30%, lowest is 20%
        if (sortedOffensivePowers.Count > 2)
        {
            // Example: powers 10, 6, 4, 0 give 10*0.5 + 6*0.3 + 4*0.2 = 7.6; entries after the
            // third are ignored.
            return GetPower(0, sortedOffensivePowers) * 0.5f +
                GetPower(1, sortedOffensivePowers) * 0.3f +
                GetPower(2, sortedOffensivePowers) * 0.2f;
        }
        else if (sortedOffensivePowers.Count > 1)
        {
            // With exactly two entries both weigh equally, e.g. 10 and 6 give 8.
            return (GetPower(0, sortedOffensivePowers) + GetPower(1, sortedOffensivePowers)) / 2.0f;
        }
        else if (sortedOffensivePowers.Count > 0)
        {
            return GetPower(0, sortedOffensivePowers);
        }
        else
        {
            return 0;
        }
    }

    /**
     * position: zero based index of rank
     */
    public static float GetPower(int position, List<int> offensivePowers)
    {
        if (position > offensivePowers.Count())
        {
            return offensivePowers.Last();
        }
        else
        {
            return offensivePowers[position];
        }
    }

    public static float GetSquadPower(TileWorld world)
    {
        float power = 0f;
        // An exception while reading buildings is logged, and the sum gathered so far is returned.
        try
        {
            var buildingsEnumerable = world.Entities.IterateBuildings();
            foreach (EntityBuilding building in buildingsEnumerable)
            {
                BannerTemplate squad = building.ProvidesBanner;
                if (squad != null)
                {
                    power = power + squad.squadPower;
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return power;
    }


    public static float GetDefensivePower(TileWorld world)
    {
        float total = 0;
        world.Entities.ForEachTargetableBuilding(delegate (EntityBuilding building)
        {
            total += building.TemplateAsBuilding.defensivePower;
            return true;
        });
        return total;
    }
}
