/*
 * Wraps one CountryStateTO so callers read a country code and an enabled flag through properties
 * that go straight to the transfer object. TimeLimitedBundle.Populate builds one of these with
 * CreateAndPopulate for each entry of its countries array and passes its own root along.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.liveconfig
{
public class CountryState
{

  #region Private Variables
  
  protected LiveConfig root; 
  
  public CountryStateTO countryStateTO;
  
  /// <summary>
  /// Protected, so instances come only from CreateAndPopulate. root is stored for the owning
  /// LiveConfig, and no member here reads it.
  /// </summary>
  protected CountryState(LiveConfig root, CountryStateTO countryStateTO)
  {
    this.root = root;
    this.countryStateTO = countryStateTO;
  }
  
  #endregion
  
  #region Public Methods
  
  public string code 
  {
    get { 
      
      return countryStateTO.code;
    }
  }
  
  public bool enabled 
  {
    get { 
      
      return countryStateTO.enabled;
    }
  }
  

  #endregion

  #region Generated Methods
  
  /// <summary>
  /// Builds and populates in one step, unlike the stub-based wrappers, because CountryState has no
  /// children that need sibling arrays in place first.
  /// </summary>
  public static CountryState CreateAndPopulate(LiveConfig root, CountryStateTO countryStateTO)
  {
    CountryState countryState = new CountryState(root, countryStateTO);
    countryState.Populate(countryStateTO);
    
    return countryState;
  }
  
  public void Populate(CountryStateTO countryStateTO)
  {
    this.countryStateTO = countryStateTO;  
  }
  
  #endregion

}
}

namespace com.torvinex.wolf.liveconfig
{
[Serializable, ProtoContract(Name=@"CountryStateTO")]
public class CountryStateTO : IExtensible
{
  private string __code = "";
  
  [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string code
  {
    get { return __code; }
    set { __code = value; }
  }
  
  private bool __enabled = default(bool);
  
  [ProtoMember(2, IsRequired = true, Name=@"enabled", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool enabled
  {
    get { return __enabled; }
    set { __enabled = value; }
  }
  
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
