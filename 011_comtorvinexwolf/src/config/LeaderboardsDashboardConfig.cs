using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of LeaderboardsDashboardConfig stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Holds the list of leaderboard panels built from the record's array.
    /// </summary>
    public class LeaderboardsDashboardConfig {
        protected GameConfig root;
        public LeaderboardsDashboardConfigTO leaderboardsDashboardConfigTO;
        /// <summary>
        /// Stays null until Populate runs with a non-null array.
        /// </summary>
        public LeaderboardDashboardConfig[] leaderboards;
        protected LeaderboardsDashboardConfig (GameConfig root, LeaderboardsDashboardConfigTO leaderboardsDashboardConfigTO) {
            this.root = root;
            this.leaderboardsDashboardConfigTO = leaderboardsDashboardConfigTO;
        }
        public static LeaderboardsDashboardConfig CreateStub(GameConfig root, LeaderboardsDashboardConfigTO leaderboardsDashboardConfigTO) {
            return new LeaderboardsDashboardConfig(root, leaderboardsDashboardConfigTO);
        }
        /// <summary>
        /// Rebuilds the array on every call and replaces the old wrappers. A null incoming array
        /// keeps the previous ones. Example: 3 records give 3 new wrappers in the same order.
        /// </summary>
        public void Populate (LeaderboardsDashboardConfigTO leaderboardsDashboardConfigTO) {
            this.leaderboardsDashboardConfigTO = leaderboardsDashboardConfigTO;
            LeaderboardDashboardConfigTO[] _leaderboards = leaderboardsDashboardConfigTO.leaderboards;
            if (_leaderboards != null) {
                int _leaderboards_len = _leaderboards.Length;
                leaderboards = new LeaderboardDashboardConfig[_leaderboards_len];
                for (int i=0 ; i<_leaderboards_len ; ++i) {
                    // A null element becomes a wrapper around null, and its getters then throw.
                    leaderboards[i] = LeaderboardDashboardConfig.CreateAndPopulate(root, _leaderboards[i]);
                }
            }
        }
    }
#endif
    [ProtoContract()]
    public class LeaderboardsDashboardConfigTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public LeaderboardDashboardConfigTO[] leaderboards = new LeaderboardDashboardConfigTO[0];
        [ProtoMember(2)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        public LeaderboardsDashboardConfigTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
