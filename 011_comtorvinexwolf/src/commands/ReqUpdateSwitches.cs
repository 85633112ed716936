/*
 * Carries a repeated list of switch name strings as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateSwitches : IExtensible {
    
        /// <summary>
        /// Each string becomes a separate tag 1 entry; starting empty keeps readers from seeing
        /// null.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="switches", DataFormat = DataFormat.Default)]
        public string[] switches = new string[0];
    
        private IExtension extensionObject;
        public ReqUpdateSwitches() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
