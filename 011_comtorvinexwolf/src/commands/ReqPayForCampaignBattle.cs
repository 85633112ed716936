/*
 * Carries a campaign battle payment as a protobuf-net message: spent resources, required campaign
 * battle info and an optional time value.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayForCampaignBattle : IExtensible {
    
        /// <summary>
        /// Starts empty, so no tag 1 is written until resources are added.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="spendResource", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO[] spendResource = new com.torvinex.wolf.config.ResourceTO[0];
        
        [ProtoMember(2, IsRequired = true , Name="campaignBattleInfo", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.CampaignBattleInfoTO campaignBattleInfo;
        
        /// <summary>
        /// There is no initializer, but default(long) is zero and matches the DefaultValue, so a
        /// zero time is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="stoneHarvestTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long stoneHarvestTime;
    
        private IExtension extensionObject;
        public ReqPayForCampaignBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
