/*
 * Wraps one TimeLimitedBundleTO and owns the CountryState wrappers built from its countries list.
 * LiveConfig.Populate first creates every bundle with CreateStub and then calls Populate in a
 * second pass, which stores the transfer object and rebuilds countries. Every scalar property
 * reads straight through to the current transfer object, so values follow the most recent Populate
 * with no refresh step. Children receive the root stored at construction, not one passed to
 * Populate.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using com.torvinex.wolf.config;

namespace com.torvinex.wolf.liveconfig
{
public class TimeLimitedBundle
{

  #region Private Variables
  
  /// <summary>
  /// Set once in the constructor and handed to each CountryState in Populate; no property of this
  /// class reads it.
  /// </summary>
  protected LiveConfig root; 
  
  public TimeLimitedBundleTO timeLimitedBundleTO;
    
  /// <summary>
  /// Null between CreateStub and the first Populate, since the stub does not build children. Each
  /// Populate replaces the whole array, so earlier CountryState objects are dropped.
  /// </summary>
  public CountryState[] countries;
  
  /// <summary>
  /// Protected, so only CreateStub builds instances; the constructor does not touch countries.
  /// </summary>
  protected TimeLimitedBundle(LiveConfig root, TimeLimitedBundleTO timeLimitedBundleTO)
  {
    this.root = root;
    this.timeLimitedBundleTO = timeLimitedBundleTO;
  }
  
  #endregion
  
  #region Public Methods
  
  /// <summary>
  /// This id is the key used by LiveConfig.GetTimeLimitedBundleById. A null id in the transfer
  /// object makes that lookup's table build throw.
  /// </summary>
  public string id 
  {
    get { 
      
      return timeLimitedBundleTO.id;
    }
  }

  
  public UInt64 startTime 
  {
    get { 
      
      return timeLimitedBundleTO.startTime;
    }
  }

  
  public UInt64 endTime 
  {
    get { 
      
      return timeLimitedBundleTO.endTime;
    }
  }

  
  public LiveStatus liveStatus 
  {
    get { 
      
      return timeLimitedBundleTO.liveStatus;
    }
  }

  
  /// <summary>
  /// Returns -1 when the transfer object never received a value, because -1 is the field's initial
  /// value in TimeLimitedBundleTO; this class does not interpret the number.
  /// </summary>
  public int numberOfPurchasesAllowed 
  {
    get { 
      
      return timeLimitedBundleTO.numberOfPurchasesAllowed;
    }
  }

  
  public string nameOverride 
  {
    get { 
      
      return timeLimitedBundleTO.nameOverride;
    }
  }

  
  public string descriptionOverride 
  {
    get { 
      
      return timeLimitedBundleTO.descriptionOverride;
    }
  }

  
  public string hudTextOverride 
  {
    get { 
      
      return timeLimitedBundleTO.hudTextOverride;
    }
  }

  
  public int diamondPercentExtra 
  {
    get { 
      
      return timeLimitedBundleTO.diamondPercentExtra;
    }
  }

  
  public string infoDescriptionOverride 
  {
    get { 
      
      return timeLimitedBundleTO.infoDescriptionOverride;
    }
  }

  
  public string abTestGroup 
  {
    get { 
      
      return timeLimitedBundleTO.abTestGroup;
    }
  }

  
  public string bundle 
  {
    get { 
      
      return timeLimitedBundleTO.bundle;
    }
  }

  
  public string shopImage 
  {
    get { 
      
      return timeLimitedBundleTO.shopImage;
    }
  }

  
  public string hudImage 
  {
    get { 
      
      return timeLimitedBundleTO.hudImage;
    }
  }

  
  public string fullScreenImage 
  {
    get { 
      
      return timeLimitedBundleTO.fullScreenImage;
    }
  }

  
  /// <summary>
  /// Each read returns a fresh array copied from the transfer object's list. Caching the result
  /// avoids repeated copies, and editing the result does not change the stored requirements.
  /// </summary>
  public string[] platformRequirements 
  {
    get { 
      
      return timeLimitedBundleTO.platformRequirements;
    }
  }

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Only stores the transfer object; countries stays null until Populate runs, which
  /// LiveConfig.Populate does in its second pass after all stubs exist.
  /// </summary>
  public static TimeLimitedBundle CreateStub(LiveConfig root, TimeLimitedBundleTO timeLimitedBundleTO)
  {
    return new TimeLimitedBundle(root, timeLimitedBundleTO);
  }
  
  /// <summary>
  /// Swaps the backing object first, so the countries loop and every property then read the new
  /// one.
  /// </summary>
  public void Populate(TimeLimitedBundleTO timeLimitedBundleTO)
  {
    this.timeLimitedBundleTO = timeLimitedBundleTO;  
    // The getter copies the transfer object's readonly list, so this is never null here; zero
    // countries gives an empty array, not null.
    CountryStateTO[] countriesTOs = timeLimitedBundleTO.countries;
    // Always true for TimeLimitedBundleTO. If a null ever arrived, the check would leave the
    // earlier countries array in place.
    if (countriesTOs != null)
    {
      int _countryLength = countriesTOs.Length;
      countries = new CountryState[_countryLength];
      for (int i = 0; i < _countryLength; i++)
      {
        // Uses the stored root rather than a parameter, so every CountryState points at the
        // LiveConfig given at construction. Each child is populated at once, with no second pass.
        countries[i] = CountryState.CreateAndPopulate(root, countriesTOs[i]);
      }
    }
  }
  
  #endregion

}
}

namespace com.torvinex.wolf.liveconfig
{
/// <summary>
/// Wire contract for a bundle: tags 1 to 17 are required and only extensions (18) is optional. Tag
/// numbers, not declaration order, fix the wire layout, so they must not be renumbered or reused.
/// </summary>
[Serializable, ProtoContract(Name=@"TimeLimitedBundleTO")]
public class TimeLimitedBundleTO : IExtensible
{
  /// <summary>
  /// No default, so id is null until set, unlike the empty-string defaults of the other string
  /// fields.
  /// </summary>
  private string __id;
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private string __bundle = "";
  
  [ProtoMember(2, IsRequired = true, Name=@"bundle", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string bundle
  {
    get { return __bundle; }
    set { __bundle = value; }
  }
  
  private UInt64 __startTime = 0;
  
  [ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 startTime
  {
    get { return __startTime; }
    set { __startTime = value; }
  }
  
  private UInt64 __endTime = 0;
  
  [ProtoMember(4, IsRequired = true, Name=@"endTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(UInt64))]
  public UInt64 endTime
  {
    get { return __endTime; }
    set { __endTime = value; }
  }
  
  private LiveStatus __liveStatus = LiveStatus.UnknownLiveStatus;
  
  [ProtoMember(5, IsRequired = true, Name=@"liveStatus", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(LiveStatus.UnknownLiveStatus)]
  public LiveStatus liveStatus
  {
    get { return __liveStatus; }
    set { __liveStatus = value; }
  }
  
  /// <summary>
  /// Starts at -1 rather than 0, and DefaultValue matches. As a required TwosComplement int, -1 is
  /// always written, and a negative int takes 10 bytes as a varint.
  /// </summary>
  private int __numberOfPurchasesAllowed = -1;
  
  [ProtoMember(6, IsRequired = true, Name=@"numberOfPurchasesAllowed", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(-1)]
  public int numberOfPurchasesAllowed
  {
    get { return __numberOfPurchasesAllowed; }
    set { __numberOfPurchasesAllowed = value; }
  }
  
  private string __nameOverride = "";
  
  [ProtoMember(7, IsRequired = true, Name=@"nameOverride", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string nameOverride
  {
    get { return __nameOverride; }
    set { __nameOverride = value; }
  }
  
  private string __descriptionOverride = "";
  
  [ProtoMember(8, IsRequired = true, Name=@"descriptionOverride", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string descriptionOverride
  {
    get { return __descriptionOverride; }
    set { __descriptionOverride = value; }
  }
  
  private string __hudTextOverride = "";
  
  [ProtoMember(9, IsRequired = true, Name=@"hudTextOverride", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string hudTextOverride
  {
    get { return __hudTextOverride; }
    set { __hudTextOverride = value; }
  }
  
  private int __diamondPercentExtra = 0;
  
  [ProtoMember(10, IsRequired = true, Name=@"diamondPercentExtra", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int diamondPercentExtra
  {
    get { return __diamondPercentExtra; }
    set { __diamondPercentExtra = value; }
  }
  
  private string __shopImage = "";
  
  [ProtoMember(11, IsRequired = true, Name=@"shopImage", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string shopImage
  {
    get { return __shopImage; }
    set { __shopImage = value; }
  }
  
  private string __hudImage = "";
  
  [ProtoMember(12, IsRequired = true, Name=@"hudImage", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string hudImage
  {
    get { return __hudImage; }
    set { __hudImage = value; }
  }
  
  private string __fullScreenImage = "";
  
  [ProtoMember(13, IsRequired = true, Name=@"fullScreenImage", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string fullScreenImage
  {
    get { return __fullScreenImage; }
    set { __fullScreenImage = value; }
  }
  
  private string __infoDescriptionOverride = "";
  
  [ProtoMember(14, IsRequired = true, Name=@"infoDescriptionOverride", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string infoDescriptionOverride
  {
    get { return __infoDescriptionOverride; }
    set { __infoDescriptionOverride = value; }
  }
  
  private IExtension extensionObject;

  private readonly List<CountryStateTO> _countries = new List<CountryStateTO>();
  
  /// <summary>
  /// Required repeated field; an empty list writes no entries, so it reads back as an empty array.
  /// </summary>
  [ProtoMember(15, IsRequired = true, Name=@"countries", DataFormat = DataFormat.Default)]
  public CountryStateTO[] countries
  {
    get
    {
      // ToArray gives a fresh copy on each call. The null branch cannot run, because the list is
      // readonly and initialized.
      return _countries == null ? null : _countries.ToArray();
    }
    set
    {
      _countries.Clear();

      if (value != null)
        _countries.AddRange(value);
    }
  }

  private string __abTestGroup = "";
  
  [ProtoMember(16, IsRequired = true, Name=@"abTestGroup", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string abTestGroup
  {
    get { return __abTestGroup; }
    set { __abTestGroup = value; }
  }
  
  private readonly List<string> _platformRequirements = new List<string>();
  
  /// <summary>
  /// Strings cannot be packed, so each entry is written as its own length-prefixed record under tag
  /// 17.
  /// </summary>
  [ProtoMember(17, IsRequired = true, Name=@"platformRequirements", DataFormat = DataFormat.Default)]
  public string[] platformRequirements
  {
    get
    {
      return _platformRequirements == null ? null : _platformRequirements.ToArray();
    }
    set
    {
      _platformRequirements.Clear();

      if (value != null)
        _platformRequirements.AddRange(value);
    }
  }

  private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
  
  [ProtoMember(18, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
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
