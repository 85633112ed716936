using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of LeagueLevelReward stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Reward for reaching a league level.
    /// </summary>
    public class LeagueLevelReward : BaseReward {
        public LeagueLevelRewardTO leagueLevelRewardTO;
        protected LeagueLevelReward (GameConfig root, BaseRewardTO _base) : base (root, _base) {
        }
        public int level {
            get { return leagueLevelRewardTO.level; }
        }
        public static LeagueLevelReward CreateStub(GameConfig root, BaseRewardTO _base) {
            return new LeagueLevelReward(root, _base);
        }
        /// <summary>
        /// The level record is set only when present. Otherwise level throws on an unpopulated
        /// instance.
        /// </summary>
        public override void Populate (BaseRewardTO _base) {
            base.Populate(_base);
            if (_base != null && _base.LeagueLevelReward != null) Populate(_base.LeagueLevelReward);
        }
        public void Populate (LeagueLevelRewardTO leagueLevelRewardTO) {
            this.leagueLevelRewardTO = leagueLevelRewardTO;
        }
    }
#endif
    /// <summary>
    /// level defaults to 0.
    /// </summary>
    [ProtoContract()]
    public class LeagueLevelRewardTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public int level = 0;
        public LeagueLevelRewardTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
