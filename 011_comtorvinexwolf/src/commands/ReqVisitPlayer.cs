/*
 * Carries a visit target as a protobuf-net message: an optional clide and an optional contest node
 * id, both starting as empty strings.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqVisitPlayer : IExtensible {
    
        /// <summary>
        /// Neither member is required, so a message may carry one, both or neither.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="clide", DataFormat = DataFormat.Default)]
        public string clide = "";
        
        [ProtoMember(2, IsRequired = false , Name="contestNodeId", DataFormat = DataFormat.Default)]
        public string contestNodeId = "";
    
        private IExtension extensionObject;
        public ReqVisitPlayer() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
