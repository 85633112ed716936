using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ClientContext stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Base of a polymorphic context; the concrete subtype is chosen by which nested record is set on
  /// the data record.
  /// </summary>
  public class ClientContext {
    protected GameConfig root;
    public ClientContextTO clientContextTO;
    protected ClientContext(GameConfig root, ClientContextTO clientContextTO) {
      this.root = root;
      this.clientContextTO = clientContextTO;
    }
    /// <summary>
    /// Returns null for a null record; otherwise a subtype when one nested record is set, or a
    /// plain ClientContext when none is.
    /// </summary>
    public static ClientContext CreateStub(GameConfig root, ClientContextTO clientContextTO) {
      ClientContext result = null;
      if (clientContextTO != null) {
        result = GetFactory(root, clientContextTO);
        if (result == null) {
          result = new ClientContext(root, clientContextTO);
        }
      }
      return result;
    }
    /// <summary>
    /// Checks run in a fixed order, so if several nested records are set the first match in this
    /// list wins and the others are ignored.
    /// </summary>
    private static ClientContext GetFactory(GameConfig root, ClientContextTO clientContextTO) {
      if (clientContextTO.MyCanvasContext != null) {
        return MyCanvasContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.InShopContext != null) {
        return InShopContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.DialogTypeContext != null) {
        return DialogTypeContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.InBattleContext != null) {
        return InBattleContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.PreWorldLoadContext != null) {
        return PreWorldLoadContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.AllianceMapContext != null) {
        return AllianceMapContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.WarMapContext != null) {
        return WarMapContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.WorldMapContext != null) {
        return WorldMapContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.EnhanceTitanContext != null) {
        return EnhanceTitanContext.CreateStub(root, clientContextTO);
      } else if (clientContextTO.CampaignMapContext != null) {
        return CampaignMapContext.CreateStub(root, clientContextTO);
      } else return null;
    }
    /// <summary>
    /// Virtual so that subtypes can also copy their own nested record after the base one is stored.
    /// </summary>
    public virtual void Populate(ClientContextTO clientContextTO) {
      this.clientContextTO = clientContextTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ClientContextTO : IExtensible {
    private IExtension extensionObject;
    public ClientContextTO() {
    }
    /// <summary>
    /// Each nested record acts as an optional branch of a one-of; at most one is expected to be
    /// set, and GetFactory relies on that.
    /// </summary>
    [ProtoMemberAttribute(2, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public MyCanvasContextTO MyCanvasContext = null;
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public InShopContextTO InShopContext = null;
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public DialogTypeContextTO DialogTypeContext = null;
    [ProtoMemberAttribute(5, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public InBattleContextTO InBattleContext = null;
    [ProtoMemberAttribute(6, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public PreWorldLoadContextTO PreWorldLoadContext = null;
    [ProtoMemberAttribute(7, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public AllianceMapContextTO AllianceMapContext = null;
    [ProtoMemberAttribute(8, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public WarMapContextTO WarMapContext = null;
    [ProtoMemberAttribute(9, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public WorldMapContextTO WorldMapContext = null;
    [ProtoMemberAttribute(10, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public EnhanceTitanContextTO EnhanceTitanContext = null;
    [ProtoMemberAttribute(11, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public CampaignMapContextTO CampaignMapContext = null;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
