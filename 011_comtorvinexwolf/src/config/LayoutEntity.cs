using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of LayoutEntity stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Holds a placed entity. Its building state, if any, is built from the nested record.
    /// </summary>
    public class LayoutEntity {
        protected GameConfig root;
        public LayoutEntityTO layoutEntityTO;
        private BuildingState _building;
        protected LayoutEntity (GameConfig root, LayoutEntityTO layoutEntityTO) {
            this.root = root;
            this.layoutEntityTO = layoutEntityTO;
        }
        public static LayoutEntity CreateAndPopulate(GameConfig root, LayoutEntityTO layoutEntityTO) {
            LayoutEntity element = new LayoutEntity(root, layoutEntityTO);
            element.Populate(layoutEntityTO);
            return element;
        }
        /// <summary>
        /// When the new record has no building, the previous _building is kept. A later Populate
        /// cannot clear it.
        /// </summary>
        public void Populate (LayoutEntityTO layoutEntityTO) {
            this.layoutEntityTO = layoutEntityTO;
            // The stub is created fresh and then populated, so nested subtype data is filled in.
            if (layoutEntityTO.building != null) _building = BuildingState.CreateStub(root, layoutEntityTO.building);
            if (_building != null) _building.Populate(layoutEntityTO.building);
        }
    }
#endif
    [ProtoContract()]
    public class LayoutEntityTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public LayoutEntityType type = LayoutEntityType.UnknownEntityType;
        [ProtoMember(2)]
        public string entityId = "";
        [ProtoMember(3)]
        public float x = 0f;
        [ProtoMember(4)]
        public float y = 0f;
        [ProtoMember(5)]
        public int owner = 0;
        /// <summary>
        /// ZigZag on a uint is part of the wire contract. Keep it unchanged for existing data.
        /// </summary>
        [ProtoMember(6, DataFormat = DataFormat.ZigZag)]
        public uint id = 0u;
        [ProtoMember(7)]
        public BuildingStateTO building = null;
        public LayoutEntityTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
