using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of LeaderboardDashboardConfig stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Settings for one leaderboard panel. numberOfEntries and showMyPosition exist only on the
    /// record and have no getters.
    /// </summary>
    public class LeaderboardDashboardConfig {
        protected GameConfig root;
        public LeaderboardDashboardConfigTO leaderboardDashboardConfigTO;
        protected LeaderboardDashboardConfig (GameConfig root, LeaderboardDashboardConfigTO leaderboardDashboardConfigTO) {
            this.root = root;
            this.leaderboardDashboardConfigTO = leaderboardDashboardConfigTO;
        }
        public LeaderboardType type {
            get { return leaderboardDashboardConfigTO.type; }
        }
        public bool enabled {
            get { return leaderboardDashboardConfigTO.enabled; }
        }
        /// <summary>
        /// Member name as it stands. Only a null id skips the lookup; an empty id is still looked
        /// up.
        /// </summary>
        public UnityAsset DashboardItemPrefab {
            get { return (leaderboardDashboardConfigTO.DashboardItemPrefab == null) ? null : root.GetUnityAssetById(leaderboardDashboardConfigTO.DashboardItemPrefab); }
        }
        public string title {
            get { return leaderboardDashboardConfigTO.title; }
        }
        /// <summary>
        /// Single step used by LeaderboardsDashboardConfig.Populate for each array element.
        /// </summary>
        public static LeaderboardDashboardConfig CreateAndPopulate(GameConfig root, LeaderboardDashboardConfigTO leaderboardDashboardConfigTO) {
            LeaderboardDashboardConfig element = new LeaderboardDashboardConfig(root, leaderboardDashboardConfigTO);
            element.Populate(leaderboardDashboardConfigTO);
            return element;
        }
        public void Populate (LeaderboardDashboardConfigTO leaderboardDashboardConfigTO) {
            this.leaderboardDashboardConfigTO = leaderboardDashboardConfigTO;
        }
    }
#endif
    [ProtoContract()]
    public class LeaderboardDashboardConfigTO : IExtensible {
        /// <summary>
        /// IsRequired makes protobuf-net write type even at its default value. Data without it
        /// fails the required-field check.
        /// </summary>
        [ProtoMember(1, IsRequired=true, DataFormat = DataFormat.ZigZag)]
        public LeaderboardType type;
        private IExtension extensionObject;
        [ProtoMember(2)]
        public int numberOfEntries = 0;
        [ProtoMember(3)]
        public bool showMyPosition = false;
        [ProtoMember(4)]
        public string DashboardItemPrefab = "";
        [ProtoMember(5)]
        public string title = "";
        /// <summary>
        /// Defaults to false, so a panel stays off unless the data turns it on.
        /// </summary>
        [ProtoMember(6)]
        public bool enabled = false;
        public LeaderboardDashboardConfigTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
