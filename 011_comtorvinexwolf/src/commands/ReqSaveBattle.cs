/*
 * Wraps one required battle result in a protobuf-net message, so the result is written as a nested
 * length-prefixed field.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSaveBattle : IExtensible {
    
        /// <summary>
        /// Null until a result is assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="battleResult", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.BattleResultTO battleResult;
    
        private IExtension extensionObject;
        public ReqSaveBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
