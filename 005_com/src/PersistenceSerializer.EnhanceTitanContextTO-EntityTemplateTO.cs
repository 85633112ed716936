using System;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;
using com.torvinex.wolf.config;

#pragma warning disable 1591

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Reads an EnhanceTitanContextTO. Field 1 holds canClickEnhance, and a later occurrence
    /// overwrites an earlier one.
    /// </summary>
    private static EnhanceTitanContextTO Read(EnhanceTitanContextTO obj, ProtoReader reader)
    {
        // Holds the decoded value before it is stored. An unknown tag throws, so this default is
        // never what gets assigned.
        BooleanOrDontCare tmpBooleanOrDontCare = default(BooleanOrDontCare);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created lazily on the first field and registered with the
                    // reader before it is filled in. Every case repeats this because any field may
                    // arrive first.
                    if (obj == null)
                    {
                        object created = new EnhanceTitanContextTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(created, reader);
                        obj = (EnhanceTitanContextTO)created;
                    }

                    EnhanceTitanContextTO target = obj;
                    // Wire values are 0 for False, 1 for True and 2 for DontCare. Anything else
                    // throws. Stored data depends on these numbers, so they must not be reordered.
                    int tag = reader.ReadInt32();
                    if (tag != 0)
                    {
                        if (tag != 1)
                        {
                            if (tag == 2)
                            {
                                tmpBooleanOrDontCare = BooleanOrDontCare.DontCare;
                            }
                            else
                            {
                                reader.ThrowEnumException(typeof(BooleanOrDontCare), tag);
                            }
                        }
                        else
                        {
                            tmpBooleanOrDontCare = BooleanOrDontCare.True;
                        }
                    }
                    else
                    {
                        tmpBooleanOrDontCare = BooleanOrDontCare.False;
                    }
                    target.canClickEnhance = tmpBooleanOrDontCare;
                    continue;
            }
            if (obj == null)
            {
                object createdForExtension = new EnhanceTitanContextTO();
                // note: type matches, not null
                ProtoReader.NoteObject(createdForExtension, reader);
                obj = (EnhanceTitanContextTO)createdForExtension;
            }
            // Only field 1 is known. Everything else is kept as extension data for the next write.
            reader.AppendExtensionData(obj);
        }
        // An empty message, or one that is only a header, still returns a new instance and never
        // null.
        if (obj == null)
        {
            object result = new EnhanceTitanContextTO();
            // note: type matches, not null
            ProtoReader.NoteObject(result, reader);
            obj = (EnhanceTitanContextTO)result;
        }
        return obj;
    }

    /// <summary>
    /// The enum is written as a single field 1. Any value other than the two known ones throws
    /// instead of writing an unknown number.
    /// </summary>
    private static void Write(EntityEventType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        EntityEventType enumValueToBeSerialized = obj;
        // AddLootToCamp is written as 0 and RemoveLootFromCamp as 1, and any other value throws.
        // The field header is always written, even for 0, because this enum is the whole message
        // here rather than a defaulted member.
        if (enumValueToBeSerialized != EntityEventType.Killed)
        {
            if (enumValueToBeSerialized != EntityEventType.Selected)
            {
                ProtoWriter.ThrowEnumException(writer, obj);
            }
            else
            {
                ProtoWriter.WriteInt32(1, writer);
            }
        }
        else
        {
            ProtoWriter.WriteInt32(0, writer);
        }
    }

    private static EntityEventType Read(EntityEventType obj, ProtoReader reader)
    {
        // The inverse of the writer above: 0 maps to AddLootToCamp and 1 to RemoveLootFromCamp.
        // The incoming obj is ignored.
        EntityEventType result = default(EntityEventType);
        int value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                result = EntityEventType.Killed;
                break;
            case 1:
                result = EntityEventType.Selected;
                break;
            default:
                reader.ThrowEnumException(typeof(EntityEventType), value);
                break;
        }
        return result;
    }

    private static void Write(EntitySelectorTO obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance throws instead of being written
        // without its extra members.
        if (obj.GetType() != typeof(EntitySelectorTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EntitySelectorTO), obj.GetType());
        }
        string text = obj.entityId;
        // Null and empty strings are both skipped, so after a round trip an empty entityId comes
        // back as whatever the constructor leaves.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        text = obj.templateId;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        BuildingSelectorTO building = obj.building;
        if (building != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(building, writer);
            Write(building, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured on read are written back last. This keeps data from other field
        // numbers through a load and save.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fields 1 and 2 hold strings and field 5 holds a nested building selector. Fields 3 and 4 are
    /// not handled, so they are kept as extension data.
    /// </summary>
    private static EntitySelectorTO Read(EntitySelectorTO obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object createdForEntityId = new EntitySelectorTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForEntityId, reader);
                        obj = (EntitySelectorTO)createdForEntityId;
                    }

                    EntitySelectorTO entityIdTarget = obj;
                    string text = reader.ReadString();
                    // A null string never overwrites the current value. An empty string from the
                    // wire does.
                    if (text != null)
                    {
                        entityIdTarget.entityId = text;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        object createdForTemplateId = new EntitySelectorTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForTemplateId, reader);
                        obj = (EntitySelectorTO)createdForTemplateId;
                    }

                    EntitySelectorTO templateIdTarget = obj;
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        templateIdTarget.templateId = text2;
                        continue;
                    }
                    continue;
                case 5:
                    if (obj == null)
                    {
                        object createdForBuilding = new EntitySelectorTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForBuilding, reader);
                        obj = (EntitySelectorTO)createdForBuilding;
                    }

                    EntitySelectorTO buildingTarget = obj;
                    // The existing building is passed in, so a later field 5 merges into it
                    // instead of replacing it.
                    BuildingSelectorTO existingBuilding = obj.building;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    BuildingSelectorTO building = Read(existingBuilding, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The building is only replaced when the nested Read returns one. Those Reads
                    // in this file always return an instance.
                    if (building != null)
                    {
                        buildingTarget.building = building;
                        continue;
                    }
                    continue;
            }
            if (obj == null)
            {
                object createdForExtension = new EntitySelectorTO();
                // note: type matches, not null
                ProtoReader.NoteObject(createdForExtension, reader);
                obj = (EntitySelectorTO)createdForExtension;
            }
            // Any field number not handled above is kept as extension data instead of being
            // dropped, and the object is created first so it has somewhere to go.
            reader.AppendExtensionData(obj);
        }
        // Ensures a non-null result even when the stream held no fields for this message.
        if (obj == null)
        {
            object result = new EntitySelectorTO();
            // note: type matches, not null
            ProtoReader.NoteObject(result, reader);
            obj = (EntitySelectorTO)result;
        }
        return obj;
    }

    private static void Write(EntityStatTO obj, ProtoWriter writer)
    {
        // Exact-type check, as for the other records. A subclass instance throws here.
        if (obj.GetType() != typeof(EntityStatTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EntityStatTO), obj.GetType());
        }
        string text = obj.name;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        text = obj.icon;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // Floats equal to 0 are skipped, so 0 and a missing field read the same way. Negative zero
        // also compares equal to 0f and is dropped.
        float num = obj.value;
        if (num != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num, writer);
        }
        text = obj.textValue;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        num = obj.maxValue;
        if (num != 0f)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num, writer);
        }
        EntityStatType type = obj.type;
        // PrimarySpecialization is the value left off the wire, so a missing field 6 stands for
        // it. The case for it in the switch below is never reached from this branch.
        if (type != EntityStatType.Number)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            EntityStatType enumValueToBeSerialized = type;
            // Wire numbers for EntityStatType start at 1, not 0: PrimarySpecialization is 1 and
            // MetaPerkFixed is 7. They must stay in step with both Read methods and with the
            // standalone Write for this enum. Any value outside the seven throws.
            switch (enumValueToBeSerialized)
            {
                case EntityStatType.Number:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case EntityStatType.Seconds:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case EntityStatType.EntityStatType3:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
#if SERIALIZER_011_SHAPES // EntityStatType.Number repeats label value 1 after the enum remap; the first case is kept
                case EntityStatType.Number:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
#endif
                case EntityStatType.EntityStatType5:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case EntityStatType.EntityStatType6:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case EntityStatType.EntityStatType7:
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        text = obj.tooltip;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        List<EntityStatTO> subStats = obj.subStats;
        if (subStats != null)
        {
            List<EntityStatTO> list = subStats;
            // Each sub-stat is written recursively as its own length-prefixed field 8. A null list
            // and an empty list both emit nothing.
            foreach (EntityStatTO entityStatTO in list)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(entityStatTO, writer);
                Write(entityStatTO, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Booleans are written only when true. A missing field 9 or 10 therefore has to mean
        // false.
        bool flag = obj.modifiedByEffect;
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        flag = obj.lessIsBetter;
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static EntityStatTO Read(EntityStatTO obj, ProtoReader reader)
    {
        // Holds the decoded enum until it is assigned. Its default never reaches the object,
        // because an unknown tag throws first.
        EntityStatType tmpEntityStatType = default(EntityStatType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object createdForName = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForName, reader);
                        obj = (EntityStatTO)createdForName;
                    }

                    EntityStatTO nameTarget = obj;
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        nameTarget.name = text;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        object createdForIcon = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForIcon, reader);
                        obj = (EntityStatTO)createdForIcon;
                    }

                    EntityStatTO iconTarget = obj;
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        iconTarget.icon = text2;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        object createdForValue = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForValue, reader);
                        obj = (EntityStatTO)createdForValue;
                    }
                    // Reads a raw 4-byte float, matching the Fixed32 header the writer uses for
                    // field 3.
                    obj.value = reader.ReadSingle();
                    continue;
                case 4:
                    if (obj == null)
                    {
                        object createdForTextValue = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForTextValue, reader);
                        obj = (EntityStatTO)createdForTextValue;
                    }

                    EntityStatTO textValueTarget = obj;
                    string text3 = reader.ReadString();
                    if (text3 != null)
                    {
                        textValueTarget.textValue = text3;
                        continue;
                    }
                    continue;
                case 5:
                    if (obj == null)
                    {
                        object createdForMaxValue = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForMaxValue, reader);
                        obj = (EntityStatTO)createdForMaxValue;
                    }
                    obj.maxValue = reader.ReadSingle();
                    continue;
                case 6:
                    if (obj == null)
                    {
                        object createdForType = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForType, reader);
                        obj = (EntityStatTO)createdForType;
                    }

                    EntityStatTO typeTarget = obj;
                    // The same 1 to 7 mapping as the writer. Any other number, 0 included, throws
                    // rather than falling back to a default.
                    int tag = reader.ReadInt32();
                    if (tag != 1)
                    {
                        if (tag != 2)
                        {
                            if (tag != 3)
                            {
                                if (tag != 4)
                                {
                                    if (tag != 5)
                                    {
                                        if (tag != 6)
                                        {
                                            if (tag == 7)
                                            {
                                                tmpEntityStatType = EntityStatType.EntityStatType7;
                                            }
                                            else
                                            {
                                                reader.ThrowEnumException(typeof(EntityStatType), tag);
                                            }
                                        }
                                        else
                                        {
                                            tmpEntityStatType = EntityStatType.EntityStatType6;
                                        }
                                    }
                                    else
                                    {
                                        tmpEntityStatType = EntityStatType.EntityStatType5;
                                    }
                                }
                                else
                                {
                                    tmpEntityStatType = EntityStatType.Number;
                                }
                            }
                            else
                            {
                                tmpEntityStatType = EntityStatType.EntityStatType3;
                            }
                        }
                        else
                        {
                            tmpEntityStatType = EntityStatType.Seconds;
                        }
                    }
                    else
                    {
                        tmpEntityStatType = EntityStatType.Number;
                    }
                    typeTarget.type = tmpEntityStatType;
                    continue;
                case 7:
                    if (obj == null)
                    {
                        object createdForTooltip = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForTooltip, reader);
                        obj = (EntityStatTO)createdForTooltip;
                    }

                    EntityStatTO tooltipTarget = obj;
                    string text4 = reader.ReadString();
                    if (text4 != null)
                    {
                        tooltipTarget.tooltip = text4;
                        continue;
                    }
                    continue;
                case 8:
                    if (obj == null)
                    {
                        object createdForSubStats = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForSubStats, reader);
                        obj = (EntityStatTO)createdForSubStats;
                    }

                    List<EntityStatTO> subStatList = obj.subStats;
                    if (subStatList == null)
                    {
                        subStatList = new List<EntityStatTO>();
                    }
                    // Repeated sub-stats are written as one field-8 entry per item. This loop
                    // takes each run of consecutive field-8 headers in one pass, and each item is
                    // read into a fresh instance.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<EntityStatTO> currentList = subStatList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create its own EntityStatTO. A nested
                        // message with no fields still yields a non-null element.
                        EntityStatTO subStat = Read((EntityStatTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        currentList.Add(subStat);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                case 9:
                    if (obj == null)
                    {
                        object createdForModifiedByEffect = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForModifiedByEffect, reader);
                        obj = (EntityStatTO)createdForModifiedByEffect;
                    }
                    obj.modifiedByEffect = reader.ReadBoolean();
                    continue;
                case 10:
                    if (obj == null)
                    {
                        object createdForLessIsBetter = new EntityStatTO();
                        // note: type matches, not null
                        ProtoReader.NoteObject(createdForLessIsBetter, reader);
                        obj = (EntityStatTO)createdForLessIsBetter;
                    }
                    obj.lessIsBetter = reader.ReadBoolean();
                    continue;
            }
            if (obj == null)
            {
                object createdForExtension = new EntityStatTO();
                // note: type matches, not null
                ProtoReader.NoteObject(createdForExtension, reader);
                obj = (EntityStatTO)createdForExtension;
            }
            // Unknown fields, including any field numbers added elsewhere later, are stored on the
            // object so that Write can append them again.
            reader.AppendExtensionData(obj);
        }
        // An empty sub-message still yields a fresh EntityStatTO with constructor defaults.
        if (obj == null)
        {
            object result = new EntityStatTO();
            // note: type matches, not null
            ProtoReader.NoteObject(result, reader);
            obj = (EntityStatTO)result;
        }
        return obj;
    }

    /// <summary>
    /// The enum is written as a message of its own, in field 1, with no default skip. Every value,
    /// PrimarySpecialization included, gets a header.
    /// </summary>
    private static void Write(EntityStatType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        EntityStatType enumValueToBeSerialized = obj;
        switch (enumValueToBeSerialized)
        {
            case EntityStatType.Number:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case EntityStatType.Seconds:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case EntityStatType.EntityStatType3:
                ProtoWriter.WriteInt32(3, writer);
                break;
#if SERIALIZER_011_SHAPES // EntityStatType.Number repeats label value 1 after the enum remap; the first case is kept
            case EntityStatType.Number:
                ProtoWriter.WriteInt32(4, writer);
                break;
#endif
            case EntityStatType.EntityStatType5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case EntityStatType.EntityStatType6:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case EntityStatType.EntityStatType7:
                ProtoWriter.WriteInt32(7, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }

    /// <summary>
    /// Mirrors the standalone EntityStatType writer. The incoming obj is ignored, and unknown
    /// numbers throw.
    /// </summary>
    private static EntityStatType Read(EntityStatType obj, ProtoReader reader)
    {
        EntityStatType result = default(EntityStatType);
        int value = reader.ReadInt32();
        switch (value)
        {
            case 1:
                result = EntityStatType.Number;
                break;
            case 2:
                result = EntityStatType.Seconds;
                break;
            case 3:
                result = EntityStatType.EntityStatType3;
                break;
            case 4:
                result = EntityStatType.Number;
                break;
            case 5:
                result = EntityStatType.EntityStatType5;
                break;
            case 6:
                result = EntityStatType.EntityStatType6;
                break;
            case 7:
                result = EntityStatType.EntityStatType7;
                break;
            default:
                reader.ThrowEnumException(typeof(EntityStatType), value);
                break;
        }
        return result;
    }

    private static void Write(EntityTemplateTO obj, ProtoWriter writer)
    {
        // Exact-type check. A subclass of EntityTemplateTO throws instead of being silently cut
        // down.
        if (obj.GetType() != typeof(EntityTemplateTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EntityTemplateTO), obj.GetType());
        }
        // Ints use SignedVariant (zigzag), so small negative values stay short. The reader must
        // decode field 1 the same way.
        int num = obj.hp;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        float num2 = obj.speed;
        if (num2 != 0f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        num2 = obj.physicalRadius;
        if (num2 != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        string text = obj.upgradePath;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        num = obj.level;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.upgradeSecs;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        text = obj.requirement;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // Nested resources are length-prefixed sub-items and are left out when null. cost uses
        // field 8 and extraCost uses field 21.
        ResourceTO cost = obj.cost;
        if (cost != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(cost, writer);
            Write(cost, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        text = obj.name;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // Each tag is written as a separate field-10 entry in list order. A null list and an empty
        // list both produce nothing.
        List<string> tags = obj.tags;
        if (tags != null)
        {
            List<string> list = tags;
            foreach (string current in list)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(current, writer);
            }
        }
        List<EntityStatTO> stats = obj.stats;
        if (stats != null)
        {
            List<EntityStatTO> list2 = stats;
            foreach (EntityStatTO entityStatTO in list2)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(entityStatTO, writer);
                Write(entityStatTO, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        text = obj.description;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        num2 = obj.threat;
        // threat is skipped when it equals 1, not 0. A threat of 0 is therefore written out, and a
        // reader that finds field 13 missing must treat it as 1. If you change this default, the
        // reader side has to agree, or stored records will read back with the wrong threat.
        if (num2 != 1f)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(num2, writer);
        }
        // Field numbers jump from 13 to 18 and later to 100. Numbers in between are not used here,
        // and any found on read end up as extension data.
        text = obj.specialityText;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        text = obj.soundKey;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        text = obj.prefab;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ResourceTO extraCost = obj.extraCost;
        if (extraCost != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(extraCost, writer);
            Write(extraCost, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // passiveEffects, abilities and abilitiesOnDestroy each use their own field (100, 101 and
        // 102). Order is kept within each list.
        List<string> passiveEffects = obj.passiveEffects;
        if (passiveEffects != null)
        {
            List<string> list = passiveEffects;
            foreach (string current2 in list)
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                ProtoWriter.WriteString(current2, writer);
            }
        }
        List<string> abilities = obj.abilities;
        if (abilities != null)
        {
            List<string> list2 = abilities;
            foreach (string current3 in list2)
            {
                ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
                ProtoWriter.WriteString(current3, writer);
            }
        }
        List<string> abilitiesOnDestroy = obj.abilitiesOnDestroy;
        if (abilitiesOnDestroy != null)
        {
            List<string> list = abilitiesOnDestroy;
            foreach (string current4 in list)
            {
                ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
                ProtoWriter.WriteString(current4, writer);
            }
        }
        text = obj.feedbackLayer;
        // feedbackLayer is skipped both when it is null and when it equals "default". An empty
        // string is written out. A missing field 103 has to mean "default" for a round trip to
        // keep the value.
        if (text != null && text != "default")
        {
            ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
