/*
 * Carries a repeated list of friend objects, named facebookFriends, as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateFriends : IExtensible {
    
        /// <summary>
        /// Empty array by default, so the list is not null after reading a message without tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="facebookFriends", DataFormat = DataFormat.Default)]
        public FacebookFriendTO[] facebookFriends = new FacebookFriendTO[0];
    
        private IExtension extensionObject;
        public ReqUpdateFriends() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
