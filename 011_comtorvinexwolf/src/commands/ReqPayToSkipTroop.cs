/*
 * Carries a pay-to-skip for a troop as a protobuf-net message: a required troop id plus an
 * optional spent resource.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayToSkipTroop : IExtensible {
    
        /// <summary>
        /// Tag 1 uses the default string format, a length-prefixed UTF-8 field.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="troopId", DataFormat = DataFormat.Default)]
        public string troopId;
        
        [ProtoMember(2, IsRequired = false , Name="spent", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO spent = null;
    
        private IExtension extensionObject;
        public ReqPayToSkipTroop() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
