/*
 * Keeps a player's counters in two stores: running totals by stat id and time-bucketed increments
 * used for changes over a period. AddStat updates both, while SetStat overwrites only the total,
 * so a set value does not show in GetStatChange. PreStatChange fires before either kind of change.
 * Loading replaces both stores, and saving clears and refills the PlayerTO arrays.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

public class PlayerStats:PlayerComponent {
	public event Action PreStatChange;

    StatsMap statsByID = new StatsMap();
    StatsByTime statsByTime = new StatsByTime();

    /// <summary>
    /// Fresh stores are built before loading, so nothing from an earlier load survives.
    /// </summary>
    public override void PopulateFromTO(PlayerTO to) {
        statsByID = new StatsMap();
        statsByID.PopulateFromTO(to.stats);
        statsByTime = new StatsByTime();
        statsByTime.PopulateFromTO(to.statsByTime);
    }

    /// <summary>
    /// Clearing first keeps repeated saves into the same PlayerTO from piling up entries.
    /// </summary>
    public override void PopulateToTO(PlayerTO to) {
        ArrayUtils.ClearArray(ref to.stats);
        ArrayUtils.AddToArray(ref to.stats, statsByID.Values().ToArray());
        ArrayUtils.ClearArray(ref to.statsByTime);
        ArrayUtils.AddToArray(ref to.statsByTime, statsByTime.Values().ToArray());
    }
    
    /// <summary>
    /// A null PlayerStat gives 0 without any lookup.
    /// </summary>
    public int GetStat(PlayerStat stat) {
        return stat != null ? GetStat(stat.id) : 0;
    }
    
    public int GetStat(string statId) {
        ValidateStatId(statId);
        return statsByID.GetStat(statId);
    }

    /// <summary>
    /// A null stat gives 0; otherwise the string overload is used with the same day count.
    /// </summary>
    public int GetStatChange(PlayerStat stat, int sumAcrossDays = 7) {
        return stat != null ? GetStatChange(stat.id, sumAcrossDays) : 0;
    }

    public int GetStatChange(string statName, DateTime startDate, DateTime endDate) {
        ValidateStatId(statName);
        return statsByTime.GetStat(statName, startDate, endDate);
    }
    
    public int GetStatChange(string statName, int sumAcrossDays = 7) {
        ValidateStatId(statName);
        return statsByTime.GetStat(statName, sumAcrossDays);
    }
    
    public void AddStat(string statId, int value = 1) {
        ValidateStatId(statId);

        // Listeners run before the value changes, so they can still read the old value.
        if (PreStatChange != null) {
            PreStatChange();
        }

        statsByID.IncrementStat(statId, value);
        statsByTime.IncrementStat(statId, value);
    }

    public void SetStat(string statId, int value) {
        ValidateStatId(statId);

        if (PreStatChange != null) {
            PreStatChange();
        }

        statsByID.SetStat(statId, value);
    }
    public static void ValidateStatId(string statId) {
	}
}
