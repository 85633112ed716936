#if !UNITY_5_4_OR_NEWER && UNITY_5_3
using UnityEngine.SocialPlatforms;
#endif

namespace com.adjust.sdk {
    public class Adjust : BaseAdjust {
        public string appToken {
            get {
                return "YOUR_ADJUST_APP_TOKEN";
            }
        }

        public AdjustLogLevel logLevel {
            get {
                return GameFeatures.Instance.Plugins_AdjustLogLevel;
            }
        }

        public AdjustEnvironment environment {
            get {
                return GameFeatures.Instance.Plugins_AdjustDebug ? AdjustEnvironment.Sandbox : AdjustEnvironment.Production;
            }
        }

        protected override AdjustConfig CreateConfig()
        {
            var config = new AdjustConfig(appToken, environment);
            config.setLogLevel(logLevel);
            return config;
        }
    }
}
