using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of BuildingTemplate stays out; 001's copy is built (one copy per class)
public class BuildingTemplate : EntityTemplate  {
  public BuildingTemplateTO buildingTemplateTO;
  private EntityTemplate _entity;
  
  public UnityAsset[] sprites;
  
  public BuildingCharge[] charges;
  
  /// <summary>
  /// The base constructor gets the nested entity record, or null when the whole record is null; the
  /// id and other getters still read buildingTemplateTO and will throw if it was null.
  /// </summary>
  protected BuildingTemplate(GameConfig root, BuildingTemplateTO buildingTemplateTO) : base(root, buildingTemplateTO == null ? null : buildingTemplateTO.entity) {
    this.buildingTemplateTO = buildingTemplateTO;
    
  }
  
  public string id {
    get { return buildingTemplateTO.id; }
  }
  
  public int defensiveValue {
    get { return buildingTemplateTO.defensiveValue; }
  }
  
  public int width {
    get { return buildingTemplateTO.width; }
  }
  
  public int height {
    get { return buildingTemplateTO.height; }
  }
  
  public int goldStorage {
    get { return buildingTemplateTO.goldStorage; }
  }
  
  public int mana {
    get { return buildingTemplateTO.mana; }
  }
  
  public ResourceType productionResource {
    get { return buildingTemplateTO.productionResource; }
  }
  
  public float productionResourcePerSec {
    get { return buildingTemplateTO.productionResourcePerSec; }
  }
  
  public int productionResourceCap {
    get { return buildingTemplateTO.productionResourceCap; }
  }
  
  public int maxTitanLevel {
    get { return buildingTemplateTO.maxTitanLevel; }
  }
  
  public float depthOffset {
    get { return buildingTemplateTO.depthOffset; }
  }
  
  public float turningSpeed {
    get { return buildingTemplateTO.turningSpeed; }
  }
  
  public float defensivePower {
    get { return buildingTemplateTO.defensivePower; }
  }
  
  public uint requiresBuilder {
    get { return buildingTemplateTO.requiresBuilder; }
  }
  
  public uint providesBuilder {
    get { return buildingTemplateTO.providesBuilder; }
  }
  
  public BuildingType type {
    get { return buildingTemplateTO.type; }
  }
  
  public float titanBattleTroopChargeTime {
    get { return buildingTemplateTO.titanBattleTroopChargeTime; }
  }
  
  public float portraitZoom {
    get { return buildingTemplateTO.portraitZoom; }
  }
  
  public float portraitYOffset {
    get { return buildingTemplateTO.portraitYOffset; }
  }
  
  
  /// <summary>
  /// Reference getters resolve through root on every read and return null only for a null id; the
  /// TO defaults are empty strings, so a missing reference is still looked up.
  /// </summary>
  public TroopTemplate providesTroop {
    get { return buildingTemplateTO.providesTroop == null ? null : root.GetTroopById(buildingTemplateTO.providesTroop); }
  }
  public BannerTemplate banner {
    get { return buildingTemplateTO.banner == null ? null : root.GetBannerById(buildingTemplateTO.banner); }
  }
  public BuildingFxGroup fxGroup {
    // fxGroup defaults to "default" in the TO, so an unset field resolves that id rather than
    // returning null.
    get { return buildingTemplateTO.fxGroup == null ? null : root.GetBuildingFxById(buildingTemplateTO.fxGroup); }
  }
  
  
  
  
  
  
  /// <summary>
  /// A stub holds the record but has no charges or sprites until Populate runs, which lets the root
  /// create all templates before links between them are resolved.
  /// </summary>
  public static BuildingTemplate CreateStub(GameConfig root, BuildingTemplateTO buildingTemplateTO) 
  {
    return new BuildingTemplate(root, buildingTemplateTO);
  }
  public static BuildingTemplate CreateAndPopulate(GameConfig root, BuildingTemplateTO buildingTemplateTO)
  {
    var instance = new BuildingTemplate(root, buildingTemplateTO);
    instance.Populate(buildingTemplateTO);
    return instance;
  }
  
  
  
  
  
  /// <summary>
  /// Base entity fields are filled first so subclass code sees them; charges are built as new
  /// objects while sprites are looked up as shared assets by id.
  /// </summary>
  public virtual void Populate(BuildingTemplateTO buildingTemplateTO) {
  if (buildingTemplateTO.entity != null) {
    base.Populate(buildingTemplateTO.entity);
  }
  this.buildingTemplateTO = buildingTemplateTO;
    // A second EntityTemplate is stubbed for the nested entity and populated after the charges,
    // separate from the base-class copy.
    if (buildingTemplateTO.entity != null)  _entity = EntityTemplate.CreateStub(root, buildingTemplateTO.entity); 
    
    var charges = buildingTemplateTO.charges;
    // A null array leaves the field as it was; an empty one replaces it with an empty array.
    if (charges != null) {
      var len = charges.Length;
      this.charges = new BuildingCharge[len];
      for (var i = 0; i < len; ++i) {
        this.charges[i] = BuildingCharge.CreateAndPopulate(root, charges[i]);
      }
    }
    
    if (_entity != null)  _entity.Populate(buildingTemplateTO.entity); 
    
    var sprites = buildingTemplateTO.sprites;
    if (sprites != null) {
      var len = sprites.Length;
      this.sprites = new UnityAsset[len];
      for (var i = 0; i < len; ++i) {
        this.sprites[i] = root.GetUnityAssetById(sprites[i]);
      }
    }
    
  }
}
#endif
  
	public class BuildingTemplateTO : IExtensible {
  		  public  string id;
  		  
  		  public  EntityTemplateTO entity = null;
  		  
  		  private IExtension extensionObject;
  		  
  	    public     int defensiveValue = 0;
        public     int width = 0;
        public     int height = 0;
        public     int goldStorage = 0;
        public     StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        public     int mana = 0;
        public     string shopCategory = "";
        public     string uiImage = "";
        public     string providesTroop = "";
        public     ResourceType productionResource = ResourceType.NA;
        public     float productionResourcePerSec = 0;
        public     int productionResourceCap = 0;
        public     int maxTitanLevel = 0;
        public     string[] sprites = new string[0];
        /// <summary>
        /// depthOffset defaults to -1, not 0, so an unset value can be told apart from a zero
        /// offset.
        /// </summary>
        public     float depthOffset = -1;
        public     float turningSpeed = 0;
        public     float defensivePower = 0;
        public     string banner = "";
        /// <summary>
        /// requiresBuilder defaults to 1 while providesBuilder defaults to 0.
        /// </summary>
        public     uint requiresBuilder = 1;
        public     uint providesBuilder = 0;
        public     string fxGroup = "default";
        public     BuildingChargeTO[] charges = new BuildingChargeTO[0];
        public     BuildingType type = BuildingType.UndefinedBuildingType;
        public     float titanBattleTroopChargeTime = 0;
        public     float portraitZoom = 0;
        public     float portraitYOffset = 0;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
