/*
 * Stat counters keyed by id. The map holds the StatTO objects themselves, so updates change them
 * in place and Values hands back those same objects.
 */
using System.Collections.Generic;

using com.torvinex.wolf.model;

public class StatsMap
{
    private Dictionary<string, StatTO> statsById = new Dictionary<string, StatTO>();

    public void PopulateFromTO(ICollection<StatTO> stats)
    {
        foreach (StatTO statTo in stats)
        {
            // Dictionary.Add throws on a duplicate id, including one already set by SetStat or
            // IncrementStat.
            statsById.Add(statTo.id, statTo);
        }
    }

    public int GetStat(string statId)
    {
        // Absent ids read as 0.
        return (statsById.ContainsKey(statId)) ? statsById[statId].value : 0;
    }

    public bool Contains(string statId)
    {
        return (statsById.ContainsKey(statId));
    }

    public void SetStat(string statId, int amount)
    {
        if (statsById.ContainsKey(statId))
        {
            statsById[statId].value = amount;
        }
        else
        {
            statsById.Add(statId, new StatTO() { id = statId, value = amount });
        }
    }

    public void IncrementStat(string statId, int amount)
    {
        if (statsById.ContainsKey(statId))
        {
            statsById[statId].value += amount;
        }
        else
        {
            // A missing stat starts at amount: incrementing an absent id by 3 yields 3.
            statsById.Add(statId, new StatTO() { id = statId, value = amount });
        }
    }

    public ICollection<StatTO> Values()
    {
        return statsById.Values;
    }
}
