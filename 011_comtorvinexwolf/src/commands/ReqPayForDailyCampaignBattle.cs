/*
 * Carries a payment for a daily campaign battle as a protobuf-net message: spent resources, a
 * required battle id and an optional time value.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayForDailyCampaignBattle : IExtensible {
    
        [ProtoMember(1, IsRequired = false , Name="spendResource", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO[] spendResource = new com.torvinex.wolf.config.ResourceTO[0];
        
        /// <summary>
        /// Unlike the guardian-mode payment, this id has no initializer and stays null until it is
        /// assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="battleId", DataFormat = DataFormat.Default)]
        public string battleId;
        
        /// <summary>
        /// Zero equals the DefaultValue and is omitted on write.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="stoneHarvestTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long stoneHarvestTime;
    
        private IExtension extensionObject;
        public ReqPayForDailyCampaignBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
