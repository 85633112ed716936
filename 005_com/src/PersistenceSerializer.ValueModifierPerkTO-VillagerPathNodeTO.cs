/*
 * Converts four config types to and from the protobuf wire format, field by field, as part of a
 * serializer type model. These types are a value-modifier perk, a 2D vector, a village layout and
 * a villager config, plus a villager path node. Each Write checks that the object is exactly the
 * declared type, emits only fields that differ from their default value, and ends by appending any
 * stored extension data. Each Read loops over field headers until the message ends, creating the
 * target object on first need and merging values into it. Nested messages and repeated fields call
 * back into other Read and Write overloads of the same class.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a ValueModifierPerkTO from the reader, merging into tmp when one is passed or building
    /// a new one otherwise. The result is never null, even for a zero-length message. Only field 1
    /// (perk type) and field 2 (value) are mapped; every other field number is kept as extension
    /// data.
    /// </summary>
    private static com.torvinex.wolf.config.ValueModifierPerkTO Read(com.torvinex.wolf.config.ValueModifierPerkTO tmp, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; any positive number is a field to dispatch.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
            // Unmapped field numbers are not dropped: they are stored on the object's extension
            // data, so a later Write that appends extension data can reproduce them.
            default: {
                if(tmp == null) {
                    com.torvinex.wolf.config.ValueModifierPerkTO zzz;
                    // Every branch builds the object lazily in the same way and registers it with
                    // the reader before assigning any field, so an absent or empty message still
                    // yields a registered instance.
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.ValueModifierPerkTO(), source);
                    tmp = zzz;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)tmp);
                break;
            }
            case 1: {
                if(tmp == null) {
                    com.torvinex.wolf.config.ValueModifierPerkTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.ValueModifierPerkTO(), source);
                    tmp = zzz;
                }
                com.torvinex.wolf.config.PerkModifierType tmp2 = default(com.torvinex.wolf.config.PerkModifierType);
                // The enum arrives as a plain int32 and is translated by an explicit switch, not
                // by a cast. Only raw values 0 through 16 are accepted.
                int raw = source.ReadInt32();
                switch(raw) {
                // Any raw value outside 0..16, for example 17 or -1, reaches this branch, and
                // ThrowEnumException aborts the read instead of storing an undefined enum value.
                default: {
                    source.ThrowEnumException(typeof (com.torvinex.wolf.config.PerkModifierType), raw);
                    break;
                }
                // Worked example: a raw value of 3 selects AllianceMemberCapAdd and a raw value of
                // 16 selects DefensiveHpMultiplierNonAlliance; 0 maps to Unassigned.
                case 0: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.Unassigned;
                    break;
                }
                case 1: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.OffensiveGoldBonus;
                    break;
                }
                case 2: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplier;
                    break;
                }
                case 3: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceMemberCapAdd;
                    break;
                }
                case 4: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceLordCapAdd;
                    break;
                }
                case 5: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceTreasurerCapAdd;
                    break;
                }
                case 6: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceChampionCapAdd;
                    break;
                }
                case 7: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceDefenderCapAdd;
                    break;
                }
                case 8: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus;
                    break;
                }
                case 9: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.OffensivePlatinumBonus;
                    break;
                }
                case 10: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceSquireCapAdd;
                    break;
                }
                case 11: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.AllianceMaxPortalLevel;
                    break;
                }
                case 12: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.DailyElementBonusMana;
                    break;
                }
                case 13: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.ExtraOffensiveSquad;
                    break;
                }
                case 14: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.ExtraDefensiveSquad;
                    break;
                }
                case 15: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.EventCurrencyBonus;
                    break;
                }
                case 16: {
                    tmp2 = com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplierNonAlliance;
                    break;
                }}
                // Assigned only after the switch completes, so a rejected raw value leaves the
                // existing perkType untouched when the throw occurs.
                tmp.perkType = tmp2;
                break;
            }
            case 2: {
                if(tmp == null) {
                    com.torvinex.wolf.config.ValueModifierPerkTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.ValueModifierPerkTO(), source);
                    tmp = zzz;
                }
                // Field 2 is read as a 32-bit float; the reader decodes it according to the wire
                // type carried in the header.
                tmp.value = source.ReadSingle();
                break;
            }}
        }
        // Reached when the message held no fields at all and no instance was passed in, so callers
        // always receive a usable object.
        if(tmp == null) {
            com.torvinex.wolf.config.ValueModifierPerkTO zzz;
            ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.ValueModifierPerkTO(), source);
            tmp = zzz;
        }
        return tmp;
    }
    /// <summary>
    /// Writes a Vector2fTO as up to two fixed32 floats, x as field 1 and y as field 2, followed by
    /// its extension data. tmp must not be null, since GetType is called on it first.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.Vector2fTO tmp, ProtoWriter dest) {
        // Only the exact type is accepted. A derived instance is rejected rather than written,
        // because any extra members it carries would not appear in the output.
        if(tmp.GetType() != typeof (com.torvinex.wolf.config.Vector2fTO)) {
            ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.Vector2fTO), tmp.GetType());
        }
        float a0 = tmp.x;
        // A zero component is omitted, and the reader then leaves the field at whatever the new
        // object holds. Since -0f equals 0f, negative zero is also omitted, while NaN compares
        // unequal to 0f and is always written.
        if(a0 != 0f) {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a0, dest);
        }
        float a1 = tmp.y;
        if(a1 != 0f) {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a1, dest);
        }
        // Unknown fields captured on an earlier Read are written after the known ones, so data
        // from other field numbers survives a read-write cycle.
        ProtoWriter.AppendExtensionData(tmp, dest);
    }
    /// <summary>
    /// Reads x from field 1 and y from field 2 into tmp or a new instance, with unmapped fields
    /// kept as extension data. A missing component keeps its prior value, which is the new object's
    /// initial value when tmp was null.
    /// </summary>
    private static com.torvinex.wolf.config.Vector2fTO Read(com.torvinex.wolf.config.Vector2fTO tmp, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
            default: {
                if(tmp == null) {
                    com.torvinex.wolf.config.Vector2fTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.Vector2fTO(), source);
                    tmp = zzz;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)tmp);
                break;
            }
            case 1: {
                if(tmp == null) {
                    com.torvinex.wolf.config.Vector2fTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.Vector2fTO(), source);
                    tmp = zzz;
                }
                tmp.x = source.ReadSingle();
                break;
            }
            case 2: {
                if(tmp == null) {
                    com.torvinex.wolf.config.Vector2fTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.Vector2fTO(), source);
                    tmp = zzz;
                }
                tmp.y = source.ReadSingle();
                break;
            }}
        }
        if(tmp == null) {
            com.torvinex.wolf.config.Vector2fTO zzz;
            ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.Vector2fTO(), source);
            tmp = zzz;
        }
        return tmp;
    }
    /// <summary>
    /// Writes the entities array of a VillageLayoutTO as repeated field 1, one length-delimited
    /// LayoutEntityTO sub-message per element.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.VillageLayoutTO tmp, ProtoWriter dest) {
        if(tmp.GetType() != typeof (com.torvinex.wolf.config.VillageLayoutTO)) {
            ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.VillageLayoutTO), tmp.GetType());
        }
        {
            // A null array and an empty array both write nothing for field 1. On read, either case
            // leaves entities as whatever the target object already holds.
            List<com.torvinex.wolf.config.LayoutEntityTO> vec = tmp.entities?.ToList();
            if(vec != null) {
                var a0 = vec;
                foreach (var el in a0) {
                    // Each element gets its own header with the same field number rather than one
                    // packed block, which matches the reader's do-while loop over repeated
                    // headers.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested Write so the element is
                    // length-prefixed; the token pairs the two calls and must be passed back
                    // unchanged.
                    SubItemToken tok0 = ProtoWriter.StartSubItem(el, dest);
                    Write(el, dest);
                    ProtoWriter.EndSubItem(tok0, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(tmp, dest);
    }
    /// <summary>
    /// Reads a VillageLayoutTO, collecting every field-1 sub-message into the entities array and
    /// keeping unmapped fields as extension data.
    /// </summary>
    private static com.torvinex.wolf.config.VillageLayoutTO Read(com.torvinex.wolf.config.VillageLayoutTO tmp, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
            default: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillageLayoutTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillageLayoutTO(), source);
                    tmp = zzz;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)tmp);
                break;
            }
            case 1: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillageLayoutTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillageLayoutTO(), source);
                    tmp = zzz;
                }
                // The existing array is copied into a list and extended, not replaced. If field 1
                // appears in two separate runs, for example 2 entities then 3 entities, the result
                // has all 5 entities in arrival order.
                var vec = tmp.entities?.ToList();
                if(vec == null) {
                    vec = new List<com.torvinex.wolf.config.LayoutEntityTO>();
                }
                // The first element's header has already been consumed by the outer loop.
                // TryReadFieldHeader then consumes further headers only while they repeat the same
                // field number, so a different field ends the run and falls back to the outer
                // switch.
                int fieldNumber0 = source.FieldNumber; do {
                    SubItemToken tok0 = ProtoReader.StartSubItem(source);
                    // Passing null makes the nested Read construct a fresh LayoutEntityTO for each
                    // element, reading it only within the bounds set by StartSubItem.
                    com.torvinex.wolf.config.LayoutEntityTO item = Read((com.torvinex.wolf.config.LayoutEntityTO)null, source);
                    ProtoReader.EndSubItem(tok0, source);
                    vec.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber0)); if (vec != null) tmp.entities = vec.ToArray();
                break;
            }}
        }
        if(tmp == null) {
            com.torvinex.wolf.config.VillageLayoutTO zzz;
            ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillageLayoutTO(), source);
            tmp = zzz;
        }
        return tmp;
    }
    /// <summary>
    /// Writes a VillagerConfigTO: nine string fields and one float, with field numbers 1 to 5 and 7
    /// to 11, then extensions as repeated field 200, then extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.VillagerConfigTO tmp, ProtoWriter dest) {
        if(tmp.GetType() != typeof (com.torvinex.wolf.config.VillagerConfigTO)) {
            ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.VillagerConfigTO), tmp.GetType());
        }
        string a0 = tmp.basicVillager;
        // Both null and empty strings are skipped, so an empty name is never sent. On read, such a
        // field keeps the target object's existing value, which need not be an empty string.
        if (a0 != null && !(a0 == "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(a0, dest);
        }
        string a1 = tmp.builderVillager;
        if (a1 != null && !(a1 == "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(a1, dest);
        }
        string a2 = tmp.traderVillager;
        if (a2 != null && !(a2 == "")) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(a2, dest);
        }
        string a3 = tmp.minerVillager;
        if (a3 != null && !(a3 == "")) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(a3, dest);
        }
        string a4 = tmp.petVillager;
        if (a4 != null && !(a4 == "")) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(a4, dest);
        }
        // The float ratio uses field 7, and field 6 is never written here, so the numbering has a
        // gap. Zero is omitted like the other float defaults.
        float a5 = tmp.villagerToBuildingRatio;
        if(a5 != 0f) {
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a5, dest);
        }
        string a6 = tmp.celebrateAbility;
        if (a6 != null && !(a6 == "")) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(a6, dest);
        }
        string a7 = tmp.preyAbility;
        if (a7 != null && !(a7 == "")) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(a7, dest);
        }
        string a8 = tmp.talkAbility;
        if (a8 != null && !(a8 == "")) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(a8, dest);
        }
        string a9 = tmp.longCelebrateAbility;
        if (a9 != null && !(a9 == "")) {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            ProtoWriter.WriteString(a9, dest);
        }
        {
            // Each key/value pair is written as its own length-delimited sub-message under field
            // 200, using the StringKeyStringValuePair overload of Write.
            List<com.torvinex.wolf.config.StringKeyStringValuePair> vec = tmp.extensions?.ToList();
            if(vec != null) {
                foreach (var el in vec) {
                    ProtoWriter.WriteFieldHeader(200, WireType.String, dest);
                    SubItemToken tok0 = ProtoWriter.StartSubItem(el, dest);
                    Write(el, dest);
                    ProtoWriter.EndSubItem(tok0, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(tmp, dest);
    }
    /// <summary>
    /// Reads a VillagerConfigTO, merging string, float and extension-list fields into tmp or a new
    /// instance. Strings overwrite earlier values, while extensions accumulate across repeated
    /// runs.
    /// </summary>
    private static com.torvinex.wolf.config.VillagerConfigTO Read(com.torvinex.wolf.config.VillagerConfigTO tmp, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
            // Field 6 has no case, so if it appears in the input it is kept as extension data
            // together with any other unknown numbers.
            default: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)tmp);
                break;
            }
            case 1: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                // The null check means a field is only overwritten when the reader produced a
                // string; a field that is present always replaces the previous value, including
                // with an empty string.
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.basicVillager = tmp2;
                }
                break;
            }
            case 2: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.builderVillager = tmp2;
                }
                break;
            }
            case 3: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.traderVillager = tmp2;
                }
                break;
            }
            case 4: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.minerVillager = tmp2;
                }
                break;
            }
            case 5: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.petVillager = tmp2;
                }
                break;
            }
            case 7: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                // A repeated field 7 simply overwrites, so the last occurrence in the stream wins.
                tmp.villagerToBuildingRatio = source.ReadSingle();
                break;
            }
            case 8: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.celebrateAbility = tmp2;
                }
                break;
            }
            case 9: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.preyAbility = tmp2;
                }
                break;
            }
            case 10: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.talkAbility = tmp2;
                }
                break;
            }
            case 11: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.longCelebrateAbility = tmp2;
                }
                break;
            }
            case 200: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerConfigTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
                    tmp = zzz;
                }
                // Same merge-and-loop pattern as the layout entities: new pairs are appended after
                // any already on the object, and each group is flushed back to an array.
                var vec = tmp.extensions?.ToList();
                if(vec == null) {
                    vec = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                }
                int fieldNumber0 = source.FieldNumber; do {
                    SubItemToken tok0 = ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                    ProtoReader.EndSubItem(tok0, source);
                    vec.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber0)); if (vec != null) tmp.extensions = vec.ToArray();
                break;
            }}
        }
        if(tmp == null) {
            com.torvinex.wolf.config.VillagerConfigTO zzz;
            ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerConfigTO(), source);
            tmp = zzz;
        }
        return tmp;
    }
    /// <summary>
    /// Writes a VillagerPathNodeTO. Several fields are compared against non-zero defaults (posRange
    /// 0.25, abilityChance 1, priorityPaths 1), so only values that differ from those defaults are
    /// emitted.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.VillagerPathNodeTO tmp, ProtoWriter dest) {
        if(tmp.GetType() != typeof (com.torvinex.wolf.config.VillagerPathNodeTO)) {
            ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.VillagerPathNodeTO), tmp.GetType());
        }
        string a0 = tmp.id;
        // Unlike the config strings, id is skipped only when null, so an empty id is still written
        // as field 1 with zero length.
        if (a0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(a0, dest);
        }
        float a1 = tmp.x;
        if(a1 != 0f) {
            // Coordinates start at field 3 and field 2 is not used. z is field 13, so the field
            // numbers do not follow the x, y, z order of the names.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a1, dest);
        }
        float a2 = tmp.y;
        if(a2 != 0f) {
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a2, dest);
        }
        float a3 = tmp.facing;
        if(a3 != 0f) {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a3, dest);
        }
        {
            // Links are written as repeated field 6, one string header per element; a null or
            // empty array writes nothing.
            List<string> vec = tmp.links?.ToList();
            if(vec != null) {
                foreach (string el in vec) {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    ProtoWriter.WriteString(el, dest);
                }
            }
        }
        bool a4 = tmp.entry;
        // Booleans are written as varints only when true; false is the omitted default, and the
        // reader leaves it at the object's current value.
        if(a4 != false) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(a4, dest);
        }
        bool a5 = tmp.returnable;
        if(a5 != false) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(a5, dest);
        }
        float a6 = tmp.posRange;
        // Omitted when equal to 0.25. The reader assigns nothing when the field is absent, so a
        // round trip returns 0.25 only if the target object already holds that value.
        if(a6 != 0.25f) {
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a6, dest);
        }
        {
            List<string> vec = tmp.abilities?.ToList();
            if(vec != null) {
                foreach (string el in vec) {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                    ProtoWriter.WriteString(el, dest);
                }
            }
        }
        float a7 = tmp.abilityChance;
        // Default of 1: a chance of exactly 1f is not sent, and any other value, including 0f, is
        // written.
        if(a7 != 1f) {
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a7, dest);
        }
        int a8 = tmp.priorityPaths;
        // Written with zigzag encoding as a signed varint, so small negative numbers stay short:
        // -1 becomes 1 and 2 becomes 4 on the wire. The value 1 is omitted as the default.
        if(a8 != 1) {
            ProtoWriter.WriteFieldHeader(12, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(a8, dest);
        }
        float a9 = tmp.z;
        if(a9 != 0f) {
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(a9, dest);
        }
        {
            // Extensions use the same field 200 and sub-message layout as in VillagerConfigTO, so
            // both types share the pair reader and writer.
            List<com.torvinex.wolf.config.StringKeyStringValuePair> vec = tmp.extensions?.ToList();
            if(vec != null) {
                foreach (var el in vec) {
                    ProtoWriter.WriteFieldHeader(200, WireType.String, dest);
                    SubItemToken tok0 = ProtoWriter.StartSubItem(el, dest);
                    Write(el, dest);
                    ProtoWriter.EndSubItem(tok0, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(tmp, dest);
    }
    /// <summary>
    /// Reads a VillagerPathNodeTO, mapping fields 1 and 3 through 13 plus 200. Repeated string and
    /// pair fields are appended to existing arrays, and scalars are overwritten by the last
    /// occurrence.
    /// </summary>
    private static com.torvinex.wolf.config.VillagerPathNodeTO Read(com.torvinex.wolf.config.VillagerPathNodeTO tmp, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
            // Field number 2 and any other unmapped number end up here and are kept as extension
            // data.
            default: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)tmp);
                break;
            }
            case 1: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                string tmp2 = source.ReadString();
                if(tmp2 != null) {
                    tmp.id = tmp2;
                }
                break;
            }
            case 3: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                tmp.x = source.ReadSingle();
                break;
            }
            case 4: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                tmp.y = source.ReadSingle();
                break;
            }
            case 5: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                tmp.facing = source.ReadSingle();
                break;
            }
            case 6: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                var vec = tmp.links?.ToList();
                if(vec == null) {
                    vec = new List<string>();
                }
                // Each string read is added in order, and consecutive field-6 headers are consumed
                // without returning to the outer switch. A later separate run of field 6 extends
                // the same array.
                int fieldNumber0 = source.FieldNumber; do {
                    vec.Add(source.ReadString());
                } while (source.TryReadFieldHeader(fieldNumber0)); if (vec != null) tmp.links = vec.ToArray();
                break;
            }
            case 7: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                // Any present value is assigned, so a stream that explicitly carries false
                // overrides a true already on the object.
                tmp.entry = source.ReadBoolean();
                break;
            }
            case 8: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                tmp.returnable = source.ReadBoolean();
                break;
            }
            case 9: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                // Only an explicit field 9 changes posRange; when it is absent, the object's
                // existing value stands in for the 0.25 default that Write omitted.
                tmp.posRange = source.ReadSingle();
                break;
            }
            case 10: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                var vec = tmp.abilities?.ToList();
                if(vec == null) {
                    vec = new List<string>();
                }
                int fieldNumber0 = source.FieldNumber; do {
                    vec.Add(source.ReadString());
                } while (source.TryReadFieldHeader(fieldNumber0)); if (vec != null) tmp.abilities = vec.ToArray();
                break;
            }
            case 11: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                tmp.abilityChance = source.ReadSingle();
                break;
            }
            case 12: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                // The hint tells the reader that the int32 is zigzag-encoded to match the
                // SignedVariant header written by Write. Without it, a negative value such as -1
                // would decode as a different number.
                source.Hint(WireType.SignedVariant);
                tmp.priorityPaths = source.ReadInt32();
                break;
            }
            case 13: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                tmp.z = source.ReadSingle();
                break;
            }
            case 200: {
                if(tmp == null) {
                    com.torvinex.wolf.config.VillagerPathNodeTO zzz;
                    ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
                    tmp = zzz;
                }
                // Pairs are appended to any already present and read one sub-message at a time,
                // each bounded by its own StartSubItem and EndSubItem token.
                var vec = tmp.extensions?.ToList();
                if(vec == null) {
                    vec = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                }
                int fieldNumber0 = source.FieldNumber; do {
                    SubItemToken tok0 = ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                    ProtoReader.EndSubItem(tok0, source);
                    vec.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber0)); if (vec != null) tmp.extensions = vec.ToArray();
                break;
            }}
        }
        // An empty node message with no instance supplied still produces a registered object, so
        // callers receive a non-null result.
        if(tmp == null) {
            com.torvinex.wolf.config.VillagerPathNodeTO zzz;
            ProtoReader.NoteObject(zzz = new com.torvinex.wolf.config.VillagerPathNodeTO(), source);
            tmp = zzz;
        }
        return tmp;
    }
}
