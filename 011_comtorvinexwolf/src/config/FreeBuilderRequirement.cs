/*
 * Extends RequirementTemplate with a free-builder count taken from the FreeBuilderRequirement
 * sub-message of a RequirementTemplateTO. The constructor never sets freeBuilderRequirementTO, so
 * numberOfBuilders works only after Populate has found that sub-message. The static factories hide
 * the base versions with new, so they return this subtype.
 */
namespace com.torvinex.wolf.config {
  using ProtoBuf;


  
  //@GeneratedFrom("FreeBuilderRequirement.wolf.pb")
  //@WolfPathConfig(path="config.requirementTemplateTO.freeBuilderRequirement", value="null")
  
  public class FreeBuilderRequirement : RequirementTemplate {
    
    // Fields />
    
    public FreeBuilderRequirementTO freeBuilderRequirementTO;
    
    // Constructors />
    
    protected FreeBuilderRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base) 
    {
    }
    
    // Properties />
    
    public uint numberOfBuilders {
      get {
        // Throws NullReferenceException if no sub-message has been stored yet.
        return freeBuilderRequirementTO.numberOfBuilders;
      }
    }
    
    // Methods />
    
    /* package */ new static public FreeBuilderRequirement CreateStub(GameConfig root, RequirementTemplateTO _base) {
      return new FreeBuilderRequirement(root, _base);
    }
    
    /* package */ new static public FreeBuilderRequirement CreateAndPopulate(GameConfig root, RequirementTemplateTO _base) {
      FreeBuilderRequirement freeBuilderRequirement = new FreeBuilderRequirement(root, _base);
      freeBuilderRequirement.Populate(_base);
      return freeBuilderRequirement;
    }
    
    public override void Populate(RequirementTemplateTO _base) {
      // The base part is populated first, and the subtype's own data is read after it.
      base.Populate(_base);
      // If _base or its sub-message is null, freeBuilderRequirementTO keeps its earlier value and
      // no exception is raised.
      if (_base != null && _base.FreeBuilderRequirement != null) Populate(_base.FreeBuilderRequirement);
    }
    
    public void Populate(FreeBuilderRequirementTO freeBuilderRequirementTO) {
      this.freeBuilderRequirementTO = freeBuilderRequirementTO;
    }
    
    
  } // FreeBuilderRequirement
  
} // package
