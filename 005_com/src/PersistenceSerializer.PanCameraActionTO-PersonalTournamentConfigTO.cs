/*
 * Serializes and deserializes several configuration objects to and from the protocol buffers wire
 * format, using protobuf-net's ProtoReader and ProtoWriter inside one part of a partial TypeModel.
 * Each Write first requires the object to be exactly its declared type. It then emits known fields
 * under fixed field numbers, skipping null values (and, for most strings, empty ones), writes
 * nested objects as length-delimited sub-items through another Write overload, and ends by
 * appending any preserved unknown fields. Each Read loops over field headers until the message
 * ends and creates its object lazily, registering it with the reader. When the caller passes an
 * existing instance, the stream is merged into that instance. The field numbers in a Write must
 * match the ones its Read dispatches on, and every nested call is bracketed by a
 * StartSubItem/EndSubItem pair that shares one token.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Merges a PanCameraActionTO from the reader into instance, or into a new object when instance
    /// is null. Floats x, y and seconds come from fields 2, 3 and 5, and the nested selector comes
    /// from field 4. Any other field number is kept as extension data. The method always returns a
    /// non-null object.
    /// </summary>
    private static global::com.torvinex.wolf.config.PanCameraActionTO Read(global::com.torvinex.wolf.config.PanCameraActionTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop. Each pass consumes exactly one field.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested "not equal" checks act as the dispatch. A header falls inward until it
            // matches, so field 5 lands in the innermost else, and a number matching none of 2, 3,
            // 4 or 5 reaches the unknown-field branch.
            if (num != 2)
            {
                if (num != 3)
                {
                    if (num != 4)
                    {
                        if (num != 5)
                        {
                            // An unknown field number is not an error.
                            if (instance == null)
                            {
                                // The object is created only when a field first needs it.
                                // NoteObject registers it with the reader immediately after
                                // construction, before any nested read can run, and every creation
                                // site below repeats the same pair.
                                instance = new global::com.torvinex.wolf.config.PanCameraActionTO();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // AppendExtensionData stores the raw field on the object, so a later
                            // Write that calls ProtoWriter.AppendExtensionData can emit it again
                            // unchanged.
                            reader.AppendExtensionData(instance);
                        }
                        else
                        {
                            if (instance == null)
                            {
                                instance = new global::com.torvinex.wolf.config.PanCameraActionTO();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // ReadSingle decodes a 32-bit float. If field 5 appears twice, the
                            // later value overwrites the earlier one.
                            instance.seconds = reader.ReadSingle();
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            instance = new global::com.torvinex.wolf.config.PanCameraActionTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        global::com.torvinex.wolf.config.PanCameraActionTO pCameraActionTO = instance;
                        // The current selector is handed to the nested Read, which merges incoming
                        // fields into it instead of replacing it. If selector is null, the nested
                        // Read builds a fresh EntitySelectorTO.
                        global::com.torvinex.wolf.config.EntitySelectorTO selector = instance.selector;
                        // StartSubItem limits the reader to the length-prefixed nested message.
                        // EndSubItem with the same token restores the outer position; if the pair
                        // is unbalanced, the outer fields that follow are read from the wrong
                        // offset.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::com.torvinex.wolf.config.EntitySelectorTO entitySelectorTO = global::PersistenceSerializer.Read(selector, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Only a non-null result is assigned, so this branch never clears a
                        // selector that is already set.
                        if (entitySelectorTO != null)
                        {
                            pCameraActionTO.selector = entitySelectorTO;
                        }
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.wolf.config.PanCameraActionTO();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    instance.y = reader.ReadSingle();
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new global::com.torvinex.wolf.config.PanCameraActionTO();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                instance.x = reader.ReadSingle();
            }
        }
        // A message with no fields at all, such as an empty sub-item, still produces a new object
        // rather than null.
        if (instance == null)
        {
            instance = new global::com.torvinex.wolf.config.PanCameraActionTO();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PatternLayerTO as follows: id at field 1, image at field 2, each extension pair as
    /// its own sub-message at field 1000, and finally the preserved unknown fields.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.PatternLayerTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        // A subclass could carry fields this method never writes. It is therefore rejected through
        // ThrowUnexpectedSubtype instead of being silently shortened.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.PatternLayerTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.PatternLayerTO), instance.GetType());
        }
        string text = instance.id;
        // Only null suppresses id, so an empty id is still written as a zero-length string and
        // reads back as "". By contrast, image skips both null and "", so an empty image is absent
        // on the wire.
        if (text != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.image;
        if (text2 != null && !(text2 == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text2, writer);
        }
        // A null extensions array writes nothing. Otherwise each pair gets its own field-1000
        // entry, so an array of three pairs produces three consecutive headers.
        List<global::com.torvinex.wolf.config.StringKeyStringValuePair> text3 = instance.extensions?.ToList();
        if (text3 != null)
        {
            List<global::com.torvinex.wolf.config.StringKeyStringValuePair> obj = text3;
            foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair current in obj)
            {
                // Each pair is length-delimited (WireType.String). StartSubItem reserves room for
                // the length prefix, and EndSubItem fills it in once the nested Write has emitted
                // the pair's bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                global::PersistenceSerializer.Write(current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields captured by an earlier Read are written after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Merges a PatternLayerTO from the reader: field 1 goes to id, field 2 to image, and each
    /// field 1000 adds an extension pair. Any other number is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.PatternLayerTO Read(global::com.torvinex.wolf.config.PatternLayerTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 1000)
                    {
                        if (instance == null)
                        {
                            instance = new global::com.torvinex.wolf.config.PatternLayerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData(instance);
                    }
                    else
                    {
                        if (instance == null)
                        {
                            instance = new global::com.torvinex.wolf.config.PatternLayerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        // The list starts from the array already on the object, so pairs
                        // accumulate. For example, an instance holding 2 pairs that reads 3 more
                        // ends with 5, with the old ones first.
                        List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = instance.extensions?.ToList();
                        if (list == null)
                        {
                            list = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        // The repeated field number is remembered so that the do-while can keep
                        // consuming consecutive entries carrying the same number.
                        int field = reader.FieldNumber;
                        do
                        {
                            List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list2 = list;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each pair is read into a fresh object (a null seed) rather than
                            // merged into an existing element.
                            global::com.torvinex.wolf.config.StringKeyStringValuePair item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        // The array is replaced by a new one holding the old and new pairs
                        // together.
                        if (list != null) instance.extensions = list.ToArray();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.wolf.config.PatternLayerTO();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    global::com.torvinex.wolf.config.PatternLayerTO pLayerTO = instance;
                    // The image string from field 2 is assigned only when non-null, so an existing
                    // image survives a null result.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        pLayerTO.image = text;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new global::com.torvinex.wolf.config.PatternLayerTO();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                global::com.torvinex.wolf.config.PatternLayerTO pLayerTO2 = instance;
                // Field 1 sets id under the same rule as image. A repeated field 1 leaves the last
                // value.
                string text2 = reader.ReadString();
                if (text2 != null)
                {
                    pLayerTO2.id = text2;
                }
            }
        }
        // With no fields read and no instance supplied, the caller still receives a new
        // PatternLayerTO.
        if (instance == null)
        {
            instance = new global::com.torvinex.wolf.config.PatternLayerTO();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PerkModifierRequirementTO: perkModifier as a varint at field 1, and valueRange as a
    /// nested FloatRangeTO message at field 2.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.PerkModifierRequirementTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.PerkModifierRequirementTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.PerkModifierRequirementTO), instance.GetType());
        }
        // Unassigned, whose wire value is 0, is not written at all. On reading back, field 1 is
        // then absent and perkModifier keeps the value the constructor gives it.
        if (instance.perkModifier != global::com.torvinex.wolf.config.PerkModifierType.Unassigned)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each named member maps explicitly to a fixed wire number from 1 to 16; for example,
            // HarvestGoldBonus writes 8. Because the mapping goes by name, reordering the C# enum
            // does not change the stream. However, this switch, the one in Write(PerkModifierType)
            // and both Read switches must always list the same pairs.
            switch (instance.perkModifier)
            {
                case global::com.torvinex.wolf.config.PerkModifierType.Unassigned:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.OffensiveGoldBonus:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplier:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceMemberCapAdd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceLordCapAdd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceTreasurerCapAdd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceChampionCapAdd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceDefenderCapAdd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.OffensivePlatinumBonus:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceSquireCapAdd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.AllianceMaxPortalLevel:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.DailyElementBonusMana:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.ExtraOffensiveSquad:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.ExtraDefensiveSquad:
                    global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.EventCurrencyBonus:
                    global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                    break;
                case global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplierNonAlliance:
                    global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                    break;
                // A value that matches no named member, such as an int cast to the enum, has no
                // wire number and is passed to ThrowEnumException.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance.perkModifier);
                    break;
            }
        }
        // A null valueRange is omitted. Otherwise it is written through the FloatRangeTO overload
        // inside its own sub-item.
        global::com.torvinex.wolf.config.FloatRangeTO valueRange = instance.valueRange;
        if (valueRange != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueRange, writer);
            global::PersistenceSerializer.Write(valueRange, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data goes last, after both known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Merges a PerkModifierRequirementTO from the reader: field 1 holds the enum's wire number and
    /// field 2 holds the nested valueRange. Other numbers are kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.PerkModifierRequirementTO Read(global::com.torvinex.wolf.config.PerkModifierRequirementTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.wolf.config.PerkModifierRequirementTO();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.wolf.config.PerkModifierRequirementTO();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    global::com.torvinex.wolf.config.PerkModifierRequirementTO perkModifierRequirementTO = instance;
                    // The existing valueRange is passed in so that the nested Read merges into it.
                    // A null one leads to a new FloatRangeTO.
                    global::com.torvinex.wolf.config.FloatRangeTO valueRange = instance.valueRange;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::com.torvinex.wolf.config.FloatRangeTO floatRangeTO = global::PersistenceSerializer.Read(valueRange, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result leaves the current valueRange in place.
                    if (floatRangeTO != null)
                    {
                        perkModifierRequirementTO.valueRange = floatRangeTO;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new global::com.torvinex.wolf.config.PerkModifierRequirementTO();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                global::com.torvinex.wolf.config.PerkModifierRequirementTO perkModifierRequirementTO2 = instance;
                // The varint is read as Int32 and then mapped back by number. For example, 3
                // becomes AllianceMemberCapAdd and 16 becomes DefensiveHpMultiplierNonAlliance.
                int num2 = reader.ReadInt32();
                global::com.torvinex.wolf.config.PerkModifierType perkModifier;
                switch (num2)
                {
                    case 0:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.Unassigned;
                        break;
                    case 1:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.OffensiveGoldBonus;
                        break;
                    case 2:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplier;
                        break;
                    case 3:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceMemberCapAdd;
                        break;
                    case 4:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceLordCapAdd;
                        break;
                    case 5:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceTreasurerCapAdd;
                        break;
                    case 6:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceChampionCapAdd;
                        break;
                    case 7:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceDefenderCapAdd;
                        break;
                    case 8:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus;
                        break;
                    case 9:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.OffensivePlatinumBonus;
                        break;
                    case 10:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceSquireCapAdd;
                        break;
                    case 11:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.AllianceMaxPortalLevel;
                        break;
                    case 12:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.DailyElementBonusMana;
                        break;
                    case 13:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.ExtraOffensiveSquad;
                        break;
                    case 14:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.ExtraDefensiveSquad;
                        break;
                    case 15:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.EventCurrencyBonus;
                        break;
                    case 16:
                        perkModifier = global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplierNonAlliance;
                        break;
                    // Numbers outside 0 to 16 go to ThrowEnumException. The default assignment
                    // after that call exists so the variable is definitely assigned under C#
                    // rules.
                    default:
                        reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.PerkModifierType), num2);
                        perkModifier = default(global::com.torvinex.wolf.config.PerkModifierType);
                        break;
                }
                perkModifierRequirementTO2.perkModifier = perkModifier;
            }
        }
        if (instance == null)
        {
            instance = new global::com.torvinex.wolf.config.PerkModifierRequirementTO();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a lone PerkModifierType as field 1 with a varint, using the same name-to-number table
    /// as the field write. Because there is no outer check here, Unassigned is written explicitly
    /// as 0 rather than skipped.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.PerkModifierType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::com.torvinex.wolf.config.PerkModifierType.Unassigned:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.OffensiveGoldBonus:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplier:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceMemberCapAdd:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceLordCapAdd:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceTreasurerCapAdd:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceChampionCapAdd:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceDefenderCapAdd:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.OffensivePlatinumBonus:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceSquireCapAdd:
                global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.AllianceMaxPortalLevel:
                global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.DailyElementBonusMana:
                global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.ExtraOffensiveSquad:
                global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.ExtraDefensiveSquad:
                global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.EventCurrencyBonus:
                global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplierNonAlliance:
                global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Decodes a lone PerkModifierType from a single Int32 with no field-header loop. ReadInt32
    /// decodes according to the current header's wire type, so the reader must already be
    /// positioned on the field. A value of 0 gives Unassigned.
    /// </summary>
    private static global::com.torvinex.wolf.config.PerkModifierType Read(global::com.torvinex.wolf.config.PerkModifierType value, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        global::com.torvinex.wolf.config.PerkModifierType result;
        num = reader.ReadInt32();
        switch (num)
        {
            case 0:
                result = (global::com.torvinex.wolf.config.PerkModifierType.Unassigned);
                break;
            case 1:
                result = (global::com.torvinex.wolf.config.PerkModifierType.OffensiveGoldBonus);
                break;
            case 2:
                result = (global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplier);
                break;
            case 3:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceMemberCapAdd);
                break;
            case 4:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceLordCapAdd);
                break;
            case 5:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceTreasurerCapAdd);
                break;
            case 6:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceChampionCapAdd);
                break;
            case 7:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceDefenderCapAdd);
                break;
            case 8:
                result = (global::com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus);
                break;
            case 9:
                result = (global::com.torvinex.wolf.config.PerkModifierType.OffensivePlatinumBonus);
                break;
            case 10:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceSquireCapAdd);
                break;
            case 11:
                result = (global::com.torvinex.wolf.config.PerkModifierType.AllianceMaxPortalLevel);
                break;
            case 12:
                result = (global::com.torvinex.wolf.config.PerkModifierType.DailyElementBonusMana);
                break;
            case 13:
                result = (global::com.torvinex.wolf.config.PerkModifierType.ExtraOffensiveSquad);
                break;
            case 14:
                result = (global::com.torvinex.wolf.config.PerkModifierType.ExtraDefensiveSquad);
                break;
            case 15:
                result = (global::com.torvinex.wolf.config.PerkModifierType.EventCurrencyBonus);
                break;
            case 16:
                result = (global::com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplierNonAlliance);
                break;
            default:
                // An out-of-range number, such as 17, reaches ThrowEnumException. The default
                // assignment only satisfies definite assignment.
                reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.PerkModifierType), num);
                result = default(global::com.torvinex.wolf.config.PerkModifierType);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes a PerkTemplateTO: id at field 1, requirement at 2, ValueModifierPerk as a nested
    /// message at 3, and each extension pair at field 100. Note that pairs use field 1000 in
    /// PatternLayerTO.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.PerkTemplateTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.PerkTemplateTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.PerkTemplateTO), instance.GetType());
        }
        string text = instance.id;
        // Both id and requirement skip null and "", so an empty string is absent on the wire.
        if (text != null && !(text == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.requirement;
        if (text2 != null && !(text2 == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text2, writer);
        }
        global::com.torvinex.wolf.config.ValueModifierPerkTO valueModifierPerk = instance.ValueModifierPerk;
        // A null ValueModifierPerk is omitted. Otherwise it is written as its own sub-item through
        // the ValueModifierPerkTO overload.
        if (valueModifierPerk != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueModifierPerk, writer);
            global::PersistenceSerializer.Write(valueModifierPerk, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        List<global::com.torvinex.wolf.config.StringKeyStringValuePair> text3 = instance.extensions?.ToList();
        if (text3 != null)
        {
            List<global::com.torvinex.wolf.config.StringKeyStringValuePair> obj = text3;
            foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair current in obj)
            {
                // The number 100 must match the dispatch in Read(PerkTemplateTO). If they differ,
                // the pairs come back as unknown extension data instead of as extensions.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                global::PersistenceSerializer.Write(current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Preserved unknown fields are appended after the extension pairs.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Merges a PerkTemplateTO from the reader: fields 1 and 2 set the strings, 3 merges the nested
    /// perk, and 100 appends extension pairs. Any other number is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.PerkTemplateTO Read(global::com.torvinex.wolf.config.PerkTemplateTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 100)
                        {
                            if (instance == null)
                            {
                                instance = new global::com.torvinex.wolf.config.PerkTemplateTO();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            reader.AppendExtensionData(instance);
                        }
                        else
                        {
                            if (instance == null)
                            {
                                instance = new global::com.torvinex.wolf.config.PerkTemplateTO();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // As in PatternLayerTO, the pairs already stored are kept and the new
                            // ones are appended after them.
                            List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = instance.extensions?.ToList();
                            if (list == null)
                            {
                                list = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                            }
                            // The loop below drains every consecutive field-100 header before
                            // control returns to the outer loop.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list2 = list;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.config.StringKeyStringValuePair item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            // The merged list replaces the extensions array as a single new array.
                            if (list != null) instance.extensions = list.ToArray();
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            instance = new global::com.torvinex.wolf.config.PerkTemplateTO();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        global::com.torvinex.wolf.config.PerkTemplateTO perkTemplateTO = instance;
                        // The current ValueModifierPerk seeds the nested Read so that its fields
                        // merge into it. The result is stored back only when it is non-null.
                        global::com.torvinex.wolf.config.ValueModifierPerkTO valueModifierPerk = instance.ValueModifierPerk;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::com.torvinex.wolf.config.ValueModifierPerkTO valueModifierPerkTO = global::PersistenceSerializer.Read(valueModifierPerk, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (valueModifierPerkTO != null)
                        {
                            perkTemplateTO.ValueModifierPerk = valueModifierPerkTO;
                        }
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new global::com.torvinex.wolf.config.PerkTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    global::com.torvinex.wolf.config.PerkTemplateTO perkTemplateTO2 = instance;
                    // A null string from field 2 leaves requirement unchanged.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        perkTemplateTO2.requirement = text;
                    }
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new global::com.torvinex.wolf.config.PerkTemplateTO();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                global::com.torvinex.wolf.config.PerkTemplateTO perkTemplateTO3 = instance;
                // Field 1 sets id under the same non-null rule.
                string text2 = reader.ReadString();
                if (text2 != null)
                {
                    perkTemplateTO3.id = text2;
                }
            }
        }
        // Even an empty message produces a PerkTemplateTO, never null.
        if (instance == null)
        {
            instance = new global::com.torvinex.wolf.config.PerkTemplateTO();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PersonalFlagTO, whose only known field is avatar at field 4. Avatar is skipped when
    /// null or "".
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.PersonalFlagTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.PersonalFlagTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.PersonalFlagTO), instance.GetType());
        }
        string text = instance.avatar;
        if (text != null && !(text == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Merges a PersonalFlagTO from the reader. Field 4 sets avatar and every other number is kept
    /// as extension data, so fields this type does not know survive a read-write round trip.
    /// </summary>
    private static global::com.torvinex.wolf.config.PersonalFlagTO Read(global::com.torvinex.wolf.config.PersonalFlagTO instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 4)
            {
                if (instance == null)
                {
                    instance = new global::com.torvinex.wolf.config.PersonalFlagTO();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    instance = new global::com.torvinex.wolf.config.PersonalFlagTO();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                }
                global::com.torvinex.wolf.config.PersonalFlagTO personalFlagTO = instance;
                // Avatar is replaced only by a non-null string, and repeated field-4 entries leave
                // the last one.
                string text = reader.ReadString();
                if (text != null)
                {
                    personalFlagTO.avatar = text;
                }
            }
        }
        if (instance == null)
        {
            instance = new global::com.torvinex.wolf.config.PersonalFlagTO();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PersonalTournamentConfigTO: fightsForScoring at field 3, leaderboardDialog at 4 and
    /// finishedDialog at 5, followed by extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.PersonalTournamentConfigTO instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.PersonalTournamentConfigTO))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.PersonalTournamentConfigTO), instance.GetType());
        }
        int num = instance.fightsForScoring;
        // Zero is not written, so on reading back the field is absent and fightsForScoring keeps
        // the constructor's value.
        if (num != 0)
        {
            // SignedVariant uses zigzag encoding: 1 becomes 2, -1 becomes 1 and -2 becomes 3. A
            // small negative count therefore fits in one byte instead of the ten bytes a plain
            // varint needs. Anything reading field 3 must decode it as zigzag as well.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        string text = instance.leaderboardDialog;
        // Both dialog strings are skipped when null or "". An empty dialog is therefore
        // indistinguishable on the wire from one that was never set.
        if (text != null && !(text == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.finishedDialog;
        if (text2 != null && !(text2 == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(text2, writer);
        }
        // Unknown fields kept from an earlier read are written after the three known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
