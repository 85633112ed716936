using System;
using System.Globalization;
using com.torvinex.wolf.langconfig;
using TorviNex.Lang;
using UnityEngine;


public class DeviceSettings
{
    public DeviceSettings()
    {
    }

    /// <summary>
    /// This turns off all time consuming prereqs, like wait for asset bundles. useful for accelerating fixture testing
    /// </summary>
    public static bool SkipReqs = false;


    // test flag - will show all up and coming content with WIP flags
    private const string Use_WIP_Prefabs_KEY = "Use_WIP_Prefabs";
    public static bool UseWIPPrefabs
    {
        get
        {
 #if UNITY_EDITOR
     #if WIP_UI
        return true;
     #else
        return false;
     #endif
 #else
            return false;
 #endif
        }
    }

    // player registration
    private const string SAVED_VILLAGE_NAME = "SavedVillageName";
    private const string TROOP_REQUEST_MESSAGE = "TroopRequestMessage";
    private const string ADBRIX_CONVERSION_KEY = "AdBrixConversionKey";
    

    // debug settings
    private const string EARLY_ACCESS_CODE = "EarlyAccessCode";
    private const string TUTORIAL = "Tutorial";
    private const string DEV_LOGIN_KEY = "DeveloperLogin";
    private const string OFFLINE_MODE_KEY = "OfflineMode";
    private const string TILE_LOGGER_KEY = "TileLogger";
    private const string DEBUG_SHOP_KEY = "DebugShop";
    private const string DEBUG_IAP_KEY = "DebugIap";
    private const string GODE_MODE_KEY = "GodMode";
    private const string USE_WIP_CMS_KEY = "WIP_CMS";
    private const string LASTLAUNCHED_APP_VERSION = "AppVersion";
    private const string LAST_ACTIVE_TIMED_THEMES = "LastActiveTimedThemes";
    private const string COMBAT_TEXTS = "CombatTexts";
    private const string BUFF_TEXTS = "BuffTexts";
    private const string HAS_REQUESTED_STARTUP_PERMISSIONS = "StartupPermissionsRequested";
    private const string TITAN_COLLECTION_LEVEL = "TitanColelctionLevel";
    private const string SHOWN_GDPR_SCREEN = "ShownGDPRScreen_";

    // timestamp used for when a live ops bundle is popped. We need to store this
    // so that if the user restarts, we can skip appending a NextUpgrade action for that
    // timestamp
    public const string LIVE_OPS_BUNDLE_POP_TIMESTAMP = "PopLiveOpsBundleTimestamp";

    public const string REGISTRATION_TIMESTAMP = "RegistrationTimestamp";

    private const string SESSION_START_TIMESTAMP = "SessionStartTimestamp";
    private const string SESSION_LAST_SCREEN = "SessionLastScreen";


    public static bool HasShowGdprScreen
    {
        get
        {
            string key = SHOWN_GDPR_SCREEN + (Session.HasProfile ? Session.Instance.Profile.Clide : string.Empty);
            return PlayerPrefs.GetInt(key) > 0;
        }
        set
        {
            string key = SHOWN_GDPR_SCREEN + (Session.HasProfile ? Session.Instance.Profile.Clide : string.Empty);
            PlayerPrefs.SetInt(key, value ? 1 : 0);
        }
    }

