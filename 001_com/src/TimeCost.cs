/*
 * Converts a duration into a whole-number gem price for skipping time. A free allowance is
 * subtracted first, and each whole week then costs a flat rate. The rest is priced by its largest
 * unit, rising linearly from that unit's base cost towards the next unit's cost. The total is
 * rounded up.
 */
using System;

using com.torvinex.wolf.config;

public class TimeCost
{
    public static int GetCostForTime(Int32 totalSeconds)
    {
        return GetCostForTime(Config.Shared, totalSeconds);
    }

    public static int GetCostForTime(TimeSpan time)
    {
        return GetCostForTime(Config.Shared, time);
    }

    public static int GetCostForTime(GameConfig gameConfig, Int32 totalSeconds)
    {
        return GetCostForTime(gameConfig, new TimeSpan(0, 0, totalSeconds));
    }

    public static int GetCostForTime(GameConfig gameConfig, TimeSpan time)
    {
        // The free allowance is inclusive: a duration equal to it costs nothing.
        if (time.TotalSeconds <= gameConfig.globals.timeSkipFreeSecs)
            return 0;

        TimeSpan nonFreeTime = time.Subtract(new TimeSpan(0, 0, System.Convert.ToInt32(gameConfig.globals.timeSkipFreeSecs)));

        Int32 hours = (Int32)nonFreeTime.TotalHours;
        Int32 weeks = hours / (24 * 7);
        hours = hours - (weeks * 24 * 7);
        Int32 days = hours / 24;
        hours = hours - (days * 24);
        Int32 remHours = hours;
        Int32 mins = nonFreeTime.Minutes;
        Int32 secs = nonFreeTime.Seconds;

        float weekCost = gameConfig.globals.timeSkipWeek;
        float dayCost = gameConfig.globals.timeSkipDay;
        float hourCost = gameConfig.globals.timeSkipHour;
        float minCost = gameConfig.globals.timeSkipMin;

        float gemCost = 0.0f;

        if (weeks >= 1)
        {
            gemCost = gemCost + (weekCost * weeks);
        }

        if (days >= 1)
        {
            // Example: 2 days 12 hours gives 2.5, so the price adds dayCost + (weekCost - dayCost)
            // / 6 * 1.5; the slope meets weekCost at 7 days, where a full week takes over.
            float decDays = days + (remHours / 24.0f) + (mins / (24.0f * 60.0f)) + (secs / (24.0f * 60.0f * 60.0f));
            gemCost = gemCost + dayCost;
            decDays = decDays - 1.0f;
            gemCost = gemCost + ((weekCost - dayCost) / 6.0f) * decDays;
        }
        else if (remHours >= 1)
        {
            float decRemHours = remHours + (mins / 60.0f) + (secs / (60.0f * 60.0f));
            gemCost = gemCost + hourCost;
            decRemHours = decRemHours - 1.0f;
            // Dividing by 23 makes 24 hours meet dayCost, just as dividing by 59 below makes 60
            // minutes meet hourCost.
            gemCost = gemCost + ((dayCost - hourCost) / 23.0f) * decRemHours;
        }
        else if (mins >= 1)
        {
            float decMins = mins + (secs / 60.0f);
            gemCost = gemCost + minCost;
            decMins = decMins - 1.0f;
            gemCost = gemCost + ((hourCost - minCost) / 59.0f) * decMins;
        }
        else if (secs >= 1)
        {
            // Under a minute, seconds are charged pro rata up to minCost.
            gemCost = gemCost + ((minCost / 60.0f) * secs);
        }

        Int32 gemCostInt = (Int32)Math.Ceiling(gemCost);

        if (gemCostInt < 0)
            gemCostInt = 0;

        return gemCostInt;
    }
}
