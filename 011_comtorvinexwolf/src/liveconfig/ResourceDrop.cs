using System;
using ProtoBuf;

namespace com.torvinex.wolf.liveconfig
{
#if WOLF_011_COPIES // 011's copy of ResourceDrop stays out; 001's copy is built (one copy per class)
/// <summary>
/// Holds a single drop entry. It exposes no members of its own, so callers go through
/// resourceDropTO directly.
/// </summary>
public class ResourceDrop
{

  #region Private Variables
  
  protected LiveConfig root; 
  
  public ResourceDropTO resourceDropTO;
  
  protected ResourceDrop(LiveConfig root, ResourceDropTO resourceDropTO)
  {
    this.root = root;
    this.resourceDropTO = resourceDropTO;
  }

  
  #endregion
  
  #region Public Methods

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Built and populated in one step, because ResourceDrop needs no sibling wrappers.
  /// </summary>
  public static ResourceDrop CreateAndPopulate(LiveConfig root, ResourceDropTO resourceDropTO)
  {
    ResourceDrop resourceDrop = new ResourceDrop(root, resourceDropTO);
    resourceDrop.Populate(resourceDropTO);
    
    return resourceDrop;
  }
  
  public void Populate(ResourceDropTO resourceDropTO)
  {
    this.resourceDropTO = resourceDropTO;  
  }
  
  #endregion

}
#endif
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Wire contract for one drop: a condition plus an amount.
/// </summary>
[Serializable, ProtoContract(Name=@"ResourceDropTO")]
public class ResourceDropTO : IExtensible
{
  /// <summary>
  /// DropCondNone is the default and is also what an unset field deserializes to.
  /// </summary>
  private ResourceDropCondition __dropCondition = ResourceDropCondition.DropCondNone;
  
  [ProtoMember(1, IsRequired = true, Name=@"dropCondition", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(ResourceDropCondition.DropCondNone)]
  public ResourceDropCondition dropCondition
  {
    get { return __dropCondition; }
    set { __dropCondition = value; }
  }
  
  private float __dropAmount = 0f;
  
  /// <summary>
  /// FixedSize stores the float as 4 raw bytes; a float has no varint form on the wire.
  /// </summary>
  [ProtoMember(2, IsRequired = true, Name=@"dropAmount", DataFormat = DataFormat.FixedSize)]
  [System.ComponentModel.DefaultValue(default(float))]
  public float dropAmount
  {
    get { return __dropAmount; }
    set { __dropAmount = value; }
  }
  
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
