/*
 * Carries a list of battle ids as one repeated string field of a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqReconcileAttacks : IExtensible {
    
        /// <summary>
        /// Starts empty, so with no ids tag 1 is absent from the output.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="battleIds", DataFormat = DataFormat.Default)]
        public string[] battleIds = new string[0];
    
        private IExtension extensionObject;
        public ReqReconcileAttacks() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
