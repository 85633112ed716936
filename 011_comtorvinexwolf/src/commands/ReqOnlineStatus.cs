/*
 * Defines a protobuf-net contract with no declared fields, so its encoded body holds only unknown
 * tags kept in the extension object.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqOnlineStatus : IExtensible {
    
        private IExtension extensionObject;
        public ReqOnlineStatus() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
