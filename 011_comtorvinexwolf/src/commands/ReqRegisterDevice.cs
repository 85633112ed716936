/*
 * Carries a device token and a device type, both required strings, as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqRegisterDevice : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="deviceToken", DataFormat = DataFormat.Default)]
        public string deviceToken;
        
        /// <summary>
        /// The type is free text rather than an enum, so this contract does not check its values.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="deviceType", DataFormat = DataFormat.Default)]
        public string deviceType;
    
        private IExtension extensionObject;
        public ReqRegisterDevice() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
