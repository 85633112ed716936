using raksha;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.newsconfig;

/// <summary>
/// Static access to the game's config handles. Every handle is created on first use and shares one
/// root, so records of one config can find the tables of another through GetDb; the handles load
/// their data themselves (cache, then baked, then empty).
/// </summary>
public static class Config
{
    private static RakshaRoot root;
    private static GameConfigHandle gameHandle;
    private static LiveConfigHandle liveHandle;
    private static LangConfigHandle langHandle;
    private static NewsConfigHandle newsHandle;

    public static RakshaRoot Root
    {
        get
        {
            if (root == null)
            {
                root = new RakshaRoot();
            }
            return root;
        }
    }

    public static GameConfigHandle GameHandle
    {
        get
        {
            if (gameHandle == null)
            {
                gameHandle = new GameConfigHandle(Root);
            }
            return gameHandle;
        }
    }

    public static LiveConfigHandle LiveHandle
    {
        get
        {
            if (liveHandle == null)
            {
                liveHandle = new LiveConfigHandle(Root);
            }
            return liveHandle;
        }
    }

    public static LangConfigHandle LangHandle
    {
        get
        {
            if (langHandle == null)
            {
                langHandle = new LangConfigHandle(Root);
            }
            return langHandle;
        }
    }

    public static NewsConfigHandle NewsHandle
    {
        get
        {
            if (newsHandle == null)
            {
                newsHandle = new NewsConfigHandle(Root);
            }
            return newsHandle;
        }
    }

    public static GameConfig Shared { get { return GameHandle.Data; } }

    public static GameConfig SharedBaked { get { return GameHandle.BakedConfig; } }

    public static Globals Globals { get { return Shared.globals; } }

    public static UIConfig UIConfig { get { return Shared.uiConfig; } }

    public static BattleConfig WorldConfig { get { return Shared.battleConfig; } }

    public static VideoConfig VideoConfig { get { return Shared.videoConfig; } }

    public static DeviceConfig DeviceConfig
    {
        get
        {
            // Globals without a device block read as the device defaults.
            Globals globals = Globals;
            if (globals == null || globals.deviceConfig == null)
            {
                return new DeviceConfig();
            }
            return globals.deviceConfig;
        }
    }

    public static LiveConfig LiveConfig { get { return LiveHandle.Data; } }

    public static LangConfig LangConfig { get { return LangHandle.Data; } }

    public static NewsConfig NewsConfig { get { return NewsHandle.Data; } }

    public static UnityAssetBundle[] UnityAssetBundles { get { return Shared.unityAssetBundles; } }

    public static UnityAsset GetUnityAssetById(string id)
    {
        return Shared.GetUnityAssetById(id);
    }

    /// <summary>
    /// The campaign level whose layout seeds a new player's village.
    /// </summary>
    public static string GetDefaultVillageId()
    {
        Globals globals = Globals;
        return globals != null ? globals.startVillage : null;
    }

    /// <summary>
    /// Forgets the game config, so the next use loads it again.
    /// </summary>
    public static void DropGameHandle()
    {
        if (gameHandle != null)
        {
            Root.Unregister<GameConfig>();
            gameHandle = null;
        }
    }

    /// <summary>
    /// Forgets every handle and the root they share.
    /// </summary>
    public static void Unload()
    {
        gameHandle = null;
        liveHandle = null;
        langHandle = null;
        newsHandle = null;
        root = null;
    }
}
