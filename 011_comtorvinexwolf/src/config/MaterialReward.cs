using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of MaterialReward stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Reward that names an enhance material by id.
    /// </summary>
    public class MaterialReward : BaseReward {
        public MaterialRewardTO materialRewardTO;
        protected MaterialReward (GameConfig root, BaseRewardTO _base) : base (root, _base) {
        }
        /// <summary>
        /// An empty id is still passed to GetEnhanceMaterialById. Only null returns null directly.
        /// </summary>
        public EnhanceMaterialTemplate material {
            get { return (materialRewardTO.material == null) ? null : root.GetEnhanceMaterialById(materialRewardTO.material); }
        }
        public static MaterialReward CreateStub(GameConfig root, BaseRewardTO _base) {
            return new MaterialReward(root, _base);
        }
        /// <summary>
        /// The base part is updated first. The material record only when present.
        /// </summary>
        public override void Populate (BaseRewardTO _base) {
            base.Populate(_base);
            if (_base != null && _base.MaterialReward != null) Populate(_base.MaterialReward);
        }
        public void Populate (MaterialRewardTO materialRewardTO) {
            this.materialRewardTO = materialRewardTO;
        }
    }
#endif
    [ProtoContract()]
    public class MaterialRewardTO : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Holds a material id, empty by default.
        /// </summary>
        [ProtoMember(1)]
        public string material = "";
        public MaterialRewardTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
