using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of DailyCampaign stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Daily campaign entry; rewards and completion perks are built in Populate, other references are
  /// resolved on read.
  /// </summary>
  public class DailyCampaign {
    protected GameConfig root;
    public DailyCampaignTO dailyCampaignTO;
    public BaseReward[] rewards;
    public PerkTemplate[] completedPerks;
    protected DailyCampaign(GameConfig root, DailyCampaignTO dailyCampaignTO) {
      this.root = root;
      this.dailyCampaignTO = dailyCampaignTO;
    }
    public string id { get {
      return dailyCampaignTO.id;
    }}
    public TitanElementType elementType { get {
      return dailyCampaignTO.elementType;
    }}
    public float mapPositionX { get {
      return dailyCampaignTO.mapPositionX;
    }}
    public float mapPositionY { get {
      return dailyCampaignTO.mapPositionY;
    }}
    public string overlayColour { get {
      return dailyCampaignTO.overlayColour;
    }}
    public string name { get {
      return dailyCampaignTO.name;
    }}
    public string description { get {
      return dailyCampaignTO.description;
    }}
    public RequirementTemplate showRequirement { get {
      return (dailyCampaignTO.showRequirement == null)?default(RequirementTemplate):this.root.GetRequirementById(dailyCampaignTO.showRequirement);
    }}
    public RequirementTemplate playRequirement { get {
      return (dailyCampaignTO.playRequirement == null)?default(RequirementTemplate):this.root.GetRequirementById(dailyCampaignTO.playRequirement);
    }}
    public CanvasConfig canvas { get {
      // Canvas lookup goes through GetCanvaseById, the name used on the root config.
      return (dailyCampaignTO.canvas == null)?default(CanvasConfig):this.root.GetCanvaseById(dailyCampaignTO.canvas);
    }}
    public UnityAsset overrideWall { get {
      return (dailyCampaignTO.overrideWall == null)?default(UnityAsset):this.root.GetUnityAssetById(dailyCampaignTO.overrideWall);
    }}
    public UnityAsset alertImage { get {
      return (dailyCampaignTO.alertImage == null)?default(UnityAsset):this.root.GetUnityAssetById(dailyCampaignTO.alertImage);
    }}
    public UnityAsset alertBackground { get {
      return (dailyCampaignTO.alertBackground == null)?default(UnityAsset):this.root.GetUnityAssetById(dailyCampaignTO.alertBackground);
    }}
    public string alertHeading { get {
      return dailyCampaignTO.alertHeading;
    }}
    public string alertText { get {
      return dailyCampaignTO.alertText;
    }}
    public UnityAsset avatarImage { get {
      return (dailyCampaignTO.avatarImage == null)?default(UnityAsset):this.root.GetUnityAssetById(dailyCampaignTO.avatarImage);
    }}
    public TitanTemplate titanReward { get {
      return (dailyCampaignTO.titanReward == null)?default(TitanTemplate):this.root.GetTitanById(dailyCampaignTO.titanReward);
    }}
    public static DailyCampaign CreateStub(GameConfig root, DailyCampaignTO dailyCampaignTO) {
      return new DailyCampaign(root, dailyCampaignTO);
    }
    /// <summary>
    /// A null source array keeps the previous rewards or perks; perk ids must already be resolvable
    /// in the root config.
    /// </summary>
    public void Populate(DailyCampaignTO dailyCampaignTO) {
      this.dailyCampaignTO = dailyCampaignTO;
      BaseRewardTO[] rewards_temp = dailyCampaignTO.rewards;
      if (rewards_temp != null) {
        int n = rewards_temp.Length;
        this.rewards = new BaseReward[n];
        for (int i=0; i < n; i++) {
          this.rewards[i] = BaseReward.CreateAndPopulate(this.root, rewards_temp[i]);
        }
      }
      string[] completedPerks_temp = dailyCampaignTO.completedPerks;
      if (completedPerks_temp != null) {
        int n = completedPerks_temp.Length;
        this.completedPerks = new PerkTemplate[n];
        for (int i=0; i < n; i++) {
          this.completedPerks[i] = this.root.GetPerkById(completedPerks_temp[i]);
        }
      }
    }
  }
#endif
  [ProtoContractAttribute()]
  public class DailyCampaignTO : IExtensible {
    /// <summary>
    /// id has no ProtoMember attribute, so it is never serialized and stays null after
    /// deserialization unless it is set in code.
    /// </summary>
    public string id;
    private IExtension extensionObject;
    public DailyCampaignTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string name = "";
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string description = "";
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public TitanElementType elementType = TitanElementType.TitanElementFire;
    [ProtoMemberAttribute(5, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string showRequirement = "";
    [ProtoMemberAttribute(6, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string playRequirement = "";
    [ProtoMemberAttribute(7, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float mapPositionX = float.Parse("0");
    [ProtoMemberAttribute(8, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float mapPositionY = float.Parse("0");
    [ProtoMemberAttribute(9, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string overlayColour = "";
    [ProtoMemberAttribute(10, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string canvas = "";
    [ProtoMemberAttribute(11, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string overrideWall = "";
    /// <summary>
    /// Fields 12 to 14 are unused, and infoSlide, enabled and extensions have no accessors on the
    /// wrapper.
    /// </summary>
    [ProtoMemberAttribute(15, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string infoSlide = "";
    [ProtoMemberAttribute(16, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string alertImage = "";
    [ProtoMemberAttribute(17, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string alertBackground = "";
    [ProtoMemberAttribute(18, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string alertHeading = "";
    [ProtoMemberAttribute(19, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string alertText = "";
    [ProtoMemberAttribute(20, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public BaseRewardTO[] rewards = new BaseRewardTO[0];
    /// <summary>
    /// The DefaultValue attribute matches the false initializer, so a false value can be left off
    /// the wire.
    /// </summary>
    [ProtoMemberAttribute(21, IsRequired = false, DataFormat = DataFormat.TwosComplement), System.ComponentModel.DefaultValueAttribute(false)]
    public bool enabled = false;
    [ProtoMemberAttribute(22, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string[] completedPerks = new string[0];
    [ProtoMemberAttribute(23, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string avatarImage = "";
    [ProtoMemberAttribute(24, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string titanReward = "";
    [ProtoMemberAttribute(25, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
