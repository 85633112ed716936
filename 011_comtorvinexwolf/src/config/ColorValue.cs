using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ColorValue stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Plain RGBA colour value with no id lookups, so creating and populating it happen together.
  /// </summary>
  public class ColorValue {
    protected GameConfig root;
    public ColorValueTO colorValueTO;
    protected ColorValue(GameConfig root, ColorValueTO colorValueTO) {
      this.root = root;
      this.colorValueTO = colorValueTO;
    }
    public string name { get {
      return colorValueTO.name;
    }}
    public float red { get {
      return colorValueTO.red;
    }}
    public float green { get {
      return colorValueTO.green;
    }}
    public float blue { get {
      return colorValueTO.blue;
    }}
    public float alpha { get {
      return colorValueTO.alpha;
    }}
    /// <summary>
    /// The constructor already stores the record; Populate runs again so that this path matches how
    /// the other types are built.
    /// </summary>
    public static ColorValue CreateAndPopulate(GameConfig root, ColorValueTO colorValueTO) {
      ColorValue result = new ColorValue(root, colorValueTO);
      result.Populate(colorValueTO);
      return result;
    }
    public void Populate(ColorValueTO colorValueTO) {
      this.colorValueTO = colorValueTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ColorValueTO : IExtensible {
    private IExtension extensionObject;
    public ColorValueTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string name = "";
    /// <summary>
    /// Channels default to 0 and alpha to 1, so an empty record gives opaque black.
    /// </summary>
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float red = float.Parse("0");
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float green = float.Parse("0");
    [ProtoMemberAttribute(5, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float blue = float.Parse("0");
    [ProtoMemberAttribute(6, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float alpha = float.Parse("1");
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
