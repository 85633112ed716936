/*
 * Static switch for tile-world debug logging. Messages come from delegates that are only invoked
 * when Enabled is on, so a disabled logger never builds the string. Entity messages can be
 * narrowed to EntitiesFilter and are prefixed with the entity's ToString. Navigation messages also
 * need NavEnabled.
 */
using System;
using System.Collections.Generic;

public class TileLogger
{
    public delegate string TileLogHandler();

    /// <summary>
    /// Compilation symbol that turns on the [Conditional] tile logging calls; without it they are
    /// left out of the build.
    /// </summary>
    public const string LOG_CONDITIONS = "TILE_LOGGING";

    public static bool Enabled = false;
    public static bool NavEnabled = true;

    public static readonly List<TileEntity> EntitiesFilter = new List<TileEntity>();

    public static void Log(TileLogHandler handler)
    {
        if (Enabled && handler != null)
        {
            string message = handler();
            // A handler may return null to skip the message.
            if (message != null)
            {
                Logger.LogCh("tileworld", message);
            }
        }
    }

    public static void Log(EntityComponent component, TileLogHandler handler)
    {
        Log(component.Entity, handler);
    }

    public static void Log(TileEntity entity, TileLogHandler handler)
    {
        if (Enabled && handler != null)
        {
            // An empty filter lets every entity through.
            if (EntitiesFilter.Count == 0 || EntitiesFilter.Contains(entity))
            {
                string message = handler();
                if (message != null)
                {
                    Logger.LogCh("tileworld", entity + " " + message);
                }
            }
        }
    }

    public static void LogNav(EntityComponent component, TileLogHandler handler)
    {
        if(NavEnabled)
        {
            Log(component.Entity, handler);
        }
    }

    public static void LogNav(TileEntity entity, TileLogHandler handler)
    {
        if (NavEnabled)
        {
            Log(entity, handler);
        }
    }
}
