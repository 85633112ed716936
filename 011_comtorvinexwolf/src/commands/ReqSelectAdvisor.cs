/*
 * Carries a single required titan id as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSelectAdvisor : IExtensible {
    
        /// <summary>
        /// Null until set; IsRequired writes it even when it is an empty string.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="titanId", DataFormat = DataFormat.Default)]
        public string titanId;
    
        private IExtension extensionObject;
        public ReqSelectAdvisor() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
