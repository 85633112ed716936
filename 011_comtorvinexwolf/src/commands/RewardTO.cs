/*
 * Describes one reward: an id, a timestamp, a claimed flag, a template, a map location string and
 * a list of possible rewards. Strings and the array start empty, while rewardTemplate stays null
 * until it is set.
 */
namespace com.torvinex.wolf.commands {
    public class RewardTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public string id = "";

        public long timestamp = 0L;

        public bool claimed = false;

        public com.torvinex.wolf.config.BaseRewardTO rewardTemplate = null;

        public string pvpMapLocation = "";

        public com.torvinex.wolf.config.BaseRewardTO[] possibleRewards = new com.torvinex.wolf.config.BaseRewardTO[0];

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
