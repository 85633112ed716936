using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Merges one requirement template from the reader into value, or into a new instance when
    /// value is null. Fields may arrive in any order and may repeat, and each case creates the
    /// target lazily, so a message with no fields still yields an object.
    /// </summary>
    private static RequirementTemplateTO Read(RequirementTemplateTO value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
        // the loop. Fields are handled as they appear, so a later occurrence of the same field
        // overwrites or merges into the earlier one.
        while ((num = source.ReadFieldHeader()) > 0) 
            switch (num) {
                case 1:
                    // Every case repeats this lazy creation so the instance exists before any
                    // member is set. NoteObject registers it with the reader before nested reads
                    // run, so reference tracking sees it early.
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    // A null result leaves any id already on value untouched instead of clearing
                    // it.
                    string id = source.ReadString();
                    if (id != null)
                        value.id = id;
                    break;
                case 2:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    // Field 2 is a repeated field, so entries are appended to what value already
                    // holds rather than replacing it.
                    List<StringKeyStringValuePair> local1 = value.extensions?.ToList() ?? new List<StringKeyStringValuePair>();
                    // The field number is captured so the loop below can keep reading entries only
                    // while the next header repeats this same number.
                    int fieldNumber1 = source.FieldNumber;
                    do {
                        List<StringKeyStringValuePair> local2 = local1;
                        // StartSubItem and EndSubItem must pair around each nested read. The token
                        // bounds the nested message so its reader stops at the right length, and
                        // skipping EndSubItem would leave the reader inside the entry.
                        SubItemToken token1 = ProtoReader.StartSubItem(source);
                        // Passing null makes each entry a fresh pair, so entries never merge with
                        // each other.
                        StringKeyStringValuePair local3 = Read((StringKeyStringValuePair) null, source);
                        ProtoReader.EndSubItem(token1, source);
                        StringKeyStringValuePair local4 = local3;
                        local2.Add(local4);
                    }
                    while (source.TryReadFieldHeader(fieldNumber1)); if (local1 != null) value.extensions = local1.ToArray();
                    break;
                // Field 3 has no case here, so a field 3 in the data falls to the default branch
                // and is kept as extension data.
                case 4:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local5 = value;
                    // The existing sub-object is handed to the nested Read so that a repeated
                    // field 4 merges into it instead of replacing it.
                    CastleLevelRequirementTO castleLevelRequirementTO1 = value.CastleLevelRequirement;
                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                    CastleLevelRequirementTO castleLevelRequirementTO2 = Read(castleLevelRequirementTO1, source);
                    ProtoReader.EndSubItem(token2, source);
                    CastleLevelRequirementTO castleLevelRequirementTO3 = castleLevelRequirementTO2;
                    // The result is assigned only when non-null, so an existing value is never
                    // overwritten with null. The same pattern repeats for every sub-requirement
                    // below.
                    if ((object) castleLevelRequirementTO3 != null)
                    {
                        local5.CastleLevelRequirement = castleLevelRequirementTO3;
                        break;
                    }
                    break;
                case 5:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local6 = value;
                    // This works like field 4. A repeated field 5 merges into the resource
                    // requirement already present.
                    ResourceRequirementTO resourceRequirementTO1 = value.ResourceRequirement;
                    SubItemToken token3 = ProtoReader.StartSubItem(source);
                    ResourceRequirementTO resourceRequirementTO2 = Read(resourceRequirementTO1, source);
                    ProtoReader.EndSubItem(token3, source);
                    ResourceRequirementTO resourceRequirementTO3 = resourceRequirementTO2;
                    if ((object) resourceRequirementTO3 != null)
                    {
                        local6.ResourceRequirement = resourceRequirementTO3;
                        break;
                    }
                    break;
                case 6:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local7 = value;
                    // The combinator is read with the same merge rule. The nesting of
                    // sub-templates is handled in its own Read overload.
                    RequirementCombinatorTO combinatorTo1 = value.RequirementCombinator;
                    SubItemToken token4 = ProtoReader.StartSubItem(source);
                    RequirementCombinatorTO combinatorTo2 = Read(combinatorTo1, source);
                    ProtoReader.EndSubItem(token4, source);
                    RequirementCombinatorTO combinatorTo3 = combinatorTo2;
                    if ((object) combinatorTo3 != null)
                    {
                        local7.RequirementCombinator = combinatorTo3;
                        break;
                    }
                    break;
                case 7:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local8 = value;
                    AllianceRoleRequirementTO roleRequirementTo1 = value.AllianceRoleRequirement;
                    SubItemToken token5 = ProtoReader.StartSubItem(source);
                    AllianceRoleRequirementTO roleRequirementTo2 = Read(roleRequirementTo1, source);
                    ProtoReader.EndSubItem(token5, source);
                    AllianceRoleRequirementTO roleRequirementTo3 = roleRequirementTo2;
                    if ((object) roleRequirementTo3 != null)
                    {
                        local8.AllianceRoleRequirement = roleRequirementTo3;
                        break;
                    }
                    break;
                case 8:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local9 = value;
                    AllianceProjectRequirementTO projectRequirementTo1 = value.AllianceProjectRequirement;
                    SubItemToken token6 = ProtoReader.StartSubItem(source);
                    AllianceProjectRequirementTO projectRequirementTo2 = Read(projectRequirementTo1, source);
                    ProtoReader.EndSubItem(token6, source);
                    AllianceProjectRequirementTO projectRequirementTo3 = projectRequirementTo2;
                    if ((object) projectRequirementTo3 != null)
                    {
                        local9.AllianceProjectRequirement = projectRequirementTo3;
                        break;
                    }
                    break;
                case 9:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local10 = value;
                    AllianceLevelRequirementTO levelRequirementTo1 = value.AllianceLevelRequirement;
                    SubItemToken token7 = ProtoReader.StartSubItem(source);
                    AllianceLevelRequirementTO levelRequirementTo2 = Read(levelRequirementTo1, source);
                    ProtoReader.EndSubItem(token7, source);
                    AllianceLevelRequirementTO levelRequirementTo3 = levelRequirementTo2;
                    if ((object) levelRequirementTo3 != null)
                    {
                        local10.AllianceLevelRequirement = levelRequirementTo3;
                        break;
                    }
                    break;
                case 10:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local11 = value;
                    // The switch requirement is merged into any existing one in the same way as
                    // the cases above.
                    SwitchRequirementTO switchRequirementTo1 = value.SwitchRequirement;
                    SubItemToken token8 = ProtoReader.StartSubItem(source);
                    SwitchRequirementTO switchRequirementTo2 = Read(switchRequirementTo1, source);
                    ProtoReader.EndSubItem(token8, source);
                    SwitchRequirementTO switchRequirementTo3 = switchRequirementTo2;
                    if ((object) switchRequirementTo3 != null)
                    {
                        local11.SwitchRequirement = switchRequirementTo3;
                        break;
                    }
                    break;
                case 11:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local12 = value;
                    ContextRequirementTO contextRequirementTo1 = value.ContextRequirement;
                    SubItemToken token9 = ProtoReader.StartSubItem(source);
                    ContextRequirementTO contextRequirementTo2 = Read(contextRequirementTo1, source);
                    ProtoReader.EndSubItem(token9, source);
                    ContextRequirementTO contextRequirementTo3 = contextRequirementTo2;
                    if ((object) contextRequirementTo3 != null)
                    {
                        local12.ContextRequirement = contextRequirementTo3;
                        break;
                    }
                    break;
                case 12:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local13 = value;
                    BuildingRequirementTO buildingRequirementTo1 = value.BuildingRequirement;
                    SubItemToken token10 = ProtoReader.StartSubItem(source);
                    BuildingRequirementTO buildingRequirementTo2 = Read(buildingRequirementTo1, source);
                    ProtoReader.EndSubItem(token10, source);
                    BuildingRequirementTO buildingRequirementTo3 = buildingRequirementTo2;
                    if ((object) buildingRequirementTo3 != null)
                    {
                        local13.BuildingRequirement = buildingRequirementTo3;
                        break;
                    }
                    break;
                case 13:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local14 = value;
                    WorldVariableRequirementTO variableRequirementTo1 = value.WorldVariableRequirement;
                    SubItemToken token11 = ProtoReader.StartSubItem(source);
                    WorldVariableRequirementTO variableRequirementTo2 = Read(variableRequirementTo1, source);
                    ProtoReader.EndSubItem(token11, source);
                    WorldVariableRequirementTO variableRequirementTo3 = variableRequirementTo2;
                    if ((object) variableRequirementTo3 != null)
                    {
                        local14.WorldVariableRequirement = variableRequirementTo3;
                        break;
                    }
                    break;
                case 14:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local15 = value;
                    ProfileRequirementTO profileRequirementTo1 = value.ProfileRequirement;
                    SubItemToken token12 = ProtoReader.StartSubItem(source);
                    ProfileRequirementTO profileRequirementTo2 = Read(profileRequirementTo1, source);
                    ProtoReader.EndSubItem(token12, source);
                    ProfileRequirementTO profileRequirementTo3 = profileRequirementTo2;
                    if ((object) profileRequirementTo3 != null)
                    {
                        local15.ProfileRequirement = profileRequirementTo3;
                        break;
                    }
                    break;
                case 15:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local16 = value;
                    AllianceMembersRequirementTO membersRequirementTo1 = value.AllianceMembersRequirement;
                    SubItemToken token13 = ProtoReader.StartSubItem(source);
                    AllianceMembersRequirementTO membersRequirementTo2 = Read(membersRequirementTo1, source);
                    ProtoReader.EndSubItem(token13, source);
                    AllianceMembersRequirementTO membersRequirementTo3 = membersRequirementTo2;
                    if ((object) membersRequirementTo3 != null)
                    {
                        local16.AllianceMembersRequirement = membersRequirementTo3;
                        break;
                    }
                    break;
                case 16:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local17 = value;
                    ContestRequirementTO contestRequirementTo1 = value.ContestRequirement;
                    SubItemToken token14 = ProtoReader.StartSubItem(source);
                    ContestRequirementTO contestRequirementTo2 = Read(contestRequirementTo1, source);
                    ProtoReader.EndSubItem(token14, source);
                    ContestRequirementTO contestRequirementTo3 = contestRequirementTo2;
                    if ((object) contestRequirementTo3 != null)
                    {
                        local17.ContestRequirement = contestRequirementTo3;
                        break;
                    }
                    break;
                case 17:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local18 = value;
                    ManaRequirementTO manaRequirementTo1 = value.ManaRequirement;
                    SubItemToken token15 = ProtoReader.StartSubItem(source);
                    ManaRequirementTO manaRequirementTo2 = Read(manaRequirementTo1, source);
                    ProtoReader.EndSubItem(token15, source);
                    ManaRequirementTO manaRequirementTo3 = manaRequirementTo2;
                    if ((object) manaRequirementTo3 != null)
                    {
                        local18.ManaRequirement = manaRequirementTo3;
                        break;
                    }
                    break;
                case 18:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local19 = value;
                    AllianceLeagueLevelRequirementTO leagueLevelRequirementTo1 = value.AllianceLeagueLevelRequirement;
                    SubItemToken token16 = ProtoReader.StartSubItem(source);
                    AllianceLeagueLevelRequirementTO leagueLevelRequirementTo2 = Read(leagueLevelRequirementTo1, source);
                    ProtoReader.EndSubItem(token16, source);
                    AllianceLeagueLevelRequirementTO leagueLevelRequirementTo3 = leagueLevelRequirementTo2;
                    if ((object) leagueLevelRequirementTo3 != null)
                    {
                        local19.AllianceLeagueLevelRequirement = leagueLevelRequirementTo3;
                        break;
                    }
                    break;
                case 19:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local20 = value;
                    PlayerLeagueLevelRequirementTO playerLeagueLevelRequirementTo1 = value.PlayerLeagueLevelRequirement;
                    SubItemToken token17 = ProtoReader.StartSubItem(source);
                    PlayerLeagueLevelRequirementTO playerLeagueLevelRequirementTo2 = Read(playerLeagueLevelRequirementTo1, source);
                    ProtoReader.EndSubItem(token17, source);
                    PlayerLeagueLevelRequirementTO playerLeagueLevelRequirementTo3 = playerLeagueLevelRequirementTo2;
                    if ((object) playerLeagueLevelRequirementTo3 != null)
                    {
                        local20.PlayerLeagueLevelRequirement = playerLeagueLevelRequirementTo3;
                        break;
                    }
                    break;
                case 20:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local21 = value;
                    TitanRequirementTO titanRequirementTo1 = value.TitanRequirement;
                    SubItemToken token18 = ProtoReader.StartSubItem(source);
                    TitanRequirementTO titanRequirementTo2 = Read(titanRequirementTo1, source);
                    ProtoReader.EndSubItem(token18, source);
                    TitanRequirementTO titanRequirementTo3 = titanRequirementTo2;
                    if ((object) titanRequirementTo3 != null)
                    {
                        local21.TitanRequirement = titanRequirementTo3;
                        break;
                    }
                    break;
                case 21:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local22 = value;
                    StatRequirementTO statRequirementTo1 = value.StatRequirement;
                    SubItemToken token19 = ProtoReader.StartSubItem(source);
                    StatRequirementTO statRequirementTo2 = Read(statRequirementTo1, source);
                    ProtoReader.EndSubItem(token19, source);
                    StatRequirementTO statRequirementTo3 = statRequirementTo2;
                    if ((object) statRequirementTo3 != null)
                    {
                        local22.StatRequirement = statRequirementTo3;
                        break;
                    }
                    break;
                case 22:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local23 = value;
                    FreeBuilderRequirementTO builderRequirementTo1 = value.FreeBuilderRequirement;
                    SubItemToken token20 = ProtoReader.StartSubItem(source);
                    FreeBuilderRequirementTO builderRequirementTo2 = Read(builderRequirementTo1, source);
                    ProtoReader.EndSubItem(token20, source);
                    FreeBuilderRequirementTO builderRequirementTo3 = builderRequirementTo2;
                    if ((object) builderRequirementTo3 != null)
                    {
                        local23.FreeBuilderRequirement = builderRequirementTo3;
                        break;
                    }
                    break;
                case 23:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local24 = value;
                    SquadSelectedRequirementTO selectedRequirementTo1 = value.SquadSelectedRequirement;
                    SubItemToken token21 = ProtoReader.StartSubItem(source);
                    SquadSelectedRequirementTO selectedRequirementTo2 = Read(selectedRequirementTo1, source);
                    ProtoReader.EndSubItem(token21, source);
                    SquadSelectedRequirementTO selectedRequirementTo3 = selectedRequirementTo2;
                    if ((object) selectedRequirementTo3 != null)
                    {
                        local24.SquadSelectedRequirement = selectedRequirementTo3;
                        break;
                    }
                    break;
                case 24:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local25 = value;
                    TutorialGroupRequirementTO groupRequirementTo1 = value.TutorialGroupRequirement;
                    SubItemToken token22 = ProtoReader.StartSubItem(source);
                    TutorialGroupRequirementTO groupRequirementTo2 = Read(groupRequirementTo1, source);
                    ProtoReader.EndSubItem(token22, source);
                    TutorialGroupRequirementTO groupRequirementTo3 = groupRequirementTo2;
                    if ((object) groupRequirementTo3 != null)
                    {
                        local25.TutorialGroupRequirement = groupRequirementTo3;
                        break;
                    }
                    break;
                case 25:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local26 = value;
                    GlobalRequirementTO globalRequirementTo1 = value.GlobalRequirement;
                    SubItemToken token23 = ProtoReader.StartSubItem(source);
                    GlobalRequirementTO globalRequirementTo2 = Read(globalRequirementTo1, source);
                    ProtoReader.EndSubItem(token23, source);
                    GlobalRequirementTO globalRequirementTo3 = globalRequirementTo2;
                    if ((object) globalRequirementTo3 != null)
                    {
                        local26.GlobalRequirement = globalRequirementTo3;
                        break;
                    }
                    break;
                case 26:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local27 = value;
                    TitanSelectedRequirementTO titanSelectedRequirementTo1 = value.TitanSelectedRequirement;
                    SubItemToken token24 = ProtoReader.StartSubItem(source);
                    TitanSelectedRequirementTO titanSelectedRequirementTo2 = Read(titanSelectedRequirementTo1, source);
                    ProtoReader.EndSubItem(token24, source);
                    TitanSelectedRequirementTO titanSelectedRequirementTo3 = titanSelectedRequirementTo2;
                    if ((object) titanSelectedRequirementTo3 != null)
                    {
                        local27.TitanSelectedRequirement = titanSelectedRequirementTo3;
                        break;
                    }
                    break;
                case 27:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local28 = value;
                    MaterialRequirementTO materialRequirementTo1 = value.MaterialRequirement;
                    SubItemToken token25 = ProtoReader.StartSubItem(source);
                    MaterialRequirementTO materialRequirementTo2 = Read(materialRequirementTo1, source);
                    ProtoReader.EndSubItem(token25, source);
                    MaterialRequirementTO materialRequirementTo3 = materialRequirementTo2;
                    if ((object) materialRequirementTo3 != null)
                    {
                        local28.MaterialRequirement = materialRequirementTo3;
                        break;
                    }
                    break;
                case 28:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local29 = value;
                    PerkModifierRequirementTO modifierRequirementTo1 = value.PerkModifierRequirement;
                    SubItemToken token26 = ProtoReader.StartSubItem(source);
                    PerkModifierRequirementTO modifierRequirementTo2 = Read(modifierRequirementTo1, source);
                    ProtoReader.EndSubItem(token26, source);
                    PerkModifierRequirementTO modifierRequirementTo3 = modifierRequirementTo2;
                    if ((object) modifierRequirementTo3 != null)
                    {
                        local29.PerkModifierRequirement = modifierRequirementTo3;
                        break;
                    }
                    break;
                case 29:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local30 = value;
                    QuestStateRequirementTO stateRequirementTo1 = value.QuestStateRequirement;
                    SubItemToken token27 = ProtoReader.StartSubItem(source);
                    QuestStateRequirementTO stateRequirementTo2 = Read(stateRequirementTo1, source);
                    ProtoReader.EndSubItem(token27, source);
                    QuestStateRequirementTO stateRequirementTo3 = stateRequirementTo2;
                    if ((object) stateRequirementTo3 != null)
                    {
                        local30.QuestStateRequirement = stateRequirementTo3;
                        break;
                    }
                    break;
                case 30:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local31 = value;
                    BattleBoostRequirementTO boostRequirementTo1 = value.BattleBoostRequirement;
                    SubItemToken token28 = ProtoReader.StartSubItem(source);
                    BattleBoostRequirementTO boostRequirementTo2 = Read(boostRequirementTo1, source);
                    ProtoReader.EndSubItem(token28, source);
                    BattleBoostRequirementTO boostRequirementTo3 = boostRequirementTo2;
                    if ((object) boostRequirementTo3 != null)
                    {
                        local31.BattleBoostRequirement = boostRequirementTo3;
                        break;
                    }
                    break;
                case 31:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local32 = value;
                    BattleInactiveRequirementTO inactiveRequirementTo1 = value.BattleInactiveRequirement;
                    SubItemToken token29 = ProtoReader.StartSubItem(source);
                    BattleInactiveRequirementTO inactiveRequirementTo2 = Read(inactiveRequirementTo1, source);
                    ProtoReader.EndSubItem(token29, source);
                    BattleInactiveRequirementTO inactiveRequirementTo3 = inactiveRequirementTo2;
                    if ((object) inactiveRequirementTo3 != null)
                    {
                        local32.BattleInactiveRequirement = inactiveRequirementTo3;
                        break;
                    }
                    break;
                case 32:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    RequirementTemplateTO local33 = value;
                    // Field 32 is the highest field number handled here. Anything above it, or any
                    // gap such as 3, goes to the default branch.
                    DateTimeRequirementTO dateTimeRequirementTo1 = value.DateTimeRequirement;
                    SubItemToken token30 = ProtoReader.StartSubItem(source);
                    DateTimeRequirementTO dateTimeRequirementTo2 = Read(dateTimeRequirementTo1, source);
                    ProtoReader.EndSubItem(token30, source);
                    DateTimeRequirementTO dateTimeRequirementTo3 = dateTimeRequirementTo2;
                    if ((object) dateTimeRequirementTo3 != null)
                    {
                        local33.DateTimeRequirement = dateTimeRequirementTo3;
                        break;
                    }
                    break;
                // Unknown field numbers are not dropped. AppendExtensionData copies the raw field
                // into the object's extension store, so writing the object back reproduces it.
                // This needs value to implement IExtensible, so it must exist first.
                default:
                    if (value == null)
                        ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
                    source.AppendExtensionData((IExtensible) value);
                    break;
            }
        // This covers input with no fields at all, for example an empty sub-message. The caller
        // still gets a registered instance rather than null.
        if (value == null)
            ProtoReader.NoteObject((object) (value = new RequirementTemplateTO()), source);
        return value;
    }

    /// <summary>
    /// Writes a resource-bar visibility entry. Fields go in field-number order: type, then
    /// requirement, then any preserved unknown fields.
    /// </summary>
    private static void Write(ResBarVisibilityTO value, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws here rather than being
        // written as its base type and losing its extra state.
        if ((object) ((object) value).GetType() != typeof(ResBarVisibilityTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(ResBarVisibilityTO), ((object) value).GetType());

        ResourceType resourceType = value.type;
        // NONE is the default, so it is left out of the output entirely. A reader that finds no
        // field 1 ends up with the default again.
        if (resourceType != ResourceType.NA)
        {
            // The header is written only after the NONE check, so no header is ever written
            // without a value after it.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Each enum member maps to a fixed wire number. These numbers are part of the stored
            // format and must not change when members are reordered or added. For example, GOLD is
            // always written as 2 even if its underlying enum value differs.
            switch (resourceType)
            {
                case ResourceType.NA:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case ResourceType.Platinum:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case ResourceType.Gold:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case ResourceType.Stones:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case ResourceType.Honour:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
#if SERIALIZER_011_SHAPES // ResourceType.Gold repeats label value 5 after the enum remap; the first case is kept
                case ResourceType.Gold:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
#endif
                case ResourceType.Onyx:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case ResourceType.ContestPoints:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case ResourceType.Morale:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case ResourceType.Custom:
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                // An enum value with no mapping throws rather than writing a number that readers
                // could not map back.
                default:
                    ProtoWriter.ThrowEnumException(dest, (object) resourceType);
                    break;
            }
        }
        string requirement = value.requirement;
        // Both null and empty strings are omitted, so after a round trip an empty requirement
        // reads back as whatever the reader's default is.
        if (requirement != null && !(requirement == ""))
        {
            // WireType.String is the length-delimited wire type, which is used for UTF-8 text.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(requirement, dest);
        }
        // Unknown fields kept during reading are written last, after the known fields. This keeps
        // data from newer schemas intact across a read and write.
        ProtoWriter.AppendExtensionData((IExtensible) value, dest);
    }
}
