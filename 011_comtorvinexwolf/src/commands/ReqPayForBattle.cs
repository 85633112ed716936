/*
 * Carries a battle payment as a protobuf-net message: spent resources, a required battle id, a
 * time value, a battle type and optional campaign info. Unknown tags read from the wire are kept
 * in the extension object, so they survive a read and re-write.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayForBattle : IExtensible {
    
        /// <summary>
        /// Starts as an empty array rather than null; with no elements, tag 1 is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="spendResource", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO[] spendResource = new com.torvinex.wolf.config.ResourceTO[0];
        
        [ProtoMember(2, IsRequired = true , Name="battleId", DataFormat = DataFormat.Default)]
        public string battleId = "";
        
        [ProtoMember(3, IsRequired = false , Name="stoneHarvestTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long stoneHarvestTime;
        
        /// <summary>
        /// BTUnknown is both the initializer and the DefaultValue, so that value is left off the
        /// wire and a reader that finds no tag 4 gets BTUnknown back.
        /// </summary>
        [ProtoMember(4, IsRequired = false , Name="battleType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(com.torvinex.wolf.config.BattleType.BTUnknown)]
        public com.torvinex.wolf.config.BattleType battleType = com.torvinex.wolf.config.BattleType.BTUnknown;
        
        [ProtoMember(5, IsRequired = false , Name="campaignBattleInfo", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.CampaignBattleInfoTO campaignBattleInfo = null;
    
        private IExtension extensionObject;
        public ReqPayForBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
