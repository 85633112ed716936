/*
 * Bundles what a sync reply returns: the player, game, language and news configuration,
 * notification, contest and battle lists, the active attack and the shield expiry. Single-object
 * fields default to null, while every array defaults to an empty array, so a reader can loop over
 * the lists without null checks but must test each object field.
 */
namespace com.torvinex.wolf.commands {
    public class RespSync : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public com.torvinex.wolf.model.PlayerTO player = null;

        public com.torvinex.wolf.config.GameConfigTO gameConfig = null;

        public com.torvinex.wolf.model.AllianceMembershipRequestTO[] recentMembershipNotifications = new com.torvinex.wolf.model.AllianceMembershipRequestTO[0];

        public NotificationTO[] historicNotifications = new NotificationTO[0];

        public NotificationTO[] missedNotifications = new NotificationTO[0];

        public com.torvinex.wolf.model.BattleResultTO[] attackLog = new com.torvinex.wolf.model.BattleResultTO[0];

        public com.torvinex.wolf.model.ContestTO[] contest = new com.torvinex.wolf.model.ContestTO[0];

        public com.torvinex.wolf.langconfig.LangConfigTO langConfig = null;

        public com.torvinex.wolf.newsconfig.NewsConfigTO newsConfig = null;

        public PlayerToAttackTO activeAttack = null;

        /// <summary>
        /// Reads 0 when the reply carries no shield time.
        /// </summary>
        public long shieldExpiry = 0L;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
