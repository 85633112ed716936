/*
 * A protobuf-net contract with no declared fields, so its bytes consist only of unknown tags
 * stored in the extension object.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespClaimLoginReward : IExtensible {
    
        private IExtension extensionObject;
        public RespClaimLoginReward() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
