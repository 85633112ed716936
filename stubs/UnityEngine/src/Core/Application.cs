// Stand-in for the Unity engine: Application (paths, platform, scene loading through the Engine registry, quit, log callbacks).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        XBOX360 = 10,
        PS3 = 9,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        WSAPlayerX86 = 18,
        WSAPlayerX64 = 19,
        WSAPlayerARM = 20,
        TizenPlayer = 23,
        PSP2 = 24,
        PS4 = 25,
        XboxOne = 27,
        SamsungTVPlayer = 28,
        WiiU = 30,
        tvOS = 31
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        Hungarian = 18
    }

    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4
    }

    public sealed class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static string s_LoadedLevelName = string.Empty;
        internal static int s_LoadedLevel = -1;
        internal static bool s_IsLoadingLevel;
        internal static bool s_IsDebugBuild;
        private static string s_PersistentDataPath;
        private static string s_TemporaryCachePath;
        private static LogCallback s_LegacyCallback;
        private static readonly object s_LogLock = new object();

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        // ---- paths (the host may set them; defaults live under the user's local data folder) ----
        public static string persistentDataPath
        {
            // Unity makes this path read-only and picks it for each platform. Here the host may
            // set it; otherwise it falls under the local application data folder, and the
            // directory is created on every read.
            get
            {
                if (s_PersistentDataPath == null) s_PersistentDataPath = DefaultFolder("persistent");
                Directory.CreateDirectory(s_PersistentDataPath);
                return s_PersistentDataPath;
            }
            set { s_PersistentDataPath = value; }
        }

        public static string temporaryCachePath
        {
            get
            {
                if (s_TemporaryCachePath == null) s_TemporaryCachePath = Path.Combine(Path.GetTempPath(), "unity-standin", Sanitize(productName), "cache");
                Directory.CreateDirectory(s_TemporaryCachePath);
                return s_TemporaryCachePath;
            }
            set { s_TemporaryCachePath = value; }
        }

        /// <summary>
        /// Unity points this at the game's data folder, while the stub uses the running program's
        /// base directory.
        /// </summary>
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

        private static string DefaultFolder(string leaf)
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrEmpty(root)) root = Path.GetTempPath();
            return Path.Combine(root, "unity-standin", Sanitize(productName), leaf);
        }

        private static string Sanitize(string s)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) s = s.Replace(c, '_');
            return s;
        }

        // ---- player facts ----
        public static RuntimePlatform platform { get; set; }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isWebPlayer { get { return false; } }
        public static string version { get; set; }
        public static string bundleIdentifier { get; set; }
        public static string productName { get; set; }
        public static string companyName { get; set; }
        public static string unityVersion { get { return "5.3.5f1"; } }
        public static SystemLanguage systemLanguage { get; set; }
        public static NetworkReachability internetReachability { get; set; }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; }
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return false; } }
        public static string absoluteURL { get { return string.Empty; } }

        /// <summary>
        /// Unity reads these facts from the built player and exposes them read-only. The stub picks
        /// the platform from the host OS, fixes the rest, and lets the host overwrite any of them
        /// through the setters.
        /// </summary>
        static Application()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) platform = RuntimePlatform.WindowsPlayer;
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) platform = RuntimePlatform.OSXPlayer;
            else platform = RuntimePlatform.LinuxPlayer;
            version = "1.0";
            bundleIdentifier = "standin.game";
            productName = "Game";
            companyName = "StandIn";
            systemLanguage = SystemLanguage.English;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            targetFrameRate = -1;
        }

        // ---- scenes (registered by the host with Engine.RegisterScene) ----
        public static int loadedLevel { get { return s_LoadedLevel; } }
        public static string loadedLevelName { get { return s_LoadedLevelName; } }
        public static bool isLoadingLevel { get { return s_IsLoadingLevel; } }
        public static int levelCount { get { return Engine.SceneCount; } }

        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
        public static void LoadLevel(int index) { Engine.RequestLoad(Engine.SceneName(index)); }
        public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoad(levelName); }
        public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoad(Engine.SceneName(index)); }
        public static bool CanStreamedLevelBeLoaded(string levelName) { return Engine.HasScene(levelName); }
        public static bool CanStreamedLevelBeLoaded(int levelIndex) { return Engine.SceneName(levelIndex) != null; }

        public static void Quit() { Engine.RequestQuit(); }

        /// <summary>
        /// Only logs the URL, whereas Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        /// <summary>
        /// Writes no file, where Unity saves a PNG screenshot.
        /// </summary>
        public static void CaptureScreenshot(string filename) { }
        public static void CaptureScreenshot(string filename, int superSize) { }

        // ---- log callbacks ----
        public static void RegisterLogCallback(LogCallback handler) { s_LegacyCallback = handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { s_LegacyCallback = handler; }

        /// <summary>
        /// Every callback, logMessageReceived included, runs on whichever thread logged, whereas
        /// Unity raises logMessageReceived only on the main thread.
        /// </summary>
        internal static void DispatchLog(string condition, string stackTrace, LogType type)
        {
            LogCallback legacy = s_LegacyCallback;
            LogCallback main = logMessageReceived;
            LogCallback threaded = logMessageReceivedThreaded;
            if (legacy == null && main == null && threaded == null) return;
            lock (s_LogLock)
            {
                try
                {
                    if (legacy != null) legacy(condition, stackTrace, type);
                    if (main != null) main(condition, stackTrace, type);
                    if (threaded != null) threaded(condition, stackTrace, type);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Log callback failed: " + e);
                }
            }
        }
    }
}
