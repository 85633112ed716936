using ProtoBuf;
namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ContestConfigTemplate stays out; 001's copy is built (one copy per class)
  /// <summary>
  /// Polymorphic contest settings; the subtype follows from whichever nested configuration record
  /// is set.
  /// </summary>
  public class ContestConfigTemplate {
    protected GameConfig root;
    public ContestConfigTemplateTO contestConfigTemplateTO;
    protected ContestConfigTemplate(GameConfig root, ContestConfigTemplateTO contestConfigTemplateTO) {
      this.root = root;
      this.contestConfigTemplateTO = contestConfigTemplateTO;
    }
    /// <summary>
    /// Yields null for a null record and falls back to the base type when no known nested record is
    /// present.
    /// </summary>
    public static ContestConfigTemplate CreateStub(GameConfig root, ContestConfigTemplateTO contestConfigTemplateTO) {
      ContestConfigTemplate result = null;
      if (contestConfigTemplateTO != null) {
        result = GetFactory(root, contestConfigTemplateTO);
        if (result == null) {
          result = new ContestConfigTemplate(root, contestConfigTemplateTO);
        }
      }
      return result;
    }
    /// <summary>
    /// Order matters: the first non-null nested record decides the subtype, and any later ones are
    /// ignored.
    /// </summary>
    private static ContestConfigTemplate GetFactory(GameConfig root, ContestConfigTemplateTO contestConfigTemplateTO) {
      if (contestConfigTemplateTO.PersonalTournamentConfig != null) {
        return PersonalTournamentConfig.CreateStub(root, contestConfigTemplateTO);
      } else if (contestConfigTemplateTO.AllianceWarConfig != null) {
        return AllianceWarConfig.CreateStub(root, contestConfigTemplateTO);
      } else if (contestConfigTemplateTO.KingdomLeagueConfig != null) {
        return KingdomLeagueConfig.CreateStub(root, contestConfigTemplateTO);
      } else if (contestConfigTemplateTO.EliteModeConfig != null) {
        return EliteModeConfig.CreateStub(root, contestConfigTemplateTO);
      } else return null;
    }
    /// <summary>
    /// Virtual so that subtypes can store their nested configuration as well.
    /// </summary>
    public virtual void Populate(ContestConfigTemplateTO contestConfigTemplateTO) {
      this.contestConfigTemplateTO = contestConfigTemplateTO;
    }
  }
#endif
  [ProtoContractAttribute()]
  public class ContestConfigTemplateTO : IExtensible {
    private IExtension extensionObject;
    public ContestConfigTemplateTO() {
    }
    [ProtoMemberAttribute(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public string id = "";
    [ProtoMemberAttribute(3, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    /// <summary>
    /// Nested configurations act as mutually exclusive branches; only one is expected per record.
    /// </summary>
    [ProtoMemberAttribute(4, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public PersonalTournamentConfigTO PersonalTournamentConfig = null;
    [ProtoMemberAttribute(5, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public AllianceWarConfigTO AllianceWarConfig = null;
    [ProtoMemberAttribute(6, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public KingdomLeagueConfigTO KingdomLeagueConfig = null;
    [ProtoMemberAttribute(7, IsRequired = false, DataFormat = DataFormat.TwosComplement)]
    public EliteModeConfigTO EliteModeConfig = null;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
