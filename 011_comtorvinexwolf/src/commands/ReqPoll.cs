/*
 * Declares a protobuf-net message with no fields; only unknown tags held in the extension object
 * can give it a body.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPoll : IExtensible {
    
        private IExtension extensionObject;
        public ReqPoll() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
