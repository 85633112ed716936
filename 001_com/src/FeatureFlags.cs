/// <summary>
/// Holds two separate kinds of settings. Instance fields carry tunable values and debug switches
/// with their defaults, and GameFeatures keeps one shared instance and saves or loads it as JSON
/// presets. The static CheckFlag instead looks up a boolean field by name on the live config's
/// FeatureConfig through reflection. It memoises each value it finds in a static dictionary. That
/// dictionary is created on first use and is then emptied whenever the live handle reports a config
/// change, so later checks read fresh values.
/// </summary>
public class FeatureFlags
{
    public int UI_FeaturesUISize = 34;
    public bool Features_Analytics = true;
    public bool Features_PersonalContests = true;
    public bool Features_Tutorial = true;
    public int Features_OverrideTutorialGroup = -1;
    public bool Features_AskEmailAccess;
    public bool Features_ChatOnlineStatus = true;
    public bool Features_KingdomLeague = true;
    public bool Test_AlwaysShowLastReplay;
    public bool Test_LogAudio;
    public bool Test_DebugShopBundles;
    public bool Test_LogVideoAdThinking;
    public int GamePlay_PathFindBudgetPerTick = 10;
    public int GamePlay_PathFindMinCost = 3;
    public int Battle_WallRepathfindRange = 5;
    public float Battle_BuildingDestroyShakeIntensity = 0.1f;
    public float Battle_BuildingDestroyShakeTime = 0.3f;
    public bool Battle_HealthBar = true;
    public float Battle_EndDelay = 5f;
    public bool Battle_ShowRaidableRemains = true;
    public bool Battle_ScoutingShowTitan = true;
    public bool GamePlay_WhosYourDaddy;
    public bool GamePlay_PowerOverwhelming;
    public bool GamePlay_PowerUnderwhelming;
    public float Battle_DeployRadiusOffsetY = 30f;
    public bool Battle_CommandFromDraggingTroop = true;
    public bool Battle_TroopSelectPrefill;
    public float Map_AllianceZoomThreshold_Role = 20f;
    public float Map_AllianceZoomThreshold_Project = 23f;
    public float Map_AllianceProjectZoomAmount = 14f;
    public float Map_WorldRegionZoomInOffset = 10f;
    public float Map_WorldRegionZoomInTime = 1f;
    public float Map_WorldRegionZoomOutTime = 1f;
    public float Map_WorldRegionOpenTimeFactor = 0.8f;
    public float Map_WorldRegionMoveInOffset;
    public float Map_WarCameraPanTime = 1f;
    public float Map_WarCameraZoomTime = 1f;
    public float Map_WarCameraZoomAmount = 19f;
    public float Map_WarCameraFirstTweenTime = 8f;
    public float Map_WarCameraFocusOffset = 1f;
    public FeatureFlags()
    {
    }

    #region public

    /// <summary>
    /// Resolves a flag in three steps: the cache, then a reflection lookup on the live
    /// FeatureConfig, then defaultValue. Only values that were found get cached. A misspelled or
    /// non-boolean flag is therefore looked up again on every call and always yields defaultValue.
    /// </summary>
    public static bool CheckFlag(string flagName, bool defaultValue = false)
    {
        // Must run before the dictionary is touched. On the first call it both allocates the cache
        // and subscribes to config changes.
        CreateCache();

        bool cachedValue;
        if (featureFlagCache.TryGetValue(flagName, out cachedValue))
            return cachedValue;

        bool flagValue;
        if (GetFlagValueInternal(flagName, out flagValue))
        {
            // Stays cached until ResetCache runs, which happens on every ConfigChanged event once
            // the subscription exists.
            featureFlagCache[flagName] = flagValue;
            return flagValue;
        }

        return defaultValue;
    }

    public static bool IsCacheEmpty()
    {
        // True before the first CheckFlag, and again after any reset until a flag is found.
        return featureFlagCache == null || featureFlagCache.Count == 0;
    }

