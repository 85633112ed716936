/*
 * Carries a contest id and a stage id, both required strings, as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqReconcileEliteStage : IExtensible {
    
        /// <summary>
        /// IsRequired stops a value equal to the default from being skipped, so an empty id still
        /// appears on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="contestId", DataFormat = DataFormat.Default)]
        public string contestId;
        
        [ProtoMember(2, IsRequired = true , Name="stageId", DataFormat = DataFormat.Default)]
        public string stageId;
    
        private IExtension extensionObject;
        public ReqReconcileEliteStage() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
