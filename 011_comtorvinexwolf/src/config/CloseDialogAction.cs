using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CloseDialogAction stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Dialog-closing action; its own data lives in a nested record inside the shared action record.
  /// </summary>
  public class CloseDialogAction : BaseAction {
    public CloseDialogActionTO closeDialogActionTO;
    protected CloseDialogAction(GameConfig root, BaseActionTO _base): base(root, _base) {
    }
    public string dialog { get {
      return closeDialogActionTO.dialog;
    }}
    public bool allDialogs { get {
      return closeDialogActionTO.allDialogs;
    }}
    public static CloseDialogAction CreateStub(GameConfig root, BaseActionTO _base) {
      return new CloseDialogAction(root, _base);
    }
    /// <summary>
    /// Calls the base first so the shared fields are stored, then the nested record only when it is
    /// present; otherwise closeDialogActionTO stays null and the accessors throw.
    /// </summary>
    public override void Populate(BaseActionTO _base) {
      base.Populate(_base);
      if (_base != null && _base.CloseDialogAction != null) Populate(_base.CloseDialogAction);
    }
    public void Populate(CloseDialogActionTO closeDialogActionTO) {
      this.closeDialogActionTO = closeDialogActionTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class CloseDialogActionTO : IExtensible {
    private IExtension extensionObject;
    public CloseDialogActionTO() {
    }
    /// <summary>
    /// Both fields are required on the wire, so a serialized action always carries a dialog name
    /// and the all-dialogs flag.
    /// </summary>
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string dialog = "";
    [ProtoMemberAttribute(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public bool allDialogs = false;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
