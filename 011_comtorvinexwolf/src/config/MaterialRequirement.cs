using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of MaterialRequirement stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Requirement on a material element.
    /// </summary>
    public class MaterialRequirement : RequirementTemplate {
        public MaterialRequirementTO materialRequirementTO;
        protected MaterialRequirement (GameConfig root, RequirementTemplateTO _base) : base (root, _base) {
        }
        /// <summary>
        /// Throws until Populate sets materialRequirementTO.
        /// </summary>
        public TitanElementType materialElement {
            get { return materialRequirementTO.materialElement; }
        }
        public static MaterialRequirement CreateStub(GameConfig root, RequirementTemplateTO _base) {
            return new MaterialRequirement(root, _base);
        }
        /// <summary>
        /// The subtype record is replaced only when the base record carries one.
        /// </summary>
        public override void Populate (RequirementTemplateTO _base) {
            base.Populate(_base);
            if (_base != null && _base.MaterialRequirement != null) Populate(_base.MaterialRequirement);
        }
        public void Populate (MaterialRequirementTO materialRequirementTO) {
            this.materialRequirementTO = materialRequirementTO;
        }
    }
#endif
    [ProtoContract()]
    public class MaterialRequirementTO : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// IsRequired means the default TitanElementFire is still written on the wire, and data
        /// missing this field fails the required-field check.
        /// </summary>
        [ProtoMember(1, IsRequired=true, DataFormat = DataFormat.ZigZag)]
        public TitanElementType materialElement = TitanElementType.TitanElementFire;
        public MaterialRequirementTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
