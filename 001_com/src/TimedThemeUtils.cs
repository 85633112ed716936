using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

/// <summary>
/// The timed themes (Halloween, Christmas, ...) of the live config: which are running now, and the
/// themed home canvas, brightness, loading screen and furniture colour they bring. A theme runs
/// from its start time (inclusive) to its end time (exclusive), in server milliseconds, when it is
/// live, or in staging for debug players. The player can turn theming off in the settings.
/// </summary>
public static class TimedThemeUtils
{
    public static TimedTheme[] GetAllThemes()
    {
        return Config.LiveConfig.timedThemes;
    }

    public static bool ThemingEnabled()
    {
        return DeviceSettings.ThemesEnabled;
    }

    public static bool IsThemeDateValid(TimedTheme theme, ulong now)
    {
        return now >= theme.startTime && now < theme.endTime;
    }

    public static bool IsThemeActive(TimedTheme theme, ulong now, bool isDebug)
    {
        if (!IsThemeDateValid(theme, now))
        {
            return false;
        }
        return theme.liveStatus == LiveStatus.Live || (theme.liveStatus == LiveStatus.Staging && isDebug);
    }

    public static List<TimedThemeType> GetActiveThemeTypes()
    {
        List<TimedThemeType> types = new List<TimedThemeType>();
        foreach (TimedTheme theme in GetActiveThemes())
        {
            if (!types.Contains(theme.themeType))
            {
                types.Add(theme.themeType);
            }
        }
        return types;
    }

    /// <summary>
    /// The canvas's prefab for the first running theme that has one, else its own prefab.
    /// </summary>
    public static UnityAsset GetThemedPrefab(CanvasConfig canvasConfig)
    {
        if (ThemingEnabled() && canvasConfig.themedCanvases != null)
        {
            List<TimedThemeType> activeTypes = GetActiveThemeTypes();
            foreach (ThemedCanvasConfig themed in canvasConfig.themedCanvases)
            {
                if (themed != null && activeTypes.Contains(themed.themeType) && themed.prefab != null)
                {
                    return themed.prefab;
                }
            }
        }
        return canvasConfig.prefab;
    }

    /// <summary>
    /// The level brightness of the first running theme; 1 with none.
    /// </summary>
    public static float GetThemeBrightness()
    {
        foreach (TimedTheme theme in GetActiveThemes())
        {
            return theme.levelBrightness;
        }
        return 1f;
    }

    /// <summary>
    /// Remembers the running theme types, so the next start's loading screen can show them before
    /// the live config is loaded.
    /// </summary>
    public static void SaveCurrentTimedThemes()
    {
        List<string> names = GetActiveThemeTypes().ConvertAll(t => t.ToString());
        DeviceSettings.LastUsedTimedThemes = string.Join(",", names.ToArray());
    }

    public static UnityAsset GetLoadingScreenForLastUsedTheme()
    {
        if (!ThemingEnabled())
        {
            return null;
        }
        foreach (string name in DeviceSettings.LastUsedTimedThemes.Split(','))
        {
            TimedThemeGameConfig themeConfig = GetThemeConfig(name);
            if (themeConfig != null && themeConfig.loadingScreen != null)
            {
                return themeConfig.loadingScreen;
            }
        }
        return null;
    }

    public static Color? GetUnderConstructionFurnitureBGColor()
    {
        if (ThemingEnabled())
        {
            foreach (TimedThemeType type in GetActiveThemeTypes())
            {
                TimedThemeGameConfig themeConfig = GetThemeConfig(type.ToString());
                if (themeConfig != null)
                {
                    return CmsConverter.ParseColor(themeConfig.upgradeFurnitureBGColour);
                }
            }
        }
        return null;
    }

    private static List<TimedTheme> GetActiveThemes()
    {
        List<TimedTheme> active = new List<TimedTheme>();
        TimedTheme[] themes = GetAllThemes();
        if (!ThemingEnabled() || themes == null)
        {
            return active;
        }
        ulong now = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        bool isDebug = Session.HasInstance && Session.Instance.Profile != null && Session.Instance.Profile.IsDebug;
        foreach (TimedTheme theme in themes)
        {
            if (theme != null && IsThemeActive(theme, now, isDebug))
            {
                active.Add(theme);
            }
        }
        return active;
    }

    private static TimedThemeGameConfig GetThemeConfig(string themeTypeName)
    {
        Globals globals = Config.Globals;
        if (globals == null || globals.timedThemes == null)
        {
            return null;
        }
        foreach (TimedThemeGameConfig themeConfig in globals.timedThemes)
        {
            if (themeConfig != null && themeConfig.themeType.ToString() == themeTypeName)
            {
                return themeConfig;
            }
        }
        return null;
    }
}
