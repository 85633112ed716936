/*
 * Carries a daily campaign start as a protobuf-net message: a required campaign id, a required
 * integer node and an optional start time.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStartDailyCampaignBattle : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="campaignId", DataFormat = DataFormat.Default)]
        public string campaignId;
        
        /// <summary>
        /// An integer node, not a string as in the campaign-battle start message; written as a
        /// plain varint.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="campaignNode", DataFormat = DataFormat.TwosComplement)]
        public int campaignNode;
        
        /// <summary>
        /// A start time of 0 matches the DefaultValue and is omitted.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="startTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long startTime = 0L;
    
        private IExtension extensionObject;
        public ReqStartDailyCampaignBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
