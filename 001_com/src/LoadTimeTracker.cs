using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Times named stretches of loading. Debug records are only logged and kept for the report;
/// analytic records are also handed to AnalyticsDelegate with the seconds taken.
/// </summary>
public static class LoadTimeTracker
{
    public static Action<string, float> AnalyticsDelegate;

    private static readonly Dictionary<string, DateTime> started = new Dictionary<string, DateTime>();
    private static readonly List<KeyValuePair<string, float>> finished = new List<KeyValuePair<string, float>>();

    /// <summary>
    /// logStart: also write a line when the record starts.
    /// </summary>
    public static void StartDebugRecord(string name, bool logStart = false)
    {
        started[name] = DateTime.UtcNow;
        if (logStart)
        {
            Logger.InfoCh("loadtime", "Start " + name);
        }
    }

    public static void EndDebugRecord(string name)
    {
        End(name);
    }

    public static void StartAnalyticRecord(string name)
    {
        started[name] = DateTime.UtcNow;
    }

    public static void EndAnalyticRecord(string name)
    {
        float seconds;
        if (End(name, out seconds) && AnalyticsDelegate != null)
        {
            AnalyticsDelegate(name, seconds);
        }
    }

    /// <summary>
    /// One line per finished record, in the order they finished; clear forgets them afterwards.
    /// </summary>
    public static string GetLoadTimesReport(bool clear)
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Load times (s):");
        foreach (KeyValuePair<string, float> record in finished)
        {
            sb.AppendLine(record.Key + "\t" + record.Value.ToString("0.000"));
        }
        if (clear)
        {
            finished.Clear();
        }
        return sb.ToString();
    }

    private static bool End(string name)
    {
        float ignore;
        return End(name, out ignore);
    }

    private static bool End(string name, out float seconds)
    {
        DateTime start;
        seconds = 0f;
        if (!started.TryGetValue(name, out start))
        {
            return false;
        }
        started.Remove(name);
        seconds = (float)(DateTime.UtcNow - start).TotalSeconds;
        finished.Add(new KeyValuePair<string, float>(name, seconds));
        Logger.InfoCh("loadtime", name + " took " + seconds.ToString("0.000") + "s");
        return true;
    }
}