    public static void ResetCache()
    {
        // Clearing keeps the same dictionary object. Allocating only when null lets this method
        // serve both as first-time setup and as the ConfigChanged handler.
        if (featureFlagCache == null)
            featureFlagCache = new System.Collections.Generic.Dictionary<string, bool>();
        else
            featureFlagCache.Clear();
    }

    #endregion

    #region private



    static void CreateCache()
    {
        // A non-null cache means setup already ran, so the ConfigChanged subscription is attempted
        // only on that first call.
        if (featureFlagCache != null)
            return;

        // Subscribing here makes every live config change wipe the cached flag values, so stale
        // values are not served.
        if (Config.LiveHandle != null)
            Config.LiveHandle.ConfigChanged += ResetCache;
        else
            Logger.InfoCh("config", "Trying to add a callback to LiveHandle.ConfigChanged but LiveHandle is null.");

        // Allocates the dictionary, which also makes later calls return at the null check above.
        ResetCache();
    }



    /// <summary>
    /// Returns true only when FeatureConfig has a public field with exactly this name that holds a
    /// bool. A missing field, or a field of another type, returns false with flagValue set to
    /// false.
    /// </summary>
    static bool GetFlagValueInternal(string flagName, out bool flagValue)
    {
        // Installs a default FeatureConfig when the live config has none. Lookups then read that
        // object's default field values.
        if (Config.LiveConfig.featureConfig == null)
            Config.LiveConfig.featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig();

        com.torvinex.wolf.liveconfig.FeatureConfig featureConfig = Config.LiveConfig.featureConfig;
        if (featureConfig != null)
        {
            // The name must match the field name exactly, including case.
            System.Reflection.FieldInfo field = typeof(com.torvinex.wolf.liveconfig.FeatureConfig).GetField(flagName);
            if (field != null)
            {
                object value = field.GetValue(featureConfig);
                if (value != null && value is bool)
                {
                    flagValue = (bool)value;
                    return true;
                }
            }
        }

        flagValue = false;
        return false;
    }

    /// <summary>
    /// Null until the first CheckFlag or ResetCache call. It maps a flag name to its last found
    /// value and holds only flags that resolved to a real bool field.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, bool> featureFlagCache;

    #endregion private
    public Holoville.HOTween.EaseType Map_WarCameraFirstTweenEaseType = Holoville.HOTween.EaseType.EaseInOutQuint;
    public com.torvinex.wolf.config.BooleanOrDontCare Display_60FPS = com.torvinex.wolf.config.BooleanOrDontCare.DontCare;
    public bool Display_GreyBoxFallback = true;
    public bool Display_BattleEffects = true;
    public bool Display_Particles = true;
    public bool Display_Troops = true;
    public bool Display_Buildings = true;
    public bool Display_BuildingBasePlates = true;
    public bool Display_Walls = true;
    public bool Display_BuildingProps = true;
    public bool Display_Projectiles = true;
    public bool Display_UsePooling = true;
    public bool Display_Canvas = true;
    public com.torvinex.wolf.config.BooleanOrDontCare Display_HighGeneralLOD = com.torvinex.wolf.config.BooleanOrDontCare.DontCare;
    public com.torvinex.wolf.config.BooleanOrDontCare Display_HighLightingLOD = com.torvinex.wolf.config.BooleanOrDontCare.DontCare;
    public com.torvinex.wolf.config.BooleanOrDontCare Display_HighWaterLOD = com.torvinex.wolf.config.BooleanOrDontCare.DontCare;
    public bool Display_ViewRegisterModels = true;
    public bool Display_ViewEntities = true;
    public bool Display_DeployabilityGrid = true;
    public bool Display_WallBatching = true;

    #region Debug Helpers for Editor Menu and other debug tools

    public bool Plugins_AdjustDebug;
    public com.adjust.sdk.AdjustLogLevel Plugins_AdjustLogLevel = com.adjust.sdk.AdjustLogLevel.Info;
    public bool Perf_WorldViewFixedUpdate = true;
    public bool Perf_EntityEffectsTick = true;
    public bool IAP_ErrorBeforeServerConsumes;
    public bool IAP_ErrorAfterServerConsumes;
    public bool IAP_SimulateServerRejectConsume;

    #endregion

}
