/*
 * Carries a guardian-mode battle payment as a protobuf-net message: spent resources, a required
 * battle id and an optional time value.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqPayForGuardianModeBattle : IExtensible {
    
        [ProtoMember(1, IsRequired = false , Name="spendResource", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.ResourceTO[] spendResource = new com.torvinex.wolf.config.ResourceTO[0];
        
        /// <summary>
        /// Starts as an empty string, and IsRequired makes tag 2 written even when it still holds
        /// that initial value.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="battleId", DataFormat = DataFormat.Default)]
        public string battleId = "";
        
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative time would take ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="stoneHarvestTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long stoneHarvestTime;
    
        private IExtension extensionObject;
        public ReqPayForGuardianModeBattle() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
