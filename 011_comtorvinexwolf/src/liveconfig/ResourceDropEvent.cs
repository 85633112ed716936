using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.liveconfig
{
#if WOLF_011_COPIES // 011's copy of ResourceDropEvent stays out; 001's copy is built (one copy per class)
/// <summary>
/// Wraps one resource drop event and owns its array of ResourceDrop children.
/// </summary>
public class ResourceDropEvent
{

  #region Private Variables
  
  protected LiveConfig root; 
  
  public ResourceDropEventTO resourceDropEventTO;
  
  /// <summary>
  /// Null until Populate runs, because CreateStub does not build the children.
  /// </summary>
  public ResourceDrop[] drops;
      
  protected ResourceDropEvent(LiveConfig root, ResourceDropEventTO resourceDropEventTO)
  {
    this.root = root;
    this.resourceDropEventTO = resourceDropEventTO;
  }

  
  #endregion
  
  #region Public Methods
  
  
  public string id 
  {
    get { 
      
      return resourceDropEventTO.id;
    }
  }

  
  public UInt64 startTime 
  {
    get { 
      
      return resourceDropEventTO.startTime;
    }
  }

  
  public UInt64 dropEndTime 
  {
    get { 
      
      return resourceDropEventTO.dropEndTime;
    }
  }

  
  public UInt64 endTime 
  {
    get { 
      
      return resourceDropEventTO.endTime;
    }
  }

  
  public com.torvinex.wolf.config.ResourceType resourceType 
  {
    get { 
      
      return resourceDropEventTO.resourceType;
    }
  }

  
  public string name 
  {
    get { 
      
      return resourceDropEventTO.name;
    }
  }

  
  public string customResourceVisual 
  {
    get { 
      
      return resourceDropEventTO.customResourceVisual;
    }
  }

  
  public string dropRequirement 
  {
    get { 
      
      return resourceDropEventTO.dropRequirement;
    }
  }

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Only stores the transfer object; LiveConfig.Populate must later call Populate to fill drops.
  /// </summary>
  public static ResourceDropEvent CreateStub(LiveConfig root, ResourceDropEventTO resourceDropEventTO)
  {
    return new ResourceDropEvent(root, resourceDropEventTO);
  }
  
  /// <summary>
  /// Rebuilds drops from the new transfer object each time, so earlier ResourceDrop wrappers are
  /// discarded.
  /// </summary>
  public void Populate(ResourceDropEventTO resourceDropEventTO)
  {
    this.resourceDropEventTO = resourceDropEventTO;  
    ResourceDropTO[] dropsTOs = resourceDropEventTO.drops;
    // Always true for ResourceDropEventTO, since its getter copies a readonly list; with zero
    // drops this gives an empty array.
    if (dropsTOs != null)
    {
      int _dropLength = dropsTOs.Length;
      drops = new ResourceDrop[_dropLength];
      for (int i = 0; i < _dropLength; i++)
      {
        // Children receive the stored root rather than a parameter, so the root from the
        // constructor stays the owner.
        drops[i] = ResourceDrop.CreateAndPopulate(root, dropsTOs[i]);
      }
    }
  }
  
  #endregion

}
#endif
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Wire contract for one drop event. The time fields are unsigned 64-bit varints; extensions (field
/// 10) is the only optional field.
/// </summary>
[Serializable, ProtoContract(Name=@"ResourceDropEventTO")]
public class ResourceDropEventTO : IExtensible
{
  /// <summary>
  /// No default, so id stays null until it is set. A null id makes the lookup table build in
  /// LiveConfig throw.
  /// </summary>
  private string __id;
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private string __name = "";
  
  [ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return __name; }
    set { __name = value; }
  }
  
  private UInt64 __startTime = 0;
  
  [ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 startTime
  {
    get { return __startTime; }
    set { __startTime = value; }
  }
  
  private UInt64 __dropEndTime = 0;
  
  /// <summary>
  /// Stored separately from endTime; this type imposes no ordering between startTime, dropEndTime
  /// and endTime.
  /// </summary>
  [ProtoMember(4, IsRequired = true, Name=@"dropEndTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 dropEndTime
  {
    get { return __dropEndTime; }
    set { __dropEndTime = value; }
  }
  
  private UInt64 __endTime = 0;
  
  [ProtoMember(5, IsRequired = true, Name=@"endTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 endTime
  {
    get { return __endTime; }
    set { __endTime = value; }
  }
  
  /// <summary>
  /// NA is both the default and the value an unset field reads as; the same enum is shared with the
  /// config namespace.
  /// </summary>
  private com.torvinex.wolf.config.ResourceType __resourceType = com.torvinex.wolf.config.ResourceType.NA;
  
  [ProtoMember(6, IsRequired = true, Name=@"resourceType", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(com.torvinex.wolf.config.ResourceType.NA)]
  public com.torvinex.wolf.config.ResourceType resourceType
  {
    get { return __resourceType; }
    set { __resourceType = value; }
  }
  
  private string __customResourceVisual = "";
  
  [ProtoMember(7, IsRequired = true, Name=@"customResourceVisual", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string customResourceVisual
  {
    get { return __customResourceVisual; }
    set { __customResourceVisual = value; }
  }
  
  private IExtension extensionObject;

  private readonly List<ResourceDropTO> _drops = new List<ResourceDropTO>();
  
  /// <summary>
  /// Required, but a repeated field with no entries writes nothing, so an empty drop list still
  /// round-trips as empty.
  /// </summary>
  [ProtoMember(8, IsRequired = true, Name=@"drops", DataFormat = DataFormat.Default)]
  public ResourceDropTO[] drops
  {
    get
    {
      return _drops == null ? null : _drops.ToArray();
    }
    set
    {
      _drops.Clear();

      if (value != null)
        _drops.AddRange(value);
    }
  }

  private string __dropRequirement = "";
  
  [ProtoMember(9, IsRequired = true, Name=@"dropRequirement", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string dropRequirement
  {
    get { return __dropRequirement; }
    set { __dropRequirement = value; }
  }
  
  private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
  
  [ProtoMember(10, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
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
