using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ChooseAdvisorAction stays out; 001's copy is built (one copy per class)
/// <summary>
/// An action that names a titan; its own record is nested in BaseActionTO and is set in Populate.
/// </summary>
public class ChooseAdvisorAction : BaseAction  {
  public ChooseAdvisorActionTO chooseAdvisorActionTO;
  
  protected ChooseAdvisorAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
    
  }
  
  
  /// <summary>
  /// Looks up the titan on each read; the empty-string default is passed to GetTitanById, not
  /// treated as missing.
  /// </summary>
  public TitanTemplate titan {
    get { return chooseAdvisorActionTO.titan == null ? null : root.GetTitanById(chooseAdvisorActionTO.titan); }
  }
  
  
  
  
  
  public static ChooseAdvisorAction CreateStub(GameConfig root, BaseActionTO _base)
  {
    return new ChooseAdvisorAction(root, _base);
  }
  
  
  
  
  
  /// <summary>
  /// If the nested record is absent, chooseAdvisorActionTO stays null and reading titan throws.
  /// </summary>
  public override void Populate(BaseActionTO _base) {
    base.Populate(_base);
    if (_base !=null && _base.ChooseAdvisorAction != null) Populate(_base.ChooseAdvisorAction);
  }
  public void Populate(ChooseAdvisorActionTO chooseAdvisorActionTO) {
  this.chooseAdvisorActionTO = chooseAdvisorActionTO;
  }
}
#endif
  
	public class ChooseAdvisorActionTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    public     string titan = "";
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
