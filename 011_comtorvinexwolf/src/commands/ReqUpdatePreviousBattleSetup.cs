/*
 * Wraps one required battle setup object in a protobuf-net message, written as a nested
 * length-prefixed field under tag 1.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdatePreviousBattleSetup : IExtensible {
    
        /// <summary>
        /// Has no initializer, so it is null until a setup is assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="battleSetup", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.BattleSetupTO battleSetup;
    
        private IExtension extensionObject;
        public ReqUpdatePreviousBattleSetup() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
