/*
 * Wraps one battle result, named battleLog, in a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSaveCampaignBattle : IExtensible {
    
        /// <summary>
        /// Same type as the daily message's log but optional here, so a null log is simply left off
        /// the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="battleLog", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.BattleResultTO battleLog;
    
        private IExtension extensionObject;
        public ReqSaveCampaignBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