    public static bool DevLogin
    {
        get
        {
            int currentValue = 0;
            return PlayerPrefs.GetInt(DEV_LOGIN_KEY, currentValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(DEV_LOGIN_KEY, value ? 1 : 0);
        }
    }

    public static bool MockedComms
    {
        get
        {
            int currentValue = 0;
            return PlayerPrefs.GetInt(OFFLINE_MODE_KEY, currentValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(OFFLINE_MODE_KEY, value ? 1 : 0);
        }
    }

    private const string THEME_ENABLED_KEY = "ThemesEnabled";
    private const string VIDEO_ADS_ENABLED_KEY = "VideoAdsEnabled";

    public static string LastUsedTimedThemes
    {
        get
        {
            return PlayerPrefs.GetString(LAST_ACTIVE_TIMED_THEMES,string.Empty);
        }
        set
        {
            PlayerPrefs.SetString(LAST_ACTIVE_TIMED_THEMES, value);
        }
    }

    public static bool DebugShop
    {
        get
        {
            return PlayerPrefs.GetInt(DEBUG_SHOP_KEY, 0) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(DEBUG_SHOP_KEY, value ? 1 : 0);
        }
    }

    public static bool DebugIap
    {
        get
        {
            return PlayerPrefs.GetInt(DEBUG_IAP_KEY, 0) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(DEBUG_IAP_KEY, value ? 1 : 0);
        }
    }


    public static bool TileLogger
    {
        get
        {
            return PlayerPrefs.GetInt(TILE_LOGGER_KEY, 0) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(TILE_LOGGER_KEY, value ? 1 : 0);
        }
    }

    public static string SavedVillageName
    {
        get
        {
            return PlayerPrefs.GetString(SAVED_VILLAGE_NAME, "default");
        }
        set
        {
            PlayerPrefs.SetString(SAVED_VILLAGE_NAME, value);
        }
    }

    public static string EarlyAccessCode
    {
        get
        {
            if (!EnvironmentPrefs.HasKey(EARLY_ACCESS_CODE) && PlayerPrefs.HasKey(EARLY_ACCESS_CODE))
            {
                // We have a key in the playerprefs for early access, but not in environmentprefs - migrate it
                var v = PlayerPrefs.GetString(EARLY_ACCESS_CODE, null);
                PlayerPrefs.DeleteKey(EARLY_ACCESS_CODE);
                EnvironmentPrefs.SetString(EARLY_ACCESS_CODE, v);
            }

            return EnvironmentPrefs.GetString(EARLY_ACCESS_CODE, null);
        }
        set
        {
            EnvironmentPrefs.SetString(EARLY_ACCESS_CODE, value);
        }
    }

    public static string LastLaunchedAppVersion
    {
        get
        {
            return PlayerPrefs.GetString(LASTLAUNCHED_APP_VERSION);
        }
        set
        {
            PlayerPrefs.SetString(LASTLAUNCHED_APP_VERSION, value);
        }
    }

    public static string TroopRequestMessage
    {
        get
        {
            return EnvironmentPrefs.GetString(TROOP_REQUEST_MESSAGE, string.Empty);
        }
        set
        {
            EnvironmentPrefs.SetString(TROOP_REQUEST_MESSAGE, value);
        }
    }

    // Conversion key the AdBrix plug-in reported; empty until it has reported one
    public static string AdBrixConversionKey
    {
        get { return PlayerPrefs.GetString(ADBRIX_CONVERSION_KEY, string.Empty); }
        set { PlayerPrefs.SetString(ADBRIX_CONVERSION_KEY, value); }
    }

    public static bool BuffTextEnabled
    {
        get { return PlayerPrefs.GetInt(BUFF_TEXTS, 0) > 0; }
        set { PlayerPrefs.SetInt(BUFF_TEXTS, value ? 1 : 0); }
    }

    public static bool CombatTextsEnabled
    {
        get { return PlayerPrefs.GetInt(COMBAT_TEXTS, 0) > 0; }
        set { PlayerPrefs.SetInt(COMBAT_TEXTS, value ? 1 : 0); }
    }

    // Timestamp set when the user logs in
    public static long LiveOpsBundlePopTimestamp
    {
        get
        {
            if(!EnvironmentPrefs.HasKey(LIVE_OPS_BUNDLE_POP_TIMESTAMP))
                return 0;
            return EnvironmentPrefs.GetLong(LIVE_OPS_BUNDLE_POP_TIMESTAMP, 0);
        }
        set { EnvironmentPrefs.SetLong(LIVE_OPS_BUNDLE_POP_TIMESTAMP, value); }
    }

    // Timestamp that gets set when the user registers
    public static long RegistrationTimestamp
    {
        get
        {
            if (!EnvironmentPrefs.HasKey(REGISTRATION_TIMESTAMP))
                return 0;
            return EnvironmentPrefs.GetLong(REGISTRATION_TIMESTAMP, 0);
        }
        set { EnvironmentPrefs.SetLong(REGISTRATION_TIMESTAMP, value); }
    }

    public static string Language
    {
        get
        {
            if (string.IsNullOrEmpty(_language))
            {
                string language = PlayerPrefs.GetString("Language");
                _language = language;

                if (string.IsNullOrEmpty(_language))
                {
                    // Language not stored, default to the system language
                    _language = LocaleKeyMap.GetSystemIso6391Key("en");

                    // For simple Chinese, it seems Windows reports systemlanguage as zh-tw hence adding the fix below
                    if (_language == "zh-tw")
                    {
                        _language = "zh-hk";
                    }

                    // Store this platform specific default
                    PlayerPrefs.SetString("Language", _language);
                }

                UpdateCulture(_language);
            }

            return _language;
        }
        set
        {
            _language = value;
            PlayerPrefs.SetString("Language", _language);

            UpdateCulture(_language);
        }
    }

    private static string _language;

    private static void UpdateCulture(string languageCode)
    {
        LanguageConfig languageConfig = Config.LangConfig.GetLanguageById(languageCode);

        CultureInfo currentCulture = TorviNex.Lang.Lang.Culture;
        if (languageCode != null && currentCulture.TwoLetterISOLanguageName.ToLower() != languageCode.ToLower())
        {
            if (CultureInfo.CurrentCulture != null && CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower() == languageCode.ToLower())
            {
                TorviNex.Lang.Lang.Culture = CultureInfo.CurrentCulture;
            }
            else if (languageConfig != null)
            {
                TorviNex.Lang.Lang.Culture = CultureInfo.GetCultureInfo(languageConfig.defaultCulture);
            }
        }
    }

    public static bool LanguageChanged
    {
        get { return !string.IsNullOrEmpty(PlayerPrefs.GetString("LanguageChanged")); }
        set
        {
            if (value) 
                PlayerPrefs.SetString("LanguageChanged", "true");
            else
                PlayerPrefs.DeleteKey("LanguageChanged");
        }
    }

    public static bool HasRequestedStartupPermissions
    {
        get
        {
            return PlayerPrefs.GetInt(HAS_REQUESTED_STARTUP_PERMISSIONS, 0) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(HAS_REQUESTED_STARTUP_PERMISSIONS, value ? 1 : 0);
        }
    }

    public static string Country
    {
        get { return PlayerPrefs.GetString("Country"); }
        set { PlayerPrefs.SetString("Country", value); }
    }

    public static bool Tutorial
    {
        get { return EnvironmentPrefs.GetInt(TUTORIAL, 1) > 0; }
        set { EnvironmentPrefs.SetInt(TUTORIAL, value ? 1 : 0); }
    }

    private static bool hideDebugHUD;
    public static bool HideDebugHUD
    {
        get { return hideDebugHUD; }
        set
        {
            if (hideDebugHUD != value)
            {
                hideDebugHUD = value;

                CanvasHud hud = (CanvasHud)UnityEngine.Object.FindObjectOfType(typeof(CanvasHud));

                if (hud != null)
                {
                    hud.RefreshDebugHUD();
                }
            }
        }
    }

    public static DateTime DailyCampaignPlayTime
    {
        get
        {
            long timestamp = EnvironmentPrefs.GetLong("DailyCampaignFirstPlayTime", 0);
            return DateUtils.UnixTimeStampSecondsToDateTime(timestamp);
        }
        set
        {
            long timestamp = DateUtils.DateTimeToUnixMSTimestampSeconds(value);
            EnvironmentPrefs.SetLong("DailyCampaignFirstPlayTime", timestamp);
        }
    }
    
    public static int DailyCampaignSeenDayIndex
    {
        get { return EnvironmentPrefs.GetInt("DailyCampaignSeenDayIndex", 0); }
        set { EnvironmentPrefs.SetInt("DailyCampaignSeenDayIndex", value); }
    }
    
    public static int DailyCampaignEndDialogDayIndex
    {
        get { return EnvironmentPrefs.GetInt("DailyCampaignEndDialogDayIndex", 0); }
        set { EnvironmentPrefs.SetInt("DailyCampaignEndDialogDayIndex", value); }
    }

    public static long SessionScreenTimestamp
    {
        get
        {
            if (PlayerPrefs.HasKey(SESSION_START_TIMESTAMP))
            {
                long timestamp;

                string timestampString = PlayerPrefs.GetString(SESSION_START_TIMESTAMP, "0");

                if (long.TryParse(timestampString, out timestamp))
                {
                    return timestamp;
                }
            }

            return 0;
        }
        set
        {
            if (value > 0)
            {
                PlayerPrefs.SetString(SESSION_START_TIMESTAMP, value.ToString());
            }
            else
            {
                PlayerPrefs.DeleteKey(SESSION_START_TIMESTAMP);
            }
        }
    }

    public static string SessionLastScreen
    {
        get { return PlayerPrefs.GetString(SESSION_LAST_SCREEN); }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                PlayerPrefs.DeleteKey(SESSION_LAST_SCREEN);
            }
            else
            {
                PlayerPrefs.SetString(SESSION_LAST_SCREEN, value);
            }
        }
    }

