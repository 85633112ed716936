/*
 * Carries a titan upgrade as a protobuf-net message: a required titan id and a required integer
 * upgrade level.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpgradeTitan : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="titanId", DataFormat = DataFormat.Default)]
        public string titanId;
        
        /// <summary>
        /// Required, so a level of 0 is written rather than skipped; it is encoded as a plain
        /// varint.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="upgradeLevel", DataFormat = DataFormat.TwosComplement)]
        public int upgradeLevel;
    
        private IExtension extensionObject;
        public ReqUpgradeTitan() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
