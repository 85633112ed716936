/*
 * Notification holding a TroopDonationTO, a PersonalFlagTO and a target clide. donation and
 * targetClide have no initializer and playerFlag is set to null, so all three start null.
 */
namespace com.torvinex.wolf.commands {
    public class TroopDonationNotificationTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public com.torvinex.wolf.model.TroopDonationTO donation;
        public com.torvinex.wolf.config.PersonalFlagTO playerFlag = null;

        public string targetClide;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
