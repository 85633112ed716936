/*
 * Hand-written protobuf-net serialization for three config types: a reader for the
 * RequirementOperator enum, a reader and writer for RequirementQuestTO, and a writer for
 * RequirementTemplateTO. Each writer first checks that the object is exactly its declared type. It
 * then emits only the fields that hold a value, each under its own field number, and ends by
 * appending any extension data stored on the object. Nested messages are written between
 * StartSubItem and EndSubItem, with the matching static Write overload called in between; C# picks
 * that overload from the static type of the argument. The reader loops over field headers until
 * the reader reports zero, creates the object only when it needs one, and keeps unknown fields as
 * extension data.
 */
using System.Linq;
using ProtoBuf;
using WolfConfig = com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps the varint on the wire to an enum member; the value argument is never read. For
    /// example, 0 gives And, 1 gives Or and 2 gives Not. Any other number, such as 3 or -1, falls
    /// through to the exception call below.
    /// </summary>
    static WolfConfig.RequirementOperator Read(WolfConfig.RequirementOperator value, ProtoReader source)
    {
        int num = source.ReadInt32();
        switch(num)
        {
        case 0: return WolfConfig.RequirementOperator.And;
        case 1: return WolfConfig.RequirementOperator.Or;
        case 2: return WolfConfig.RequirementOperator.Not;
        }
        // ThrowEnumException reports the unknown number together with the enum type. The return
        // after it only gives the compiler a value on every path, so And is not a real decoding of
        // bad input.
        source.ThrowEnumException(typeof(WolfConfig.RequirementOperator), num);
        return WolfConfig.RequirementOperator.And;
    }
    /// <summary>
    /// Writes one RequirementQuestTO as message content. The caller has already written the field
    /// header and opened the sub-item, as the template writer below does for its own nested fields.
    /// </summary>
    static void Write(WolfConfig.RequirementQuestTO obj, ProtoWriter dest)
    {
        // The exact-type test rejects derived classes, because this overload only knows the base
        // fields and would otherwise drop the subclass's data without notice.
        if(obj.GetType() != typeof(WolfConfig.RequirementQuestTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WolfConfig.RequirementQuestTO), obj.GetType());
        }
        string str1 = obj.requirement;
        // Both null and empty strings are skipped. A quest whose requirement is "" therefore reads
        // back holding whatever a fresh RequirementQuestTO holds, not an explicit empty string.
        if((str1 != null) && (str1 != ""))
        {
            // Field 1 uses the length-delimited wire type, which is the one protobuf uses for
            // strings.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(str1, dest);
        }
        // Extension data goes after the known fields. Fields this code does not recognise, but
        // that an earlier read kept on the object, are written out again.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// When obj is non-null, incoming fields are merged into that existing instance and overwrite
    /// only the fields present on the wire. When obj is null, a new instance is made.
    /// </summary>
    static WolfConfig.RequirementQuestTO Read(WolfConfig.RequirementQuestTO obj, ProtoReader source)
    {
        int i;
        // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop.
        // Field numbers are always positive, so the > 0 test sees every real field.
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if(i == 1)
            {
                // The instance is created only when the first field arrives, and NoteObject
                // registers it with the reader before any of its fields are assigned.
                if (obj == null)
                {
                    obj = new WolfConfig.RequirementQuestTO();
                    ProtoReader.NoteObject(obj, source);
                }
                WolfConfig.RequirementQuestTO obj1 = obj;
                string str1 = source.ReadString();
                // A null result leaves the previous value in place instead of clearing it. This
                // matters when merging into an existing object.
                if(str1 != null)
                {
                    obj1.requirement = str1;
                }
                continue;
            }
            // Any field number other than 1 also forces the object to exist, so there is somewhere
            // to store the unknown data.
            if (obj == null)
            {
                obj = new WolfConfig.RequirementQuestTO();
                ProtoReader.NoteObject(obj, source);
            }
            // The unread field is copied into the object's extension data rather than being
            // skipped. This lets the writer above put it back on a later save.
            source.AppendExtensionData(obj);
        }
        // An empty message, where the loop never runs, still produces a new, registered instance,
        // so this method never returns null.
        if (obj == null)
        {
            obj = new WolfConfig.RequirementQuestTO();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Writes a RequirementTemplateTO as message content: the id, the extension pairs, then one
    /// nested message per requirement kind that is set.
    /// </summary>
    static void Write(WolfConfig.RequirementTemplateTO obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(WolfConfig.RequirementTemplateTO))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WolfConfig.RequirementTemplateTO), obj.GetType());
        }
        string str1 = obj.id;
        // As with the quest requirement, a null or empty id is not written at all.
        if((str1 != null) && (str1 != ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(str1, dest);
        }
        // ToList takes a copy of the sequence before writing, and the null-conditional skips the
        // whole field when extensions is null. With three pairs, field 2 appears three times in a
        // row, each time as its own length-prefixed message, so the list is written unpacked.
        System.Collections.Generic.List<WolfConfig.StringKeyStringValuePair> list1 = obj.extensions?.ToList();
        if(list1 != null)
        {
            foreach(WolfConfig.StringKeyStringValuePair item1 in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem returns a token that EndSubItem must be given once the nested
                // content is written, so that the writer can finish the length prefix. Each token
                // is closed before the next field starts.
                SubItemToken token1 = ProtoWriter.StartSubItem(item1, dest);
                Write(item1, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
        }
        // Fields 4 to 32 each carry an optional nested requirement message. A null property is
        // omitted. Every property that is set gets its own tag, so several kinds can appear in one
        // template, always in ascending field-number order.
        WolfConfig.CastleLevelRequirementTO castlelevelrequirementto = obj.CastleLevelRequirement;
        if(castlelevelrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(castlelevelrequirementto, dest);
            Write(castlelevelrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.ResourceRequirementTO resourcerequirementto = obj.ResourceRequirement;
        if(resourcerequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(resourcerequirementto, dest);
            Write(resourcerequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        // The combinator is written through its own Write overload in the same way as the other
        // kinds. Whatever it contains is encoded entirely inside field 6's length prefix.
        WolfConfig.RequirementCombinatorTO requirementcombinatorto = obj.RequirementCombinator;
        if(requirementcombinatorto != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(requirementcombinatorto, dest);
            Write(requirementcombinatorto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.AllianceRoleRequirementTO alliancerolerequirementto = obj.AllianceRoleRequirement;
        if(alliancerolerequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(alliancerolerequirementto, dest);
            Write(alliancerolerequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.AllianceProjectRequirementTO allianceprojectrequirementto = obj.AllianceProjectRequirement;
        if(allianceprojectrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(allianceprojectrequirementto, dest);
            Write(allianceprojectrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.AllianceLevelRequirementTO alliancelevelrequirementto = obj.AllianceLevelRequirement;
        if(alliancelevelrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(alliancelevelrequirementto, dest);
            Write(alliancelevelrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        // Each block repeats the same pattern: read the property once into a local, write the
        // header with a length-delimited wire type, then bracket the nested write with a token.
        WolfConfig.SwitchRequirementTO switchrequirementto = obj.SwitchRequirement;
        if(switchrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(switchrequirementto, dest);
            Write(switchrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.ContextRequirementTO contextrequirementto = obj.ContextRequirement;
        if(contextrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(contextrequirementto, dest);
            Write(contextrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.BuildingRequirementTO buildingrequirementto = obj.BuildingRequirement;
        if(buildingrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(buildingrequirementto, dest);
            Write(buildingrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.WorldVariableRequirementTO worldvariablerequirementto = obj.WorldVariableRequirement;
        if(worldvariablerequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(worldvariablerequirementto, dest);
            Write(worldvariablerequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.ProfileRequirementTO profilerequirementto = obj.ProfileRequirement;
        if(profilerequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(profilerequirementto, dest);
            Write(profilerequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.AllianceMembersRequirementTO alliancememberrequirementto = obj.AllianceMembersRequirement;
        if(alliancememberrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(alliancememberrequirementto, dest);
            Write(alliancememberrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.ContestRequirementTO contestrequirementto = obj.ContestRequirement;
        if(contestrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(contestrequirementto, dest);
            Write(contestrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        // Field 17 is written only for a non-null value. An object with default contents still
        // produces a header and a zero- or short-length body, which is different from leaving the
        // field out.
        WolfConfig.ManaRequirementTO manarequirementto = obj.ManaRequirement;
        if(manarequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(manarequirementto, dest);
            Write(manarequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.AllianceLeagueLevelRequirementTO allianceleaguelevelrequirementto = obj.AllianceLeagueLevelRequirement;
        if(allianceleaguelevelrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(allianceleaguelevelrequirementto, dest);
            Write(allianceleaguelevelrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.PlayerLeagueLevelRequirementTO playerleaguelevelrequirementto = obj.PlayerLeagueLevelRequirement;
        if(playerleaguelevelrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(playerleaguelevelrequirementto, dest);
            Write(playerleaguelevelrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.TitanRequirementTO titanrequirementto = obj.TitanRequirement;
        if(titanrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(titanrequirementto, dest);
            Write(titanrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.StatRequirementTO statrequirementto = obj.StatRequirement;
        if(statrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(statrequirementto, dest);
            Write(statrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.FreeBuilderRequirementTO freebuilderrequirementto = obj.FreeBuilderRequirement;
        if(freebuilderrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(freebuilderrequirementto, dest);
            Write(freebuilderrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.SquadSelectedRequirementTO squadselectedrequirementto = obj.SquadSelectedRequirement;
        if(squadselectedrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(squadselectedrequirementto, dest);
            Write(squadselectedrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.TutorialGroupRequirementTO tutorialgrouprequirementto = obj.TutorialGroupRequirement;
        if(tutorialgrouprequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(tutorialgrouprequirementto, dest);
            Write(tutorialgrouprequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        // From here on, field numbers keep rising by one for each block.
        WolfConfig.GlobalRequirementTO globalrequirementto = obj.GlobalRequirement;
        if(globalrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(globalrequirementto, dest);
            Write(globalrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.TitanSelectedRequirementTO titanselectedrequirementto = obj.TitanSelectedRequirement;
        if(titanselectedrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(titanselectedrequirementto, dest);
            Write(titanselectedrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.MaterialRequirementTO materialrequirementto = obj.MaterialRequirement;
        if(materialrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(materialrequirementto, dest);
            Write(materialrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.PerkModifierRequirementTO perkmodifierrequirementto = obj.PerkModifierRequirement;
        if(perkmodifierrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(perkmodifierrequirementto, dest);
            Write(perkmodifierrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.QuestStateRequirementTO queststaterequirementto = obj.QuestStateRequirement;
        if(queststaterequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(queststaterequirementto, dest);
            Write(queststaterequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.BattleBoostRequirementTO battleboostrequirementto = obj.BattleBoostRequirement;
        if(battleboostrequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(battleboostrequirementto, dest);
            Write(battleboostrequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        WolfConfig.BattleInactiveRequirementTO battleinactiverequirementto = obj.BattleInactiveRequirement;
        if(battleinactiverequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(battleinactiverequirementto, dest);
            Write(battleinactiverequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        // Field 32 is the last known field. Anything added later needs a new number and a matching
        // case on the reading side.
        WolfConfig.DateTimeRequirementTO datetimerequirementto = obj.DateTimeRequirement;
        if(datetimerequirementto != null)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(datetimerequirementto, dest);
            Write(datetimerequirementto, dest);
            ProtoWriter.EndSubItem(token1, dest);
        }
        // Extension data is appended last, after every known field. Unknown fields read into this
        // template earlier are written back after field 32.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
