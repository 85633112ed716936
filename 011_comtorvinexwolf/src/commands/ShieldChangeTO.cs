/*
 * Message carrying only a shield expiry as a long, which reads 0 when no value has been set.
 */
namespace com.torvinex.wolf.commands {
    public class ShieldChangeTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public long shieldExpiry = 0L;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
