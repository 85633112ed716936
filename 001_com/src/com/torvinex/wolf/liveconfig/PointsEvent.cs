/*
 * Configures a points event with several parts: a leaderboard with rewards, a totaliser with
 * reward tiers and a minimum score, resource drops with four extra drop lists and a buy cost and
 * increment, and a survival contest with its own enable flags. It sits alongside the flags
 * hasLeaderboard, hasTotaliser, hasResourceDrop and hasSurvivalContest. ReadKey maps keys 1 to 8,
 * 11 to 42, 44 to 50 and 100 onto fields, and sends keys 9, 10, 43 and any other key to Skip.
 * Write emits the same keys in ascending order and omits each field equal to its initializer, so
 * an omitted key reads back as that initializer.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  using System.ComponentModel;
  
  
  public class PointsEvent : RakshaItem {
    
    /// <summary>
    /// liveStatus is declared first but carried under key 5; field order plays no part in the key
    /// numbering, which lives only in ReadKey and Write.
    /// </summary>
    [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
    public LiveStatus liveStatus;
    
    /// <summary>
    /// pointCollectionDuration is an unsigned 64-bit value under key 12; 0 is not sent.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong pointCollectionDuration;
    
    public string id = string.Empty;
    
    [DefaultValueAttribute("")]
    public string eventName = string.Empty;
    
    [DefaultValueAttribute("")]
    public string statId = string.Empty;
    
    [DefaultValueAttribute(LeaderboardEventType.Personal)]
    public LeaderboardEventType eventType = LeaderboardEventType.Personal;
    
    [DefaultValueAttribute("")]
    public string preEventFGImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string preEventBGImage = string.Empty;
    
    /// <summary>
    /// The event window (keys 13, 14), the visible window (15, 16) and the drop window (34, 33) are
    /// all ulong times, where 0 means unset and is not written.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong eventStartTime;
    
    [DefaultValueAttribute(0f)]
    public ulong eventEndTime;
    
    [DefaultValueAttribute(0f)]
    public ulong visibleStartTime;
    
    [DefaultValueAttribute(0f)]
    public ulong visibleEndTime;
    
    /// <summary>
    /// Bools are written only when true, so false never appears in the output and a missing key
    /// leaves the field false.
    /// </summary>
    [DefaultValueAttribute(false)]
    public bool hasLeaderboard;
    
    public com.torvinex.wolf.config.LeaderboardEventReward[] leaderboardRewards = new com.torvinex.wolf.config.LeaderboardEventReward[0];
    
    [DefaultValueAttribute("")]
    public string eventDescription = string.Empty;
    
    [DefaultValueAttribute("")]
    public string scoreIcon = string.Empty;
    
    [DefaultValueAttribute(false)]
    public bool hasTotaliser;
    
    /// <summary>
    /// totaliserRewards is read as TotaliserReward objects and, like the other object arrays, is
    /// replaced whole on each read.
    /// </summary>
    public TotaliserReward[] totaliserRewards = new TotaliserReward[0];
    
    [DefaultValueAttribute("")]
    public string totaliserReplacementImage = string.Empty;
    
    /// <summary>
    /// declarationType starts at Automatic, which is also the value Write leaves out.
    /// </summary>
    [DefaultValueAttribute(DeclarationType.Automatic)]
    public DeclarationType declarationType = DeclarationType.Automatic;
    
    [DefaultValueAttribute(false)]
    public bool hasResourceDrop;
    
    /// <summary>
    /// resourceType has no initializer, so it starts at the enum's zero value; Write omits it only
    /// when it equals NA.
    /// </summary>
    [DefaultValueAttribute(com.torvinex.wolf.config.ResourceType.NA)]
    public com.torvinex.wolf.config.ResourceType resourceType;
    
    /// <summary>
    /// customResourceVisual and dropRequirement are sent under keys 25 and 27 only when they differ
    /// from string.Empty.
    /// </summary>
    [DefaultValueAttribute("")]
    public string customResourceVisual = string.Empty;
    
    /// <summary>
    /// drops and the four extra lists (ancientAdditionalDrops, boostAdditionalDrops,
    /// dragonAdditionalDrops, titanGearAdditionalDrops) are each read as typed object arrays and
    /// written only when not null.
    /// </summary>
    public ResourceDrop[] drops = new ResourceDrop[0];
    
    [DefaultValueAttribute("")]
    public string dropRequirement = string.Empty;
    
    public AncientCurrencyDrop[] ancientAdditionalDrops = new AncientCurrencyDrop[0];
    
    public BoostCurrencyDrop[] boostAdditionalDrops = new BoostCurrencyDrop[0];
    
    /// <summary>
    /// resourceBuyCost is the only float here; Write compares it with 0, so 0 and -0 are both left
    /// out, while NaN differs from 0 and is sent.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public float resourceBuyCost;
    
    /// <summary>
    /// minimumScoreToReceiveTotaliserReward is a ulong, so it cannot hold a negative threshold; 0
    /// is omitted.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong minimumScoreToReceiveTotaliserReward;
    
    [DefaultValueAttribute("")]
    public string eventFlavor = string.Empty;
    
    /// <summary>
    /// dropEndTime is declared before dropStartTime and also takes the lower key (33 against 34),
    /// so Write sends the end time first.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong dropEndTime;
    
    [DefaultValueAttribute(0f)]
    public ulong dropStartTime;
    
    /// <summary>
    /// resourceBuyIncrement is signed and uses the ReadIntZ/WriteZ pair under key 35.
    /// </summary>
    [DefaultValueAttribute(0)]
    public int resourceBuyIncrement;
    
    [DefaultValueAttribute("")]
    public string eventRewardDesc = string.Empty;
    
    [DefaultValueAttribute("")]
    public string eventMembersDesc = string.Empty;
    
    /// <summary>
    /// tieBreakType has no initializer, and Write omits it only when it equals Legacy.
    /// </summary>
    [DefaultValueAttribute(LeaderboardTieBreak.Legacy)]
    public LeaderboardTieBreak tieBreakType;
    
    [DefaultValueAttribute("")]
    public string sidebarFGImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string sidebarBGImage = string.Empty;
    
    /// <summary>
    /// hasSurvivalContest (key 41) comes before the allowed-titan list (key 42) and the four
    /// survival flags.
    /// </summary>
    [DefaultValueAttribute(false)]
    public bool hasSurvivalContest;
    
    /// <summary>
    /// survivalAllowedTitans is the only array here passed to Write with no null check.
    /// </summary>
    public string[] survivalAllowedTitans = new string[0];
    
    /// <summary>
    /// The four survival flags use keys 44 to 47; key 43 has no case.
    /// </summary>
    [DefaultValueAttribute(false)]
    public bool survivalHonorEnabled;
    
    [DefaultValueAttribute(false)]
    public bool survivalPlatinumEnabled;
    
    [DefaultValueAttribute(false)]
    public bool survivalChestEnabled;
    
    [DefaultValueAttribute(false)]
    public bool survivalGoldEnabled;
    
    [DefaultValueAttribute("")]
    public string showRequirements = string.Empty;
    
    public TitanTroopCurrencyDrop[] dragonAdditionalDrops = new TitanTroopCurrencyDrop[0];
    
    public TitanGearCurrencyDrop[] titanGearAdditionalDrops = new TitanGearCurrencyDrop[0];
    
    /// <summary>
    /// extensions takes key 100, well apart from the event fields, which end at 50.
    /// </summary>
    public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
    
    /// <summary>
    /// The parameterless constructor leaves every field at its initializer; the other constructor
    /// forwards root to RakshaItem.
    /// </summary>
    public PointsEvent() {
    }
    
    public PointsEvent(RakshaRoot root) : 
            base(root) {
    }
    
    /// <summary>
    /// Each case replaces one field, so a key that arrives twice keeps its later value, and keys
    /// absent from the input leave the initializers above in place.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            this.id = _input.ReadString();
            break;
          case 2:
            this.eventName = _input.ReadString();
            break;
          case 3:
            this.statId = _input.ReadString();
            break;
          case 4:
            // Enum keys 4, 5, 11, 24 and 38 are read as a uint, cast to int and then to the enum;
            // Write casts back to uint, so an enum value of 2 is stored as 2.
            this.eventType = ((LeaderboardEventType)(((int)(_input.ReadUint()))));
            break;
          case 5:
            this.liveStatus = ((LiveStatus)(((int)(_input.ReadUint()))));
            break;
          case 6:
            this.preEventFGImage = _input.ReadString();
            break;
          case 7:
            this.preEventBGImage = _input.ReadString();
            break;
          case 8:
            // Key 8 is totaliserReplacementImage, placed among the image keys 6 and 7 rather than
            // with the totaliser keys 21 and 22.
            this.totaliserReplacementImage = _input.ReadString();
            break;
          // Keys 9 and 10 have no case here and reach the default branch.
          case 11:
            this.declarationType = ((DeclarationType)(((int)(_input.ReadUint()))));
            break;
          case 12:
            this.pointCollectionDuration = _input.ReadUlong();
            break;
          case 13:
            this.eventStartTime = _input.ReadUlong();
            break;
          case 14:
            this.eventEndTime = _input.ReadUlong();
            break;
          case 15:
            this.visibleStartTime = _input.ReadUlong();
            break;
          case 16:
            this.visibleEndTime = _input.ReadUlong();
            break;
          case 17:
            this.hasLeaderboard = _input.ReadBool();
            break;
          case 18:
            this.leaderboardRewards = ((com.torvinex.wolf.config.LeaderboardEventReward[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.LeaderboardEventReward))));
            break;
          case 19:
            this.eventDescription = _input.ReadString();
            break;
          case 20:
            this.scoreIcon = _input.ReadString();
            break;
          case 21:
            this.hasTotaliser = _input.ReadBool();
            break;
          case 22:
            this.totaliserRewards = ((TotaliserReward[])(_input.ReadObjects(typeof(TotaliserReward))));
            break;
          case 23:
            this.hasResourceDrop = _input.ReadBool();
            break;
          case 24:
            this.resourceType = ((com.torvinex.wolf.config.ResourceType)(((int)(_input.ReadUint()))));
            break;
          case 25:
            this.customResourceVisual = _input.ReadString();
            break;
          case 26:
            this.drops = ((ResourceDrop[])(_input.ReadObjects(typeof(ResourceDrop))));
            break;
          case 27:
            this.dropRequirement = _input.ReadString();
            break;
          case 28:
            this.ancientAdditionalDrops = ((AncientCurrencyDrop[])(_input.ReadObjects(typeof(AncientCurrencyDrop))));
            break;
          case 29:
            this.boostAdditionalDrops = ((BoostCurrencyDrop[])(_input.ReadObjects(typeof(BoostCurrencyDrop))));
            break;
          case 30:
            // ReadFloat pairs with the float overload of Write used for key 30.
            this.resourceBuyCost = _input.ReadFloat();
            break;
          case 31:
            this.minimumScoreToReceiveTotaliserReward = _input.ReadUlong();
            break;
          case 32:
            this.eventFlavor = _input.ReadString();
            break;
          case 33:
            this.dropEndTime = _input.ReadUlong();
            break;
          case 34:
            this.dropStartTime = _input.ReadUlong();
            break;
          case 35:
            this.resourceBuyIncrement = _input.ReadIntZ();
            break;
          case 36:
            this.eventRewardDesc = _input.ReadString();
            break;
          case 37:
            this.eventMembersDesc = _input.ReadString();
            break;
          case 38:
            this.tieBreakType = ((LeaderboardTieBreak)(((int)(_input.ReadUint()))));
            break;
          case 39:
            this.sidebarFGImage = _input.ReadString();
            break;
          case 40:
            this.sidebarBGImage = _input.ReadString();
            break;
          case 41:
            this.hasSurvivalContest = _input.ReadBool();
            break;
          case 42:
            // ReadStrings fills the allowed titans from key 42; the next key handled is 44.
            this.survivalAllowedTitans = _input.ReadStrings();
            break;
          case 44:
            this.survivalHonorEnabled = _input.ReadBool();
            break;
          case 45:
            this.survivalPlatinumEnabled = _input.ReadBool();
            break;
          case 46:
            this.survivalChestEnabled = _input.ReadBool();
            break;
          case 47:
            this.survivalGoldEnabled = _input.ReadBool();
            break;
          case 48:
            this.showRequirements = _input.ReadString();
            break;
          case 49:
            this.dragonAdditionalDrops = ((TitanTroopCurrencyDrop[])(_input.ReadObjects(typeof(TitanTroopCurrencyDrop))));
            break;
          case 50:
            this.titanGearAdditionalDrops = ((TitanGearCurrencyDrop[])(_input.ReadObjects(typeof(TitanGearCurrencyDrop))));
            break;
          case 100:
            this.extensions = ((raksha.StringKeyStringValuePair[])(_input.ReadObjects(typeof(raksha.StringKeyStringValuePair))));
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    /// <summary>
    /// Write walks the keys in ascending order, 1 through 50 and then 100, and each guard mirrors
    /// the initializer so that an omitted key reads back unchanged.
    /// </summary>
    public override void Write(ProtoOutput _output) {
      // id is written with no check, so key 1 is emitted on every call.
      _output.Write(1, this.id);
      // Most string checks here compare with string.Empty, which lets a null string through to
      // Write; only statId uses IsNullOrEmpty.
      if ((this.eventName != string.Empty)) {
        _output.Write(2, this.eventName);
      }
      if (!string.IsNullOrEmpty(this.statId)) {
        _output.Write(3, this.statId);
      }
      if ((this.eventType != LeaderboardEventType.Personal)) {
        _output.Write(4, ((uint)(this.eventType)));
      }
      if ((this.liveStatus != LiveStatus.UnknownLiveStatus)) {
        _output.Write(5, ((uint)(this.liveStatus)));
      }
      if ((this.preEventFGImage != string.Empty)) {
        _output.Write(6, this.preEventFGImage);
      }
      if ((this.preEventBGImage != string.Empty)) {
        _output.Write(7, this.preEventBGImage);
      }
      if ((this.totaliserReplacementImage != string.Empty)) {
        _output.Write(8, this.totaliserReplacementImage);
      }
      if ((this.declarationType != DeclarationType.Automatic)) {
        _output.Write(11, ((uint)(this.declarationType)));
      }
      if ((this.pointCollectionDuration != 0)) {
        _output.Write(12, this.pointCollectionDuration);
      }
      if ((this.eventStartTime != 0)) {
        _output.Write(13, this.eventStartTime);
      }
      if ((this.eventEndTime != 0)) {
        _output.Write(14, this.eventEndTime);
      }
      if ((this.visibleStartTime != 0)) {
        _output.Write(15, this.visibleStartTime);
      }
      if ((this.visibleEndTime != 0)) {
        _output.Write(16, this.visibleEndTime);
      }
      if (this.hasLeaderboard) {
        _output.Write(17, this.hasLeaderboard);
      }
      if ((this.leaderboardRewards != null)) {
        _output.Write(18, this.leaderboardRewards);
      }
      if ((this.eventDescription != string.Empty)) {
        _output.Write(19, this.eventDescription);
      }
      if ((this.scoreIcon != string.Empty)) {
        _output.Write(20, this.scoreIcon);
      }
      if (this.hasTotaliser) {
        _output.Write(21, this.hasTotaliser);
      }
      if ((this.totaliserRewards != null)) {
        _output.Write(22, this.totaliserRewards);
      }
      if (this.hasResourceDrop) {
        _output.Write(23, this.hasResourceDrop);
      }
      if ((this.resourceType != com.torvinex.wolf.config.ResourceType.NA)) {
        // With resourceType at NA nothing is written for key 24; any other value goes out as a
        // uint.
        _output.Write(24, ((uint)(this.resourceType)));
      }
      if ((this.customResourceVisual != string.Empty)) {
        _output.Write(25, this.customResourceVisual);
      }
      if ((this.drops != null)) {
        _output.Write(26, this.drops);
      }
      if ((this.dropRequirement != string.Empty)) {
        _output.Write(27, this.dropRequirement);
      }
      if ((this.ancientAdditionalDrops != null)) {
        _output.Write(28, this.ancientAdditionalDrops);
      }
      if ((this.boostAdditionalDrops != null)) {
        _output.Write(29, this.boostAdditionalDrops);
      }
      if ((this.resourceBuyCost != 0)) {
        _output.Write(30, this.resourceBuyCost);
      }
      if ((this.minimumScoreToReceiveTotaliserReward != 0)) {
        _output.Write(31, this.minimumScoreToReceiveTotaliserReward);
      }
      if ((this.eventFlavor != string.Empty)) {
        _output.Write(32, this.eventFlavor);
      }
      if ((this.dropEndTime != 0)) {
        _output.Write(33, this.dropEndTime);
      }
      if ((this.dropStartTime != 0)) {
        _output.Write(34, this.dropStartTime);
      }
      if ((this.resourceBuyIncrement != 0)) {
        _output.WriteZ(35, this.resourceBuyIncrement);
      }
      if ((this.eventRewardDesc != string.Empty)) {
        _output.Write(36, this.eventRewardDesc);
      }
      if ((this.eventMembersDesc != string.Empty)) {
        _output.Write(37, this.eventMembersDesc);
      }
      if ((this.tieBreakType != LeaderboardTieBreak.Legacy)) {
        _output.Write(38, ((uint)(this.tieBreakType)));
      }
      if ((this.sidebarFGImage != string.Empty)) {
        _output.Write(39, this.sidebarFGImage);
      }
      if ((this.sidebarBGImage != string.Empty)) {
        _output.Write(40, this.sidebarBGImage);
      }
      if (this.hasSurvivalContest) {
        _output.Write(41, this.hasSurvivalContest);
      }
      // Sent with no check, so the write for key 42 happens even when the array is empty.
      _output.Write(42, this.survivalAllowedTitans);
      if (this.survivalHonorEnabled) {
        _output.Write(44, this.survivalHonorEnabled);
      }
      if (this.survivalPlatinumEnabled) {
        _output.Write(45, this.survivalPlatinumEnabled);
      }
      if (this.survivalChestEnabled) {
        _output.Write(46, this.survivalChestEnabled);
      }
      if (this.survivalGoldEnabled) {
        _output.Write(47, this.survivalGoldEnabled);
      }
      if ((this.showRequirements != string.Empty)) {
        _output.Write(48, this.showRequirements);
      }
      if ((this.dragonAdditionalDrops != null)) {
        _output.Write(49, this.dragonAdditionalDrops);
      }
      if ((this.titanGearAdditionalDrops != null)) {
        _output.Write(50, this.titanGearAdditionalDrops);
      }
      // Key 100 closes the output with the extension pairs.
      if ((this.extensions != null)) {
        _output.Write(100, this.extensions);
      }
    }
  }
}
