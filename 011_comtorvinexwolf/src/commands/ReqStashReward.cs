/*
 * Carries a single required reward id as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStashReward : IExtensible {
    
        /// <summary>
        /// Null until set; written as a length-prefixed UTF-8 string under tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="rewardId", DataFormat = DataFormat.Default)]
        public string rewardId;
    
        private IExtension extensionObject;
        public ReqStashReward() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
