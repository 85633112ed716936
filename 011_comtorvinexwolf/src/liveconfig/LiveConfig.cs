using System;
using System.Collections.Generic;
using ProtoBuf;

using com.torvinex.wolf.config;

namespace com.torvinex.wolf.liveconfig
{
#if WOLF_011_COPIES // 011's copy of LiveConfig stays out; 001's copy is built (one copy per class)
/// <summary>
/// Root of the live-event settings. It wraps a LiveConfigTO and builds a wrapper array per event
/// kind, with lazy id lookups over three of them.
/// </summary>
public class LiveConfig
{

  #region Private Variables
  
  /// <summary>
  /// Always set to this; children receive the LiveConfig passed into Populate, which is this same
  /// instance.
  /// </summary>
  private LiveConfig root;	
  
  public LiveConfigTO liveConfigTO;
    
  /// <summary>
  /// The setter is private, so these arrays are replaced only by Populate.
  /// </summary>
  public ResourceDropEvent[] resourceDropEvents { get; private set; }
  
  /// <summary>
  /// This lookup table is never built in the code shown; resource drop events have no id lookup
  /// method.
  /// </summary>
  private Dictionary<string, object> resourceDropEventsById; 
  public ShopChestConfig[] shopChests { get; private set; }
  
  /// <summary>
  /// Built on the first lookup and kept until the next Populate clears it, so that the following
  /// lookup rebuilds it from the new wrappers.
  /// </summary>
  private Dictionary<string, object> shopChestsById; 
  public TimeLimitedBundle[] timeLimitedBundles { get; private set; }
  
  private Dictionary<string, object> timeLimitedBundlesById; 
  public TemporaryAllianceProject[] temporaryAllianceProjects { get; private set; }
  
  private Dictionary<string, object> temporaryAllianceProjectsById; 
  
  /// <summary>
  /// A null argument leaves every array and liveConfigTO null; the properties and lookups then
  /// throw until Populate is called.
  /// </summary>
  public LiveConfig(LiveConfigTO liveConfigTO)
  {
    root = this;
    if (liveConfigTO != null)
      Populate(liveConfigTO);
  }
  
  #endregion
  
  #region Public Methods 
  
  
  public string version 
  {
    get { 
      
      // Reads through to the current transfer object, so the value follows the most recent
      // Populate.
      return liveConfigTO.version;
    }
  }
  
  public UInt64 revision 
  {
    get { 
      
      return liveConfigTO.revision;
    }
  }
  
  public UInt64 maxSecondsToApplyConfig 
  {
    get { 
      
      return liveConfigTO.maxSecondsToApplyConfig;
    }
  }
  
  public UInt64 publishTimestamp 
  {
    get { 
      
      return liveConfigTO.publishTimestamp;
    }
  }
  
  /// <summary>
  /// Returns null for a null id or an unknown id. The first call with a non-null id builds the
  /// whole table.
  /// </summary>
  public ShopChestConfig GetShopChestById(string id)
  {
    object result;
    if (id != null)
    {
      if (shopChestsById == null)
      {
        // Sized to the array length, so loading the table does not regrow the dictionary.
        shopChestsById = new Dictionary<string, object>(shopChests.Length);
        ShopChestConfig item;
        for (int i = 0, l = shopChests.Length; i < l; i++)
        {
          item = shopChests[i];
          // Uses the indexer, so with a duplicate id the later entry wins instead of throwing. A
          // null item id would throw here.
          shopChestsById[item.id] = item;
        }
      }
          
      // On a miss, TryGetValue leaves result null, and the as cast below gives null.
      shopChestsById.TryGetValue(id, out result);
    }
    else
    {
      result = null;
    }  
        
    // The table holds object values, so the cast restores the element type.
    return result as ShopChestConfig;
  } 
  
  /// <summary>
  /// Same lazy build and lookup rules as GetShopChestById: null on a null or missing id, last
  /// duplicate wins.
  /// </summary>
  public TimeLimitedBundle GetTimeLimitedBundleById(string id)
  {
    object result;
    if (id != null)
    {
      if (timeLimitedBundlesById == null)
      {
        timeLimitedBundlesById = new Dictionary<string, object>(timeLimitedBundles.Length);
        TimeLimitedBundle item;
        for (int i = 0, l = timeLimitedBundles.Length; i < l; i++)
        {
          item = timeLimitedBundles[i];
          timeLimitedBundlesById[item.id] = item;
        }
      }
          
      timeLimitedBundlesById.TryGetValue(id, out result);
    }
    else
    {
      result = null;
    }  
        
    return result as TimeLimitedBundle;
  } 
  
