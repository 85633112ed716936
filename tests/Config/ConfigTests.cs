using System;
using System.Collections.Generic;
using System.IO;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using raksha;
using UnityEngine;
using Xunit;

namespace Tests.Config
{
    /// <summary>
    /// The "Engine" collection is defined with parallelization disabled, because Engine, Config,
    /// Application paths and prefs are static and shared.
    /// </summary>
    [Collection("Engine")]
    public class ConfigTests : IDisposable
    {
        private readonly string folder;
        private readonly string bakedPath;
        private readonly string cachePath;

        public ConfigTests()
        {
            // A GUID in the folder name keeps each test's files apart from every other run.
            folder = Path.Combine(Path.GetTempPath(), "tests-config-" + Guid.NewGuid().ToString("N"));
            Engine.Reset();
            Application.persistentDataPath = Path.Combine(folder, "persistent");
            Engine.ResourcesFolder = Path.Combine(folder, "Resources");
            Directory.CreateDirectory(Engine.ResourcesFolder);
            bakedPath = Path.Combine(Engine.ResourcesFolder, "gameconfig.bytes");
            cachePath = Path.Combine(Application.persistentDataPath, "gameconfig.bytes");
            // Unloading after the paths are set makes the first Config access in a test read from
            // this test's folder, not a config left by an earlier test.
            global::Config.Unload();
        }

        public void Dispose()
        {
            global::Config.Unload();
            Engine.Reset();
            Engine.ResourcesFolder = null;
        }

        /// <summary>
        /// Serializes a GameConfig that holds only globals, the fields the tests read back.
        /// </summary>
        private static byte[] GameConfigBytes(int seededGold, string startVillage)
        {
            GameConfig config = new GameConfig();
            config.globals = new Globals { seededGold = seededGold, startVillage = startVillage };
            return ProtoOutput.ToBytes(config, 128);
        }

        [Fact]
        public void BakedGameConfigGivesSharedAndGlobals()
        {
            // No load call follows, so the first access to Config.Shared loads the file written
            // just before.
            File.WriteAllBytes(bakedPath, GameConfigBytes(1234, "village1"));

            Assert.Equal(1234, global::Config.Shared.globals.seededGold);
            Assert.Equal("village1", global::Config.Globals.startVillage);
        }

        [Fact]
        public void SavedGameConfigIsLoadedOverTheBakedOneWhileTheAppVersionStays()
        {
            File.WriteAllBytes(bakedPath, GameConfigBytes(1, "baked"));
            App.EnsureInit();
            global::Config.GameHandle.SetAndSave(GameConfigBytes(2, "downloaded"));

            // The next start of the same build: engine and config start afresh, the saved files stay.
            Engine.Reset();
            global::Config.Unload();

            // After the restart, the saved values (2, "downloaded") win over the baked ones (1,
            // "baked").
            Assert.Equal(2, global::Config.Globals.seededGold);
            Assert.Equal("downloaded", global::Config.GetDefaultVillageId());
        }

        [Fact]
        public void SavedGameConfigIsDroppedForTheBakedOneWhenTheAppVersionChanged()
        {
            File.WriteAllBytes(bakedPath, GameConfigBytes(1, "baked"));
            File.WriteAllBytes(cachePath, GameConfigBytes(2, "downloaded"));
            // A last-launched version of "0.0.1", different from the running build, makes the
            // loader delete the cache and fall back to the baked file; the two asserts check both
            // effects.
            DeviceSettings.LastLaunchedAppVersion = "0.0.1";

            Assert.Equal(1, global::Config.Globals.seededGold);
            Assert.False(File.Exists(cachePath));
        }

        [Fact]
        public void GlobalsLeftOutOfTheBytesReadAsTheirDefaults()
        {
            GameConfig written = new GameConfig();
            written.globals = new Globals();
            global::Config.GameHandle.SetAndSave(ProtoOutput.ToBytes(written, 128));

            // Globals were written empty, yet they read back as 3, "start0" and 512, so fields the
            // bytes leave out are expected to take their defaults, including DeviceConfig's.
            Assert.Equal(3u, global::Config.Globals.stonesCap);
            Assert.Equal("start0", global::Config.GetDefaultVillageId());
            Assert.Equal(512u, global::Config.DeviceConfig.iosLowMemoryThresholdMb);
        }

        [Fact]
        public void TranslatorLooksUpTheLangConfigWithoutRecursing()
        {
            LangConfig lang = new LangConfig();
            Translation hello = new Translation { id = "hello" };
            hello.extensions = new[] { new raksha.StringKeyStringValuePair { key = "en", value = "Hi [name]" } };
            lang.translations = new[] { hello };
            global::Config.LangHandle.Set(lang);
            // With the lang handle as translator, Tran is expected to replace [name] with the
            // dictionary's value and to return the given fallback for an unknown id.
            TorviNex.Lang.Lang.Translator = global::Config.LangHandle;

            Assert.Equal("Hi Bob", TorviNex.Lang.Lang.Tran("hello", new Dictionary<string, string> { { "name", "Bob" } }, null));
            Assert.Equal("missing text", TorviNex.Lang.Lang.Tran("nothing", null, "missing text"));
        }

        [Fact]
        public void EnvironmentPrefsKeepValuesApartPerEnvironment()
        {
            // The environment is static. Switching back to envA finds the 0 stored there, while
            // under envB the key is absent and the default 1 comes back.
            EnvironmentPrefs.environment = "envA";
            EnvironmentPrefs.SetInt("Tutorial", 0);
            EnvironmentPrefs.environment = "envB";
            Assert.False(EnvironmentPrefs.HasKey("Tutorial"));
            Assert.Equal(1, EnvironmentPrefs.GetInt("Tutorial", 1));
            EnvironmentPrefs.environment = "envA";
            Assert.Equal(0, EnvironmentPrefs.GetInt("Tutorial", 1));
        }

        [Fact]
        public void ServerTimeSetGivesItBackAdvancedByTheTimePassed()
        {
            long set = 1000000000000L;
            // The time is set in milliseconds. After a 100 ms sleep, both readers are expected to
            // be 100 to 5000 ms ahead, and the upper bound leaves room for a slow machine.
            Wolf.BasicServerTime.Instance.SetCurrentTime(set);
            System.Threading.Thread.Sleep(100);
            long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
            Assert.InRange(now - set, 100, 5000);
            // ServerTime.NowMs is held to the same range, so it is expected to reflect the time
            // set on the instance.
            Assert.InRange(ServerTime.NowMs - set, 100, 5000);
        }
    }
}
