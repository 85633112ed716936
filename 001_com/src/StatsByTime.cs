using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.model;

public class StatsByTime
{
    /// <summary>
    /// Keys are midnight dates, one map per day.
    /// </summary>
    public Dictionary<DateTime, StatsMap> statsByTime = new Dictionary<DateTime, StatsMap>();

    public void PopulateFromTO(ICollection<StatsByTimeTO> statsByTimeCollectionTo)
    {
        foreach (StatsByTimeTO statsByTimeTo in statsByTimeCollectionTo)
        {
            StatsMap statsMap = new StatsMap();
            statsMap.PopulateFromTO(statsByTimeTo.stat);
            // Throws if two entries convert to the same time or the key already exists.
            statsByTime.Add(DateUtils.UnixTimeStampToDateTime(statsByTimeTo.time), statsMap);
        }
    }

    /// <summary>
    /// Increment a stat value by an amount for current date
    /// </summary>
    public void IncrementStat(string statName, int amount)
    {
        DateTime currentDate = Wolf.BasicServerTime.Instance.GetCurrentTime();
        // Drops the time of day so every increment on the same calendar day goes into one bucket.
        DateTime statsByDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 0, 0, 0, 0);  //set time to zero
        StatsMap statsMap = null;
        if (!statsByTime.TryGetValue(statsByDate, out statsMap))
        {
            statsMap = new StatsMap();
            statsByTime.Add(statsByDate, statsMap);
        }

        statsMap.IncrementStat(statName, amount);
    }

    /// <summary>
    /// get a stat value for a stat
    /// </summary>
    /// <param name="sumAcrossDays">default of 7, means last 7 days</param>
    public int GetStat(string statName, int sumAcrossDays = 7)
    {
        DateTime currentDate = Wolf.BasicServerTime.Instance.GetCurrentTime();
        // Keeps day buckets strictly after now minus N days. At 15:00, N=7 covers the last seven
        // midnights, including today.
        DateTime startDate = currentDate.AddDays(-sumAcrossDays); //added days are negative
        int totalValue = 0;

        foreach (DateTime statsByDate in statsByTime.Keys)
        {
            if (statsByDate > startDate)
            {
                //sum the values
                totalValue += statsByTime[statsByDate].GetStat(statName);
            }
        }

        return totalValue;
    }

    /// <summary>
    /// get a stat value for a stat
    /// total includes start date and excludes the end date
    /// </summary>
    public int GetStat(string statName, DateTime startDate, DateTime endDate)
    {
        int totalValue = 0;

        foreach (DateTime statsByDate in statsByTime.Keys)
        {
            if (statsByDate >= startDate && statsByDate < endDate)
            {
                //sum the values
                totalValue += statsByTime[statsByDate].GetStat(statName);
            }
        }

        return totalValue;
    }

    /// <summary>
    /// Timestamps go out through the millisecond converter.
    /// </summary>
    public ICollection<StatsByTimeTO> Values()
    {
        ICollection<StatsByTimeTO> returnList = new List<StatsByTimeTO>();

        foreach (DateTime date in statsByTime.Keys)
        {
            StatsMap statsMap = statsByTime[date];
            StatsByTimeTO statsByTimeTo = new StatsByTimeTO();
            statsByTimeTo.time = DateUtils.DateTimeToUnixMSTimestamp(date);
            ArrayUtils.AddToArray(ref statsByTimeTo.stat, statsMap.Values().ToArray());
            returnList.Add(statsByTimeTo);
        }

        return returnList;
    }
}
