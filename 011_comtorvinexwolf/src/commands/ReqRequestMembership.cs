/*
 * Carries an alliance id and a comment, both optional strings that start empty, as a protobuf-net
 * message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqRequestMembership : IExtensible {
    
        /// <summary>
        /// Both strings start empty rather than null, so a reader of a message that lacks either
        /// tag gets an empty string.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="allianceId", DataFormat = DataFormat.Default)]
        public string allianceId = "";
        
        [ProtoMember(2, IsRequired = false , Name="comment", DataFormat = DataFormat.Default)]
        public string comment = "";
    
        private IExtension extensionObject;
        public ReqRequestMembership() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
