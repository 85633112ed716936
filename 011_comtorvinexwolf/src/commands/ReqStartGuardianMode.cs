/*
 * Declares a protobuf-net message with no fields of its own; only extension data kept by
 * GetExtensionObject can give it content.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStartGuardianMode : IExtensible {
    
        private IExtension extensionObject;
        public ReqStartGuardianMode() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
