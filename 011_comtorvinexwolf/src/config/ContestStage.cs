using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ContestStage stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// One stage of a contest; rewards, durations and perks are built once in Populate rather than
  /// resolved on each read.
  /// </summary>
  public class ContestStage {
    protected GameConfig root;
    public ContestStageTO contestStageTO;
    public BaseReward[] stageSuccessfulRewards;
    public PerkTemplate[] perks;
    public EnvironmentSeconds[] envDurationSeconds;
    protected ContestStage(GameConfig root, ContestStageTO contestStageTO) {
      this.root = root;
      this.contestStageTO = contestStageTO;
    }
    public string id { get {
      return contestStageTO.id;
    }}
    public ContestStageType type { get {
      return contestStageTO.type;
    }}
    public UnityAsset canvasHudPanel { get {
      return (contestStageTO.canvasHudPanel == null)?default(UnityAsset):this.root.GetUnityAssetById(contestStageTO.canvasHudPanel);
    }}
    public UnityAsset uiPanel { get {
      return (contestStageTO.uiPanel == null)?default(UnityAsset):this.root.GetUnityAssetById(contestStageTO.uiPanel);
    }}
    /// <summary>
    /// Stages are owned by their contest and are fully built on creation.
    /// </summary>
    public static ContestStage CreateAndPopulate(GameConfig root, ContestStageTO contestStageTO) {
      ContestStage result = new ContestStage(root, contestStageTO);
      result.Populate(contestStageTO);
      return result;
    }
    /// <summary>
    /// A null source array leaves the matching built array as it was instead of clearing it; an
    /// empty source array gives an empty array.
    /// </summary>
    public void Populate(ContestStageTO contestStageTO) {
      this.contestStageTO = contestStageTO;
      BaseRewardTO[] stageSuccessfulRewards_temp = contestStageTO.stageSuccessfulRewards;
      if (stageSuccessfulRewards_temp != null) {
        int n = stageSuccessfulRewards_temp.Length;
        stageSuccessfulRewards = new BaseReward[n];
        for (int i=0; i < n; i++) {
          stageSuccessfulRewards[i] = BaseReward.CreateAndPopulate(root, stageSuccessfulRewards_temp[i]);
        }
      }
      EnvironmentSecondsTO[] envDurationSeconds_temp = contestStageTO.envDurationSeconds;
      if (envDurationSeconds_temp != null) {
        int n = envDurationSeconds_temp.Length;
        envDurationSeconds = new EnvironmentSeconds[n];
        for (int i=0; i < n; i++) {
          envDurationSeconds[i] = EnvironmentSeconds.CreateAndPopulate(root, envDurationSeconds_temp[i]);
        }
      }
      string[] perks_temp = contestStageTO.perks;
      if (perks_temp != null) {
        int n = perks_temp.Length;
        perks = new PerkTemplate[n];
        for (int i=0; i < n; i++) {
          // Perk ids are resolved at populate time, so perks have to be registered in the root
          // config before stages are populated.
          perks[i] = this.root.GetPerkById(perks_temp[i]);
        }
      }
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ContestStageTO : IExtensible {
    private IExtension extensionObject;
    public ContestStageTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string id = "";
    [ProtoMemberAttribute(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ContestStageType type = ContestStageType.ContestStageUnknown;
    [ProtoMemberAttribute(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string canvasHudPanel = "";
    [ProtoMemberAttribute(5, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public BaseRewardTO[] stageSuccessfulRewards = new BaseRewardTO[0];
    [ProtoMemberAttribute(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string uiPanel = "";
    [ProtoMemberAttribute(7, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public int postHonourAdjust = int.Parse("0");
    [ProtoMemberAttribute(8, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string[] perks = new string[0];
    [ProtoMemberAttribute(9, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public EnvironmentSecondsTO[] envDurationSeconds = new EnvironmentSecondsTO[0];
    [ProtoMemberAttribute(10, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
