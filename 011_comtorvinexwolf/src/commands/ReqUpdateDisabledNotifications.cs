/*
 * Carries a repeated list of notification preference values as a protobuf-net message.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqUpdateDisabledNotifications : IExtensible {
    
        /// <summary>
        /// Starts as an empty array; an empty list writes no tag 1, so a reader ends up with the
        /// same empty array.
        /// </summary>
        [ProtoMember(1, IsRequired = false , Name="disabledNotifications", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.NotificationPref[] disabledNotifications = new com.torvinex.wolf.config.NotificationPref[0];
    
        private IExtension extensionObject;
        public ReqUpdateDisabledNotifications() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
