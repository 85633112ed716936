/*
 * Carries a chat message as a protobuf-net message: required text and scope, an optional list of
 * actions, and optional contest id and target clide strings.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSendChat : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="message", DataFormat = DataFormat.Default)]
        public string message;
        
        /// <summary>
        /// Scope is a nested enum of ChatTO, written as a plain varint and required, so its zero
        /// value is still written.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="scope", DataFormat = DataFormat.TwosComplement)]
        public com.torvinex.wolf.model.ChatTO.Scope scope;
        
        /// <summary>
        /// Starts empty; with no actions, tag 3 is absent.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="actions", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.BaseActionTO[] actions = new com.torvinex.wolf.config.BaseActionTO[0];
        
        [ProtoMember(4, IsRequired = false , Name="contestId", DataFormat = DataFormat.Default)]
        public string contestId = "";
        
        [ProtoMember(5, IsRequired = false , Name="targetClide", DataFormat = DataFormat.Default)]
        public string targetClide = "";
    
        private IExtension extensionObject;
        public ReqSendChat() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
