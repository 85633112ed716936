/*
 * Notification with a clide, a player name, a portal level, a comment, a TroopDonationTO array and
 * a flag. Strings and the array start empty and portalLevel starts at 0, so only playerFlag is
 * null by default.
 */
namespace com.torvinex.wolf.commands {
    public class TroopDonationReqNotificationTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public string clide = "";

        public string playerName = "";

        public int portalLevel = 0;

        public string comment = "";

        public com.torvinex.wolf.model.TroopDonationTO[] donations = new com.torvinex.wolf.model.TroopDonationTO[0];

        public com.torvinex.wolf.config.PersonalFlagTO playerFlag = null;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
