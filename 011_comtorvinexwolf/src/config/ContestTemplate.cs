using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ContestTemplate stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Contest definition; owned child objects are built in Populate, while requirements and assets
  /// are resolved on read.
  /// </summary>
  public class ContestTemplate {
    protected GameConfig root;
    public ContestTemplateTO contestTemplateTO;
    public ContestStage[] stages;
    private ContestConfigTemplate _contestConfig;
    public BaseReward[] enrollRewards;
    public BaseAction[] moreInfoAction;
    public EnvironmentSeconds[] roomOpenTimeSecs;
    protected ContestTemplate(GameConfig root, ContestTemplateTO contestTemplateTO) {
      this.root = root;
      this.contestTemplateTO = contestTemplateTO;
    }
    public string id { get {
      return contestTemplateTO.id;
    }}
    public ResourceType currency { get {
      return contestTemplateTO.currency;
    }}
    public ContestType type { get {
      return contestTemplateTO.type;
    }}
    public uint minScoreRequired { get {
      return contestTemplateTO.minScoreRequired;
    }}
    public uint maxParticipantsPerRoom { get {
      return contestTemplateTO.maxParticipantsPerRoom;
    }}
    public string name { get {
      return contestTemplateTO.name;
    }}
    public RequirementTemplate enrollRequirements { get {
      return (contestTemplateTO.enrollRequirements == null)?default(RequirementTemplate):this.root.GetRequirementById(contestTemplateTO.enrollRequirements);
    }}
    public ContestConfigTemplate contestConfig { get {
      return this._contestConfig;
    }}
    public UnityAsset mainDialogPrefab { get {
      return (contestTemplateTO.mainDialogPrefab == null)?default(UnityAsset):this.root.GetUnityAssetById(contestTemplateTO.mainDialogPrefab);
    }}
    public RequirementTemplate displayRequirements { get {
      return (contestTemplateTO.displayRequirements == null)?default(RequirementTemplate):this.root.GetRequirementById(contestTemplateTO.displayRequirements);
    }}
    public static ContestTemplate CreateStub(GameConfig root, ContestTemplateTO contestTemplateTO) {
      return new ContestTemplate(root, contestTemplateTO);
    }
    /// <summary>
    /// Rebuilds all owned arrays from the given record; a null array on the record keeps the
    /// previously built one.
    /// </summary>
    public void Populate(ContestTemplateTO contestTemplateTO) {
      this.contestTemplateTO = contestTemplateTO;
      ContestStageTO[] stages_temp = contestTemplateTO.stages;
      if (stages_temp != null) {
        int n = stages_temp.Length;
        this.stages = new ContestStage[n];
        for (int i=0; i < n; i++) {
          this.stages[i] = ContestStage.CreateAndPopulate(this.root, stages_temp[i]);
        }
      }
      // The configuration stub is created here but populated only at the end, after the other
      // children have been built.
      if (contestTemplateTO.contestConfig != null) this._contestConfig = ContestConfigTemplate.CreateStub(root, contestTemplateTO.contestConfig);
      BaseRewardTO[] enrollRewards_temp = contestTemplateTO.enrollRewards;
      if (enrollRewards_temp != null) {
        int n = enrollRewards_temp.Length;
        this.enrollRewards = new BaseReward[n];
        for (int i=0; i < n; i++) {
          this.enrollRewards[i] = BaseReward.CreateAndPopulate(this.root, enrollRewards_temp[i]);
        }
      }
      BaseActionTO[] moreInfoAction_temp = contestTemplateTO.moreInfoAction;
      if (moreInfoAction_temp != null) {
        int n = moreInfoAction_temp.Length;
        this.moreInfoAction = new BaseAction[n];
        for (int i=0; i < n; i++) {
          this.moreInfoAction[i] = BaseAction.CreateAndPopulate(this.root, moreInfoAction_temp[i]);
        }
      }
      EnvironmentSecondsTO[] roomOpenTimeSecs_temp = contestTemplateTO.roomOpenTimeSecs;
      if (roomOpenTimeSecs_temp != null) {
        int n = roomOpenTimeSecs_temp.Length;
        this.roomOpenTimeSecs = new EnvironmentSeconds[n];
        for (int i=0; i < n; i++) {
          this.roomOpenTimeSecs[i] = EnvironmentSeconds.CreateAndPopulate(this.root, roomOpenTimeSecs_temp[i]);
        }
      }
      // Runs only when a stub exists; if the new record has no config, an older stub is kept and
      // repopulated with null.
      if (this._contestConfig != null) this._contestConfig.Populate(contestTemplateTO.contestConfig);
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ContestTemplateTO : IExtensible {
    private IExtension extensionObject;
    public ContestTemplateTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string id = "";
    [ProtoMemberAttribute(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ContestStageTO[] stages = new ContestStageTO[0];
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public ResourceType currency = ResourceType.NA;
    [ProtoMemberAttribute(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string name = "";
    [ProtoMemberAttribute(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ContestType type = ContestType.ContestTypeUnknown;
    [ProtoMemberAttribute(7, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string enrollRequirements = "";
    [ProtoMemberAttribute(8, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string warRequirements = "";
    [ProtoMemberAttribute(9, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public ContestConfigTemplateTO contestConfig = null;
    [ProtoMemberAttribute(10, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public BaseRewardTO[] enrollRewards = new BaseRewardTO[0];
    [ProtoMemberAttribute(11, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string mainDialogPrefab = "";
    /// <summary>
    /// minScoreRequired defaults to 1 and maxParticipantsPerRoom to 8 when they are absent from the
    /// data.
    /// </summary>
    [ProtoMemberAttribute(12, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public uint minScoreRequired = uint.Parse("1");
    [ProtoMemberAttribute(13, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string displayRequirements = "";
    [ProtoMemberAttribute(14, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public uint maxParticipantsPerRoom = uint.Parse("8");
    /// <summary>
    /// Field 15 has no accessor; roomOpenTimeSecs is what the wrapper exposes.
    /// </summary>
    [ProtoMemberAttribute(15, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public int legacyRoomOpenTimeMins = int.Parse("0");
    [ProtoMemberAttribute(16, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public BaseActionTO[] moreInfoAction = new BaseActionTO[0];
    [ProtoMemberAttribute(17, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public EnvironmentSecondsTO[] roomOpenTimeSecs = new EnvironmentSecondsTO[0];
    [ProtoMemberAttribute(20, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
