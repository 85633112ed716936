/*
 * Carries alliance settings as a protobuf-net message: an optional alliance type enum and optional
 * motd and moto strings, each with an initial value.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateAllianceSettings : IExtensible {
    
        /// <summary>
        /// Open is both the initializer and the DefaultValue, so sending Open omits tag 1, and a
        /// reader that finds no tag 1 falls back to Open.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(com.torvinex.wolf.model.AllianceTO.AllianceType.Open)]
        public com.torvinex.wolf.model.AllianceTO.AllianceType type = com.torvinex.wolf.model.AllianceTO.AllianceType.Open;
        
        [ProtoMember(2, IsRequired = false , Name="motd", DataFormat = DataFormat.Default)]
        public string motd = "";
        
        [ProtoMember(3, IsRequired = false , Name="moto", DataFormat = DataFormat.Default)]
        public string moto = "";
    
        private IExtension extensionObject;
        public ReqUpdateAllianceSettings() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
