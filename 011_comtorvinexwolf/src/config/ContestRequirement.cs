using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ContestRequirement stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Requirement on a contest type and its stages; the specific data sits in a nested record of the
  /// shared requirement.
  /// </summary>
  public class ContestRequirement : RequirementTemplate {
    public ContestRequirementTO contestRequirementTO;
    protected ContestRequirement(GameConfig root, RequirementTemplateTO _base): base(root, _base) {
    }
    public ContestType contestType { get {
      return contestRequirementTO.contestType;
    }}
    public ContestStageType[] requiredStages { get {
      return contestRequirementTO.requiredStages;
    }}
    public static ContestRequirement CreateStub(GameConfig root, RequirementTemplateTO _base) {
      return new ContestRequirement(root, _base);
    }
    /// <summary>
    /// Base fields are stored first; the nested part is copied only when it is present, otherwise
    /// the accessors would hit a null record.
    /// </summary>
    public override void Populate(RequirementTemplateTO _base) {
      base.Populate(_base);
      if (_base != null && _base.ContestRequirement != null) Populate(_base.ContestRequirement);
    }
    public void Populate(ContestRequirementTO contestRequirementTO) {
      this.contestRequirementTO = contestRequirementTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ContestRequirementTO : IExtensible {
    private IExtension extensionObject;
    public ContestRequirementTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ContestType contestType = ContestType.ContestTypeUnknown;
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public ContestStageType[] requiredStages = new ContestStageType[0];
    /// <summary>
    /// Field 4 is stored but has no accessor; the default of 0 applies when it is absent.
    /// </summary>
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public uint maxTimesPlayed = uint.Parse("0");
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
