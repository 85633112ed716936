/*
 * Protobuf reply with no fields of its own; it holds only the extension data reached through
 * GetExtensionObject.
 */
namespace com.torvinex.wolf.commands {
    public class RespStashReward : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
