using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of MapNode stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Map node holding a position. prefab is kept only on the record.
    /// </summary>
    public class MapNode {
        protected GameConfig root;
        public MapNodeTO mapNodeTO;
        private Vector2f _position;
        protected MapNode (GameConfig root, MapNodeTO mapNodeTO) {
            this.root = root;
            this.mapNodeTO = mapNodeTO;
        }
        public static MapNode CreateStub(GameConfig root, MapNodeTO mapNodeTO) {
            return new MapNode(root, mapNodeTO);
        }
        /// <summary>
        /// A null position keeps the old _position. _position is private and has no getter here.
        /// </summary>
        public void Populate (MapNodeTO mapNodeTO) {
            this.mapNodeTO = mapNodeTO;
            if (mapNodeTO.position != null) _position = Vector2f.CreateStub(root, mapNodeTO.position);
            if (_position != null) _position.Populate(mapNodeTO.position);
        }
    }
#endif
    [ProtoContract()]
    public class MapNodeTO : IExtensible {
        [ProtoMember(1)]
        public Vector2fTO position;
        private IExtension extensionObject;
        [ProtoMember(2)]
        public string prefab = "";
        public MapNodeTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
