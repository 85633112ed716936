/*
 * Converts spell templates, squad requirements, stat ranges, stat requirements and store direction
 * actions, plus two squad movement enums, to and from protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each message type has a Write overload that emits its set fields as
 * tagged values, and most have a matching Read overload that rebuilds an instance field by field.
 * Nested messages go through a length-prefixed sub-item opened and closed around a recursive call
 * to the overload for the nested type, so one writer or reader stream is shared down the whole
 * object tree. Fields a reader does not recognise are kept as extension data on the object and
 * appended again when that object is written.
 */
using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using global::System;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Emits a spell template's fields in ascending field-number order. Null strings, empty
        /// strings other than id, zero mana, a false flag and null or empty collections produce no
        /// bytes, so a later Read leaves those members at whatever a freshly constructed object
        /// holds.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.SpellTemplateTO obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a derived class raises an
            // unexpected-subtype error instead of being written as its base type, so derived data
            // is never silently lost.
            if (obj.GetType() != typeof(global::com.torvinex.wolf.config.SpellTemplateTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.SpellTemplateTO), obj.GetType());
            string __f_id = obj.id;
            // Unlike the other strings, id is skipped only when null, so an empty id is still
            // written and reads back as an empty string rather than the constructor's value.
            if (__f_id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_id, writer);
            }
            int __f_mana = obj.mana;
            // SignedVariant uses zigzag encoding so small negative numbers stay short. For
            // example, mana -3 goes on the wire as 5 and mana 3 as 6, each a single byte; the
            // reader must apply the same hint to get -3 back.
            if (__f_mana != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__f_mana, writer);
            }
            // ToList takes a snapshot of the array before enumerating it. A null array is skipped
            // by the null check, and an empty one writes nothing because the loop body never runs,
            // so both cases look identical to a reader.
            global::System.Collections.Generic.List<string> __f_abilities = obj.abilities?.ToList();
            // Elements are written unpacked, one field header per entry. Three abilities therefore
            // produce three separate field-3 entries, which Read collects back in the same order.
            if (__f_abilities != null) foreach(var item in __f_abilities)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
            string __f_name = obj.name;
            if (__f_name != null && __f_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_name, writer);
            }
            string __f_uiImage = obj.uiImage;
            if (__f_uiImage != null && __f_uiImage != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_uiImage, writer);
            }
            // Each level is nested as its own length-delimited message under field 6, one per list
            // entry.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.SpellLevelTO> __f_levels = obj.levels?.ToList();
            if (__f_levels != null) foreach(var item in __f_levels)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                // nested bytes are known; the two must always be paired around the recursive Write
                // or the enclosing message's framing is corrupted.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Resolves to the overload for the element's type, so the nested level's own
                // fields and extension data are written inside the sub-item.
                PersistenceSerializer.Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
            global::System.Collections.Generic.List<string> __f_tags = obj.tags?.ToList();
            if (__f_tags != null) foreach(var item in __f_tags)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
            string __f_flavourText = obj.flavourText;
            if (__f_flavourText != null && __f_flavourText != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_flavourText, writer);
            }
            string __f_detailText = obj.detailText;
            if (__f_detailText != null && __f_detailText != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_detailText, writer);
            }
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> __f_extensions = obj.extensions?.ToList();
            if (__f_extensions != null) foreach(var item in __f_extensions)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                PersistenceSerializer.Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.DamageInfoTO> __f_displayDamages = obj.displayDamages?.ToList();
            if (__f_displayDamages != null) foreach(var item in __f_displayDamages)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                PersistenceSerializer.Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
            // Durations are written unpacked as Fixed32, four bytes per float plus a header each,
            // so two durations take two headers and eight value bytes. Read accepts this form and
            // the packed form.
            global::System.Collections.Generic.List<float> __f_displayDurations = obj.displayDurations?.ToList();
            if (__f_displayDurations != null) foreach(var item in __f_displayDurations)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(item, writer);
            }
            string __f_precastEffect = obj.precastEffect;
            if (__f_precastEffect != null && __f_precastEffect != "")
            {
                // Field numbers jump from 12 to 15 here; the matching Read must use the same
                // numbers, since the number on the wire is the only link between a value and its
                // member.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_precastEffect, writer);
            }
            bool __f_pickOneRandomAbility = obj.pickOneRandomAbility;
            // A false flag is the default and writes nothing, so only true ever appears on the
            // wire.
            if (__f_pickOneRandomAbility)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__f_pickOneRandomAbility, writer);
            }
            // Writes back any unrecognised fields captured when this object was read, so data from
            // a newer schema survives a read-then-write cycle.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Rebuilds a spell template from the current message, or merges into obj when one is
        /// passed in. The object is created lazily on the first field, collections are extended
        /// rather than replaced, and the result is never null.
        /// </summary>
        private static global::com.torvinex.wolf.config.SpellTemplateTO Read(global::com.torvinex.wolf.config.SpellTemplateTO obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns zero at the end of the message or of the current sub-item,
            // which ends the loop. Fields may arrive in any order and each case handles one field
            // number.
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                {
                    // Creation is deferred until a field actually arrives. NoteObject registers
                    // the new instance with the reader so its reference tracking sees the object
                    // before any nested values are read.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_id = obj;
                    {
                        var tmp = reader.ReadString();
                        // Only a non-null result overwrites the member, so an earlier value for
                        // the same field is replaced and the last occurrence on the wire wins.
                        if (tmp != null) __x__f_id.id = tmp;
                    }
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_mana = obj;
                    {
                        // The hint switches ReadInt32 to zigzag decoding to match the
                        // SignedVariant write; without it the -3 example would read back as 5.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        __x__f_mana.mana = reader.ReadInt32();
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    // The existing array is copied and appended to rather than replaced. If obj
                    // already holds abilities ["a"] and the stream carries "b" and "c", the result
                    // is ["a", "b", "c"]; a null array starts from an empty list.
                    var __x__f_abilities = obj.abilities?.ToList();
                    if (__x__f_abilities == null) __x__f_abilities = new global::System.Collections.Generic.List<string>();
                    int num;
                    num = reader.FieldNumber;
                    // The first value is read with the header already consumed, then
                    // TryReadFieldHeader pulls in each directly following header with the same
                    // number. A later non-adjacent field-3 entry re-enters this case and appends
                    // again.
                    do __x__f_abilities.Add(reader.ReadString()); while (reader.TryReadFieldHeader(num)); if (__x__f_abilities != null) obj.abilities = __x__f_abilities.ToArray();
                    break;
                }
                case 4:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_name = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_name.name = tmp;
                    }
                    break;
                }
                case 5:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_uiImage = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_uiImage.uiImage = tmp;
                    }
                    break;
                }
                case 6:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_levels = obj.levels?.ToList();
                    if (__x__f_levels == null) __x__f_levels = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.SpellLevelTO>();
                    int num;
                    num = reader.FieldNumber;
                    do
                    {
                        var tmp = __x__f_levels;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a fresh level for every element
                        // instead of merging into an existing one.
                        var __val = PersistenceSerializer.Read((global::com.torvinex.wolf.config.SpellLevelTO)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        tmp.Add(__val);
                    } while (reader.TryReadFieldHeader(num));
                    // The collected list replaces the array only after every consecutive element
                    // is read, so the member never holds a partially filled array.
                    obj.levels = __x__f_levels.ToArray();
                    break;
                }
                case 7:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_tags = obj.tags?.ToList();
                    if (__x__f_tags == null) __x__f_tags = new global::System.Collections.Generic.List<string>();
                    int num;
                    num = reader.FieldNumber;
                    do __x__f_tags.Add(reader.ReadString()); while (reader.TryReadFieldHeader(num)); if (__x__f_tags != null) obj.tags = __x__f_tags.ToArray();
                    break;
                }
                case 8:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_flavourText = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_flavourText.flavourText = tmp;
                    }
                    break;
                }
                case 9:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_detailText = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_detailText.detailText = tmp;
                    }
                    break;
                }
                case 10:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_extensions = obj.extensions?.ToList();
                    if (__x__f_extensions == null) __x__f_extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                    int num;
                    num = reader.FieldNumber;
                    do
                    {
                        var tmp = __x__f_extensions;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __val = PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        tmp.Add(__val);
                    } while (reader.TryReadFieldHeader(num));
                    obj.extensions = __x__f_extensions.ToArray();
                    break;
                }
                case 11:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_displayDamages = obj.displayDamages?.ToList();
                    if (__x__f_displayDamages == null) __x__f_displayDamages = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.DamageInfoTO>();
                    int num;
                    num = reader.FieldNumber;
                    do
                    {
                        var tmp = __x__f_displayDamages;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var __val = PersistenceSerializer.Read((global::com.torvinex.wolf.config.DamageInfoTO)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        tmp.Add(__val);
                    } while (reader.TryReadFieldHeader(num));
                    obj.displayDamages = __x__f_displayDamages.ToArray();
                    break;
                }
                case 12:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_displayDurations = obj.displayDurations?.ToList();
                    if (__x__f_displayDurations == null) __x__f_displayDurations = new global::System.Collections.Generic.List<float>();
                    // Accepts both encodings. Unpacked floats arrive as Fixed32 with a header
                    // each, as Write produces them; a String wire type means a packed block
                    // holding several floats back to back.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int num;
                        num = reader.FieldNumber;
                        do __x__f_displayDurations.Add(reader.ReadSingle()); while (reader.TryReadFieldHeader(num));
                    }
                    else
                    {
                        // The packed block is length-prefixed, and HasSubValue stays true until
                        // that length is used up. For example, an 8-byte block yields two floats
                        // appended in order.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader)) __x__f_displayDurations.Add(reader.ReadSingle());
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                    }
                    obj.displayDurations = __x__f_displayDurations.ToArray();
                    break;
                }
                case 15:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_precastEffect = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_precastEffect.precastEffect = tmp;
                    }
                    break;
                }
                case 16:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    var __x__f_pickOneRandomAbility = obj;
                    {
                        // ReadBoolean treats any non-zero varint as true, so this field is set to
                        // whatever the last occurrence carries.
                        __x__f_pickOneRandomAbility.pickOneRandomAbility = reader.ReadBoolean();
                    }
                    break;
                }
                default:
                    // Unknown field numbers are not skipped but stored on the object, and Write
                    // appends them again later. Field numbers 13 and 14 land here because they
                    // have no case.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            // An empty message still yields a new, registered instance, so callers never receive
            // null from this method.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SpellTemplateTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an enum as field 1 with a varint value chosen by the switch below, so the number
        /// on the wire is fixed by this mapping rather than by the enum's declared numeric values.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.SquadPathfinderMode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Solo maps to 1, SameTarget to 2 and FormationMarching to 3; Read must use the same
            // numbers in the opposite direction.
            switch (value)
            {
                case global::com.torvinex.wolf.config.SquadPathfinderMode.Solo:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::com.torvinex.wolf.config.SquadPathfinderMode.SameTarget:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::com.torvinex.wolf.config.SquadPathfinderMode.FormationMarching:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    // Any value outside the three listed members, such as an arbitrary integer
                    // cast to the enum, raises an enum error instead of writing a number Read
                    // could not map back.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
                    break;
            }
        }
        /// <summary>
        /// Expects the reader to be positioned on the value itself, with the field header already
        /// consumed, and maps the wire number back to its member.
        /// </summary>
        private static global::com.torvinex.wolf.config.SquadPathfinderMode Read(global::com.torvinex.wolf.config.SquadPathfinderMode value, global::ProtoBuf.ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 1: value = global::com.torvinex.wolf.config.SquadPathfinderMode.Solo; break;
                case 2: value = global::com.torvinex.wolf.config.SquadPathfinderMode.SameTarget; break;
                case 3: value = global::com.torvinex.wolf.config.SquadPathfinderMode.FormationMarching; break;
                // An unmapped wire number raises an enum error, so the incoming value parameter is
                // returned only after one of the three cases has overwritten it.
                default: reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.SquadPathfinderMode), raw); break;
            }
            return value;
        }
        /// <summary>
        /// Uses the same single-field layout as the pathfinder mode: Average is sent as 1 and
        /// Pathfind as 2, and any other value raises an enum error.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.SquadPositionMode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::com.torvinex.wolf.config.SquadPositionMode.Average:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::com.torvinex.wolf.config.SquadPositionMode.Pathfind:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
                    break;
            }
        }
        /// <summary>
        /// Reverses the mapping above, 1 to Average and 2 to Pathfind; any other number raises an
        /// enum error.
        /// </summary>
        private static global::com.torvinex.wolf.config.SquadPositionMode Read(global::com.torvinex.wolf.config.SquadPositionMode value, global::ProtoBuf.ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 1: value = global::com.torvinex.wolf.config.SquadPositionMode.Average; break;
                case 2: value = global::com.torvinex.wolf.config.SquadPositionMode.Pathfind; break;
                default: reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.SquadPositionMode), raw); break;
            }
            return value;
        }
        /// <summary>
        /// Writes a squad requirement. The two ranges are nested messages, troopType is skipped
        /// when null or empty, and the flag appears only when true.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.SquadSelectedRequirementTO obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.config.SquadSelectedRequirementTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.SquadSelectedRequirementTO), obj.GetType());
            global::com.torvinex.wolf.config.IntRangeTO __f_numberOfSquads = obj.numberOfSquads;
            // A null range writes nothing, so on read the member keeps whatever the new object was
            // constructed with.
            if (__f_numberOfSquads != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(__f_numberOfSquads, writer);
                PersistenceSerializer.Write(__f_numberOfSquads, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
            string __f_troopType = obj.troopType;
            if (__f_troopType != null && __f_troopType != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_troopType, writer);
            }
            global::com.torvinex.wolf.config.IntRangeTO __f_squadSize = obj.squadSize;
            if (__f_squadSize != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(__f_squadSize, writer);
                PersistenceSerializer.Write(__f_squadSize, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
            bool __f_requireAllSquadsFilled = obj.requireAllSquadsFilled;
            if (__f_requireAllSquadsFilled)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(__f_requireAllSquadsFilled, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Rebuilds a squad requirement field by field using the same lazy creation and
        /// end-of-message rules as the spell template Read.
        /// </summary>
        private static global::com.torvinex.wolf.config.SquadSelectedRequirementTO Read(global::com.torvinex.wolf.config.SquadSelectedRequirementTO obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SquadSelectedRequirementTO(), reader);
                    var __x__f_numberOfSquads = obj;
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current numberOfSquads is passed in, so a range already on the
                        // object is merged into rather than replaced; when it is null the nested
                        // Read creates one.
                        var __val = PersistenceSerializer.Read(__x__f_numberOfSquads.numberOfSquads, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        // The nested Read always returns an instance, so this guard keeps an
                        // existing range in place only if a null is ever returned.
                        if (__val != null) __x__f_numberOfSquads.numberOfSquads = __val;
                    }
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SquadSelectedRequirementTO(), reader);
                    var __x__f_troopType = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_troopType.troopType = tmp;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SquadSelectedRequirementTO(), reader);
                    var __x__f_squadSize = obj;
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Merges the squad size range the same way, so values the stream omits
                        // keep their previous values on an existing range.
                        var __val = PersistenceSerializer.Read(__x__f_squadSize.squadSize, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        if (__val != null) __x__f_squadSize.squadSize = __val;
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SquadSelectedRequirementTO(), reader);
                    var __x__f_requireAllSquadsFilled = obj;
                    {
                        // Takes the last occurrence on the wire; since Write emits the flag only
                        // when true, a missing field leaves the constructed value.
                        __x__f_requireAllSquadsFilled.requireAllSquadsFilled = reader.ReadBoolean();
                    }
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SquadSelectedRequirementTO(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.SquadSelectedRequirementTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a stat range name: two optional texts and a nested float range, each skipped when
        /// null and the texts also when empty.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.StatRangeNameTO obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.config.StatRangeNameTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.StatRangeNameTO), obj.GetType());
            string __f_statName = obj.statName;
            if (__f_statName != null && __f_statName != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_statName, writer);
            }
            global::com.torvinex.wolf.config.FloatRangeTO __f_valueRange = obj.valueRange;
            if (__f_valueRange != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(__f_valueRange, writer);
                PersistenceSerializer.Write(__f_valueRange, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
            }
            string __f_statValueText = obj.statValueText;
            if (__f_statValueText != null && __f_statValueText != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_statValueText, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a stat range name, creating the object on the first field and merging any nested
        /// value range into the one already present.
        /// </summary>
        private static global::com.torvinex.wolf.config.StatRangeNameTO Read(global::com.torvinex.wolf.config.StatRangeNameTO obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRangeNameTO(), reader);
                    var __x__f_statName = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_statName.statName = tmp;
                    }
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRangeNameTO(), reader);
                    var __x__f_valueRange = obj;
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The existing valueRange goes to the nested Read so its fields are
                        // updated in place, and a fresh range is created when it is null.
                        var __val = PersistenceSerializer.Read(__x__f_valueRange.valueRange, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        if (__val != null) __x__f_valueRange.valueRange = __val;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRangeNameTO(), reader);
                    var __x__f_statValueText = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_statValueText.statValueText = tmp;
                    }
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRangeNameTO(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRangeNameTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a stat requirement as a name string and an unsigned amount; an empty name and a
        /// zero amount are both omitted.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.StatRequirementTO obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.config.StatRequirementTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.StatRequirementTO), obj.GetType());
            string __f_stat = obj.stat;
            if (__f_stat != null && __f_stat != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_stat, writer);
            }
            uint __f_value = obj.value;
            if (__f_value != default(uint))
            {
                // An unsigned value uses a plain varint with no zigzag step, so 300 takes two
                // bytes on the wire.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(__f_value, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a stat requirement. A missing field-2 entry leaves value at the constructed
        /// default, and duplicate entries keep the last one.
        /// </summary>
        private static global::com.torvinex.wolf.config.StatRequirementTO Read(global::com.torvinex.wolf.config.StatRequirementTO obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRequirementTO(), reader);
                    var __x__f_stat = obj;
                    {
                        var tmp = reader.ReadString();
                        if (tmp != null) __x__f_stat.stat = tmp;
                    }
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRequirementTO(), reader);
                    var __x__f_value = obj;
                    {
                        // No hint is needed here because the unsigned value was written as a plain
                        // varint.
                        __x__f_value.value = reader.ReadUInt32();
                    }
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRequirementTO(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.StatRequirementTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a store direction action as two optional strings, building in field 1 and
        /// requirement in field 2, followed by any preserved extension data.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.config.StoreDirectionActionTO obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.config.StoreDirectionActionTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.StoreDirectionActionTO), obj.GetType());
            string __f_building = obj.building;
            // Both strings are omitted when null or empty, so an empty building or requirement
            // cannot be told apart from an unset one after reading.
            if (__f_building != null && __f_building != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_building, writer);
            }
            string __f_requirement = obj.requirement;
            if (__f_requirement != null && __f_requirement != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__f_requirement, writer);
            }
            // Appends any unknown fields preserved on this object from an earlier read, keeping
            // them after the known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
}
