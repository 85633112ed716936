using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of DamageInfo stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Damage range with flags; plain values only, so building it needs no lookups.
  /// </summary>
  public class DamageInfo {
    protected GameConfig root;
    public DamageInfoTO damageInfoTO;
    protected DamageInfo(GameConfig root, DamageInfoTO damageInfoTO) {
      this.root = root;
      this.damageInfoTO = damageInfoTO;
    }
    public float min { get {
      return damageInfoTO.min;
    }}
    public float max { get {
      return damageInfoTO.max;
    }}
    public string type { get {
      return damageInfoTO.type;
    }}
    public bool percentage { get {
      return damageInfoTO.percentage;
    }}
    public bool ignoreProductionEffects { get {
      return damageInfoTO.ignoreProductionEffects;
    }}
    /// <summary>
    /// Both a stub factory and a populating factory exist; the stub path still stores the record
    /// through the constructor.
    /// </summary>
    public static DamageInfo CreateStub(GameConfig root, DamageInfoTO damageInfoTO) {
      return new DamageInfo(root, damageInfoTO);
    }
    public static DamageInfo CreateAndPopulate(GameConfig root, DamageInfoTO damageInfoTO) {
      DamageInfo result = new DamageInfo(root, damageInfoTO);
      result.Populate(damageInfoTO);
      return result;
    }
    public void Populate(DamageInfoTO damageInfoTO) {
      this.damageInfoTO = damageInfoTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class DamageInfoTO : IExtensible {
    private IExtension extensionObject;
    public DamageInfoTO() {
    }
    /// <summary>
    /// min and max both default to 0, so an unset range yields zero damage; nothing here enforces
    /// min &lt;= max.
    /// </summary>
    [ProtoMemberAttribute(2, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float min = float.Parse("0");
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public float max = float.Parse("0");
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public string type = "";
    /// <summary>
    /// percentage marks whether min and max are read as a percentage rather than absolute values.
    /// </summary>
    [ProtoMemberAttribute(5, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public bool percentage = false;
    [ProtoMemberAttribute(6, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public bool ignoreProductionEffects = false;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
