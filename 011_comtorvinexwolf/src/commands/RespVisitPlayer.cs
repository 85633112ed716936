/*
 * Reply that carries one PlayerTO in player; with no initializer, the field stays null until the
 * message supplies it.
 */
namespace com.torvinex.wolf.commands {
    public class RespVisitPlayer : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public com.torvinex.wolf.model.PlayerTO player;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