    public static bool ThemesEnabled
    {
        get { return PlayerPrefs.GetInt(THEME_ENABLED_KEY, 1) > 0; }
        set { PlayerPrefs.SetInt(THEME_ENABLED_KEY, value ? 1 : 0); }
    }

    public static bool VideoAdsEnabled
    {
        get { return PlayerPrefs.GetInt(VIDEO_ADS_ENABLED_KEY, 1) > 0; }
        set { PlayerPrefs.SetInt(VIDEO_ADS_ENABLED_KEY, value ? 1 : 0); }
    }

    public static bool ScreenRecordingEnabled
    {
        get { return PlayerPrefs.GetInt(SCREEN_RECORDING_KEY, 1) > 0; }
        set { 
            PlayerPrefs.SetInt(SCREEN_RECORDING_KEY, value ? 1 : 0);
            Analytics.TrackEvent("screenrecording.enabled", "settings", value.ToString());
        }
    }

    private const string SCREEN_RECORDING_KEY = "ScreenRecording";
    private const string MUSIC_KEY = "Music";
    private const string SFX_KEY = "Sfx";
    private const string MUSIC_VOLUME_KEY = "MusicVolume";
    private const string SFX_VOLUME_KEY = "SfxVolume";

    public static bool MusicEnabled
    {
        get { return PlayerPrefs.GetInt(MUSIC_KEY, 1) > 0; }
        set { PlayerPrefs.SetInt(MUSIC_KEY, value ? 1 : 0); }
    }

