using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CampaignLevel stays out; 001's copy is built (one copy per class)
/// <summary>
/// Wraps a CampaignLevelTO. Triggers, loot and the layout are owned objects built in Populate; the
/// titan lists are shared templates resolved by id.
/// </summary>
public class CampaignLevel  {
  protected GameConfig root;
  public CampaignLevelTO campaignLevelTO;
  
  public WorldTrigger[] triggers;
  
  private VillageLayout _layout;
  public Resource[] loot;
  public TitanTemplate[] bannedTitans;
  public TitanTemplate[] guestTitans;
  
  protected CampaignLevel(GameConfig root, CampaignLevelTO campaignLevelTO) {
    this.root = root;
    this.campaignLevelTO = campaignLevelTO;
    
  }
  
  public string id {
    get { return campaignLevelTO.id; }
  }
  
  public string name {
    get { return campaignLevelTO.name; }
  }
  
  public bool simulateBattle {
    get { return campaignLevelTO.simulateBattle; }
  }
  
  public bool userIsDefender {
    get { return campaignLevelTO.userIsDefender; }
  }
  
  public uint defenceTitansLevel {
    get { return campaignLevelTO.defenceTitansLevel; }
  }
  
  public bool preRegisterViews {
    get { return campaignLevelTO.preRegisterViews; }
  }
  
  public uint guestTitansLevel {
    get { return campaignLevelTO.guestTitansLevel; }
  }
  
  public uint titanTroopLevel {
    get { return campaignLevelTO.titanTroopLevel; }
  }
  
  public VillageLayout layout {
    get { return _layout; }
  }
  public CanvasConfig canvas {
    get { return campaignLevelTO.canvas == null ? null : root.GetCanvaseById(campaignLevelTO.canvas); }
  }
  public TitanTemplate titanTroop {
    get { return campaignLevelTO.titanTroop == null ? null : root.GetTitanById(campaignLevelTO.titanTroop); }
  }
  
  
  
  
  
  
  public static CampaignLevel CreateStub(GameConfig root, CampaignLevelTO campaignLevelTO)
  {
    return new CampaignLevel(root, campaignLevelTO);
  }
  
  
  
  
  
  public void Populate(CampaignLevelTO campaignLevelTO) {
  this.campaignLevelTO = campaignLevelTO;
    var triggers = campaignLevelTO.triggers;
    if (triggers != null) {
      var len = triggers.Length;
      this.triggers = new WorldTrigger[len];
      for (var i = 0; i < len; ++i) {
        this.triggers[i] = WorldTrigger.CreateAndPopulate(root, triggers[i]);
      }
    }
    
    // The layout is stubbed before the loot is built and populated only after it, so the stub
    // exists when the remaining parts are filled.
    if (campaignLevelTO.layout != null)  _layout = VillageLayout.CreateStub(root, campaignLevelTO.layout); 
    var loot = campaignLevelTO.loot;
    if (loot != null) {
      var len = loot.Length;
      this.loot = new Resource[len];
      for (var i = 0; i < len; ++i) {
        this.loot[i] = Resource.CreateAndPopulate(root, loot[i]);
      }
    }
    
    
    if (_layout != null)  _layout.Populate(campaignLevelTO.layout); 
    var bannedTitans = campaignLevelTO.bannedTitans;
    if (bannedTitans != null) {
      var len = bannedTitans.Length;
      this.bannedTitans = new TitanTemplate[len];
      for (var i = 0; i < len; ++i) {
        // An id that is not found gives whatever GetTitanById returns; nothing here removes it, so
        // the array keeps its input length.
        this.bannedTitans[i] = root.GetTitanById(bannedTitans[i]);
      }
    }
    
    var guestTitans = campaignLevelTO.guestTitans;
    if (guestTitans != null) {
      var len = guestTitans.Length;
      this.guestTitans = new TitanTemplate[len];
      for (var i = 0; i < len; ++i) {
        this.guestTitans[i] = root.GetTitanById(guestTitans[i]);
      }
    }
    
  }
}
#endif
  
	public class CampaignLevelTO : IExtensible {
  		  public  string id;
  		  
  		  private IExtension extensionObject;
  		  
  	    public     string name = "";
        public     ResourceTO[] loot = new ResourceTO[0];
        public     string canvas = "";
        public     bool simulateBattle = false;
        public     bool userIsDefender = false;
        /// <summary>
        /// Level defaults: defender titans level 1, guest and titan troop levels 10,
        /// preRegisterViews true.
        /// </summary>
        public     uint defenceTitansLevel = 1;
        public     WorldTriggerTO[] triggers = new WorldTriggerTO[0];
        public     bool preRegisterViews = true;
        public     string[] bannedTitans = new string[0];
        public     string[] guestTitans = new string[0];
        public     VillageLayoutTO layout = null;
        public     uint guestTitansLevel = 10;
        public     string titanTroop = "";
        public     uint titanTroopLevel = 10;
        public     StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
