/*
 * Carries two optional times, one for a confirmed and one for a dismissed push notification
 * prompt, as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdatePushNotificationTimes : IExtensible {
    
        /// <summary>
        /// Both times start at 0, which matches their DefaultValue, so a 0 time is omitted; a
        /// message with both at 0 writes neither tag.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="pushNotificationConfirmedTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long pushNotificationConfirmedTime = 0L;
        
        [ProtoMember(2, IsRequired = false , Name="pushNotificationDismissedTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long pushNotificationDismissedTime = 0L;
    
        private IExtension extensionObject;
        public ReqUpdatePushNotificationTimes() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
