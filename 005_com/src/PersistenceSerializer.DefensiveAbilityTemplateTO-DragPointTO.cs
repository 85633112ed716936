/*
 * Converts several config transfer objects and two enums to and from protobuf wire data, as
 * per-type static Read and Write overloads on the PersistenceSerializer type model. Each class
 * reader loops over field headers and dispatches on the field number. It creates the target object
 * only when the first field arrives, registers it with NoteObject, and passes any unmatched field
 * to AppendExtensionData. Each class writer first rejects subclasses, then emits fields in
 * ascending number order, skipping nulls and empty strings. Nested objects are wrapped in
 * StartSubItem/EndSubItem around a call to the matching overload, and enums map to fixed integers
 * both ways.
 */
using System.Linq;
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills value from the current message in source, or from a new instance when value is null,
    /// and returns it. Fields 1 to 7 are strings, field 8 holds repeated DamageInfoTO sub-messages,
    /// field 9 holds repeated floats in packed or unpacked form, and field 100 holds repeated
    /// StringKeyStringValuePair entries.
    /// </summary>
    private static global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO Read(global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Any positive result is the field number of the next field.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created lazily, on the first field read, so a non-null
                        // value passed in by the caller is filled in place rather than replaced.
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            // Registers the new instance with the reader before any field is read
                            // into it, matching the other creation points in this method.
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO, source);
                            value = defensiveAbilityTemplateTO;
                        }
                        string text = source.ReadString();
                        // A null result leaves the existing id unchanged; otherwise the decoded
                        // string replaces it, so a later occurrence of field 1 overwrites an
                        // earlier one.
                        if (text != null)
                        {
                            value.id = text;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO2 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO2, source);
                            value = defensiveAbilityTemplateTO2;
                        }
                        string text = source.ReadString();
                        // Same pattern as field 1: the last non-null ability string on the wire
                        // wins.
                        if (text != null)
                        {
                            value.ability = text;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO3 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO3, source);
                            value = defensiveAbilityTemplateTO3;
                        }
                        string text = source.ReadString();
                        // The last non-null colour string read wins.
                        if (text != null)
                        {
                            value.colour = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO4 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO4, source);
                            value = defensiveAbilityTemplateTO4;
                        }
                        string text = source.ReadString();
                        // The last non-null title string read wins.
                        if (text != null)
                        {
                            value.title = text;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO5 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO5, source);
                            value = defensiveAbilityTemplateTO5;
                        }
                        string text = source.ReadString();
                        // The last non-null desc string read wins.
                        if (text != null)
                        {
                            value.desc = text;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO6 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO6, source);
                            value = defensiveAbilityTemplateTO6;
                        }
                        string text = source.ReadString();
                        // The last non-null uiImage string read wins.
                        if (text != null)
                        {
                            value.uiImage = text;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO7 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO7, source);
                            value = defensiveAbilityTemplateTO7;
                        }
                        string text = source.ReadString();
                        // The last non-null detailText string read wins.
                        if (text != null)
                        {
                            value.detailText = text;
                        }
                        continue;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO8 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO8, source);
                            value = defensiveAbilityTemplateTO8;
                        }
                        // Starts from a copy of any existing displayDamages entries, with new ones
                        // appended after them. For example, 2 existing entries plus 3 on the wire
                        // give a list of 5; a null array starts an empty list.
                        List<global::com.torvinex.wolf.config.DamageInfoTO> list = value.displayDamages?.ToList() ?? new List<global::com.torvinex.wolf.config.DamageInfoTO>();
                        {
                            // The field number is captured so that TryReadFieldHeader consumes the
                            // next header only when it repeats this same field. A different header
                            // stays unread for the outer loop.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                // Each element is a length-delimited sub-message. StartSubItem
                                // confines the reader to that length, and EndSubItem returns to
                                // the enclosing message, so the nested Read must sit between the
                                // two.
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                // A null argument makes the nested reader build a fresh
                                // DamageInfoTO for every element rather than merging into a shared
                                // one.
                                global::com.torvinex.wolf.config.DamageInfoTO damageInfo = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.DamageInfoTO)null, source);
                                ProtoReader.EndSubItem(token, source);
                                list.Add(damageInfo);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            // Goes back to the outer loop for the next header. Runs of field 8
                            // split by other fields each go through this case again.
                            continue;
                        } if (list != null) value.displayDamages = list.ToArray();
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO9 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO9, source);
                            value = defensiveAbilityTemplateTO9;
                        }
                        // Like field 8, any existing durations are copied first, so decoded floats
                        // are appended after them rather than replacing them.
                        List<float> list2 = value.displayDurations?.ToList() ?? new List<float>();
                        // A length-delimited wire type here means packed encoding: one block of
                        // consecutive 4-byte floats with no per-item headers. For example, 3
                        // durations take a 12-byte payload.
                        if (source.WireType == WireType.String)
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // It reads each value as Fixed32, matching ReadSingle's 4-byte width.
                            while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                            {
                                list2.Add(source.ReadSingle());
                            }
                            ProtoReader.EndSubItem(token2, source);
                        }
                        else
                        {
                            // Unpacked form: every float carries its own header for field 9, so
                            // the loop keeps reading while the next header repeats that number.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadSingle());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        } if (list2 != null) value.displayDurations = list2.ToArray();
                        // The durations array has been replaced with the merged list by this
                        // point, so the next header can be read.
                        continue;
                    }
                case 100:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO10 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                            ProtoReader.NoteObject(defensiveAbilityTemplateTO10, source);
                            value = defensiveAbilityTemplateTO10;
                        }
                        // Extension pairs use field 100. Existing entries are kept and new pairs
                        // are appended after them, as with field 8.
                        List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list3 = value.extensions?.ToList() ?? new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                        {
                            // Only headers for field 100 are consumed here; any other number falls
                            // back to the outer loop.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                // A null seed makes each pair a new object read from its own
                                // sub-message.
                                global::com.torvinex.wolf.config.StringKeyStringValuePair pair = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                                ProtoReader.EndSubItem(token, source);
                                list3.Add(pair);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        } if (list3 != null) value.extensions = list3.ToArray();
                    }
            }
            // Reached only for field numbers that match no case, because every case ends with
            // continue. The object must exist before the unknown field can be stored.
            if (value == null)
            {
                global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO11 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
                ProtoReader.NoteObject(defensiveAbilityTemplateTO11, source);
                value = defensiveAbilityTemplateTO11;
            }
            // Keeps the unrecognised field's raw data on the object rather than discarding it. A
            // writer that calls ProtoWriter.AppendExtensionData can then re-emit it.
            source.AppendExtensionData(value);
        }
        // A message with no fields at all still produces a new instance, so callers receive an
        // object even from empty input.
        if (value == null)
        {
            global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO defensiveAbilityTemplateTO12 = new global::com.torvinex.wolf.config.DefensiveAbilityTemplateTO();
            ProtoReader.NoteObject(defensiveAbilityTemplateTO12, source);
            value = defensiveAbilityTemplateTO12;
        }
        return value;
    }
    /// <summary>
    /// Writes start as field 1 and finish as field 2, each as a nested DragPointTO sub-message,
    /// then sprite as string field 3, then any stored extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DemonstrateDragActionTO value, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance raises ThrowUnexpectedSubtype
        // rather than being written with only this type's fields.
        if (value.GetType() != typeof(global::com.torvinex.wolf.config.DemonstrateDragActionTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.DemonstrateDragActionTO), value.GetType());
        }
        global::com.torvinex.wolf.config.DragPointTO start = value.start;
        // A null start writes nothing for field 1, so a reader leaves its own start value as it
        // was.
        if (start != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem sets up the length-delimited block and EndSubItem closes it once the
            // nested Write has produced its bytes, so the three calls must stay in this order.
            SubItemToken token = ProtoWriter.StartSubItem(start, dest);
            global::PersistenceSerializer.Write(start, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        global::com.torvinex.wolf.config.DragPointTO finish = value.finish;
        // finish follows the same rule as start: it is omitted when null and otherwise written as
        // a nested sub-message.
        if (finish != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(finish, dest);
            global::PersistenceSerializer.Write(finish, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        string text;
        // Both null and the empty string are skipped, so an empty sprite does not appear on the
        // wire at all.
        if ((text = value.sprite) != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        // Re-emits fields that an earlier read kept as extension data, so those fields round-trip
        // even though this writer does not name them.
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a DemonstrateDragActionTO: fields 1 and 2 are nested DragPointTO sub-messages, and
    /// field 3 is the sprite string.
    /// </summary>
    private static global::com.torvinex.wolf.config.DemonstrateDragActionTO Read(global::com.torvinex.wolf.config.DemonstrateDragActionTO value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragActionTO = new global::com.torvinex.wolf.config.DemonstrateDragActionTO();
                            ProtoReader.NoteObject(demonstrateDragActionTO, source);
                            value = demonstrateDragActionTO;
                        }
                        // The current start, possibly null, is handed to the nested reader, which
                        // fills it in place when present or creates a new one when null.
                        global::com.torvinex.wolf.config.DragPointTO start = value.start;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.DragPointTO dragPointTO = global::PersistenceSerializer.Read(start, source);
                        ProtoReader.EndSubItem(token, source);
                        // The result is assigned only when non-null, so an existing start is not
                        // cleared.
                        if (dragPointTO != null)
                        {
                            value.start = dragPointTO;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragActionTO2 = new global::com.torvinex.wolf.config.DemonstrateDragActionTO();
                            ProtoReader.NoteObject(demonstrateDragActionTO2, source);
                            value = demonstrateDragActionTO2;
                        }
                        // finish is merged the same way as start, through its own sub-item token.
                        global::com.torvinex.wolf.config.DragPointTO finish = value.finish;
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.DragPointTO dragPointTO2 = global::PersistenceSerializer.Read(finish, source);
                        ProtoReader.EndSubItem(token2, source);
                        if (dragPointTO2 != null)
                        {
                            value.finish = dragPointTO2;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragActionTO3 = new global::com.torvinex.wolf.config.DemonstrateDragActionTO();
                            ProtoReader.NoteObject(demonstrateDragActionTO3, source);
                            value = demonstrateDragActionTO3;
                        }
                        // The last non-null sprite string read wins.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            value.sprite = text;
                        }
                        continue;
                    }
            }
            // Any field other than 1 to 3 ends up here and is stored as extension data on a
            // created instance.
            if (value == null)
            {
                global::com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragActionTO4 = new global::com.torvinex.wolf.config.DemonstrateDragActionTO();
                ProtoReader.NoteObject(demonstrateDragActionTO4, source);
                value = demonstrateDragActionTO4;
            }
            source.AppendExtensionData(value);
        }
        // An empty message still yields a new DemonstrateDragActionTO rather than null.
        if (value == null)
        {
            global::com.torvinex.wolf.config.DemonstrateDragActionTO demonstrateDragActionTO5 = new global::com.torvinex.wolf.config.DemonstrateDragActionTO();
            ProtoReader.NoteObject(demonstrateDragActionTO5, source);
            value = demonstrateDragActionTO5;
        }
        return value;
    }
    /// <summary>
    /// Writes a DevicePlatform as field 1 with an explicit varint mapping: UnknownPlatform 0, IOS
    /// 1, Android 2, StandAlone 3.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DevicePlatform value, ProtoWriter writer)
    {
        // The header is written before the value is checked, and the zero value is written
        // explicitly rather than skipped.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (value == global::com.torvinex.wolf.config.DevicePlatform.UnknownPlatform)
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        else if (value == global::com.torvinex.wolf.config.DevicePlatform.IOS)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else if (value == global::com.torvinex.wolf.config.DevicePlatform.Android)
        {
            ProtoWriter.WriteInt32(2, writer);
        }
        else if (value == global::com.torvinex.wolf.config.DevicePlatform.StandAlone)
        {
            ProtoWriter.WriteInt32(3, writer);
        }
        else
        {
            // Any value outside the four mapped members, such as an integer cast to the enum, goes
            // to ThrowEnumException instead of being written as a number.
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Decodes a DevicePlatform from a varint using the reverse of the writer's mapping; the value
    /// argument plays no part in the result. For example, a wire value of 2 returns Android.
    /// </summary>
    private static global::com.torvinex.wolf.config.DevicePlatform Read(global::com.torvinex.wolf.config.DevicePlatform value, ProtoReader source)
    {
        // result starts at the enum's default and is overwritten by whichever mapped branch
        // matches the number read.
        global::com.torvinex.wolf.config.DevicePlatform result = default(global::com.torvinex.wolf.config.DevicePlatform);
        int num = source.ReadInt32();
        if (num == 0)
        {
            result = global::com.torvinex.wolf.config.DevicePlatform.UnknownPlatform;
        }
        else if (num == 1)
        {
            result = global::com.torvinex.wolf.config.DevicePlatform.IOS;
        }
        else if (num == 2)
        {
            result = global::com.torvinex.wolf.config.DevicePlatform.Android;
        }
        else if (num == 3)
        {
            result = global::com.torvinex.wolf.config.DevicePlatform.StandAlone;
        }
        else
        {
            // Numbers other than 0 to 3 are passed with the enum type to the reader's
            // ThrowEnumException.
            source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.DevicePlatform), num);
        }
        return result;
    }
    /// <summary>
    /// Writes a DialogChoice as field 1 varint: NoDialog 0, NameVillage 1, PersonalFlag 2. Any
    /// other value goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DialogChoice value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (value == global::com.torvinex.wolf.config.DialogChoice.NoDialog)
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        else if (value == global::com.torvinex.wolf.config.DialogChoice.NameVillage)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else if (value == global::com.torvinex.wolf.config.DialogChoice.PersonalFlag)
        {
            ProtoWriter.WriteInt32(2, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Reverses the DialogChoice mapping, ignoring the incoming value. For example, reading 1
    /// yields NameVillage.
    /// </summary>
    private static global::com.torvinex.wolf.config.DialogChoice Read(global::com.torvinex.wolf.config.DialogChoice value, ProtoReader source)
    {
        global::com.torvinex.wolf.config.DialogChoice result = default(global::com.torvinex.wolf.config.DialogChoice);
        int num = source.ReadInt32();
        if (num == 0)
        {
            result = global::com.torvinex.wolf.config.DialogChoice.NoDialog;
        }
        else if (num == 1)
        {
            result = global::com.torvinex.wolf.config.DialogChoice.NameVillage;
        }
        else if (num == 2)
        {
            result = global::com.torvinex.wolf.config.DialogChoice.PersonalFlag;
        }
        else
        {
            // Numbers outside 0 to 2 are passed to the reader's ThrowEnumException.
            source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.DialogChoice), num);
        }
        return result;
    }
    /// <summary>
    /// Writes a DialogTemplateTO: id as field 1 and prefab as field 2 when each is non-empty, then
    /// every extensions entry as its own field 100 sub-message.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DialogTemplateTO value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.config.DialogTemplateTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.DialogTemplateTO), value.GetType());
        }
        string text;
        // An id that is null or empty is left out of the output.
        if ((text = value.id) != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        string text2;
        if ((text2 = value.prefab) != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list;
        // A null extensions array writes no field 100, and an empty one writes nothing either. The
        // loop runs over a list copy of the array.
        if ((list = value.extensions?.ToList()) != null)
        {
            foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair current in list)
            {
                // Each pair gets its own header, because message elements are always written one
                // per header and never packed.
                ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                global::PersistenceSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a DialogTemplateTO: string fields 1 and 2 and repeated field 100 extension pairs.
    /// Other fields go to extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.DialogTemplateTO Read(global::com.torvinex.wolf.config.DialogTemplateTO value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DialogTemplateTO dialogTemplateTO = new global::com.torvinex.wolf.config.DialogTemplateTO();
                            ProtoReader.NoteObject(dialogTemplateTO, source);
                            value = dialogTemplateTO;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            // The last non-null id read wins.
                            value.id = text;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DialogTemplateTO dialogTemplateTO2 = new global::com.torvinex.wolf.config.DialogTemplateTO();
                            ProtoReader.NoteObject(dialogTemplateTO2, source);
                            value = dialogTemplateTO2;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            // The last non-null prefab read wins.
                            value.prefab = text;
                        }
                        continue;
                    }
                case 100:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DialogTemplateTO dialogTemplateTO3 = new global::com.torvinex.wolf.config.DialogTemplateTO();
                            ProtoReader.NoteObject(dialogTemplateTO3, source);
                            value = dialogTemplateTO3;
                        }
                        // Existing extension entries are copied so that newly read pairs are
                        // appended after them.
                        List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = value.extensions?.ToList() ?? new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                        {
                            // Captures field 100 so that only directly repeating headers are
                            // consumed in this loop.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                global::com.torvinex.wolf.config.StringKeyStringValuePair pair = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                                ProtoReader.EndSubItem(token, source);
                                list.Add(pair);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        } if (list != null) value.extensions = list.ToArray();
                    }
            }
            // Reached only for field numbers other than 1, 2 and 100, since those cases continue.
            if (value == null)
            {
                global::com.torvinex.wolf.config.DialogTemplateTO dialogTemplateTO4 = new global::com.torvinex.wolf.config.DialogTemplateTO();
                ProtoReader.NoteObject(dialogTemplateTO4, source);
                value = dialogTemplateTO4;
            }
            source.AppendExtensionData(value);
        }
        // An empty message still returns a new DialogTemplateTO.
        if (value == null)
        {
            global::com.torvinex.wolf.config.DialogTemplateTO dialogTemplateTO5 = new global::com.torvinex.wolf.config.DialogTemplateTO();
            ProtoReader.NoteObject(dialogTemplateTO5, source);
            value = dialogTemplateTO5;
        }
        return value;
    }
    /// <summary>
    /// Writes a DialogTypeContextTO as two optional strings: dialogClass as field 1 and content as
    /// field 2. Null or empty values are left out.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DialogTypeContextTO value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.config.DialogTypeContextTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.DialogTypeContextTO), value.GetType());
        }
        string text;
        if ((text = value.dialogClass) != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        string text2;
        if ((text2 = value.content) != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads dialogClass from field 1 and content from field 2. Any other field is kept as
    /// extension data, and an empty message still gives a new instance.
    /// </summary>
    private static global::com.torvinex.wolf.config.DialogTypeContextTO Read(global::com.torvinex.wolf.config.DialogTypeContextTO value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DialogTypeContextTO dialogTypeContextTO = new global::com.torvinex.wolf.config.DialogTypeContextTO();
                            ProtoReader.NoteObject(dialogTypeContextTO, source);
                            value = dialogTypeContextTO;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            // The last non-null dialogClass read wins.
                            value.dialogClass = text;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DialogTypeContextTO dialogTypeContextTO2 = new global::com.torvinex.wolf.config.DialogTypeContextTO();
                            ProtoReader.NoteObject(dialogTypeContextTO2, source);
                            value = dialogTypeContextTO2;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            // The last non-null content read wins.
                            value.content = text;
                        }
                        continue;
                    }
            }
            // Only field numbers other than 1 and 2 reach this point.
            if (value == null)
            {
                global::com.torvinex.wolf.config.DialogTypeContextTO dialogTypeContextTO3 = new global::com.torvinex.wolf.config.DialogTypeContextTO();
                ProtoReader.NoteObject(dialogTypeContextTO3, source);
                value = dialogTypeContextTO3;
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            global::com.torvinex.wolf.config.DialogTypeContextTO dialogTypeContextTO4 = new global::com.torvinex.wolf.config.DialogTypeContextTO();
            ProtoReader.NoteObject(dialogTypeContextTO4, source);
            value = dialogTypeContextTO4;
        }
        return value;
    }
    /// <summary>
    /// Writes each abilitiesOnFinish string as its own field 1 entry, in array order. A null or
    /// empty array writes no field 1 at all.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DisruptEffectTO value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.config.DisruptEffectTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.DisruptEffectTO), value.GetType());
        }
        List<string> list;
        if ((list = value.abilitiesOnFinish?.ToList()) != null)
        {
            foreach (string text in list)
            {
                // Strings are never packed, so every element carries its own length-delimited
                // header.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads repeated abilitiesOnFinish strings from field 1. With only one known field, a single
    /// if replaces the switch used elsewhere.
    /// </summary>
    private static global::com.torvinex.wolf.config.DisruptEffectTO Read(global::com.torvinex.wolf.config.DisruptEffectTO value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (value == null)
                {
                    global::com.torvinex.wolf.config.DisruptEffectTO disruptEffectTO = new global::com.torvinex.wolf.config.DisruptEffectTO();
                    ProtoReader.NoteObject(disruptEffectTO, source);
                    value = disruptEffectTO;
                }
                // Starts from a copy of any existing strings, so the strings read here are
                // appended after them.
                List<string> list = value.abilitiesOnFinish?.ToList() ?? new List<string>();
                {
                    // Keeps reading strings while the next header repeats field 1; any other
                    // header goes back to the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                } if (list != null) value.abilitiesOnFinish = list.ToArray();
            }
            // Reached for every field number other than 1, which is stored as extension data on a
            // created instance.
            if (value == null)
            {
                global::com.torvinex.wolf.config.DisruptEffectTO disruptEffectTO2 = new global::com.torvinex.wolf.config.DisruptEffectTO();
                ProtoReader.NoteObject(disruptEffectTO2, source);
                value = disruptEffectTO2;
            }
            source.AppendExtensionData(value);
        }
        // An empty message still returns a new DisruptEffectTO.
        if (value == null)
        {
            global::com.torvinex.wolf.config.DisruptEffectTO disruptEffectTO3 = new global::com.torvinex.wolf.config.DisruptEffectTO();
            ProtoReader.NoteObject(disruptEffectTO3, source);
            value = disruptEffectTO3;
        }
        return value;
    }
    /// <summary>
    /// Writes the three optional point forms as nested sub-messages: UIHighlightDragPoint as field
    /// 1, WorldAbsoluteDragPoint as field 2 and WorldBuildingDragPoint as field 3. Each non-null
    /// one is written on its own, so more than one can appear in the output.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.DragPointTO value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.config.DragPointTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.DragPointTO), value.GetType());
        }
        global::com.torvinex.wolf.config.UIHighlightDragPointTO uIHighlightDragPoint = value.UIHighlightDragPoint;
        // A null UIHighlightDragPoint writes nothing for field 1.
        if (uIHighlightDragPoint != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The nested Write must run between StartSubItem and EndSubItem so that the block's
            // length matches the bytes written.
            SubItemToken token = ProtoWriter.StartSubItem(uIHighlightDragPoint, dest);
            global::PersistenceSerializer.Write(uIHighlightDragPoint, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        global::com.torvinex.wolf.config.WorldAbsoluteDragPointTO worldAbsoluteDragPoint = value.WorldAbsoluteDragPoint;
        // WorldAbsoluteDragPoint is written only when set, as its own field 2 block.
        if (worldAbsoluteDragPoint != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(worldAbsoluteDragPoint, dest);
            global::PersistenceSerializer.Write(worldAbsoluteDragPoint, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        global::com.torvinex.wolf.config.WorldBuildingDragPointTO worldBuildingDragPoint = value.WorldBuildingDragPoint;
        // WorldBuildingDragPoint is written only when set, as its own field 3 block.
        if (worldBuildingDragPoint != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token3 = ProtoWriter.StartSubItem(worldBuildingDragPoint, dest);
            global::PersistenceSerializer.Write(worldBuildingDragPoint, dest);
            ProtoWriter.EndSubItem(token3, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a DragPointTO, merging each of the three nested point forms into any instance already
    /// on value. Unknown fields go to extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.DragPointTO Read(global::com.torvinex.wolf.config.DragPointTO value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DragPointTO dragPointTO = new global::com.torvinex.wolf.config.DragPointTO();
                            ProtoReader.NoteObject(dragPointTO, source);
                            value = dragPointTO;
                        }
                        // The existing point, or null, is passed on so that a repeated field 1
                        // merges into the same object rather than creating a second one.
                        global::com.torvinex.wolf.config.UIHighlightDragPointTO uIHighlightDragPoint = value.UIHighlightDragPoint;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.UIHighlightDragPointTO uIHighlightDragPointTO = global::PersistenceSerializer.Read(uIHighlightDragPoint, source);
                        ProtoReader.EndSubItem(token, source);
                        // The point is assigned only when the nested read returns non-null, so an
                        // existing point is never cleared.
                        if (uIHighlightDragPointTO != null)
                        {
                            value.UIHighlightDragPoint = uIHighlightDragPointTO;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DragPointTO dragPointTO2 = new global::com.torvinex.wolf.config.DragPointTO();
                            ProtoReader.NoteObject(dragPointTO2, source);
                            value = dragPointTO2;
                        }
                        // WorldAbsoluteDragPoint is merged the same way, through its own sub-item
                        // token.
                        global::com.torvinex.wolf.config.WorldAbsoluteDragPointTO worldAbsoluteDragPoint = value.WorldAbsoluteDragPoint;
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.WorldAbsoluteDragPointTO worldAbsoluteDragPointTO = global::PersistenceSerializer.Read(worldAbsoluteDragPoint, source);
                        ProtoReader.EndSubItem(token2, source);
                        if (worldAbsoluteDragPointTO != null)
                        {
                            value.WorldAbsoluteDragPoint = worldAbsoluteDragPointTO;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::com.torvinex.wolf.config.DragPointTO dragPointTO3 = new global::com.torvinex.wolf.config.DragPointTO();
                            ProtoReader.NoteObject(dragPointTO3, source);
                            value = dragPointTO3;
                        }
                        // WorldBuildingDragPoint is merged the same way as the other two forms.
                        global::com.torvinex.wolf.config.WorldBuildingDragPointTO worldBuildingDragPoint = value.WorldBuildingDragPoint;
                        SubItemToken token3 = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.WorldBuildingDragPointTO worldBuildingDragPointTO = global::PersistenceSerializer.Read(worldBuildingDragPoint, source);
                        ProtoReader.EndSubItem(token3, source);
                        if (worldBuildingDragPointTO != null)
                        {
                            value.WorldBuildingDragPoint = worldBuildingDragPointTO;
                        }
                        continue;
                    }
            }
            // Only field numbers other than 1 to 3 arrive here.
            if (value == null)
            {
                global::com.torvinex.wolf.config.DragPointTO dragPointTO4 = new global::com.torvinex.wolf.config.DragPointTO();
                ProtoReader.NoteObject(dragPointTO4, source);
                value = dragPointTO4;
            }
            source.AppendExtensionData(value);
        }
        // An empty DragPointTO message still yields a new instance rather than null.
        if (value == null)
        {
            global::com.torvinex.wolf.config.DragPointTO dragPointTO5 = new global::com.torvinex.wolf.config.DragPointTO();
            ProtoReader.NoteObject(dragPointTO5, source);
            value = dragPointTO5;
        }
        return value;
    }
}
