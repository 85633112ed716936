using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CastleLevelRequirement stays out; 001's copy is built (one copy per class)
/// <summary>
/// A requirement whose own data is the CastleLevelRequirement record nested in the shared
/// RequirementTemplateTO.
/// </summary>
public class CastleLevelRequirement : RequirementTemplate  {
  public CastleLevelRequirementTO castleLevelRequirementTO;
  
  protected CastleLevelRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base) {
    
  }
  
  public int minCastleLevel {
    // Throws if the nested record was absent when populating, because castleLevelRequirementTO
    // stays null.
    get { return castleLevelRequirementTO.minCastleLevel; }
  }
  
  
  
  
  
  public static CastleLevelRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
  {
    return new CastleLevelRequirement(root, _base);
  }
  public static CastleLevelRequirement CreateAndPopulate(GameConfig root, RequirementTemplateTO _base)
  {
    var instance = new CastleLevelRequirement(root, _base);
    instance.Populate(_base);
    return instance;
  }
  
  
  
  
  
  public override void Populate(RequirementTemplateTO _base) {
    base.Populate(_base);
    if (_base !=null && _base.CastleLevelRequirement != null) Populate(_base.CastleLevelRequirement);
  }
  public void Populate(CastleLevelRequirementTO castleLevelRequirementTO) {
  this.castleLevelRequirementTO = castleLevelRequirementTO;
  }
}
#endif
  
	public class CastleLevelRequirementTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    /// <summary>
  	    /// An unset minimum is 0, so a castle of any level passes when the record leaves it out.
  	    /// </summary>
  	    public     int minCastleLevel = 0;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
