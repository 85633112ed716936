/*
 * Carries the start of a battle in progress as a protobuf-net message: a required battle id, a
 * required replay object and a required battle type.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqRecordOngoingBattleStart : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="battleId", DataFormat = DataFormat.Default)]
        public string battleId;
        
        /// <summary>
        /// Null until a replay is assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="battleReplay", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.BattleReplayTO battleReplay;
        
        /// <summary>
        /// Unlike in the input message, the type here is required, so tag 3 is written even for
        /// BTPvP, its DefaultValue.
        /// </summary>
        [ProtoMember(3, IsRequired = true , Name="battleType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(com.torvinex.wolf.config.BattleType.BTPvP)]
        public com.torvinex.wolf.config.BattleType battleType = com.torvinex.wolf.config.BattleType.BTPvP;
    
        private IExtension extensionObject;
        public ReqRecordOngoingBattleStart() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
