/*
 * Reply without payload fields; it keeps nothing but the extension object managed by
 * ProtoBuf.Extensible.GetExtensionObject.
 */
namespace com.torvinex.wolf.commands {
    public class RespUpdateDisabledNotifications : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