  /// <summary>
  /// Same lazy build and lookup rules as GetShopChestById, applied to temporary alliance projects.
  /// </summary>
  public TemporaryAllianceProject GetTemporaryAllianceProjectById(string id)
  {
    object result;
    if (id != null)
    {
      if (temporaryAllianceProjectsById == null)
      {
        temporaryAllianceProjectsById = new Dictionary<string, object>(temporaryAllianceProjects.Length);
        TemporaryAllianceProject item;
        for (int i = 0, l = temporaryAllianceProjects.Length; i < l; i++)
        {
          item = temporaryAllianceProjects[i];
          temporaryAllianceProjectsById[item.id] = item;
        }
      }
          
      temporaryAllianceProjectsById.TryGetValue(id, out result);
    }
    else
    {
      result = null;
    }  
        
    return result as TemporaryAllianceProject;
  } 
  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Runs in two passes. The first pass creates a stub for every element of every kind, and the
  /// second populates each one, so any Populate that reads root finds all sibling arrays already in
  /// place.
  /// </summary>
  public void Populate(LiveConfigTO liveConfigTO)
  {
    this.liveConfigTO = liveConfigTO;
    shopChestsById = null;
    timeLimitedBundlesById = null;
    temporaryAllianceProjectsById = null;
    
    // Each array getter on the transfer object returns a fresh copy. The same copy is used in both
    // passes so the indices stay aligned.
    ResourceDropEventTO[] resourceDropEventsTOs = liveConfigTO.resourceDropEvents;
    // The TO getters never return null, because the backing lists are readonly, so an absent field
    // gives a zero-length array.
    resourceDropEvents = new ResourceDropEvent[resourceDropEventsTOs.Length];
    for (int resourceDropEventCounter = 0; resourceDropEventCounter < resourceDropEventsTOs.Length; resourceDropEventCounter++)
    {
      resourceDropEvents[resourceDropEventCounter] = ResourceDropEvent.CreateStub(this, resourceDropEventsTOs[resourceDropEventCounter]);
    }
    ShopChestConfigTO[] shopChestsTOs = liveConfigTO.shopChests;
    shopChests = new ShopChestConfig[shopChestsTOs.Length];
    for (int shopChestConfigCounter = 0; shopChestConfigCounter < shopChestsTOs.Length; shopChestConfigCounter++)
    {
      shopChests[shopChestConfigCounter] = ShopChestConfig.CreateStub(this, shopChestsTOs[shopChestConfigCounter]);
    }
    TimeLimitedBundleTO[] timeLimitedBundlesTOs = liveConfigTO.timeLimitedBundles;
    timeLimitedBundles = new TimeLimitedBundle[timeLimitedBundlesTOs.Length];
    for (int timeLimitedBundleCounter = 0; timeLimitedBundleCounter < timeLimitedBundlesTOs.Length; timeLimitedBundleCounter++)
    {
      timeLimitedBundles[timeLimitedBundleCounter] = TimeLimitedBundle.CreateStub(this, timeLimitedBundlesTOs[timeLimitedBundleCounter]);
    }
    TemporaryAllianceProjectTO[] temporaryAllianceProjectsTOs = liveConfigTO.temporaryAllianceProjects;
    temporaryAllianceProjects = new TemporaryAllianceProject[temporaryAllianceProjectsTOs.Length];
    for (int temporaryAllianceProjectCounter = 0; temporaryAllianceProjectCounter < temporaryAllianceProjectsTOs.Length; temporaryAllianceProjectCounter++)
    {
      temporaryAllianceProjects[temporaryAllianceProjectCounter] = TemporaryAllianceProject.CreateStub(this, temporaryAllianceProjectsTOs[temporaryAllianceProjectCounter]);
    }
    
    // Second pass: this cannot start until every stub in the first pass exists.
    for (int resourceDropEventCounter = 0; resourceDropEventCounter < resourceDropEventsTOs.Length; resourceDropEventCounter++)
    {
      resourceDropEvents[resourceDropEventCounter].Populate(resourceDropEventsTOs[resourceDropEventCounter]);
    }
    for (int shopChestConfigCounter = 0; shopChestConfigCounter < shopChestsTOs.Length; shopChestConfigCounter++)
    {
      shopChests[shopChestConfigCounter].Populate(shopChestsTOs[shopChestConfigCounter]);
    }
    for (int timeLimitedBundleCounter = 0; timeLimitedBundleCounter < timeLimitedBundlesTOs.Length; timeLimitedBundleCounter++)
    {
      timeLimitedBundles[timeLimitedBundleCounter].Populate(timeLimitedBundlesTOs[timeLimitedBundleCounter]);
    }
    for (int temporaryAllianceProjectCounter = 0; temporaryAllianceProjectCounter < temporaryAllianceProjectsTOs.Length; temporaryAllianceProjectCounter++)
    {
      temporaryAllianceProjects[temporaryAllianceProjectCounter].Populate(temporaryAllianceProjectsTOs[temporaryAllianceProjectCounter]);
    }
  }
  
