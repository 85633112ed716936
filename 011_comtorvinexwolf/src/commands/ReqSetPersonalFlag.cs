/*
 * Carries one optional personal flag object as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSetPersonalFlag : IExtensible {
    
        /// <summary>
        /// Null unless a flag is assigned; a null flag leaves tag 1 out of the encoded bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="flag", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.PersonalFlagTO flag = null;
    
        private IExtension extensionObject;
        public ReqSetPersonalFlag() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
