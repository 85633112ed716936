using System;
using System.Collections.Generic;
using ProtoBuf;


namespace com.torvinex.wolf.langconfig
{
#if WOLF_011_COPIES // 011's copy of LanguageConfig stays out; 001's copy is built (one copy per class)
/// <summary>
/// Read-only view over a LanguageConfigTO; every property reads straight through to the transfer
/// object, so a later Populate changes what callers see at once.
/// </summary>
public class LanguageConfig
{
  
  #region Private Variables
  
  protected LangConfig root; 
  
  public LanguageConfigTO languageConfigTO;
  
  /// <summary>
  /// Protected so instances come only from CreateStub; root is kept for the owning LangConfig and
  /// is not read by any member here.
  /// </summary>
  protected LanguageConfig(LangConfig root, LanguageConfigTO languageConfigTO)
  {
    this.root = root;
    this.languageConfigTO = languageConfigTO;
  }
  
  #endregion
  
  #region Public Methods
  
  public string id 
  {
    get { 
      
      // Throws if languageConfigTO is null, since the constructor does not check it.
      return languageConfigTO.id;
    }
  }

  public string nativeName 
  {
    get { 
      
      return languageConfigTO.nativeName;
    }
  }

  public bool enabled 
  {
    get { 
      
      return languageConfigTO.enabled;
    }
  }

  public string defaultCulture 
  {
    get { 
      
      return languageConfigTO.defaultCulture;
    }
  }

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Creates the wrapper; no further setup is needed because all state lives in the transfer
  /// object.
  /// </summary>
  public static LanguageConfig CreateStub(LangConfig root, LanguageConfigTO languageConfigTO)
  {
    return new LanguageConfig(root, languageConfigTO);
  }
  
  /// <summary>
  /// Swaps the backing transfer object; nothing is cached, so there is nothing else to refresh.
  /// </summary>
  public void Populate(LanguageConfigTO languageConfigTO)
  {
    this.languageConfigTO = languageConfigTO;  
  }
  
  #endregion
}
#endif
}

namespace com.torvinex.wolf.langconfig
{
/// <summary>
/// Wire contract for one language entry; field numbers 1 to 5 are the wire identity and must not be
/// renumbered or reused.
/// </summary>
[Serializable, ProtoContract(Name=@"LanguageConfigTO")]
public class LanguageConfigTO : IExtensible
{
  private string __id = "";
  
  /// <summary>
  /// Required on the wire; protobuf-net writes it even when it equals the empty-string default.
  /// </summary>
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private string __nativeName = "";
  
  [ProtoMember(2, IsRequired = true, Name=@"nativeName", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string nativeName
  {
    get { return __nativeName; }
    set { __nativeName = value; }
  }
  
  private bool __enabled = default(bool);
  
  [ProtoMember(3, IsRequired = true, Name=@"enabled", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool enabled
  {
    get { return __enabled; }
    set { __enabled = value; }
  }
  
  private string __defaultCulture = "";
  
  [ProtoMember(4, IsRequired = true, Name=@"defaultCulture", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string defaultCulture
  {
    get { return __defaultCulture; }
    set { __defaultCulture = value; }
  }
  
  private IExtension extensionObject;

  private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
  
  /// <summary>
  /// Optional field, unlike the others; an empty list writes nothing and reads back as an empty
  /// array.
  /// </summary>
  [ProtoMember(5, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
  public StringKeyStringValuePair[] extensions
  {
    get
    {
      // ToArray returns a fresh copy, so changing an element slot in the result does not reach the
      // stored list.
      return _extensions == null ? null : _extensions.ToArray();
    }
    set
    {
      // The setter replaces the contents, and a null input leaves the list empty rather than null.
      _extensions.Clear();

      if (value != null)
        _extensions.AddRange(value);
    }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}

namespace com.torvinex.wolf.langconfig
{
/// <summary>
/// Key/value pair used for open-ended extensions; it is declared separately here and in the
/// liveconfig namespace under the same contract name.
/// </summary>
[Serializable, ProtoContract(Name=@"StringKeyStringValuePair")]
public class StringKeyStringValuePair : IExtensible
{
  /// <summary>
  /// No default, so key stays null until it is set, while value starts as an empty string.
  /// </summary>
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
