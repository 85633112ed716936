using System;
using System.Collections.Generic;
using ProtoBuf;

using com.torvinex.wolf.config;

namespace com.torvinex.wolf.liveconfig
{
#if WOLF_011_COPIES // 011's copy of ShopChestConfig stays out; 001's copy is built (one copy per class)
/// <summary>
/// Read-only wrapper over a ShopChestConfigTO. cost, saleCost and extensions are reachable only
/// through the transfer object.
/// </summary>
public class ShopChestConfig
{

  #region Private Variables
  
  protected LiveConfig root; 
  
  public ShopChestConfigTO shopChestConfigTO;
  
  /// <summary>
  /// Protected; built only through CreateStub, which LiveConfig.Populate calls.
  /// </summary>
  protected ShopChestConfig(LiveConfig root, ShopChestConfigTO shopChestConfigTO)
  {
    this.root = root;
    this.shopChestConfigTO = shopChestConfigTO;
  }
  
  #endregion
  
  #region Public Methods
  
  /// <summary>
  /// This id is the key for LiveConfig.GetShopChestById; chestId is a separate field and is not
  /// indexed.
  /// </summary>
  public string id 
  {
    get { 
      
      return shopChestConfigTO.id;
    }
  }
  
  public string chestId 
  {
    get { 
      
      return shopChestConfigTO.chestId;
    }
  }
  
  public bool permanent 
  {
    get { 
      
      return shopChestConfigTO.permanent;
    }
  }
  
  public bool sale 
  {
    get { 
      
      return shopChestConfigTO.sale;
    }
  }
  
  public UInt64 startTime 
  {
    get { 
      
      return shopChestConfigTO.startTime;
    }
  }
  
  public UInt64 endTime 
  {
    get { 
      
      return shopChestConfigTO.endTime;
    }
  }
  
  public LiveStatus liveStatus 
  {
    get { 
      
      return shopChestConfigTO.liveStatus;
    }
  }
  
  public string name 
  {
    get { 
      
      return shopChestConfigTO.name;
    }
  }
  
  public string description 
  {
    get { 
      
      return shopChestConfigTO.description;
    }
  }
  
  public string uiImage 
  {
    get { 
      
      return shopChestConfigTO.uiImage;
    }
  }
  

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// No children to build, so the later Populate call only swaps the transfer object.
  /// </summary>
  public static ShopChestConfig CreateStub(LiveConfig root, ShopChestConfigTO shopChestConfigTO)
  {
    return new ShopChestConfig(root, shopChestConfigTO);
  }
  
  public void Populate(ShopChestConfigTO shopChestConfigTO)
  {
    this.shopChestConfigTO = shopChestConfigTO;  
  }
  
  #endregion

}
#endif
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Wire contract for a shop chest entry. Field order does not follow the declaration order below;
/// the tag numbers alone fix the wire layout.
/// </summary>
[Serializable, ProtoContract(Name=@"ShopChestConfigTO")]
public class ShopChestConfigTO : IExtensible
{
  /// <summary>
  /// Null until set; unlike the string fields that follow, it has no empty-string default.
  /// </summary>
  private string __id;
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private string __chestId = "";
  
  [ProtoMember(2, IsRequired = true, Name=@"chestId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string chestId
  {
    get { return __chestId; }
    set { __chestId = value; }
  }
  
  private string __name = "";
  
  [ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return __name; }
    set { __name = value; }
  }
  
  private string __description = "";
  
  [ProtoMember(4, IsRequired = true, Name=@"description", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string description
  {
    get { return __description; }
    set { __description = value; }
  }
  
  private bool __permanent = default(bool);
  
  [ProtoMember(5, IsRequired = true, Name=@"permanent", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool permanent
  {
    get { return __permanent; }
    set { __permanent = value; }
  }
  
  private IExtension extensionObject;

  /// <summary>
  /// Nested message that defaults to null. Because it is required, serializing while it is null can
  /// fail or omit it, depending on protobuf-net.
  /// </summary>
  private com.torvinex.wolf.config.ResourceTO _cost = null;
      
  [ProtoMember(6, IsRequired = true, Name=@"cost", DataFormat = DataFormat.Default)]
  public com.torvinex.wolf.config.ResourceTO cost
  {
    get { return _cost; }
    set { _cost = value; }
  }

  private string __uiImage = "";
  
  [ProtoMember(7, IsRequired = true, Name=@"uiImage", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string uiImage
  {
    get { return __uiImage; }
    set { __uiImage = value; }
  }
  
  private bool __sale = default(bool);
  
  [ProtoMember(8, IsRequired = true, Name=@"sale", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool sale
  {
    get { return __sale; }
    set { __sale = value; }
  }
  
  private com.torvinex.wolf.config.ResourceTO _saleCost = null;
      
  [ProtoMember(9, IsRequired = true, Name=@"saleCost", DataFormat = DataFormat.Default)]
  public com.torvinex.wolf.config.ResourceTO saleCost
  {
    get { return _saleCost; }
    set { _saleCost = value; }
  }

  private UInt64 __startTime = 0;
  
  [ProtoMember(10, IsRequired = true, Name=@"startTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 startTime
  {
    get { return __startTime; }
    set { __startTime = value; }
  }
  
  private UInt64 __endTime = 0;
  
  [ProtoMember(11, IsRequired = true, Name=@"endTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 endTime
  {
    get { return __endTime; }
    set { __endTime = value; }
  }
  
  /// <summary>
  /// UnknownLiveStatus is the default when the field is unset.
  /// </summary>
  private LiveStatus __liveStatus = LiveStatus.UnknownLiveStatus;
  
  [ProtoMember(12, IsRequired = true, Name=@"liveStatus", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(LiveStatus.UnknownLiveStatus)]
  public LiveStatus liveStatus
  {
    get { return __liveStatus; }
    set { __liveStatus = value; }
  }
  
  private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
  
  [ProtoMember(13, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
  public StringKeyStringValuePair[] extensions
  {
    get
    {
      return _extensions == null ? null : _extensions.ToArray();
    }
    set
    {
      _extensions.Clear();

      if (value != null)
        _extensions.AddRange(value);
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Same contract name and shape as the langconfig pair, but a different CLR type, so the two cannot
/// be used in place of each other.
/// </summary>
[Serializable, ProtoContract(Name=@"StringKeyStringValuePair")]
public class StringKeyStringValuePair : IExtensible
{
  private string __key;
  
  [ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = DataFormat.Default)]
  public string key
  {
    get { return __key; }
    set { __key = value; }
  }
  
  private string __value = "";
  
  [ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string value
  {
    get { return __value; }
    set { __value = value; }
  }
  
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
