using UnityEngine;

/// <summary>
/// PlayerPrefs kept apart per server environment: each key is stored as "environment.key", so
/// switching environment gives a separate set of values. The environment itself is a plain
/// PlayerPrefs value.
/// </summary>
public static class EnvironmentPrefs
{
    private const string ENVIRONMENT_KEY = "Environment";
    private const string DEFAULT_ENVIRONMENT = "rivalkingdoms";

    public static string environment
    {
        get { return PlayerPrefs.GetString(ENVIRONMENT_KEY, DEFAULT_ENVIRONMENT); }
        set { PlayerPrefs.SetString(ENVIRONMENT_KEY, value); }
    }

    private static string Key(string key)
    {
        return environment + "." + key;
    }

    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(Key(key));
    }

    public static void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(Key(key));
    }

    public static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(Key(key), defaultValue);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(Key(key), value);
    }

    /// <summary>
    /// Longs are kept as their decimal string, as PlayerPrefs has no long values.
    /// </summary>
    public static long GetLong(string key, long defaultValue)
    {
        long value;
        string stored = PlayerPrefs.GetString(Key(key), null);
        return long.TryParse(stored, out value) ? value : defaultValue;
    }

    public static void SetLong(string key, long value)
    {
        PlayerPrefs.SetString(Key(key), value.ToString());
    }

    public static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(Key(key), defaultValue);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(Key(key), value);
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
