/*
 * Carries a repeated list of rooster data objects as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateRoosters : IExtensible {
    
        /// <summary>
        /// Each element is written as its own tag 1 entry; an empty array, the initial value,
        /// writes none.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="roosters", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.RoosterDataTO[] roosters = new com.torvinex.wolf.model.RoosterDataTO[0];
    
        private IExtension extensionObject;
        public ReqUpdateRoosters() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
