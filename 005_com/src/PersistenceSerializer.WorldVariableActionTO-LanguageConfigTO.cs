/*
 * Converts a set of configuration objects to and from the protocol-buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one Read overload per
 * type. Each Write first rejects any runtime type other than the exact declared one. It then
 * writes only fields that differ from their default, wraps nested and repeated messages in
 * StartSubItem/EndSubItem frames that call the matching overload, and finally appends any stored
 * unknown fields. Each Read loops over field headers until none remain. It creates and registers
 * the target object when the first field arrives, or merges into an instance passed in, and stores
 * field numbers it does not recognise as extension data so that a later Write emits them again.
 */
using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using global::System;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits key as field 1, mode as field 2 and value as field 3, in that order, leaving out each
    /// one that holds its default. A fresh object with null key, Add mode and zero value therefore
    /// writes nothing except any stored extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldVariableActionTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Compares the exact runtime type, not assignability. An instance of any derived class
        // goes to ThrowUnexpectedSubtype instead of being encoded with this type's field layout.
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.config.WorldVariableActionTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldVariableActionTO), ((object)obj).GetType());
        
        String key = obj.key;
        // Null and empty strings are both left out, so they encode the same way. On Read, a
        // missing field 1 leaves key at whatever value the object already had.
        if (key != null && key != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        global::com.torvinex.wolf.config.WorldVariableMode mode = obj.mode;
        // Add is the enum member mapped to wire value 0, so it is treated as the default and not
        // written. After a Read, a missing field 2 leaves mode as the object had it.
        if (mode != global::com.torvinex.wolf.config.WorldVariableMode.Add)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // The mapping is explicit rather than a cast. Add goes to 0, Set to 1 and Max to 2,
            // whatever numeric values the enum members carry in C#.
            switch (mode)
            {
                case global::com.torvinex.wolf.config.WorldVariableMode.Add: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
                case global::com.torvinex.wolf.config.WorldVariableMode.Set: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
                case global::com.torvinex.wolf.config.WorldVariableMode.Max: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
                // Any value outside the three named members, for example an integer 7 cast to the
                // enum, raises through ThrowEnumException after the field 2 header has already
                // been written.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, mode); break;
            }
        }
        float value = obj.value;
        // The float comparison also treats negative zero as equal to 0F, so -0F is left out as
        // well and reads back as the object's existing value. NaN compares unequal to zero and is
        // written.
        if (value != 0F)
        {
            // Fixed32 carries the float as four raw IEEE single-precision bytes, which ReadSingle
            // reads back exactly.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        // Writes out the unknown fields that Read stored through its default branch, so data this
        // code does not understand survives a read/write round trip. The cast requires the type to
        // implement IExtensible.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// obj is either null, in which case a new instance is created, or an existing instance that
    /// fields are merged into. Fields may arrive in any order. A scalar field that appears twice
    /// keeps the last value read.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldVariableActionTO Read(global::com.torvinex.wolf.config.WorldVariableActionTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Declared outside the loop so it keeps its last value. Every field 2 either assigns it
        // through the switch or throws.
        global::com.torvinex.wolf.config.WorldVariableMode mode = default(global::com.torvinex.wolf.config.WorldVariableMode);
        // ReadFieldHeader returns zero at the end of the current message or sub-item frame, which
        // ends the loop. A positive value is the field number of the next field.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    // The object is created only when the first field is seen and is registered
                    // with the reader through NoteObject. Every case repeats the same guard
                    // because any field may be the first one.
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableActionTO created = new global::com.torvinex.wolf.config.WorldVariableActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.config.WorldVariableActionTO keyTarget = obj;
                    String key = reader.ReadString();
                    // Assigns only a non-null result, so key keeps its earlier value when the
                    // reader returns null.
                    if (key != null) keyTarget.key = key;
                    continue;
                case 2:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableActionTO created = new global::com.torvinex.wolf.config.WorldVariableActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.config.WorldVariableActionTO modeTarget = obj;
                    // Worked example: raw 1 becomes Set and raw 2 becomes Max. Raw 5 matches no
                    // case and goes to ThrowEnumException, so mode is never assigned a value that
                    // has no name.
                    int rawMode = reader.ReadInt32();
                    switch(rawMode)
                    {
                        case 0: mode = global::com.torvinex.wolf.config.WorldVariableMode.Add; break;
                        case 1: mode = global::com.torvinex.wolf.config.WorldVariableMode.Set; break;
                        case 2: mode = global::com.torvinex.wolf.config.WorldVariableMode.Max; break;
                        default: reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.WorldVariableMode), rawMode); break;
                    }
                    modeTarget.mode = mode;
                    continue;
                // Unlike the string case, the float is assigned straight to obj with no null
                // check, since ReadSingle returns a value type.
                case 3:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableActionTO created = new global::com.torvinex.wolf.config.WorldVariableActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    obj.value = reader.ReadSingle();
                    continue;
                // Any unrecognised field number, for example a field 4 written by a schema this
                // code does not know, is kept with AppendExtensionData rather than dropped. That
                // is the data the matching Write appends back.
                default:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableActionTO created = new global::com.torvinex.wolf.config.WorldVariableActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // Covers a message with no fields at all, for example an empty sub-item. With this guard,
        // Read returns a non-null instance on every path, either the one passed in or a newly
        // registered one.
        if (obj == null) { global::com.torvinex.wolf.config.WorldVariableActionTO created = new global::com.torvinex.wolf.config.WorldVariableActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Encodes the enum on its own as field 1 varint, using the same 0/1/2 mapping as the member
    /// write above. Unlike the member write, it emits Add explicitly as 0 instead of leaving it
    /// out.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldVariableMode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::com.torvinex.wolf.config.WorldVariableMode.Add: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
            case global::com.torvinex.wolf.config.WorldVariableMode.Set: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case global::com.torvinex.wolf.config.WorldVariableMode.Max: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Reads a single varint at the reader's current position without any header loop, so the field
    /// header must already have been consumed. The result depends only on the wire number. An
    /// unmapped number goes to ThrowEnumException.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldVariableMode Read(global::com.torvinex.wolf.config.WorldVariableMode value, global::ProtoBuf.ProtoReader reader)
    {
        global::com.torvinex.wolf.config.WorldVariableMode result = default(global::com.torvinex.wolf.config.WorldVariableMode);
        int rawMode = reader.ReadInt32();
        switch(rawMode)
        {
            case 0: result = global::com.torvinex.wolf.config.WorldVariableMode.Add; break;
            case 1: result = global::com.torvinex.wolf.config.WorldVariableMode.Set; break;
            case 2: result = global::com.torvinex.wolf.config.WorldVariableMode.Max; break;
            default: reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.WorldVariableMode), rawMode); break;
        }
        return result;
    }

    /// <summary>
    /// Emits key as field 1 and the nested range as field 2. Both are left out when null, and key
    /// is also left out when empty.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldVariableRequirementTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.config.WorldVariableRequirementTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldVariableRequirementTO), ((object)obj).GetType());
        
        String key = obj.key;
        if (key != null && key != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
        global::com.torvinex.wolf.config.FloatRangeTO range = obj.range;
        // A null range writes no field. On Read, that leaves range as the object already had it.
        if (range != null)
        {
            // The String wire type here means length-delimited. A nested message is sent as a
            // length-prefixed block, the same as a string.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // The token returned by StartSubItem must be passed to the matching EndSubItem once
            // the nested write is done, so that the writer can close the frame. Frames nest in
            // strict order.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(range, writer);
            // Overload resolution on the static type FloatRangeTO selects the range writer. That
            // writer applies its own exact-type check.
            Write(range, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static global::com.torvinex.wolf.config.WorldVariableRequirementTO Read(global::com.torvinex.wolf.config.WorldVariableRequirementTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableRequirementTO created = new global::com.torvinex.wolf.config.WorldVariableRequirementTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.config.WorldVariableRequirementTO keyTarget = obj;
                    String key = reader.ReadString();
                    if (key != null) keyTarget.key = key;
                    continue;
                case 2:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableRequirementTO created = new global::com.torvinex.wolf.config.WorldVariableRequirementTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.config.WorldVariableRequirementTO rangeTarget = obj;
                    // The current range is passed into Read so that a repeated field 2 merges into
                    // the same object instead of replacing it. For example, a first block that
                    // sets the lower bound and a second that sets the upper bound leave both set.
                    global::com.torvinex.wolf.config.FloatRangeTO existingRange = obj.range;
                    {
                        // StartSubItem limits the reader to the length-prefixed block. Inside the
                        // nested Read, ReadFieldHeader returns zero at that boundary. EndSubItem
                        // then restores the outer frame and must follow in the same order.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::com.torvinex.wolf.config.FloatRangeTO range = Read(existingRange, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The nested Read returns a non-null instance, so the assignment links a
                        // newly created range, or the merged existing one, back to the target.
                        if (range != null) rangeTarget.range = range;
                    }
                    continue;
                default:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldVariableRequirementTO created = new global::com.torvinex.wolf.config.WorldVariableRequirementTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) { global::com.torvinex.wolf.config.WorldVariableRequirementTO created = new global::com.torvinex.wolf.config.WorldVariableRequirementTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Emits seconds as field 1, every action as its own field 2 entry, and worldBound as field 3.
    /// Each field is left out when it holds its default, and for worldBound that default is true.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldWaitActionTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.config.WorldWaitActionTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldWaitActionTO), ((object)obj).GetType());
        
        float seconds = obj.seconds;
        if (seconds != 0F)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(seconds, writer);
        }
        // Copies the array into a list before writing. A null array writes nothing, and an empty
        // array also writes nothing, so the two look the same on the wire.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> actions = obj.actions?.ToList();
        if (actions != null)
        {
            // Elements are not packed. Each action gets its own field 2 header and its own
            // length-prefixed block, so three actions produce three field 2 entries in array
            // order.
            foreach (global::com.torvinex.wolf.config.BaseActionTO action in actions)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(action, writer);
                // Goes to the BaseActionTO overload, chosen by the element's static type. That
                // overload decides how the concrete action is encoded.
                Write(action, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        bool worldBound = obj.worldBound;
        // The skip test is inverted compared with the other booleans: only false is written and
        // true is left out. After a Read without field 3, the flag keeps the value the object
        // already held, for example the one set when Read creates it with new.
        if (worldBound != true)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(worldBound, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Merges into obj when it is given one. Repeated action entries are appended to any actions
    /// the object already held, not substituted for them.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldWaitActionTO Read(global::com.torvinex.wolf.config.WorldWaitActionTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldWaitActionTO created = new global::com.torvinex.wolf.config.WorldWaitActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    obj.seconds = reader.ReadSingle();
                    continue;
                case 2:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldWaitActionTO created = new global::com.torvinex.wolf.config.WorldWaitActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Copies the existing array into a list so that new items follow earlier ones.
                    // For example, two existing actions plus three entries on the wire give an
                    // array of five.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> actions = obj.actions?.ToList();
                    if (actions == null) actions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>();
                    // Keeps the current field number so that TryReadFieldHeader consumes the next
                    // header only if it is also field 2. A different header is left for the outer
                    // loop. A later, non-adjacent field 2 run enters this case again and appends
                    // once more.
                    int actionsField = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> list = actions;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read from null, so every entry on the wire becomes a
                            // new object, which is added to the list in wire order.
                            global::com.torvinex.wolf.config.BaseActionTO item = Read((global::com.torvinex.wolf.config.BaseActionTO)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                    } while (reader.TryReadFieldHeader(actionsField));
                    // The property is given a newly built array rather than the old one being
                    // modified, so callers holding the earlier array do not see the added items.
                    if (actions != null) obj.actions = actions.ToArray();
                    continue;
                case 3:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldWaitActionTO created = new global::com.torvinex.wolf.config.WorldWaitActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Whatever boolean the wire carries is assigned, including true, even though
                    // Write never emits true.
                    obj.worldBound = reader.ReadBoolean();
                    continue;
                default:
                    if (obj == null) { global::com.torvinex.wolf.config.WorldWaitActionTO created = new global::com.torvinex.wolf.config.WorldWaitActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) { global::com.torvinex.wolf.config.WorldWaitActionTO created = new global::com.torvinex.wolf.config.WorldWaitActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Emits fov as field 1 and seconds as field 2, both Fixed32 floats, each left out when it
    /// compares equal to zero (negative zero included).
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ZoomCameraActionTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.config.ZoomCameraActionTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ZoomCameraActionTO), ((object)obj).GetType());
        
        float fov = obj.fov;
        if (fov != 0F)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(fov, writer);
        }
        float seconds = obj.seconds;
        if (seconds != 0F)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(seconds, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the write. A field that is missing leaves the property unchanged on a merged
    /// instance, and any other field number is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.ZoomCameraActionTO Read(global::com.torvinex.wolf.config.ZoomCameraActionTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) { global::com.torvinex.wolf.config.ZoomCameraActionTO created = new global::com.torvinex.wolf.config.ZoomCameraActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    obj.fov = reader.ReadSingle();
                    continue;
                case 2:
                    if (obj == null) { global::com.torvinex.wolf.config.ZoomCameraActionTO created = new global::com.torvinex.wolf.config.ZoomCameraActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    obj.seconds = reader.ReadSingle();
                    continue;
                default:
                    if (obj == null) { global::com.torvinex.wolf.config.ZoomCameraActionTO created = new global::com.torvinex.wolf.config.ZoomCameraActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) { global::com.torvinex.wolf.config.ZoomCameraActionTO created = new global::com.torvinex.wolf.config.ZoomCameraActionTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes translations as repeated field 1 and languages as repeated field 2. version,
    /// selectedLanguage and settings go out as fields 100, 101 and 102. Read uses the same numbers,
    /// and the gap between 2 and 100 has no effect on the encoding.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.langconfig.LangConfigTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.langconfig.LangConfigTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.langconfig.LangConfigTO), ((object)obj).GetType());
        
        // Each translation becomes a separate field 1 entry, written in array order through the
        // TranslationTO overload. A null array and an empty one both write nothing.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.TranslationTO> translations = obj.translations?.ToList();
        if (translations != null)
        {
            foreach (global::com.torvinex.wolf.langconfig.TranslationTO translation in translations)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(translation, writer);
                Write(translation, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each language config becomes a separate field 2 entry and goes through the
        // LanguageConfigTO writer below, which applies its own default skipping.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.LanguageConfigTO> languages = obj.languages?.ToList();
        if (languages != null)
        {
            foreach (global::com.torvinex.wolf.langconfig.LanguageConfigTO language in languages)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(language, writer);
                Write(language, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        String version = obj.version;
        // An empty or null version is left out. After a Read, the object then keeps its earlier
        // version string.
        if (version != null && version != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(version, writer);
        }
        String selectedLanguage = obj.selectedLanguage;
        if (selectedLanguage != null && selectedLanguage != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(selectedLanguage, writer);
        }
        global::com.torvinex.wolf.langconfig.LangSettingsTO settings = obj.settings;
        // Settings are written as one length-prefixed block under field 102 only when present.
        // Inside that block, LangSettingsTO uses its own field numbers, 2 and 5.
        if (settings != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(settings, writer);
            Write(settings, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Accepts null or an existing instance to merge into. Repeated translations and languages are
    /// appended to existing arrays. A repeated field 102 merges into the current settings object,
    /// and the string fields keep their last non-null value.
    /// </summary>
    private static global::com.torvinex.wolf.langconfig.LangConfigTO Read(global::com.torvinex.wolf.langconfig.LangConfigTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Starts from the current translations, so entries already present, for
                    // example from an earlier run of field 1, stay in front of the newly read
                    // ones.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.TranslationTO> translations = obj.translations?.ToList();
                    if (translations == null) translations = new global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.TranslationTO>();
                    // Reads every adjacent field 1 entry in one pass. A field 1 entry that arrives
                    // after another field re-enters this case and is appended as well.
                    int translationsField = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.TranslationTO> list = translations;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each translation is read from null, which gives a fresh object per
                            // wire entry. EndSubItem must close every frame before the next header
                            // is tried.
                            global::com.torvinex.wolf.langconfig.TranslationTO item = Read((global::com.torvinex.wolf.langconfig.TranslationTO)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                    } while (reader.TryReadFieldHeader(translationsField));
                    if (translations != null) obj.translations = translations.ToArray();
                    continue;
                case 2:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Same append-and-replace pattern as translations. Existing languages are kept
                    // and new ones are added after them before the array is rebuilt.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.LanguageConfigTO> languages = obj.languages?.ToList();
                    if (languages == null) languages = new global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.LanguageConfigTO>();
                    int languagesField = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.LanguageConfigTO> list = languages;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::com.torvinex.wolf.langconfig.LanguageConfigTO item = Read((global::com.torvinex.wolf.langconfig.LanguageConfigTO)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                    } while (reader.TryReadFieldHeader(languagesField));
                    if (languages != null) obj.languages = languages.ToArray();
                    continue;
                case 100:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.langconfig.LangConfigTO versionTarget = obj;
                    String version = reader.ReadString();
                    // A null result from ReadString leaves version as it was, and otherwise the
                    // last occurrence of field 100 wins.
                    if (version != null) versionTarget.version = version;
                    continue;
                case 101:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.langconfig.LangConfigTO languageTarget = obj;
                    String selectedLanguage = reader.ReadString();
                    if (selectedLanguage != null) languageTarget.selectedLanguage = selectedLanguage;
                    continue;
                case 102:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::com.torvinex.wolf.langconfig.LangConfigTO settingsTarget = obj;
                    // The current settings are passed down so that a second field 102 block
                    // updates the same LangSettingsTO, which extends its arrays, instead of
                    // starting over.
                    global::com.torvinex.wolf.langconfig.LangSettingsTO existingSettings = obj.settings;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::com.torvinex.wolf.langconfig.LangSettingsTO settings = Read(existingSettings, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Links the settings returned by Read, either a newly created instance or
                        // the merged existing one, back onto the config.
                        if (settings != null) settingsTarget.settings = settings;
                    }
                    continue;
                default:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) { global::com.torvinex.wolf.langconfig.LangConfigTO created = new global::com.torvinex.wolf.langconfig.LangConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes each baked text as a separate field 2 string and each extension pair as a separate
    /// field 5 sub-message, then appends stored unknown fields. Null arrays write nothing.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.langconfig.LangSettingsTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.langconfig.LangSettingsTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.langconfig.LangSettingsTO), ((object)obj).GetType());
        
        global::System.Collections.Generic.List<string> bakedTexts = obj.bakedTexts?.ToList();
        if (bakedTexts != null)
        {
            // Elements are written one by one without any empty check, so an empty string element
            // still produces a field 2 entry and keeps its place in the list.
            foreach (string bakedText in bakedTexts)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(bakedText, writer);
            }
        }
        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
        if (extensions != null)
        {
            // Each key/value pair is framed as its own length-prefixed block and encoded by the
            // StringKeyStringValuePair overload.
            foreach (global::com.torvinex.wolf.langconfig.StringKeyStringValuePair extension in extensions)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(extension, writer);
                Write(extension, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Merges repeated fields 2 and 5 onto existing arrays. Any other field number, including the
    /// unused 1, 3 and 4, goes to extension data.
    /// </summary>
    private static global::com.torvinex.wolf.langconfig.LangSettingsTO Read(global::com.torvinex.wolf.langconfig.LangSettingsTO obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 2:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangSettingsTO created = new global::com.torvinex.wolf.langconfig.LangSettingsTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    global::System.Collections.Generic.List<string> bakedTexts = obj.bakedTexts?.ToList();
                    if (bakedTexts == null) bakedTexts = new global::System.Collections.Generic.List<string>();
                    // Adjacent field 2 strings are read in one pass. For example, three
                    // consecutive entries followed by a field 5 header add three strings and leave
                    // the field 5 header for the outer loop.
                    int bakedTextsField = reader.FieldNumber;
                    do
                    {
                        // Strings carry no sub-item frame. Each ReadString consumes one
                        // length-prefixed value directly after its header.
                        bakedTexts.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(bakedTextsField));
                    if (bakedTexts != null) obj.bakedTexts = bakedTexts.ToArray();
                    continue;
                case 5:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangSettingsTO created = new global::com.torvinex.wolf.langconfig.LangSettingsTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Existing pairs are copied first, so that entries read here are appended
                    // after them, and the array is then rebuilt from the combined list.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
                    if (extensions == null) extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.StringKeyStringValuePair>();
                    int extensionsField = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.StringKeyStringValuePair> list = extensions;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each pair is read into a new object from null, so pairs that share a
                            // key are all kept in wire order with no de-duplication.
                            global::com.torvinex.wolf.langconfig.StringKeyStringValuePair item = Read((global::com.torvinex.wolf.langconfig.StringKeyStringValuePair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                    } while (reader.TryReadFieldHeader(extensionsField));
                    if (extensions != null) obj.extensions = extensions.ToArray();
                    continue;
                default:
                    if (obj == null) { global::com.torvinex.wolf.langconfig.LangSettingsTO created = new global::com.torvinex.wolf.langconfig.LangSettingsTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) { global::com.torvinex.wolf.langconfig.LangSettingsTO created = new global::com.torvinex.wolf.langconfig.LangSettingsTO(); global::ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Emits id, nativeName, enabled and defaultCulture as fields 1 to 4, and each extension pair
    /// as a separate field 100 entry. Empty strings, a false flag and a null extensions array are
    /// all left out.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.langconfig.LanguageConfigTO obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)(((object)obj).GetType()) != (object)typeof(global::com.torvinex.wolf.langconfig.LanguageConfigTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.langconfig.LanguageConfigTO), ((object)obj).GetType());
        
        String id = obj.id;
        if (id != null && id != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        String nativeName = obj.nativeName;
        if (nativeName != null && nativeName != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nativeName, writer);
        }
        bool enabled = obj.enabled;
        // Only true is written. false is the omitted default here, the opposite of worldBound in
        // the wait action.
        if ((bool)enabled != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(enabled, writer);
        }
        String defaultCulture = obj.defaultCulture;
        // Both null and empty cultures are left out, so a reader sees no field 4 in either case.
        if (defaultCulture != null && defaultCulture != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(defaultCulture, writer);
        }
        global::System.Collections.Generic.List<global::com.torvinex.wolf.langconfig.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
        if (extensions != null)
        {
            // The pairs use field 100 here, whereas LangSettingsTO uses field 5 for the same pair
            // type. Each container keeps its own numbering.
            foreach (global::com.torvinex.wolf.langconfig.StringKeyStringValuePair extension in extensions)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(extension, writer);
                Write(extension, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Stored unknown fields are appended last, after every known field, so they follow field
        // 100 in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
