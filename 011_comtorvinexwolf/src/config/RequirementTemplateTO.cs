/*
 * Defines the protobuf-net contract for one requirement record: an id, a list of string key/value
 * extensions, 31 optional requirement sub-records (one field per kind) and a combinator. Each
 * sub-record field starts null and stays null when its tag is absent, so readers null-check it, as
 * the Populate overrides of RequirementTemplate subclasses such as ResourceRequirement do. Those
 * wrappers receive this object as their shared base record and pick out the field for their own
 * kind. Tags this class does not declare are kept in the extension object, so a read-then-write
 * round trip keeps them.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    /// <summary>
    /// ProtoContract makes protobuf-net match members by their ProtoMember tag numbers, not by
    /// declaration order or field name. Renaming a field keeps existing data readable; changing a
    /// tag number does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequirementTemplateTO")]
    public class RequirementTemplateTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Store for fields whose tags this class does not declare. It is created lazily through
        /// GetExtensionObject, which is why the class implements IExtensible.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Tag 1. It starts as "", and protobuf-net does not write a member whose value equals its
        /// DefaultValue. An empty id is therefore absent on the wire and reads back as "" again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id = "";
        /// <summary>
        /// Tag 2, repeated key/value pairs. It starts as an empty, non-null array, so code that
        /// iterates it on a freshly built record needs no null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        /// <summary>
        /// Tags 10 to 53, plus 117 and 150, each carry one requirement kind. The gaps in numbering
        /// and the out-of-order tags do not matter, since only the tag identifies a field on the
        /// wire. Each defaults to null, and DefaultValue(null) keeps an unset one off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"AllianceLeagueLevelRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceLeagueLevelRequirementTO AllianceLeagueLevelRequirement = null;
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"AllianceLevelRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceLevelRequirementTO AllianceLevelRequirement = null;
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"AllianceMembersRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceMembersRequirementTO AllianceMembersRequirement = null;
        
        /// <summary>
        /// Tag 117 sits outside the 10 to 53 run. Any new requirement kind needs a tag that no
        /// other member of this class already uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name = @"AllianceProjectRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceProjectRequirementTO AllianceProjectRequirement = null;
        
        [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name = @"AllianceRoleRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AllianceRoleRequirementTO AllianceRoleRequirement = null;
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"BattleBoostRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleBoostRequirementTO BattleBoostRequirement = null;
        
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"BattleInactiveRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleInactiveRequirementTO BattleInactiveRequirement = null;
        
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"BuildingRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuildingRequirementTO BuildingRequirement = null;
        
        /// <summary>
        /// Tag 30 follows 17; no member here uses 18 to 29 or 31.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"CastleLevelRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CastleLevelRequirementTO CastleLevelRequirement = null;
        
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"ContestRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ContestRequirementTO ContestRequirement = null;
        
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"ContextRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ContextRequirementTO ContextRequirement = null;
        
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"DateTimeRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DateTimeRequirementTO DateTimeRequirement = null;
        
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"DevicePlatformRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DevicePlatformRequirementTO DevicePlatformRequirement = null;
        
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"FreeBuilderRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FreeBuilderRequirementTO FreeBuilderRequirement = null;
        
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"GlobalRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GlobalRequirementTO GlobalRequirement = null;
        
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"ManaRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ManaRequirementTO ManaRequirement = null;
        
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"MaterialRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MaterialRequirementTO MaterialRequirement = null;
        
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"PerkModifierRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PerkModifierRequirementTO PerkModifierRequirement = null;
        
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"PlayerLeagueLevelRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerLeagueLevelRequirementTO PlayerLeagueLevelRequirement = null;
        
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"ProfileRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProfileRequirementTO ProfileRequirement = null;
        
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"QuestStateRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuestStateRequirementTO QuestStateRequirement = null;
        
        /// <summary>
        /// Tag 44. ResourceRequirement.Populate reads this field, and builds a Resource from it
        /// only when it is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"ResourceRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceRequirementTO ResourceRequirement = null;
        
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"SquadSelectedRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SquadSelectedRequirementTO SquadSelectedRequirement = null;
        
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"StatByTimeRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StatByTimeRequirementTO StatByTimeRequirement = null;
        
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"StatRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StatRequirementTO StatRequirement = null;
        
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"SwitchRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SwitchRequirementTO SwitchRequirement = null;
        
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"TitanElementRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TitanElementRequirementTO TitanElementRequirement = null;
        
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"TitanRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TitanRequirementTO TitanRequirement = null;
        
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"TitanSelectedRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TitanSelectedRequirementTO TitanSelectedRequirement = null;
        
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"TutorialGroupRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TutorialGroupRequirementTO TutorialGroupRequirement = null;
        
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"WorldVariableRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WorldVariableRequirementTO WorldVariableRequirement = null;
        
        /// <summary>
        /// Tag 8, declared last but numbered below every requirement kind. It is a sub-record of
        /// its own type, null unless the data sets it, like the requirement kinds above. Nothing in
        /// this class limits how many of these fields are set at once.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"RequirementCombinator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequirementCombinatorTO RequirementCombinator = null;
        
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to reach the extension
        /// store. Extensible.GetExtensionObject creates the store in extensionObject on first use
        /// when createIfMissing is true; otherwise it may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
