/*
 * Holds an enable flag, two uint counters, a WatchCraft list, a duration, a list of screen names
 * and extension string pairs, moved on the keyed binary stream by ReadKey and Write. Write skips
 * values equal to their defaults, except screensEnabled, which is always sent.
 */
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WatchConfig : RakshaItem {

        /// <summary>
        /// Defaults to true, so Write sends it only when it is false. A reader that sees no key 1
        /// keeps true.
        /// </summary>
        [DefaultValue(true)]
        public bool enabled = true;

        /// <summary>
        /// For both uint counters, 0 is the default and is not written.
        /// </summary>
        [DefaultValue(0L)]
        public uint maxCraft = 0;

        [DefaultValue(0L)]
        public uint refreshIntervalSecs = 0;

        public WatchCraft[] watchCraft = new WatchCraft[0];

        /// <summary>
        /// 172800000 ms is 172800 s, or 48 hours. Only other values are written under key 5.
        /// </summary>
        [DefaultValue(172800000)]
        public ulong authDurationMsecs = 172800000L;

        public string[] screensEnabled = new string[0];

        public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];


        public WatchConfig() {
        }

        public WatchConfig(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        /// <summary>
        /// Extensions use key 100, apart from keys 1 to 6. Any key outside these is skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 1:
                enabled = _input.ReadBool();
                return;
            case 2:
                maxCraft = _input.ReadUint();
                return;
            case 3:
                refreshIntervalSecs = _input.ReadUint();
                return;
            case 4:
                watchCraft = (WatchCraft[])_input.ReadObjects(typeof(WatchCraft));
                return;
            case 5:
                authDurationMsecs = _input.ReadUlong();
                return;
            case 6:
                screensEnabled = _input.ReadStrings();
                return;
            case 100:
                extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
                return;
            default:
                _input.Skip();
                return;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (!enabled) {
                _output.Write(1, enabled);
            }
            if (maxCraft != 0L) {
                _output.Write(2, maxCraft);
            }
            if (refreshIntervalSecs != 0L) {
                _output.Write(3, refreshIntervalSecs);
            }
            if (watchCraft != null) {
                _output.Write(4, watchCraft);
            }
            if (authDurationMsecs != 172800000L) {
                _output.Write(5, authDurationMsecs);
            }
            // Written even when empty, unlike the null-guarded arrays around it.
            _output.Write(6, screensEnabled);
            if (extensions != null) {
                _output.Write(100, extensions);
            }
        }

        #endregion

    }
}