  #endregion
}
#endif
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Wire contract for the full live settings. Fields 1 to 8 are fixed; only publishTimestamp and the
/// extension data are optional.
/// </summary>
[Serializable, ProtoContract(Name=@"LiveConfigTO")]
public class LiveConfigTO : IExtensible
{
  private string __version = "";
  
  [ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string version
  {
    get { return __version; }
    set { __version = value; }
  }
  
  private UInt64 __revision = 0;
  
  /// <summary>
  /// TwosComplement writes the ulong as a plain varint, so a value with the top bit set takes 10
  /// bytes on the wire.
  /// </summary>
  [ProtoMember(2, IsRequired = true, Name=@"revision", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 revision
  {
    get { return __revision; }
    set { __revision = value; }
  }
  
  private UInt64 __maxSecondsToApplyConfig = 0;
  
  [ProtoMember(3, IsRequired = true, Name=@"maxSecondsToApplyConfig", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 maxSecondsToApplyConfig
  {
    get { return __maxSecondsToApplyConfig; }
    set { __maxSecondsToApplyConfig = value; }
  }
  
  private UInt64 __publishTimestamp = 0;
  
  /// <summary>
  /// Optional, so an older payload without it reads back as 0.
  /// </summary>
  [ProtoMember(4, IsRequired = false, Name=@"publishTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 publishTimestamp
  {
    get { return __publishTimestamp; }
    set { __publishTimestamp = value; }
  }
  
  private IExtension extensionObject;

  /// <summary>
  /// Readonly and never null, which is why the null checks in the array getters cannot trigger.
  /// </summary>
  private readonly List<ResourceDropEventTO> _resourceDropEvents = new List<ResourceDropEventTO>();
  
  [ProtoMember(5, IsRequired = true, Name=@"resourceDropEvents", DataFormat = DataFormat.Default)]
  public ResourceDropEventTO[] resourceDropEvents
  {
    get
    {
      return _resourceDropEvents == null ? null : _resourceDropEvents.ToArray();
    }
    set
    {
      _resourceDropEvents.Clear();

      if (value != null)
        _resourceDropEvents.AddRange(value);
    }
  }

  private readonly List<ShopChestConfigTO> _shopChests = new List<ShopChestConfigTO>();
  
  [ProtoMember(6, IsRequired = true, Name=@"shopChests", DataFormat = DataFormat.Default)]
  public ShopChestConfigTO[] shopChests
  {
    get
    {
      return _shopChests == null ? null : _shopChests.ToArray();
    }
    set
    {
      _shopChests.Clear();

      if (value != null)
        _shopChests.AddRange(value);
    }
  }

  private readonly List<TimeLimitedBundleTO> _timeLimitedBundles = new List<TimeLimitedBundleTO>();
  
  [ProtoMember(7, IsRequired = true, Name=@"timeLimitedBundles", DataFormat = DataFormat.Default)]
  public TimeLimitedBundleTO[] timeLimitedBundles
  {
    get
    {
      return _timeLimitedBundles == null ? null : _timeLimitedBundles.ToArray();
    }
    set
    {
      _timeLimitedBundles.Clear();

      if (value != null)
        _timeLimitedBundles.AddRange(value);
    }
  }

  private readonly List<TemporaryAllianceProjectTO> _temporaryAllianceProjects = new List<TemporaryAllianceProjectTO>();
  
  [ProtoMember(8, IsRequired = true, Name=@"temporaryAllianceProjects", DataFormat = DataFormat.Default)]
  public TemporaryAllianceProjectTO[] temporaryAllianceProjects
  {
    get
    {
      return _temporaryAllianceProjects == null ? null : _temporaryAllianceProjects.ToArray();
    }
    set
    {
      _temporaryAllianceProjects.Clear();

      if (value != null)
        _temporaryAllianceProjects.AddRange(value);
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
