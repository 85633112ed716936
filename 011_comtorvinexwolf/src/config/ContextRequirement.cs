using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ContextRequirement stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Requirement tied to a client context; the context subtype is chosen by
  /// ClientContext.CreateStub.
  /// </summary>
  public class ContextRequirement : RequirementTemplate {
    public ContextRequirementTO contextRequirementTO;
    private ClientContext _context;
    protected ContextRequirement(GameConfig root, RequirementTemplateTO _base): base(root, _base) {
    }
    public ClientContext context { get {
      return this._context;
    }}
    public static ContextRequirement CreateStub(GameConfig root, RequirementTemplateTO _base) {
      return new ContextRequirement(root, _base);
    }
    public override void Populate(RequirementTemplateTO _base) {
      base.Populate(_base);
      if (_base != null && _base.ContextRequirement != null) Populate(_base.ContextRequirement);
    }
    /// <summary>
    /// The context is created and then populated, because CreateStub only picks the subtype and
    /// stores the record.
    /// </summary>
    public void Populate(ContextRequirementTO contextRequirementTO) {
      this.contextRequirementTO = contextRequirementTO;
      // With a null context the previous _context is kept and then repopulated with null.
      if (contextRequirementTO.context != null) this._context = ClientContext.CreateStub(root, contextRequirementTO.context);
      if (this._context != null) this._context.Populate(contextRequirementTO.context);
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ContextRequirementTO : IExtensible {
    private IExtension extensionObject;
    public ContextRequirementTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ClientContextTO context = null;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