    public static bool SfxEnabled
    {
        get { return PlayerPrefs.GetInt(SFX_KEY, 1) > 0; }
        set { PlayerPrefs.SetInt(SFX_KEY, value ? 1 : 0); }
    }

    public static float MusicVolume
    {
        get { return 1f; }
        set { PlayerPrefs.SetFloat(MUSIC_VOLUME_KEY, value); }
    }

    public static float SfxVolume
    {
        get { return 1f; }
        set { PlayerPrefs.SetFloat(SFX_VOLUME_KEY, value); }
    }

    public static bool UseWipCms
    {
        get { return false; }
        set { PlayerPrefs.SetInt(USE_WIP_CMS_KEY, value ? 1 : 0); }
    }

    public static bool ShowPerformance {
        get { return PlayerPrefs.GetInt("ShowPerformance", 0) == 1; }
        set { 
            PlayerPrefs.SetInt("ShowPerformance", value ? 1 : 0);
            TorviNex.Logger.Logger.Info("ShowPerformance = " + ShowPerformance);
        }
    }

    public enum SocialStatus
    {
        LoginDisabled = 0,
        LoginEnabled = 1,
        Unknown = 2
    }

    public static SocialStatus GooglePlayStatus {
        get { return FeatureFlags.CheckFlag("googlePlayLoginAndroid", false) ? (SocialStatus) PlayerPrefs.GetInt("SocialStatus_GooglePlay", (int) SocialStatus.Unknown) : SocialStatus.LoginDisabled; }
        set { 
            if (value != GooglePlayStatus)
            {
                AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                PlayerPrefs.SetInt("SocialStatus_GooglePlay", (int) value);
            }
            TorviNex.Logger.Logger.Info("social", "SocialStatus_GooglePlay = " + GooglePlayStatus);
        }
    }

    public static SocialStatus GameCenterStatus {
        get { return (SocialStatus) PlayerPrefs.GetInt("SocialStatus_GameCenter", (int) SocialStatus.LoginDisabled); }
        set
        {
            if (value != GameCenterStatus)
            {
                AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                PlayerPrefs.SetInt("SocialStatus_GameCenter", (int) value);
            }
            TorviNex.Logger.Logger.InfoCh("social", "SocialStatus_GameCenter = " + GameCenterStatus);
        }
    }

