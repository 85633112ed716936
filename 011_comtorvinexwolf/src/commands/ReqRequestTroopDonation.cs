/*
 * Carries a comment string and an optional spent resource as a protobuf-net message; neither
 * member is required.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqRequestTroopDonation : IExtensible {
    
        [ProtoMember(1, IsRequired = false , Name="comment", DataFormat = DataFormat.Default)]
        public string comment = "";
        
        /// <summary>
        /// Stays null when no resource is spent, and tag 2 is then absent from the encoded message.
        /// </summary>
        [ProtoMember(2, IsRequired = false , Name="spent", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO spent = null;
    
        private IExtension extensionObject;
        public ReqRequestTroopDonation() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
