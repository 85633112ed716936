using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of DailyRewardSchedule stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Named list of rewards; rewards are built once per Populate.
  /// </summary>
  public class DailyRewardSchedule {
    protected GameConfig root;
    public DailyRewardScheduleTO dailyRewardScheduleTO;
    public BaseReward[] rewards;
    protected DailyRewardSchedule(GameConfig root, DailyRewardScheduleTO dailyRewardScheduleTO) {
      this.root = root;
      this.dailyRewardScheduleTO = dailyRewardScheduleTO;
    }
    public string id { get {
      return dailyRewardScheduleTO.id;
    }}
    public static DailyRewardSchedule CreateStub(GameConfig root, DailyRewardScheduleTO dailyRewardScheduleTO) {
      return new DailyRewardSchedule(root, dailyRewardScheduleTO);
    }
    /// <summary>
    /// Rebuilds rewards only when the record has an array; a null array leaves the earlier rewards
    /// in place.
    /// </summary>
    public void Populate(DailyRewardScheduleTO dailyRewardScheduleTO) {
      this.dailyRewardScheduleTO = dailyRewardScheduleTO;
      BaseRewardTO[] rewards_temp = dailyRewardScheduleTO.rewards;
      if (rewards_temp != null) {
        int n = rewards_temp.Length;
        this.rewards = new BaseReward[n];
        for (int i=0; i < n; i++) {
          this.rewards[i] = BaseReward.CreateAndPopulate(this.root, rewards_temp[i]);
        }
      }
    }
  }
#endif
  [ProtoContractAttribute()]
  public class DailyRewardScheduleTO : IExtensible {
    private IExtension extensionObject;
    public DailyRewardScheduleTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string id = "";
    /// <summary>
    /// Rewards are optional; the default is an empty array, which gives an empty built list.
    /// </summary>
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public BaseRewardTO[] rewards = new BaseRewardTO[0];
    [ProtoMemberAttribute(20, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
