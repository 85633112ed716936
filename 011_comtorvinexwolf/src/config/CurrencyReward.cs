using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CurrencyReward stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Reward that grants a resource; the resource wrapper is built from the nested reward record.
  /// </summary>
  public class CurrencyReward : BaseReward {
    public CurrencyRewardTO currencyRewardTO;
    private Resource _resource;
    protected CurrencyReward(GameConfig root, BaseRewardTO _base): base(root, _base) {
    }
    public Resource resource { get {
      return this._resource;
    }}
    public static CurrencyReward CreateStub(GameConfig root, BaseRewardTO _base) {
      return new CurrencyReward(root, _base);
    }
    public override void Populate(BaseRewardTO _base) {
      base.Populate(_base);
      if (_base != null && _base.CurrencyReward != null) Populate(_base.CurrencyReward);
    }
    /// <summary>
    /// Stub first, then Populate, matching the two-step build used for the other polymorphic types.
    /// </summary>
    public void Populate(CurrencyRewardTO currencyRewardTO) {
      this.currencyRewardTO = currencyRewardTO;
      // If the resource is null, any earlier _resource stays and is populated with null.
      if (currencyRewardTO.resource != null) this._resource = Resource.CreateStub(root, currencyRewardTO.resource);
      if (this._resource != null) this._resource.Populate(currencyRewardTO.resource);
    }
  }
#endif
  [ProtoContractAttribute()]
  public class CurrencyRewardTO : IExtensible {
    private IExtension extensionObject;
    public CurrencyRewardTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ResourceTO resource = null;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
