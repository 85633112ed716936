/*
 * Bundles configuration under keys 1 to 8. Keys 1 to 4 hold GameConfig, LiveConfig, LangConfig and
 * NewsConfig objects, and keys 5 to 8 hold byte arrays in the same order. ReadKey returns as soon
 * as it stores a known key and reaches Skip only for other keys. Write emits each field that is
 * not null, in key order, so a message can carry any mix of objects and byte arrays.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.config;
    using com.torvinex.wolf.langconfig;
    using com.torvinex.wolf.liveconfig;
    using com.torvinex.wolf.newsconfig;
    using raksha;
    using System.ComponentModel;

    public class RespGetCMS : ProtoItem {

        [DefaultValue((string) null)]
        public GameConfig gameConfig;
        [DefaultValue((string) null)]
        public LiveConfig liveConfig;
        [DefaultValue((string) null)]
        public LangConfig langConfig;
        [DefaultValue((string) null)]
        public NewsConfig newsConfig;
        /// <summary>
        /// Nothing in this class unpacks these byte arrays: ReadKey stores what ReadBytes returns,
        /// and Write passes the same array back out.
        /// </summary>
        [DefaultValue((string) null)]
        public byte[] compressedGameConfigBytes;
        [DefaultValue((string) null)]
        public byte[] compressedLiveConfigBytes;
        [DefaultValue((string) null)]
        public byte[] compressedLangConfigBytes;
        [DefaultValue((string) null)]
        public byte[] compressedNewsConfigBytes;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.gameConfig = (GameConfig) _input.ReadObject(typeof(GameConfig));
                    // Each case returns instead of breaking, so the Skip after the switch runs
                    // only for keys outside 1 to 8. Changing a return to break would also call
                    // Skip after a value had already been read.
                    return;

                case 2:
                    this.liveConfig = (LiveConfig) _input.ReadObject(typeof(LiveConfig));
                    return;

                case 3:
                    this.langConfig = (LangConfig) _input.ReadObject(typeof(LangConfig));
                    return;

                case 4:
                    this.newsConfig = (NewsConfig) _input.ReadObject(typeof(NewsConfig));
                    return;

                case 5:
                    this.compressedGameConfigBytes = _input.ReadBytes();
                    return;

                case 6:
                    this.compressedLiveConfigBytes = _input.ReadBytes();
                    return;

                case 7:
                    this.compressedLangConfigBytes = _input.ReadBytes();
                    return;

                case 8:
                    this.compressedNewsConfigBytes = _input.ReadBytes();
                    return;
            }
            _input.Skip();
        }

        public override void Write(ProtoOutput _output) {
            // The eight checks are independent, so a message may carry both the object and the
            // bytes for one config, or neither.
            if (this.gameConfig != null) {
                _output.Write(1, this.gameConfig);
            }
            if (this.liveConfig != null) {
                _output.Write(2, this.liveConfig);
            }
            if (this.langConfig != null) {
                _output.Write(3, this.langConfig);
            }
            if (this.newsConfig != null) {
                _output.Write(4, this.newsConfig);
            }
            if (this.compressedGameConfigBytes != null) {
                _output.Write(5, this.compressedGameConfigBytes);
            }
            if (this.compressedLiveConfigBytes != null) {
                _output.Write(6, this.compressedLiveConfigBytes);
            }
            if (this.compressedLangConfigBytes != null) {
                _output.Write(7, this.compressedLangConfigBytes);
            }
            if (this.compressedNewsConfigBytes != null) {
                _output.Write(8, this.compressedNewsConfigBytes);
            }
        }
    }
}
