using System;
using System.Collections.Generic;
using ProtoBuf;


namespace com.torvinex.wolf.langconfig
{
#if WOLF_011_COPIES // 011's copy of Translation stays out; 001's copy is built (one copy per class)
/// <summary>
/// Thin wrapper over a TranslationTO that exposes only its id; the extensions are reachable only
/// through the transfer object.
/// </summary>
public class Translation
{

  #region Private Variables
  
  protected LangConfig root; 
  
  public TranslationTO translationTO;
  
  /// <summary>
  /// Construction goes only through CreateStub; root is stored but not read here.
  /// </summary>
  protected Translation(LangConfig root, TranslationTO translationTO)
  {
    this.root = root;
    this.translationTO = translationTO;
  }
  
  #endregion
  
  #region Public Methods
  
  public string id 
  {
    get { 
      
      return translationTO.id;
    }
  }

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Wraps the transfer object without copying it.
  /// </summary>
  public static Translation CreateStub(LangConfig root, TranslationTO translationTO)
  {
    return new Translation(root, translationTO);
  }
  
  /// <summary>
  /// Replaces the backing object; id then reads from the new one.
  /// </summary>
  public void Populate(TranslationTO translationTO)
  {
    this.translationTO = translationTO;  
  }
  
  #endregion

}
#endif
}

namespace com.torvinex.wolf.langconfig
{
/// <summary>
/// Wire contract for a translation entry; field 2 holds extensions and is optional.
/// </summary>
[Serializable, ProtoContract(Name=@"TranslationTO")]
public class TranslationTO : IExtensible
{
  private string __id = "";
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private IExtension extensionObject;

  private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
  
  [ProtoMember(2, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
  public StringKeyStringValuePair[] extensions
  {
    get
    {
      // Returns a copy, so callers cannot add to the stored list through the result.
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
