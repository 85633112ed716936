using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CampaignGroup stays out; 001's copy is built (one copy per class)
/// <summary>
/// Wraps a CampaignGroupTO; the nodes are built in Populate, while the requirement and asset
/// properties resolve their ids through root each time they are read.
/// </summary>
public class CampaignGroup  {
  protected GameConfig root;
  public CampaignGroupTO campaignGroupTO;
  
  public CampaignNode[] campaignNodes;
  
  protected CampaignGroup(GameConfig root, CampaignGroupTO campaignGroupTO) {
    this.root = root;
    this.campaignGroupTO = campaignGroupTO;
    
  }
  
  public string id {
    get { return campaignGroupTO.id; }
  }
  
  public string overlayColour {
    get { return campaignGroupTO.overlayColour; }
  }
  
  public float mapPositionX {
    get { return campaignGroupTO.mapPositionX; }
  }
  
  public float mapPositionY {
    get { return campaignGroupTO.mapPositionY; }
  }
  
  public string name {
    get { return campaignGroupTO.name; }
  }
  
  public string location {
    get { return campaignGroupTO.location; }
  }
  
  
  /// <summary>
  /// showRequirements and requirements are separate ids and may name different requirement
  /// templates.
  /// </summary>
  public RequirementTemplate showRequirements {
    get { return campaignGroupTO.showRequirements == null ? null : root.GetRequirementById(campaignGroupTO.showRequirements); }
  }
  public RequirementTemplate requirements {
    get { return campaignGroupTO.requirements == null ? null : root.GetRequirementById(campaignGroupTO.requirements); }
  }
  public UnityAsset mapPrefab {
    get { return campaignGroupTO.mapPrefab == null ? null : root.GetUnityAssetById(campaignGroupTO.mapPrefab); }
  }
  public UnityAsset mapViewPrefab {
    get { return campaignGroupTO.mapViewPrefab == null ? null : root.GetUnityAssetById(campaignGroupTO.mapViewPrefab); }
  }
  public UnityAsset mapUiPrefab {
    get { return campaignGroupTO.mapUiPrefab == null ? null : root.GetUnityAssetById(campaignGroupTO.mapUiPrefab); }
  }
  public UnityAsset mapImage {
    get { return campaignGroupTO.mapImage == null ? null : root.GetUnityAssetById(campaignGroupTO.mapImage); }
  }
  
  
  
  
  
  /// <summary>
  /// There is no CreateAndPopulate here; the caller must call Populate after creating the stub or
  /// campaignNodes stays null.
  /// </summary>
  public static CampaignGroup CreateStub(GameConfig root, CampaignGroupTO campaignGroupTO)
  {
    return new CampaignGroup(root, campaignGroupTO);
  }
  
  
  
  
  
  public void Populate(CampaignGroupTO campaignGroupTO) {
  this.campaignGroupTO = campaignGroupTO;
    // Each node is built and populated at once, but its campaignLevel is looked up by id only when
    // read, so levels can be registered later.
    var campaignNodes = campaignGroupTO.campaignNodes;
    if (campaignNodes != null) {
      var len = campaignNodes.Length;
      this.campaignNodes = new CampaignNode[len];
      for (var i = 0; i < len; ++i) {
        this.campaignNodes[i] = CampaignNode.CreateAndPopulate(root, campaignNodes[i]);
      }
    }
    
  }
}
#endif
  
	public class CampaignGroupTO : IExtensible {
  		  public  string id;
  		  
  		  private IExtension extensionObject;
  		  
  	    public     string name = "";
        public     string location = "";
        public     string showRequirements = "";
        public     string requirements = "";
        public     string overlayColour = "";
        public     float mapPositionX = 0;
        public     float mapPositionY = 0;
        public     string mapPrefab = "";
        public     string mapViewPrefab = "";
        public     string mapUiPrefab = "";
        public     string mapImage = "";
        public     CampaignNodeTO[] campaignNodes = new CampaignNodeTO[0];
        public     StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
