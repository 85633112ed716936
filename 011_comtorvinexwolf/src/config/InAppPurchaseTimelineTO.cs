/*
 * Protobuf record for one timeline: an id, a requirement string, an ordered array of step strings,
 * a repeat flag and extension pairs. Strings and arrays default to empty rather than null.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config {
    [ProtoContract()]
    public class InAppPurchaseTimelineTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string id = "";
        [ProtoMember(2)]
        public string requirement = "";
        [ProtoMember(3)]
        public string[] steps = new string[0];
        /// <summary>
        /// With DefaultValue(true), protobuf-net skips writing true, and an absent field reads back
        /// as true.
        /// </summary>
        [ProtoMember(4), System.ComponentModel.DefaultValue(true)]
        public bool repeatable = true;
        [ProtoMember(5)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        public InAppPurchaseTimelineTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
