/*
 * Describes a time-limited purchasable bundle: its time window, live status, purchase limit, texts
 * and images, country and platform filters, SKU, the rewards it grants and the rewards it gifts,
 * and its analytics segments. ReadKey maps keys 1, 3 to 21, 25, 26 and 100 onto fields. Keys 2 and
 * 22 to 24 have no case and go to Skip like any unknown key. Write emits the same keys in
 * ascending order and leaves out fields still at their initializer. The exceptions are id,
 * platformRequirements and analyticsSegments, which are always passed on.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  using System.ComponentModel;
  using System;
  
  
  public class LiveTimeLimitedBundle : RakshaItem {
    
    public string id = string.Empty;
    
    /// <summary>
    /// startTime and endTime are unsigned 64-bit values; 0 stands for unset and is left out of
    /// Write.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong startTime;
    
    [DefaultValueAttribute(0f)]
    public ulong endTime;
    
    [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
    public LiveStatus liveStatus;
    
    /// <summary>
    /// -1 is both the initializer and the value Write leaves out, so a bundle read from input that
    /// lacks key 6 ends up with -1.
    /// </summary>
    [DefaultValueAttribute(-1)]
    public int numberOfPurchasesAllowed = -1;
    
    [DefaultValueAttribute("")]
    public string name = string.Empty;
    
    [DefaultValueAttribute("")]
    public string shortDescription = string.Empty;
    
    [DefaultValueAttribute("")]
    public string hudText = string.Empty;
    
    /// <summary>
    /// diamondPercentExtra is a signed int carried with the ReadIntZ/WriteZ pair; 0 is omitted.
    /// </summary>
    [DefaultValueAttribute(0)]
    public int diamondPercentExtra;
    
    [DefaultValueAttribute("")]
    public string shopImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string hudImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string fullScreenImage = string.Empty;
    
    [DefaultValueAttribute("")]
    public string longDescription = string.Empty;
    
    /// <summary>
    /// countries, rewards and giftedRewards start as empty arrays and are replaced whole each time
    /// their key is read, not appended to.
    /// </summary>
    public com.torvinex.wolf.config.CountryState[] countries = new com.torvinex.wolf.config.CountryState[0];
    
    [DefaultValueAttribute("")]
    public string abTestGroup = string.Empty;
    
    public string[] platformRequirements = new string[0];
    
    [DefaultValueAttribute("")]
    public string sku = string.Empty;
    
    [DefaultValueAttribute("")]
    public string requirement = string.Empty;
    
    public com.torvinex.wolf.config.BaseReward[] rewards = new com.torvinex.wolf.config.BaseReward[0];
    
    public com.torvinex.wolf.config.BaseReward[] giftedRewards = new com.torvinex.wolf.config.BaseReward[0];
    
    /// <summary>
    /// giftRecipientType defaults to NoGifts, the value Write leaves out; any other value is sent
    /// as a uint under key 25.
    /// </summary>
    [DefaultValueAttribute(com.torvinex.wolf.config.RecipientType.NoGifts)]
    public com.torvinex.wolf.config.RecipientType giftRecipientType = com.torvinex.wolf.config.RecipientType.NoGifts;
    
    public string[] analyticsSegments = new string[0];
    
    public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];
    
    public LiveTimeLimitedBundle() {
    }
    
    public LiveTimeLimitedBundle(RakshaRoot root) : 
            base(root) {
    }
    
    /// <summary>
    /// Each case overwrites one field from the input and leaves the others as they are, so fields
    /// whose keys never arrive keep their initializers.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            this.id = _input.ReadString();
            break;
          // No case handles key 2, so it falls to the default branch.
          case 3:
            this.startTime = _input.ReadUlong();
            break;
          case 4:
            this.endTime = _input.ReadUlong();
            break;
          case 5:
            this.liveStatus = ((LiveStatus)(((int)(_input.ReadUint()))));
            break;
          case 6:
            this.numberOfPurchasesAllowed = _input.ReadIntZ();
            break;
          case 7:
            this.name = _input.ReadString();
            break;
          case 8:
            this.shortDescription = _input.ReadString();
            break;
          case 9:
            this.hudText = _input.ReadString();
            break;
          case 10:
            this.diamondPercentExtra = _input.ReadIntZ();
            break;
          case 11:
            this.shopImage = _input.ReadString();
            break;
          case 12:
            this.hudImage = _input.ReadString();
            break;
          case 13:
            this.fullScreenImage = _input.ReadString();
            break;
          case 14:
            this.longDescription = _input.ReadString();
            break;
          case 15:
            this.countries = ((com.torvinex.wolf.config.CountryState[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.CountryState))));
            break;
          case 16:
            this.abTestGroup = _input.ReadString();
            break;
          case 17:
            this.platformRequirements = _input.ReadStrings();
            break;
          case 18:
            this.sku = _input.ReadString();
            break;
          case 19:
            this.requirement = _input.ReadString();
            break;
          case 20:
            // Both reward arrays pass BaseReward.ReadAndCreate to ReadObjects along with the
            // element type, unlike the other object arrays here, which pass the type alone.
            this.rewards = ((com.torvinex.wolf.config.BaseReward[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.BaseReward), com.torvinex.wolf.config.BaseReward.ReadAndCreate)));
            break;
          case 21:
            this.giftedRewards = ((com.torvinex.wolf.config.BaseReward[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.BaseReward), com.torvinex.wolf.config.BaseReward.ReadAndCreate)));
            break;
          case 25:
            this.giftRecipientType = ((com.torvinex.wolf.config.RecipientType)(((int)(_input.ReadUint()))));
            break;
          case 26:
            this.analyticsSegments = _input.ReadStrings();
            break;
          case 100:
            this.extensions = ((raksha.StringKeyStringValuePair[])(_input.ReadObjects(typeof(raksha.StringKeyStringValuePair))));
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      // id is written with no check, so every Write call emits key 1.
      _output.Write(1, this.id);
      if ((this.startTime != 0)) {
        _output.Write(3, this.startTime);
      }
      if ((this.endTime != 0)) {
        _output.Write(4, this.endTime);
      }
      if ((this.liveStatus != LiveStatus.UnknownLiveStatus)) {
        _output.Write(5, ((uint)(this.liveStatus)));
      }
      // Worked case: a limit of 3 is sent under key 6 through WriteZ, 0 is sent too, and -1 is
      // dropped.
      if ((this.numberOfPurchasesAllowed != -1)) {
        _output.WriteZ(6, this.numberOfPurchasesAllowed);
      }
      if (!string.IsNullOrEmpty(this.name)) {
        _output.Write(7, this.name);
      }
      if (!string.IsNullOrEmpty(this.shortDescription)) {
        _output.Write(8, this.shortDescription);
      }
      if (!string.IsNullOrEmpty(this.hudText)) {
        _output.Write(9, this.hudText);
      }
      if ((this.diamondPercentExtra != 0)) {
        _output.WriteZ(10, this.diamondPercentExtra);
      }
      // shopImage, hudImage, fullScreenImage, sku and requirement compare with string.Empty, so a
      // null value still reaches Write; name, both descriptions, hudText and abTestGroup use
      // IsNullOrEmpty and drop null too.
      if ((this.shopImage != string.Empty)) {
        _output.Write(11, this.shopImage);
      }
      if ((this.hudImage != string.Empty)) {
        _output.Write(12, this.hudImage);
      }
      if ((this.fullScreenImage != string.Empty)) {
        _output.Write(13, this.fullScreenImage);
      }
      if (!string.IsNullOrEmpty(this.longDescription)) {
        _output.Write(14, this.longDescription);
      }
      if ((this.countries != null)) {
        _output.Write(15, this.countries);
      }
      if (!string.IsNullOrEmpty(this.abTestGroup)) {
        _output.Write(16, this.abTestGroup);
      }
      // platformRequirements and analyticsSegments (key 26) are passed with no check at all,
      // unlike the object arrays, which are guarded by null tests.
      _output.Write(17, this.platformRequirements);
      if ((this.sku != string.Empty)) {
        _output.Write(18, this.sku);
      }
      if ((this.requirement != string.Empty)) {
        _output.Write(19, this.requirement);
      }
      if ((this.rewards != null)) {
        _output.Write(20, this.rewards);
      }
      if ((this.giftedRewards != null)) {
        _output.Write(21, this.giftedRewards);
      }
      if ((this.giftRecipientType != com.torvinex.wolf.config.RecipientType.NoGifts)) {
        _output.Write(25, ((uint)(this.giftRecipientType)));
      }
      _output.Write(26, this.analyticsSegments);
      // Key 100 carries the extension pairs last, after key 26.
      if ((this.extensions != null)) {
        _output.Write(100, this.extensions);
      }
    }
  }
}
