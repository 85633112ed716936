/*
 * Pairs a clide string with a ResourceTO; neither field has an initializer, so both are null until
 * the message fills them.
 */
namespace com.torvinex.wolf.commands {
    public class TarventHarvestFriendTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public string clide;
        public com.torvinex.wolf.config.ResourceTO resource;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
