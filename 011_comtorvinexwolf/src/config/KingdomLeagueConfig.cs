using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of KingdomLeagueConfig stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Contest configuration that refers to an alliance war contest by id.
    /// </summary>
    public class KingdomLeagueConfig : ContestConfigTemplate {
        public KingdomLeagueConfigTO kingdomLeagueConfigTO;
        protected KingdomLeagueConfig (GameConfig root, ContestConfigTemplateTO _base) : base (root, _base) {
        }
        /// <summary>
        /// Throws until Populate sets kingdomLeagueConfigTO. A non-null id, even an empty one, is
        /// resolved through GetContestById.
        /// </summary>
        public ContestTemplate allianceWarConfig {
            get { return (kingdomLeagueConfigTO.allianceWarConfig == null) ? null : root.GetContestById(kingdomLeagueConfigTO.allianceWarConfig); }
        }
        public static KingdomLeagueConfig CreateStub(GameConfig root, ContestConfigTemplateTO _base) {
            return new KingdomLeagueConfig(root, _base);
        }
        /// <summary>
        /// Base data is refreshed first. The league record is replaced only when one is present.
        /// </summary>
        public override void Populate (ContestConfigTemplateTO _base) {
            base.Populate(_base);
            if (_base != null && _base.KingdomLeagueConfig != null) Populate(_base.KingdomLeagueConfig);
        }
        public void Populate (KingdomLeagueConfigTO kingdomLeagueConfigTO) {
            this.kingdomLeagueConfigTO = kingdomLeagueConfigTO;
        }
    }
#endif
    [ProtoContract()]
    public class KingdomLeagueConfigTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string allianceWarConfig = "";
        public KingdomLeagueConfigTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
