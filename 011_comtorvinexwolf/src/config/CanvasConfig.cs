using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CanvasConfig stays out; 001's copy is built (one copy per class)
/// <summary>
/// Visual setup for a canvas: prefab and camera shader are asset lookups, while effects and shader
/// colours are objects owned by this config.
/// </summary>
public class CanvasConfig  {
  protected GameConfig root;
  public CanvasConfigTO canvasConfigTO;
  
  public EnvironmentalEffectTemplate[] environmentalEffects;
  public ColorValue[] shaderColors;
  
  protected CanvasConfig(GameConfig root, CanvasConfigTO canvasConfigTO) {
    this.root = root;
    this.canvasConfigTO = canvasConfigTO;
    
  }
  
  public string id {
    get { return canvasConfigTO.id; }
  }
  
  
  public UnityAsset prefab {
    get { return canvasConfigTO.prefab == null ? null : root.GetUnityAssetById(canvasConfigTO.prefab); }
  }
  public UnityAsset cameraShader {
    get { return canvasConfigTO.cameraShader == null ? null : root.GetUnityAssetById(canvasConfigTO.cameraShader); }
  }
  
  
  
  
  
  
  
  public static CanvasConfig CreateStub(GameConfig root, CanvasConfigTO canvasConfigTO)
  {
    return new CanvasConfig(root, canvasConfigTO);
  }
  
  
  
  
  
  /// <summary>
  /// Callers must run Populate after CreateStub; until then environmentalEffects and shaderColors
  /// are null rather than empty.
  /// </summary>
  public void Populate(CanvasConfigTO canvasConfigTO) {
  this.canvasConfigTO = canvasConfigTO;
    var environmentalEffects = canvasConfigTO.environmentalEffects;
    if (environmentalEffects != null) {
      var len = environmentalEffects.Length;
      this.environmentalEffects = new EnvironmentalEffectTemplate[len];
      for (var i = 0; i < len; ++i) {
        this.environmentalEffects[i] = EnvironmentalEffectTemplate.CreateAndPopulate(root, environmentalEffects[i]);
      }
    }
    
    
    
    // Colours keep the order of the record, so any code that picks a colour by position relies on
    // the order in the data.
    var shaderColors = canvasConfigTO.shaderColors;
    if (shaderColors != null) {
      var len = shaderColors.Length;
      this.shaderColors = new ColorValue[len];
      for (var i = 0; i < len; ++i) {
        this.shaderColors[i] = ColorValue.CreateAndPopulate(root, shaderColors[i]);
      }
    }
    
  }
}
#endif
  
	public class CanvasConfigTO : IExtensible {
  		  public  string id;
  		  
  		  private IExtension extensionObject;
  		  
  	    public     string prefab = "";
        public     EnvironmentalEffectTemplateTO[] environmentalEffects = new EnvironmentalEffectTemplateTO[0];
        public     string cameraShader = "";
        public     ColorValueTO[] shaderColors = new ColorValueTO[0];
        public     StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
