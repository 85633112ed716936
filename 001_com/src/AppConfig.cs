using System;

/// <summary>
/// Build settings and the server settings of each environment. Selected() gives the settings of
/// the environment in EnvironmentPrefs, or the first one when none has its name. The servers of
/// every environment are on this machine (127.0.0.1).
/// </summary>
public static class AppConfig
{
    /// <summary>
    /// Off: every asset is built into the app (Resources), and no bundle is downloaded.
    /// </summary>
    public static bool ASSET_BUNDLES = false;

    public class NetworkConfig
    {
        public string host;
        public int port;
    }

    public class SwrveConfig
    {
        public bool enabled;
        public int gameId;
        public string apiKey;
    }

    public class EnvConfig
    {
        public string name;
        public string group;
        public string logEnv;
        public string cmsDownloadUrl;
        public string cmsDiffUrl;
        public NetworkConfig networkConfig;
        public SwrveConfig swrveConfig;
    }

    public static EnvConfig[] envConfigs = new EnvConfig[]
    {
        new EnvConfig
        {
            name = "rivalkingdoms",
            group = "rivalkingdoms",
            logEnv = "rivalkingdoms",
            cmsDownloadUrl = "http://127.0.0.1:8080/cms/[CONFIG]/",
            cmsDiffUrl = "http://127.0.0.1:8080/cmsdiff/[CONFIG]/",
            networkConfig = new NetworkConfig { host = "127.0.0.1", port = 8000 },
            swrveConfig = new SwrveConfig { enabled = false }
        }
    };

    public static EnvConfig Selected()
    {
        string environment = EnvironmentPrefs.environment;
        EnvConfig selected = Array.Find(envConfigs, env => env.name == environment);
        return selected ?? envConfigs[0];
    }
}
