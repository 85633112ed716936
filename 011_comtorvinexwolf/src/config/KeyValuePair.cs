using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of KeyValuePair stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Plain string pair. Both values default to empty, not null.
    /// </summary>
    public class KeyValuePair {
        protected GameConfig root;
        public KeyValuePairTO keyValuePairTO;
        protected KeyValuePair (GameConfig root, KeyValuePairTO keyValuePairTO) {
            this.root = root;
            this.keyValuePairTO = keyValuePairTO;
        }
        public string key {
            get { return keyValuePairTO.key; }
        }
        public string value {
            get { return keyValuePairTO.value; }
        }
        /// <summary>
        /// The constructor already stores the record, so the Populate call here does not change the
        /// result.
        /// </summary>
        public static KeyValuePair CreateAndPopulate(GameConfig root, KeyValuePairTO keyValuePairTO) {
            KeyValuePair element = new KeyValuePair(root, keyValuePairTO);
            element.Populate(keyValuePairTO);
            return element;
        }
        public void Populate (KeyValuePairTO keyValuePairTO) {
            this.keyValuePairTO = keyValuePairTO;
        }
    }
#endif
    [ProtoContract()]
    public class KeyValuePairTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string key = "";
        [ProtoMember(2)]
        public string value = "";
        public KeyValuePairTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
