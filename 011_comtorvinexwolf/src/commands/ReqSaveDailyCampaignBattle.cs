/*
 * Wraps one required battle result, named battleLog, in a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSaveDailyCampaignBattle : IExtensible {
    
        /// <summary>
        /// Required here, unlike the campaign-battle message's optional log of the same type; tag 1
        /// fixes its place on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="battleLog", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.BattleResultTO battleLog;
    
        private IExtension extensionObject;
        public ReqSaveDailyCampaignBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
