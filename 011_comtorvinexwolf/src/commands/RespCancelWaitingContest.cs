/*
 * A protobuf-net contract with no declared members, so a read and re-write passes along only the
 * unknown tags kept in its extension object.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespCancelWaitingContest : IExtensible {
    
        private IExtension extensionObject;
        public RespCancelWaitingContest() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
