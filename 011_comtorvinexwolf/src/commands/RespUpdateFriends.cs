/*
 * Reply that returns a FriendsCollectionTO in friends; the field has no initializer, so it is null
 * unless the message supplies it.
 */
namespace com.torvinex.wolf.commands {
    public class RespUpdateFriends : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public com.torvinex.wolf.model.FriendsCollectionTO friends;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
