/*
 * Carries a single required name string as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSetAllianceName : IExtensible {
    
        /// <summary>
        /// Null until assigned; as a required member, an empty name is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="name", DataFormat = DataFormat.Default)]
        public string name;
    
        private IExtension extensionObject;
        public ReqSetAllianceName() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
