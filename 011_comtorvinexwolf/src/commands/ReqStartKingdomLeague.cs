/*
 * Carries a single required contest template id as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStartKingdomLeague : IExtensible {
    
        /// <summary>
        /// Null until assigned; because it is required, even an empty id is written as tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="contestTemplateId", DataFormat = DataFormat.Default)]
        public string contestTemplateId;
    
        private IExtension extensionObject;
        public ReqStartKingdomLeague() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
