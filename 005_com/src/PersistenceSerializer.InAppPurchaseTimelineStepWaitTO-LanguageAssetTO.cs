/*
 * Converts several config transfer objects to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with Write and Read overloads chosen by parameter
 * type. Each Write refuses subtypes, usually leaves out null or empty strings and zero numbers,
 * gives every element of a repeated field its own header, and ends by appending unknown fields
 * kept from an earlier read. Each Read loops over field headers until ReadFieldHeader returns 0,
 * creates its target only when needed, merges known fields into it, and stores unknown ones as
 * extension data, so a Read followed by a Write carries unrecognised fields through. Nested
 * StringKeyStringValuePair entries are framed with StartSubItem and EndSubItem on both sides, and
 * System.Linq supplies the ToList calls that turn arrays into lists.
 */
using System.Linq;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Consumes headers until ReadFieldHeader returns 0 at the end of the current message or
    /// sub-item; field 1 becomes waitUntil and any other number is kept rather than dropped.
    /// </summary>
    private static global::com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO Read(global::com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO value, global::ProtoBuf.ProtoReader reader)
    { int num; while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            // The instance is created when the first field arrives and registered with the reader
            // through NoteObject; when the caller passes an existing value, its fields are
            // overwritten in place instead.
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO(), reader);
            value.waitUntil = reader.ReadString();
            continue;
        default:
            // An unknown field number is stored as extension data on the instance, so a later
            // Write of the same object can emit it again through AppendExtensionData.
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
    // Reached when the message held no fields at all, so an empty message still returns a new,
    // registered instance and never null.
    if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO(), reader);
    return value; }

    /// <summary>
    /// value must not be null, because GetType on null throws before anything is written; an
    /// instance of a derived type is refused by ThrowUnexpectedSubtype rather than written as the
    /// base type.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.InAppPurchaseTimelineTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.InAppPurchaseTimelineTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.InAppPurchaseTimelineTO), value.GetType());
        string s1 = value.id;
        // Null and empty strings are both left out, so a reader cannot tell them apart: after
        // Read, an absent id keeps whatever value the target already had.
        if(s1 != null && s1.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s1, writer);
        }
        string s3 = value.requirement;
        if(s3 != null && s3.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s3, writer);
        }
        // A null steps array writes nothing, and so does an empty one; otherwise each element gets
        // its own field-4 header as an unpacked repeated string, so {"a","b"} becomes two separate
        // field-4 entries.
        System.Collections.Generic.List<string> s5 = value.steps?.ToList();
        if (s5 != null)
          { System.Collections.Generic.List<string> l = s5; foreach(string s in l)
          { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s, writer);
          } }
        bool b = value.repeatable;
        // Field 5 is written only when repeatable is false; when it is true nothing goes out, and
        // Read then keeps whatever value a new InAppPurchaseTimelineTO starts with.
        if(!b) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(b, writer);
        }
        // Each extension pair becomes field 100 with length-delimited framing: StartSubItem opens
        // the frame, the StringKeyStringValuePair overload of Write fills it, and EndSubItem,
        // given the same token, closes it.
        System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> s7 = value.extensions?.ToList();
        if (s7 != null)
          { System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> l = s7; foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair s in l)
          { global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(s, writer);
            Write(s, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
          } }
        // Unknown fields captured by an earlier Read are appended last, after every known field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Merges fields into value, or into a new instance, until the message ends; field numbers 1,
    /// 3, 4, 5 and 100 match those used by the Write above.
    /// </summary>
    private static global::com.torvinex.wolf.config.InAppPurchaseTimelineTO Read(global::com.torvinex.wolf.config.InAppPurchaseTimelineTO value, global::ProtoBuf.ProtoReader reader)
    { int num; while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
            value.id = reader.ReadString();
            continue;
        case 3:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
            value.requirement = reader.ReadString();
            continue;
        case 4:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
            // The existing steps array is copied into a list and new items are appended, so
            // reading into an object that already holds {"a"} from a stream carrying "b" and "c"
            // gives {"a","b","c"}.
            var s6 = value.steps?.ToList() ?? new System.Collections.Generic.List<string>();
			// FieldNumber is saved so that TryReadFieldHeader consumes the next header only when
			// it repeats this same number; any other number is left for the outer loop.
			int s8 = reader.FieldNumber;
			// A do-while is used because the outer loop has already read the header for the first
			// element; once the run of adjacent field-4 entries ends, the list goes back into the
			// array. A later run that is not adjacent enters this case again and appends further.
			do s6.Add(reader.ReadString()); while (reader.TryReadFieldHeader(s8)); if (s6 != null) value.steps = s6.ToArray();
            continue;
        case 5:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
            value.repeatable = reader.ReadBoolean();
            continue;
        case 100:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
            // Same merge pattern as steps, but each element is a length-delimited sub-message:
            // StartSubItem limits the reader to that element, Read with a null target builds a new
            // pair, and EndSubItem returns to the outer message before the pair is added.
            var s10 = value.extensions?.ToList() ?? new System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
            var s13 = reader.FieldNumber;
            do { global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoReader.StartSubItem(reader); var item = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(t, reader); s10.Add(item); } while (reader.TryReadFieldHeader(s13)); if (s10 != null) value.extensions = s10.ToArray();
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
    if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InAppPurchaseTimelineTO(), reader);
    return value; }

    /// <summary>
    /// Both enum fields are cast to int and written as plain varints; an int of 0 is left out, and
    /// any int outside 0 to 3 makes ThrowEnumException fail the write.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.InBattleContextTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.InBattleContextTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.InBattleContextTO), value.GetType());
        int s0 = (int)value.inBattleStage;
        if(s0 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Accepted ints pass through unchanged, so an inBattleStage whose int is 2 writes
            // field 1 as varint 2, while an int of 7 reaches the default and throws.
            switch(s0)
	        {
                case 0:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case 1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case 2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case 3:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (global::com.torvinex.wolf.config.BattleDirectorStage)s0);
                    break;
	        }
        }
        // draggingDeploy follows the same rule under field 2, with BattleDraggingState used in the
        // exception.
        int s3 = (int)value.draggingDeploy;
        if(s3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            switch(s3)
	        {
                case 0:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case 1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case 2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case 3:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (global::com.torvinex.wolf.config.BattleDraggingState)s3);
                    break;
	        }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads each enum as an int32 and maps 0 to 3 onto named members; an int outside that range
    /// raises ThrowEnumException instead of storing an undefined enum value.
    /// </summary>
    private static global::com.torvinex.wolf.config.InBattleContextTO Read(global::com.torvinex.wolf.config.InBattleContextTO value, global::ProtoBuf.ProtoReader reader)
    { int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InBattleContextTO(), reader);
            int stage = reader.ReadInt32();
            // This mapping has to agree with the ints Write produces from the same enum: a stream
            // value of 1 becomes Started and 3 becomes Any.
            switch(stage)
				{
					case 0: value.inBattleStage = global::com.torvinex.wolf.config.BattleDirectorStage.NotStarted; break;
					case 1: value.inBattleStage = global::com.torvinex.wolf.config.BattleDirectorStage.Started; break;
					case 2: value.inBattleStage = global::com.torvinex.wolf.config.BattleDirectorStage.Finished; break;
					case 3: value.inBattleStage = global::com.torvinex.wolf.config.BattleDirectorStage.Any; break;
					default: reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.BattleDirectorStage), stage); break;
				}
            continue;
        case 2:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InBattleContextTO(), reader);
            int dragging = reader.ReadInt32();
            // Write leaves out an int of 0, so case 0 is reached only when a stream carries the
            // zero explicitly; when field 2 is absent, draggingDeploy keeps whatever value the
            // instance started with.
            switch(dragging)
				{
					case 0: value.draggingDeploy = global::com.torvinex.wolf.config.BattleDraggingState.AnyDraggingState; break;
					case 1: value.draggingDeploy = global::com.torvinex.wolf.config.BattleDraggingState.NotDragging; break;
					case 2: value.draggingDeploy = global::com.torvinex.wolf.config.BattleDraggingState.DraggingTroop; break;
					case 3: value.draggingDeploy = global::com.torvinex.wolf.config.BattleDraggingState.DraggingSpell; break;
					default: reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.BattleDraggingState), dragging); break;
				}
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InBattleContextTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
        if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InBattleContextTO(), reader);
        return value; }

    /// <summary>
    /// Writes the single string inShopCategory as field 1 and leaves it out when it is null or
    /// empty.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.InShopContextTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.InShopContextTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.InShopContextTO), value.GetType());
        string s1 = value.inShopCategory;
        if(s1 != null && s1.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 fills inShopCategory, and every other number is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.InShopContextTO Read(global::com.torvinex.wolf.config.InShopContextTO value, global::ProtoBuf.ProtoReader reader)
    { int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InShopContextTO(), reader);
            value.inShopCategory = reader.ReadString();
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InShopContextTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
        if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InShopContextTO(), reader);
        return value; }

    /// <summary>
    /// min and max use SignedVariant, which is ZigZag encoding, so small negatives stay short: -1
    /// goes out as varint 1 and 1 as varint 2, one byte each, where a plain varint needs ten bytes
    /// for any negative int32.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.IntRangeTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.IntRangeTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.IntRangeTO), value.GetType());
        int i2 = value.min;
        // A min of 0 is left out, and on read an absent field keeps the target's current value.
        if (i2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(i2, writer);
        }
        int i4 = value.max;
        if (i4 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(i4, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static global::com.torvinex.wolf.config.IntRangeTO Read(global::com.torvinex.wolf.config.IntRangeTO value, global::ProtoBuf.ProtoReader reader)
    { int num; while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.IntRangeTO(), reader);
            // The wire header only says varint, so Hint switches this field to ZigZag decoding;
            // without it, a -1 stored as 1 would read back as 1.
            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
            value.min = reader.ReadInt32();
            continue;
        case 2:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.IntRangeTO(), reader);
            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
            value.max = reader.ReadInt32();
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.IntRangeTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
    if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.IntRangeTO(), reader);
    return value; }

    /// <summary>
    /// The type declares no fields of its own here, so only extension data captured on an earlier
    /// read is written, and a fresh instance produces an empty message.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.InvalidateContextActionTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.InvalidateContextActionTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.InvalidateContextActionTO), value.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static global::com.torvinex.wolf.config.InvalidateContextActionTO Read(global::com.torvinex.wolf.config.InvalidateContextActionTO value, global::ProtoBuf.ProtoReader reader)
    { int num;
        // With no known fields, every header, whatever its number, is copied into extension data;
        // the block without a switch does the job of a default case.
        while((num = reader.ReadFieldHeader()) > 0)
            { if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InvalidateContextActionTO(), reader); reader.AppendExtensionData(value); }
        // Ensures that an empty sub-message still yields an instance.
        if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.InvalidateContextActionTO(), reader);
        return value; }

    /// <summary>
    /// key goes to field 1 and the pair's string value to field 2, and each is left out when null
    /// or empty.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.KeyValuePairTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.KeyValuePairTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.KeyValuePairTO), value.GetType());
        string s1 = value.key;
        if(s1 != null && s1.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s1, writer);
        }
        // value.value is the pair's own string member, not the parameter also named value.
        string s3 = value.value;
        if(s3 != null && s3.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s3, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// If a field number appears twice, the later string wins, because each occurrence simply
    /// reassigns key or value.
    /// </summary>
    private static global::com.torvinex.wolf.config.KeyValuePairTO Read(global::com.torvinex.wolf.config.KeyValuePairTO value, global::ProtoBuf.ProtoReader reader)
    { int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KeyValuePairTO(), reader);
            value.key = reader.ReadString();
            continue;
        case 2:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KeyValuePairTO(), reader);
            value.value = reader.ReadString();
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KeyValuePairTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
        if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KeyValuePairTO(), reader);
        return value; }

    /// <summary>
    /// allianceWarConfig is stored as a single string in field 1 and left out when it is null or
    /// empty.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.KingdomLeagueConfigTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.KingdomLeagueConfigTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.KingdomLeagueConfigTO), value.GetType());
        string s1 = value.allianceWarConfig;
        if(s1 != null && s1.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field 1 fills allianceWarConfig, and any other number goes to extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.KingdomLeagueConfigTO Read(global::com.torvinex.wolf.config.KingdomLeagueConfigTO value, global::ProtoBuf.ProtoReader reader)
    { int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KingdomLeagueConfigTO(), reader);
            value.allianceWarConfig = reader.ReadString();
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KingdomLeagueConfigTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
        if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.KingdomLeagueConfigTO(), reader);
        return value; }

    private static void Write(global::com.torvinex.wolf.config.LanguageAssetTO value, global::ProtoBuf.ProtoWriter writer)
    { if(value.GetType() != typeof(global::com.torvinex.wolf.config.LanguageAssetTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.LanguageAssetTO), value.GetType());
        string s1 = value.id;
        // Unlike the other strings here, id is written whenever it is not null, so an empty id
        // still produces a zero-length field 1 and reads back as an empty string instead of
        // staying unset.
        if(s1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s1, writer);
        }
        uint i2 = value.sortOrder;
        // sortOrder is unsigned and written as a plain varint, with 0 left out; 5 takes one byte,
        // values from 128 up take two or more, and the largest uint takes five.
        if (i2 != 0u)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(i2, writer);
        }
        string s3 = value.selectIcon;
        if(s3 != null && s3.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s3, writer);
        }
        string s5 = value.customLogo;
        if(s5 != null && s5.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s5, writer);
        }
        string s7 = value.replacementFont;
        if(s7 != null && s7.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(s7, writer);
        }
        // Extensions follow the same field-100 sub-message framing as in the timeline Write, with
        // a null array writing nothing.
        System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> s9 = value.extensions?.ToList();
        if (s9 != null)
          { System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> l = s9; foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair s in l)
          { global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(s, writer);
            Write(s, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
          } }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Field numbers 1 to 5 and 100 mirror Write; reading into an existing instance merges, so
    /// scalar fields are overwritten and extensions are appended.
    /// </summary>
    private static global::com.torvinex.wolf.config.LanguageAssetTO Read(global::com.torvinex.wolf.config.LanguageAssetTO value, global::ProtoBuf.ProtoReader reader)
    { int num; while((num = reader.ReadFieldHeader()) > 0) switch(num) {
        case 1:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            value.id = reader.ReadString();
            continue;
        case 2:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            // ReadUInt32 pairs with WriteUInt32, and no Hint is needed because the value was not
            // ZigZag encoded.
            value.sortOrder = reader.ReadUInt32();
            continue;
        case 3:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            value.selectIcon = reader.ReadString();
            continue;
        case 4:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            value.customLogo = reader.ReadString();
            continue;
        case 5:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            value.replacementFont = reader.ReadString();
            continue;
        case 100:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            var s12 = value.extensions?.ToList() ?? new System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
            var s15 = reader.FieldNumber;
            // Each consecutive field-100 entry is read as a framed sub-message into a new
            // StringKeyStringValuePair and added after any extensions the instance already had.
            do { global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoReader.StartSubItem(reader); var item = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(t, reader); s12.Add(item); } while (reader.TryReadFieldHeader(s15)); if (s12 != null) value.extensions = s12.ToArray();
            continue;
        default:
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
            reader.AppendExtensionData(value);
            continue;
    }
    // Gives back a new instance even when the LanguageAssetTO message carried no fields.
    if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.LanguageAssetTO(), reader);
    return value; }
}
