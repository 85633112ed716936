using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ClientChestTemplate stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Wraps a serialized chest template and resolves its referenced assets, sprite and requirement
  /// by id through the shared config on every read, so nothing resolved is cached here.
  /// </summary>
  public class ClientChestTemplate {
    protected GameConfig root;
    public ClientChestTemplateTO clientChestTemplateTO;
    protected ClientChestTemplate(GameConfig root, ClientChestTemplateTO clientChestTemplateTO) {
      this.root = root;
      this.clientChestTemplateTO = clientChestTemplateTO;
    }
    public string id { get {
      return clientChestTemplateTO.id;
    }}
    public ChestFrequency chestFrequency { get {
      return clientChestTemplateTO.chestFrequency;
    }}
    public UnityAsset icon { get {
      // The null check only guards a missing reference; the field defaults to an empty string,
      // which is passed on to the lookup as it stands.
      return (clientChestTemplateTO.icon == null)?default(UnityAsset):this.root.GetUnityAssetById(clientChestTemplateTO.icon);
    }}
    public string name { get {
      return clientChestTemplateTO.name;
    }}
    public string descr { get {
      return clientChestTemplateTO.descr;
    }}
    public ScalingSprite uiImage { get {
      return (clientChestTemplateTO.uiImage == null)?default(ScalingSprite):this.root.GetScalingSpriteById(clientChestTemplateTO.uiImage);
    }}
    public UnityAsset prefab { get {
      return (clientChestTemplateTO.prefab == null)?default(UnityAsset):this.root.GetUnityAssetById(clientChestTemplateTO.prefab);
    }}
    public RequirementTemplate displayRequirement { get {
      return (clientChestTemplateTO.displayRequirement == null)?default(RequirementTemplate):this.root.GetRequirementById(clientChestTemplateTO.displayRequirement);
    }}
    /// <summary>
    /// Builds the wrapper without populating it; Populate must be called afterwards to swap in the
    /// final data record.
    /// </summary>
    public static ClientChestTemplate CreateStub(GameConfig root, ClientChestTemplateTO clientChestTemplateTO) {
      return new ClientChestTemplate(root, clientChestTemplateTO);
    }
    /// <summary>
    /// Replaces the wrapped record; id-backed properties read the new values on their next access
    /// because they resolve lazily.
    /// </summary>
    public void Populate(ClientChestTemplateTO clientChestTemplateTO) {
      this.clientChestTemplateTO = clientChestTemplateTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ClientChestTemplateTO : IExtensible {
    private IExtension extensionObject;
    public ClientChestTemplateTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string id = "";
    [ProtoMemberAttribute(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string icon = "";
    [ProtoMemberAttribute(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string name = "";
    [ProtoMemberAttribute(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string descr = "";
    /// <summary>
    /// Field 6 is carried in the record but has no accessor on the wrapper.
    /// </summary>
    [ProtoMemberAttribute(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string chest = "";
    [ProtoMemberAttribute(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string uiImage = "";
    [ProtoMemberAttribute(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ChestFrequency chestFrequency = ChestFrequency.Common;
    [ProtoMemberAttribute(9, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string prefab = "";
    [ProtoMemberAttribute(10, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string displayRequirement = "";
    /// <summary>
    /// Extension pairs sit at field 20 so that lower field numbers stay free for future typed
    /// fields.
    /// </summary>
    [ProtoMemberAttribute(20, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
