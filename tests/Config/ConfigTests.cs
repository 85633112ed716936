using System.Collections.Generic;
using System.IO;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using raksha;
using Xunit;

namespace Tests.Config
{
    [Collection("Engine")]
    public class ConfigTests
    {
        public ConfigTests()
        {
            UnityEngine.Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-config-" + System.Guid.NewGuid().ToString("N"));
            global::Config.Unload();
        }

        [Fact]
        public void GameConfigBytesGiveSharedGlobalsAndDefaultVillage()
        {
            GameConfig written = new GameConfig();
            written.globals = new Globals { seededGold = 1234, startVillage = "village1", deviceConfig = new DeviceConfig { androidLowMemoryThresholdMb = 77 } };
            written.battleConfig = new BattleConfig();
            byte[] bytes = ProtoOutput.ToBytes(written, 128);

            global::Config.GameHandle.SetAndSave(bytes);

            Assert.Equal(1234, global::Config.Shared.globals.seededGold);
            Assert.Equal(1234, global::Config.Globals.seededGold);
            Assert.Equal("village1", global::Config.GetDefaultVillageId());
            Assert.Equal(77u, global::Config.DeviceConfig.androidLowMemoryThresholdMb);
        }

        [Fact]
        public void GlobalsLeftOutOfTheBytesReadAsTheirDefaults()
        {
            GameConfig written = new GameConfig();
            written.globals = new Globals();
            global::Config.GameHandle.SetAndSave(ProtoOutput.ToBytes(written, 128));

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
            TorviNex.Lang.Lang.Translator = global::Config.LangHandle;

            Assert.Equal("Hi Bob", TorviNex.Lang.Lang.Tran("hello", new Dictionary<string, string> { { "name", "Bob" } }, null));
            Assert.Equal("missing text", TorviNex.Lang.Lang.Tran("nothing", null, "missing text"));
        }

        [Fact]
        public void EnvironmentPrefsKeepValuesApartPerEnvironment()
        {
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
            Wolf.BasicServerTime.Instance.SetCurrentTime(set);
            System.Threading.Thread.Sleep(100);
            long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
            Assert.InRange(now - set, 100, 5000);
            Assert.InRange(ServerTime.NowMs - set, 100, 5000);
        }
    }
}
