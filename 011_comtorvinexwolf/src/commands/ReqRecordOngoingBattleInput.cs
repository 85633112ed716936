/*
 * Carries player inputs for a battle in progress as a protobuf-net message: a required battle id,
 * a repeated list of inputs and a battle type.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqRecordOngoingBattleInput : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="battleId", DataFormat = DataFormat.Default)]
        public string battleId;
        
        [ProtoMember(2, IsRequired = false , Name="inputs", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.PlayerInputTO[] inputs = new com.torvinex.wolf.model.PlayerInputTO[0];
        
        /// <summary>
        /// BTPvP is both the initializer and the DefaultValue: writing BTPvP omits tag 3, and a
        /// reader that finds no tag 3 is left with BTPvP, so the two must stay equal.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="battleType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(com.torvinex.wolf.config.BattleType.BTPvP)]
        public com.torvinex.wolf.config.BattleType battleType = com.torvinex.wolf.config.BattleType.BTPvP;
    
        private IExtension extensionObject;
        public ReqRecordOngoingBattleInput() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
