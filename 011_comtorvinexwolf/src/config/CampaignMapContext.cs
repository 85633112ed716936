using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CampaignMapContext stays out; 001's copy is built (one copy per class)
/// <summary>
/// A client context whose campaign-map record sits inside the shared ClientContextTO and is read
/// from there when populating.
/// </summary>
public class CampaignMapContext : ClientContext {
  public CampaignMapContextTO campaignMapContextTO;
  
  protected CampaignMapContext(GameConfig root, ClientContextTO _base) : base(root, _base) {
    
  }
  
  public string currentLevel {
    get { return campaignMapContextTO.currentLevel; }
  }
  
  public string selectedLevel {
    get { return campaignMapContextTO.selectedLevel; }
    // The setter writes straight into the record, so the change is visible to anything else
    // holding the same CampaignMapContextTO.
    set { campaignMapContextTO.selectedLevel = value; }
  }
  
  public CampaignGroup campaign {
    get { return campaignMapContextTO.campaign == null ? null : root.GetCampaignGroupById(campaignMapContextTO.campaign); }
  }
  
  
  
  
  
  public static CampaignMapContext CreateStub(GameConfig root, ClientContextTO _base)
  {
    return new CampaignMapContext(root, _base);
  }
  public static CampaignMapContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
  {
    var instance = new CampaignMapContext(root, _base);
    instance.Populate(_base);
    return instance;
  }
  
  
  
  
  
  public override void Populate(ClientContextTO _base) {
    base.Populate(_base);
    // If the nested record is absent, campaignMapContextTO stays null and every getter here will
    // throw.
    if (_base !=null && _base.CampaignMapContext != null) Populate(_base.CampaignMapContext);
  }
  public void Populate(CampaignMapContextTO campaignMapContextTO) {
  this.campaignMapContextTO = campaignMapContextTO;
  }
}
#endif
  
	public class CampaignMapContextTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    public     string campaign = "";
        public     string currentLevel = "";
        public     string selectedLevel = "";
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
