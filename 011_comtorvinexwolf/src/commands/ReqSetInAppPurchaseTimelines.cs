/*
 * Carries a repeated list of timeline status objects, named timers, as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqSetInAppPurchaseTimelines : IExtensible {
    
        /// <summary>
        /// Starts as an empty array, so code reading timers after decoding does not meet null when
        /// none were sent.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="timers", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.model.TimelineStatusTO[] timers = new com.torvinex.wolf.model.TimelineStatusTO[0];
    
        private IExtension extensionObject;
        public ReqSetInAppPurchaseTimelines() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
