/*
 * Carries a pay-to-skip for a project donation as a protobuf-net message: a required project
 * template id and an optional spent resource.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayToSkipProjectDonation : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="projectTemplateId", DataFormat = DataFormat.Default)]
        public string projectTemplateId;
        
        /// <summary>
        /// Left null unless a cost is attached; a null member puts nothing on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false , Name="spent", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO spent = null;
    
        private IExtension extensionObject;
        public ReqPayToSkipProjectDonation() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
