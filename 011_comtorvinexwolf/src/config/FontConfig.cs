/*
 * Wraps a deserialized FontConfigTO and exposes its font name, character set, styles and sizes as
 * read-only properties that read straight through to it. CreateStub builds the wrapper. Populate
 * swaps in another transfer object, and every property then reflects the new one at once.
 */
namespace com.torvinex.wolf.config {
  using ProtoBuf;


  
  //@GeneratedFrom("FontConfig.wolf.pb")
  //@WolfPathConfig(path="config.fontConfigTO", value="null")
  
  public class FontConfig {
    
    // Fields />
    
    protected GameConfig root;
    
    public FontConfigTO fontConfigTO;
    
    // Constructors />
    
    protected FontConfig(GameConfig root, FontConfigTO fontConfigTO) {
      this.root = root;
      this.fontConfigTO = fontConfigTO;
    }
    
    // Properties />
    
    public string fontName {
      get {
        // Each getter dereferences fontConfigTO on every call, so a stub built with a null
        // transfer object throws NullReferenceException here.
        return fontConfigTO.fontName;
      }
    }
    
    public string characters {
      get {
        return fontConfigTO.characters;
      }
    }
    
    public string[] styles {
      get {
        // Returns the transfer object's own array reference, so changing an element changes the
        // stored config.
        return fontConfigTO.styles;
      }
    }
    
    public int[] sizes {
      get {
        return fontConfigTO.sizes;
      }
    }
    
    // Methods />
    
    /* package */ static public FontConfig CreateStub(GameConfig root, FontConfigTO fontConfigTO) {
      return new FontConfig(root, fontConfigTO);
    }
    
    public void Populate(FontConfigTO fontConfigTO) {
      // Only the reference is replaced, because no other state is derived from the transfer
      // object.
      this.fontConfigTO = fontConfigTO;
    }
    
    
  } // FontConfig
  
} // package
