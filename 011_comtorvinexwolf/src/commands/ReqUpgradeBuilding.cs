/*
 * Carries a building upgrade as a protobuf-net message: a required integer building id, an
 * optional upgrade target template id and a required start time.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpgradeBuilding : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="buildingId", DataFormat = DataFormat.TwosComplement)]
        public int buildingId;
        
        [ProtoMember(2, IsRequired = false , Name="upgradeTargetTemplateId", DataFormat = DataFormat.Default)]
        public string upgradeTargetTemplateId = "";
        
        /// <summary>
        /// Required, so unlike the optional times in other messages, a start time of 0 is still
        /// written.
        /// </summary>
        [ProtoMember(3, IsRequired = true , Name="startTime", DataFormat = DataFormat.TwosComplement)]
        public long startTime;
    
        private IExtension extensionObject;
        public ReqUpgradeBuilding() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
