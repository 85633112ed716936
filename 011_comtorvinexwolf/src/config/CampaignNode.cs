using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CampaignNode stays out; 001's copy is built (one copy per class)
/// <summary>
/// Campaign node with its own win rewards; the level it opens is resolved by id through root when
/// read.
/// </summary>
public class CampaignNode  {
  protected GameConfig root;
  public CampaignNodeTO campaignNodeTO;
  
  public BaseReward[] winRewards;
  
  protected CampaignNode(GameConfig root, CampaignNodeTO campaignNodeTO) {
    this.root = root;
    this.campaignNodeTO = campaignNodeTO;
    
  }
  
  public string id {
    get { return campaignNodeTO.id; }
  }
  
  public float mapPositionX {
    get { return campaignNodeTO.mapPositionX; }
  }
  
  public float mapPositionY {
    get { return campaignNodeTO.mapPositionY; }
  }
  
  public int difficultyPower {
    get { return campaignNodeTO.difficultyPower; }
  }
  
  public CampaignLevel campaignLevel {
    get { return campaignNodeTO.campaignLevel == null ? null : root.GetCampaignLevelById(campaignNodeTO.campaignLevel); }
  }
  public string name {
    get { return campaignNodeTO.name; }
  }
  
  
  
  
  
  
  
  
  /// <summary>
  /// Only CreateAndPopulate exists, so a node is never left without its rewards after creation.
  /// </summary>
  public static CampaignNode CreateAndPopulate(GameConfig root, CampaignNodeTO campaignNodeTO)
  {
    var instance = new CampaignNode(root, campaignNodeTO);
    instance.Populate(campaignNodeTO);
    return instance;
  }
  
  
  
  
  
  
  
  public void Populate(CampaignNodeTO campaignNodeTO) {
  this.campaignNodeTO = campaignNodeTO;
    
    // Rewards go through BaseReward.CreateAndPopulate, which receives each record and so can build
    // the right reward kind, for example a ChestReward.
    var winRewards = campaignNodeTO.winRewards;
    if (winRewards != null) {
      var len = winRewards.Length;
      this.winRewards = new BaseReward[len];
      for (var i = 0; i < len; ++i) {
        this.winRewards[i] = BaseReward.CreateAndPopulate(root, winRewards[i]);
      }
    }
    
  }
}
#endif
  
	public class CampaignNodeTO : IExtensible {
  		  public  string id;
  		  
  		  private IExtension extensionObject;
  		  
  	    public     CampaignNodeType type = CampaignNodeType.UnknownCampaignNodeType;
        public     string campaignLevel = "";
        public     string name = "";
        public     float mapPositionX = 0;
        public     float mapPositionY = 0;
        public     BaseRewardTO[] winRewards = new BaseRewardTO[0];
        /// <summary>
        /// difficultyPower defaults to 0 when the record leaves it unset.
        /// </summary>
        public     int difficultyPower = 0;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
