using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CastModifier stays out; 001's copy is built (one copy per class)
/// <summary>
/// Changes applied to a cast. Both multipliers default to 1, which means no change, and spawn
/// troops and passive effects are resolved by id.
/// </summary>
public class CastModifier  {
  protected GameConfig root;
  public CastModifierTO castModifierTO;
  
  public TroopTemplate[] overrideSpawnTroops;
  public EffectTemplate[] troopSpawnPassiveEffects;
  
  protected CastModifier(GameConfig root, CastModifierTO castModifierTO) {
    this.root = root;
    this.castModifierTO = castModifierTO;
    
  }
  
  public float damageMultiplier {
    get { return castModifierTO.damageMultiplier; }
  }
  
  public float effectTimeMultiplier {
    get { return castModifierTO.effectTimeMultiplier; }
  }
  
  
  
  
  
  
  
  
  public static CastModifier CreateStub(GameConfig root, CastModifierTO castModifierTO)
  {
    return new CastModifier(root, castModifierTO);
  }
  
  
  
  
  
  /// <summary>
  /// Troops and effects are looked up in root, so those templates must be registered before this
  /// runs.
  /// </summary>
  public void Populate(CastModifierTO castModifierTO) {
  this.castModifierTO = castModifierTO;
    var overrideSpawnTroops = castModifierTO.overrideSpawnTroops;
    if (overrideSpawnTroops != null) {
      var len = overrideSpawnTroops.Length;
      this.overrideSpawnTroops = new TroopTemplate[len];
      for (var i = 0; i < len; ++i) {
        this.overrideSpawnTroops[i] = root.GetTroopById(overrideSpawnTroops[i]);
      }
    }
    
    var troopSpawnPassiveEffects = castModifierTO.troopSpawnPassiveEffects;
    if (troopSpawnPassiveEffects != null) {
      var len = troopSpawnPassiveEffects.Length;
      this.troopSpawnPassiveEffects = new EffectTemplate[len];
      for (var i = 0; i < len; ++i) {
        this.troopSpawnPassiveEffects[i] = root.GetEffectById(troopSpawnPassiveEffects[i]);
      }
    }
    
  }
}
#endif
  
	public class CastModifierTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    /// <summary>
  	    /// The tag is stored in the record but not exposed by the wrapper.
  	    /// </summary>
  	    public     string tag = "";
        public     float damageMultiplier = 1;
        public     float effectTimeMultiplier = 1;
        public     string[] overrideSpawnTroops = new string[0];
        public     string[] troopSpawnPassiveEffects = new string[0];
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
