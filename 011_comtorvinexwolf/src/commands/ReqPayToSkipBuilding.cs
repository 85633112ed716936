/*
 * Carries a pay-to-skip for a building as a protobuf-net message: a required integer id, an
 * optional upgrade target template id and an optional spent resource.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayToSkipBuilding : IExtensible {
    
        /// <summary>
        /// Required, so the id is written even when it is zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="buildingId", DataFormat = DataFormat.TwosComplement)]
        public int buildingId;
        
        [ProtoMember(2, IsRequired = false , Name="upgradeTargetTemplateId", DataFormat = DataFormat.Default)]
        public string upgradeTargetTemplateId = "";
        
        /// <summary>
        /// Null by default; a null reference is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="spent", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO spent = null;
    
        private IExtension extensionObject;
        public ReqPayToSkipBuilding() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