    public static SocialStatus FacebookStatus {
        get { return FeatureFlags.CheckFlag("facebookLoginAndroid", false) ? (SocialStatus) PlayerPrefs.GetInt("SocialStatus_Facebook", (int) SocialStatus.LoginDisabled) : SocialStatus.LoginDisabled; }
        set {
            if (value != FacebookStatus) 
            {
                AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                PlayerPrefs.SetInt("SocialStatus_Facebook", (int) value);
            }
            TorviNex.Logger.Logger.InfoCh("social", "SocialStatus_Facebook = " + FacebookStatus);
        }
    }

    public static com.torvinex.rpc.userservice.LoginBy AuthLoginBy
    {
        get
        {
            return (com.torvinex.rpc.userservice.LoginBy)EnvironmentPrefs.GetInt("AuthLoginBy", (int)com.torvinex.rpc.userservice.LoginBy.UNKNOWN);
        }
        set
        {
            EnvironmentPrefs.SetInt("AuthLoginBy", (int)value);
            TorviNex.Logger.Logger.InfoCh("config", "AuthLoginBy = " + AuthLoginBy);
        }
    }

    public static string AuthCinta
    {
        get { return EnvironmentPrefs.GetString("cinta", null); }
        set
        {
            EnvironmentPrefs.SetString("cinta", value);
            TorviNex.Logger.Logger.InfoCh("config", "cinta = " + (string.IsNullOrEmpty(AuthCinta) ? "<empty>" : "<set>"));
        }
    }

    public static string AuthClide
    {
        get { return EnvironmentPrefs.GetString("clide", null); }
        set
        {
            EnvironmentPrefs.SetString("clide", value);
            TorviNex.Logger.Logger.InfoCh("config", "clide = " + AuthClide);
        }
    }

    public static string AuthUsername
    {
        get { return EnvironmentPrefs.GetString("username", null); }
        set
        {
            EnvironmentPrefs.SetString("username", value);
            TorviNex.Logger.Logger.InfoCh("config", "username = " + AuthUsername);
        }
    }

    public static bool AuthLoginByPermanent
    {
        get
        {
            return EnvironmentPrefs.GetInt("AuthLoginByPermanent", 0) == 1;
        }
        set
        {
            EnvironmentPrefs.SetInt("AuthLoginByPermanent", value ? 1 : 0);
            TorviNex.Logger.Logger.InfoCh("social", "AuthLoginByPermanent = " + value);
        }
    }

    public static bool DebugTimelines
    {
        get
        {
            return PlayerPrefs.GetInt("DebugTimelines", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("DebugTimelines", value ? 1 : 0);
        }
    }

    public static bool HasSeenTempAllianceProjectAlert(com.torvinex.wolf.liveconfig.TemporaryAllianceProject tempProject)
    {
        string key = TempAllianceProjectAlertKey(tempProject.id);
        int day = TempAllianceProjectAlertDayRef(tempProject.startTime);
        int lastSeenDay = PlayerPrefs.GetInt(key);
        return lastSeenDay == day;
    }

    public static void SetHasSeenTempAllianceProjectAlert(com.torvinex.wolf.liveconfig.TemporaryAllianceProject tempProject)
    {
        string key = TempAllianceProjectAlertKey(tempProject.id);
        int day = TempAllianceProjectAlertDayRef(tempProject.startTime);
        PlayerPrefs.SetInt(key, day);
    }

    private static string TempAllianceProjectAlertKey(string tempProjectId)
    {
        return "tp_" + tempProjectId + "_alert";
    }

    private static int TempAllianceProjectAlertDayRef(ulong startDate)
    {
        int day = (int)(startDate / 86400000ul); // Days since epoch
        return day;
    }

    public static int LastViewedTitanCollectionLevel
    {
        get
        {
            if (Session.HasProfile)
            {
                return PlayerPrefs.GetInt(Session.Instance.Profile.Clide + TITAN_COLLECTION_LEVEL, 0);
            }
            return 0;
        }
        set
        {
            if(Session.HasProfile)
            {
                PlayerPrefs.SetInt(Session.Instance.Profile.Clide + TITAN_COLLECTION_LEVEL, value);
            }
        }
    }
}
