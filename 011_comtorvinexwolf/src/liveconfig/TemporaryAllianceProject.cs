using System;
using System.Collections.Generic;
using ProtoBuf;

using com.torvinex.wolf.config;

namespace com.torvinex.wolf.liveconfig
{
#if WOLF_011_COPIES // 011's copy of TemporaryAllianceProject stays out; 001's copy is built (one copy per class)
/// <summary>
/// Read-only wrapper over a TemporaryAllianceProjectTO. It has no children, so its Populate only
/// swaps the backing object.
/// </summary>
public class TemporaryAllianceProject
{

  #region Private Variables
  
  protected LiveConfig root; 
  
  public TemporaryAllianceProjectTO temporaryAllianceProjectTO;
  
  /// <summary>
  /// Construction goes through CreateStub; root stores the owning LiveConfig.
  /// </summary>
  protected TemporaryAllianceProject(LiveConfig root, TemporaryAllianceProjectTO temporaryAllianceProjectTO)
  {
    this.root = root;
    this.temporaryAllianceProjectTO = temporaryAllianceProjectTO;
  }
  
  #endregion
  
  #region Public Methods
  
  /// <summary>
  /// This id is the key for LiveConfig.GetTemporaryAllianceProjectById.
  /// </summary>
  public string id 
  {
    get { 
      
      return temporaryAllianceProjectTO.id;
    }
  }
  
  public UInt64 startTime 
  {
    get { 
      
      return temporaryAllianceProjectTO.startTime;
    }
  }
  
  /// <summary>
  /// Donation, run and show windows each have their own timestamps; nothing in this code checks how
  /// they relate.
  /// </summary>
  public UInt64 donationEndTime 
  {
    get { 
      
      return temporaryAllianceProjectTO.donationEndTime;
    }
  }
  
  public UInt64 endTime 
  {
    get { 
      
      return temporaryAllianceProjectTO.endTime;
    }
  }
  
  /// <summary>
  /// Read separately from showStartTime and showEndTime; this code does not combine them.
  /// </summary>
  public bool alwaysShow 
  {
    get { 
      
      return temporaryAllianceProjectTO.alwaysShow;
    }
  }
  
  public UInt64 showStartTime 
  {
    get { 
      
      return temporaryAllianceProjectTO.showStartTime;
    }
  }
  
  public UInt64 showEndTime 
  {
    get { 
      
      return temporaryAllianceProjectTO.showEndTime;
    }
  }
  
  public LiveStatus liveStatus 
  {
    get { 
      
      return temporaryAllianceProjectTO.liveStatus;
    }
  }
  

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Only stores the transfer object; LiveConfig.Populate calls Populate in its second pass.
  /// </summary>
  public static TemporaryAllianceProject CreateStub(LiveConfig root, TemporaryAllianceProjectTO temporaryAllianceProjectTO)
  {
    return new TemporaryAllianceProject(root, temporaryAllianceProjectTO);
  }
  
  public void Populate(TemporaryAllianceProjectTO temporaryAllianceProjectTO)
  {
    this.temporaryAllianceProjectTO = temporaryAllianceProjectTO;  
  }
  
  #endregion

}
#endif
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Wire contract for a temporary alliance project. Extensions (field 9) is the only optional field.
/// </summary>
[Serializable, ProtoContract(Name=@"TemporaryAllianceProjectTO")]
public class TemporaryAllianceProjectTO : IExtensible
{
  /// <summary>
  /// No default, so it stays null until set; a null id breaks the lookup table build.
  /// </summary>
  private string __id;
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private UInt64 __startTime = 0;
  
  [ProtoMember(2, IsRequired = true, Name=@"startTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 startTime
  {
    get { return __startTime; }
    set { __startTime = value; }
  }
  
  private UInt64 __donationEndTime = 0;
  
  [ProtoMember(3, IsRequired = true, Name=@"donationEndTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 donationEndTime
  {
    get { return __donationEndTime; }
    set { __donationEndTime = value; }
  }
  
  private UInt64 __endTime = 0;
  
  [ProtoMember(4, IsRequired = true, Name=@"endTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 endTime
  {
    get { return __endTime; }
    set { __endTime = value; }
  }
  
  private bool __alwaysShow = default(bool);
  
  [ProtoMember(5, IsRequired = true, Name=@"alwaysShow", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool alwaysShow
  {
    get { return __alwaysShow; }
    set { __alwaysShow = value; }
  }
  
  private UInt64 __showStartTime = 0;
  
  [ProtoMember(6, IsRequired = true, Name=@"showStartTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 showStartTime
  {
    get { return __showStartTime; }
    set { __showStartTime = value; }
  }
  
  private UInt64 __showEndTime = 0;
  
  [ProtoMember(7, IsRequired = true, Name=@"showEndTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 showEndTime
  {
    get { return __showEndTime; }
    set { __showEndTime = value; }
  }
  
  private LiveStatus __liveStatus = LiveStatus.UnknownLiveStatus;
  
  [ProtoMember(8, IsRequired = true, Name=@"liveStatus", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(LiveStatus.UnknownLiveStatus)]
  public LiveStatus liveStatus
  {
    get { return __liveStatus; }
    set { __liveStatus = value; }
  }
  
  private IExtension extensionObject;

  private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
  
  [ProtoMember(9, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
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
