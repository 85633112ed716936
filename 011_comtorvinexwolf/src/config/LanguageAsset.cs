using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of LanguageAsset stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Per-language assets. The three asset members are ids resolved through root each time they
    /// are read.
    /// </summary>
    public class LanguageAsset {
        protected GameConfig root;
        public LanguageAssetTO languageAssetTO;
        protected LanguageAsset (GameConfig root, LanguageAssetTO languageAssetTO) {
            this.root = root;
            this.languageAssetTO = languageAssetTO;
        }
        public string id {
            get { return languageAssetTO.id; }
        }
        public uint sortOrder {
            get { return languageAssetTO.sortOrder; }
        }
        /// <summary>
        /// Each read does a fresh lookup, so nothing is cached here.
        /// </summary>
        public UnityAsset selectIcon {
            get { return (languageAssetTO.selectIcon == null) ? null : root.GetUnityAssetById(languageAssetTO.selectIcon); }
        }
        public UnityAsset customLogo {
            get { return (languageAssetTO.customLogo == null) ? null : root.GetUnityAssetById(languageAssetTO.customLogo); }
        }
        public UnityAsset replacementFont {
            get { return (languageAssetTO.replacementFont == null) ? null : root.GetUnityAssetById(languageAssetTO.replacementFont); }
        }
        public static LanguageAsset CreateStub(GameConfig root, LanguageAssetTO languageAssetTO) {
            return new LanguageAsset(root, languageAssetTO);
        }
        public void Populate (LanguageAssetTO languageAssetTO) {
            this.languageAssetTO = languageAssetTO;
        }
    }
#endif
    [ProtoContract()]
    public class LanguageAssetTO : IExtensible {
        /// <summary>
        /// id has no ProtoMember attribute, so it is never serialized. It stays null unless the
        /// owner sets it after decoding.
        /// </summary>
        public string id;
        private IExtension extensionObject;
        /// <summary>
        /// Defaults to 0, so entries that leave sortOrder unset sort together.
        /// </summary>
        [ProtoMember(1)]
        public uint sortOrder = 0u;
        [ProtoMember(2)]
        public string selectIcon = "";
        [ProtoMember(3)]
        public string customLogo = "";
        [ProtoMember(4)]
        public string replacementFont = "";
        [ProtoMember(5)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        public LanguageAssetTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
