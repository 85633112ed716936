/*
 * Declares a protobuf-net message with no fields; its encoding holds nothing beyond unknown tags
 * kept by the extension object.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespBuyResource : IExtensible {
    
        private IExtension extensionObject;
        public RespBuyResource() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
