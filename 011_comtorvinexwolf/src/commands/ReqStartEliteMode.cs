/*
 * Carries a single required contest template id as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStartEliteMode : IExtensible {
    
        /// <summary>
        /// Encodes exactly like the other contest start messages, so the bytes alone do not show
        /// which class was used.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="contestTemplateId", DataFormat = DataFormat.Default)]
        public string contestTemplateId;
    
        private IExtension extensionObject;
        public ReqStartEliteMode() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
