/*
 * Carries a troop upgrade as a protobuf-net message: a troop id, a target troop id and a required
 * start time, all required.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpgradeTroop : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="troopId", DataFormat = DataFormat.Default)]
        public string troopId;
        
        [ProtoMember(2, IsRequired = true , Name="upgradeTargetTroopId", DataFormat = DataFormat.Default)]
        public string upgradeTargetTroopId;
        
        /// <summary>
        /// A required long written as a plain varint even when 0; a negative value would take ten
        /// bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true , Name="startTime", DataFormat = DataFormat.TwosComplement)]
        public long startTime;
    
        private IExtension extensionObject;
        public ReqUpgradeTroop() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
