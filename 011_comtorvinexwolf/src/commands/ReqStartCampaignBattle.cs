/*
 * Carries a campaign group id and a campaign node id, both required strings, as a protobuf-net
 * message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStartCampaignBattle : IExtensible {
    
        /// <summary>
        /// The tag numbers 1 and 2, not the field order, fix where each id sits on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="campaignGroupId", DataFormat = DataFormat.Default)]
        public string campaignGroupId;
        
        [ProtoMember(2, IsRequired = true , Name="campaignNodeId", DataFormat = DataFormat.Default)]
        public string campaignNodeId;
    
        private IExtension extensionObject;
        public ReqStartCampaignBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
