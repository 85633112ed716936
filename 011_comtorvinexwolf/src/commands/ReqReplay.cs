/*
 * Carries a replay lookup as a protobuf-net message: a required replay id, a required battle type
 * and an optional attackClide string.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqReplay : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="replayId", DataFormat = DataFormat.Default)]
        public string replayId;
        
        /// <summary>
        /// Required, so tag 2 is written even when it holds BTPvP, which is both its DefaultValue
        /// and its initial value.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="battleType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(com.torvinex.wolf.config.BattleType.BTPvP)]
        public com.torvinex.wolf.config.BattleType battleType = com.torvinex.wolf.config.BattleType.BTPvP;
        
        /// <summary>
        /// Has no initializer, so it is null unless set, and a null member is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="attackClide", DataFormat = DataFormat.Default)]
        public string attackClide;
    
        private IExtension extensionObject;
        public ReqReplay() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
