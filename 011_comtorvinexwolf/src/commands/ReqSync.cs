/*
 * Carries optional sync settings as a protobuf-net message: an override tutorial group number, an
 * override variant string and a country code.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSync : IExtensible {
    
        /// <summary>
        /// 0 is both the initializer and the DefaultValue, so a group of 0 is not written, and a
        /// reader that finds no tag 1 gets 0 back.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="overrideTutorialGroup", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int overrideTutorialGroup = 0;
        
        [ProtoMember(2, IsRequired = false , Name="overrideVariant", DataFormat = DataFormat.Default)]
        public string overrideVariant = "";
        
        [ProtoMember(3, IsRequired = false , Name="countryCode", DataFormat = DataFormat.Default)]
        public string countryCode = "";
    
        private IExtension extensionObject;
        public ReqSync() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
