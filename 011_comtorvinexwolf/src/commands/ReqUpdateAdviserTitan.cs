/*
 * Carries a single required adviser titan id as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateAdviserTitan : IExtensible {
    
        /// <summary>
        /// Null until assigned; IsRequired writes it even when it equals an empty string.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="adviserTitanId", DataFormat = DataFormat.Default)]
        public string adviserTitanId;
    
        private IExtension extensionObject;
        public ReqUpdateAdviserTitan() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
