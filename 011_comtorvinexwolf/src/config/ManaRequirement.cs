using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ManaRequirement stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Requirement with an optional mana range.
    /// </summary>
    public class ManaRequirement : RequirementTemplate {
        public ManaRequirementTO manaRequirementTO;
        private IntRange _manaRange;
        protected ManaRequirement (GameConfig root, RequirementTemplateTO _base) : base (root, _base) {
        }
        /// <summary>
        /// Null when the data has no range. Callers must check for null.
        /// </summary>
        public IntRange manaRange {
            get { return _manaRange; }
        }
        public static ManaRequirement CreateStub(GameConfig root, RequirementTemplateTO _base) {
            return new ManaRequirement(root, _base);
        }
        public override void Populate (RequirementTemplateTO _base) {
            base.Populate(_base);
            if (_base != null && _base.ManaRequirement != null) Populate(_base.ManaRequirement);
        }
        /// <summary>
        /// A missing range keeps any earlier _manaRange, so repeated Populate calls cannot clear
        /// it.
        /// </summary>
        public void Populate (ManaRequirementTO manaRequirementTO) {
            this.manaRequirementTO = manaRequirementTO;
            // Each call builds a new IntRange, so old references keep the earlier data.
            if (manaRequirementTO.manaRange != null) _manaRange = IntRange.CreateStub(root, manaRequirementTO.manaRange);
            if (_manaRange != null) _manaRange.Populate(manaRequirementTO.manaRange);
        }
    }
#endif
    [ProtoContract()]
    public class ManaRequirementTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public IntRangeTO manaRange = null;
        public ManaRequirementTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
