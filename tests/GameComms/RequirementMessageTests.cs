/*
 * Checks the short message built when a resource requirement is not met. The config is saved from
 * empty Globals, and a single English translation is set directly on Config.LangConfig. The
 * constructor and Dispose reset Engine and unload Config so the static state starts clean for each
 * test.
 */
using System;
using System.IO;
using com.torvinex.wolf.config;
using UnityEngine;
using Xunit;

namespace Tests.GameComms
{
    [Collection("Engine")]
    public class RequirementMessageTests : IDisposable
    {
        public RequirementMessageTests()
        {
            Engine.Reset();
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-requirement-" + Guid.NewGuid().ToString("N"));
            global::Config.Unload();
            GameConfig config = new GameConfig();
            config.globals = new Globals();
            global::Config.GameHandle.SetAndSave(raksha.ProtoOutput.ToBytes(config, 128));
        }

        public void Dispose()
        {
            Engine.Reset();
            global::Config.Unload();
        }

        [Fact]
        public void CantAffordMithrilMessageIsBuilt()
        {
            UserProfile profile = new UserProfile();
            Session.Instance.Profile = profile;
            global::Config.LangConfig.translations = new[]
            {
                new com.torvinex.wolf.langconfig.Translation { id = "cant-afford-mithril", extensions = new[] { new raksha.StringKeyStringValuePair { key = "en", value = "You need [amountNeeded] more mithril." } } }
            };

            // The new profile holds no mithril, so a need of 50 leaves 50 missing. That value
            // fills [amountNeeded] in the "cant-afford-mithril" text.
            string message = Requirements.Eval(ResourcePredicate.Create(ResourceType.Mithril, 50), new RequirementContext(profile)).GetShortMessage();

            Assert.Equal("You need 50 more mithril.", message);
        }
    }
}
