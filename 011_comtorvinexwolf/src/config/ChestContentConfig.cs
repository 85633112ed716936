using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ChestContentConfig stays out; 001's copy is built (one copy per class)
/// <summary>
/// Display assets for chest contents: per-element sprites and per-resource assets are owned lists,
/// while titan and boost assets are resolved by id.
/// </summary>
public class ChestContentConfig  {
  protected GameConfig root;
  public ChestContentConfigTO chestContentConfigTO;
  
  public ElementSpriteByType[] EnhanceElementAssets;
  public ResourceAsset[] resourceAssets;
  
  protected ChestContentConfig(GameConfig root, ChestContentConfigTO chestContentConfigTO) {
    this.root = root;
    this.chestContentConfigTO = chestContentConfigTO;
    
  }
  
  
  /// <summary>
  /// Returns null only for a null id; the default empty string is still passed to the lookup.
  /// </summary>
  public  UnityAsset titanAsset  {
    get { return chestContentConfigTO.titanAsset == null ? null : root.GetUnityAssetById(chestContentConfigTO.titanAsset); }
  }
  public  UnityAsset boostAsset  {
    get { return chestContentConfigTO.boostAsset == null ? null : root.GetUnityAssetById(chestContentConfigTO.boostAsset); }
  }
  
  
  
  
  
  
  
  public static ChestContentConfig CreateStub(GameConfig root, ChestContentConfigTO chestContentConfigTO)
  {
    return new ChestContentConfig(root, chestContentConfigTO);
  }
  
  
  
  
  
  /// <summary>
  /// Both lists are rebuilt from the record; a null array keeps the earlier value and an empty one
  /// clears it.
  /// </summary>
  public void Populate(ChestContentConfigTO chestContentConfigTO) {
  this.chestContentConfigTO = chestContentConfigTO;
    var EnhanceElementAssets = chestContentConfigTO.EnhanceElementAssets;
    if (EnhanceElementAssets != null) {
      var len = EnhanceElementAssets.Length;
      this.EnhanceElementAssets = new ElementSpriteByType[len];
      for (var i = 0; i < len; ++i) {
        this.EnhanceElementAssets[i] = ElementSpriteByType.CreateAndPopulate(root, EnhanceElementAssets[i]);
      }
    }
    
    
    var resourceAssets = chestContentConfigTO.resourceAssets;
    if (resourceAssets != null) {
      var len = resourceAssets.Length;
      this.resourceAssets = new ResourceAsset[len];
      for (var i = 0; i < len; ++i) {
        this.resourceAssets[i] = ResourceAsset.CreateAndPopulate(root, resourceAssets[i]);
      }
    }
    
  }
}
#endif
  
	public class ChestContentConfigTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    public     ElementSpriteByTypeTO[] EnhanceElementAssets = new ElementSpriteByTypeTO[0];
        public     string titanAsset = "";
        public     ResourceAssetTO[] resourceAssets = new ResourceAssetTO[0];
        public     string boostAsset = "";
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
