/*
 * Carries one optional alliance flag object as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSetAllianceFlag : IExtensible {
    
        /// <summary>
        /// Null by default, so a message built without a flag has no tag 1 and encodes only
        /// extension data, if any.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="flag", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.AllianceFlagTO flag = null;
    
        private IExtension extensionObject;
        public ReqSetAllianceFlag() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
