/*
 * Converts seven config object types to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write first checks the exact runtime type. It
 * then emits every field that holds a non-default value under a fixed field number, wraps nested
 * messages in StartSubItem/EndSubItem, and finishes by replaying unknown fields kept from an
 * earlier read. Each Read loops over field headers until the message ends, creates its target on
 * the first field, and always returns a non-null object. FeedbackGroupTO nests FeedbackItemTO, and
 * most of the types nest StringKeyStringValuePair lists, so the overloads call each other by
 * static parameter type.
 */
using System.Linq;
using System;


public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes id as field 1, each feedbacks element as a nested field 2 message and each extensions
    /// element as a nested field 10 message, then any retained unknown fields. obj must not be
    /// null, because GetType is called on it before anything else.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FeedbackGroupTO obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type passes. A subclass instance is rejected through
        // ThrowUnexpectedSubtype rather than written with only the fields this overload knows.
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FeedbackGroupTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FeedbackGroupTO), obj.GetType());
        }
        string id1 = obj.id;
        // Both null and an empty id are left out of the stream. On reading, either one comes back
        // as whatever id the target object already holds.
        if ((id1 != null)) {
            if ((id1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(id1, writer);
            }
        }
        // ToList copies the array into a new list, so the loop walks a snapshot. A null array and
        // an empty array both write nothing for field 2.
        System.Collections.Generic.List<com.torvinex.wolf.config.FeedbackItemTO> feedbacks1 = obj.feedbacks?.ToList();
        if ((feedbacks1 != null)) {
            System.Collections.Generic.List<com.torvinex.wolf.config.FeedbackItemTO>.Enumerator en1 = feedbacks1.GetEnumerator();
            for (
            ; en1.MoveNext(); 
            ) {
                com.torvinex.wolf.config.FeedbackItemTO obj2 = en1.Current;
                {
                    // Each element gets its own field 2 header, which is the repeated, unpacked
                    // layout. StartSubItem and EndSubItem frame the nested message with its
                    // length, and the token pairs each end with its start.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                    Write(obj2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        // Extensions follow the same per-element layout under field 10, and that number must match
        // case 10 in the Read below.
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
        if ((extensions1 != null)) {
            System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator en2 = extensions1.GetEnumerator();
            for (
            ; en2.MoveNext(); 
            ) {
                com.torvinex.wolf.config.StringKeyStringValuePair obj3 = en2.Current;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(obj3, writer);
                    Write(obj3, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        // Unknown fields stored by reader.AppendExtensionData during an earlier Read are written
        // after the known fields. Field numbers this code does not handle therefore survive a
        // read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Fills the obj it is given, or builds a new FeedbackGroupTO when obj is null. The loop stops
    /// when ReadFieldHeader returns 0, which marks the end of the enclosing sub-item or stream.
    /// </summary>
    private static com.torvinex.wolf.config.FeedbackGroupTO Read(com.torvinex.wolf.config.FeedbackGroupTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        // The target is created only when the first field arrives. NoteObject
                        // registers it with the reader before any nested reads run.
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackGroupTO obj2 = new com.torvinex.wolf.config.FeedbackGroupTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        com.torvinex.wolf.config.FeedbackGroupTO obj3 = obj;
                        // A null result leaves the existing id in place. If field 1 appears twice,
                        // the later value overwrites the earlier one.
                        string id1 = reader.ReadString();
                        if ((id1 != null)) {
                            obj3.id = id1;
                        }
                    }
                    break;
                case 2:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackGroupTO obj4 = new com.torvinex.wolf.config.FeedbackGroupTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        // Items already on the object are copied in first, so new elements are
                        // appended rather than replacing them. Example: fields arriving as 2, 2,
                        // 10, 2 make the do-while take the first two items, case 10 runs, and then
                        // case 2 runs again and extends the array to three items.
                        System.Collections.Generic.List<com.torvinex.wolf.config.FeedbackItemTO> feedbacks1 = obj.feedbacks?.ToList();
                        if ((feedbacks1 == null)) {
                            feedbacks1 = new System.Collections.Generic.List<com.torvinex.wolf.config.FeedbackItemTO>();
                        }
                        // The do-while keeps going while the next header has the same field
                        // number. TryReadFieldHeader consumes a header only when it matches, so a
                        // different field falls back to the outer loop and its switch.
                        int fieldNumber2 = reader.FieldNumber;
                        do {
                            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Casting null to FeedbackItemTO selects that Read overload and makes
                            // it build a fresh item for each element.
                            com.torvinex.wolf.config.FeedbackItemTO obj5 = Read((com.torvinex.wolf.config.FeedbackItemTO)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                            feedbacks1.Add(obj5);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                        // A new array built from the list replaces obj.feedbacks instead of the
                        // old array being changed in place.
                        if (feedbacks1 != null) obj.feedbacks = feedbacks1.ToArray();
                    }
                    break;
                case 10:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackGroupTO obj6 = new com.torvinex.wolf.config.FeedbackGroupTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        // Same append-and-replace pattern as field 2, for extensions. Each element
                        // is read as a fresh StringKeyStringValuePair inside its own sub-item.
                        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
                        if ((extensions1 == null)) {
                            extensions1 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        int fieldNumber3 = reader.FieldNumber;
                        do {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            com.torvinex.wolf.config.StringKeyStringValuePair obj7 = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            extensions1.Add(obj7);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber3));
                        if (extensions1 != null) obj.extensions = extensions1.ToArray();
                    }
                    break;
                default:
                    {
                        // Any field number not matched above still forces the target to exist
                        // before it is stored.
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackGroupTO obj8 = new com.torvinex.wolf.config.FeedbackGroupTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        // The unmatched field is kept in the object's extension data rather than
                        // discarded. Write replays it through ProtoWriter.AppendExtensionData.
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        // A message with no fields at all still yields a new, registered object, so callers never
        // receive null.
        if ((obj == null)) {
            com.torvinex.wolf.config.FeedbackGroupTO obj9 = new com.torvinex.wolf.config.FeedbackGroupTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
            obj = obj9;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the three string fields feedbackLayer, vfx and vfxPool as fields 1, 2 and 3, then any
    /// retained unknown fields. FeedbackGroupTO's writer calls it inside a sub-item for each
    /// feedbacks element.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FeedbackItemTO obj, global::ProtoBuf.ProtoWriter writer) {
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FeedbackItemTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FeedbackItemTO), obj.GetType());
        }
        string feedbackLayer1 = obj.feedbackLayer;
        // Null and empty values are both skipped here and for vfx and vfxPool below. An item whose
        // three strings are all empty writes a zero-length sub-item.
        if ((feedbackLayer1 != null)) {
            if ((feedbackLayer1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(feedbackLayer1, writer);
            }
        }
        string vfx1 = obj.vfx;
        if ((vfx1 != null)) {
            if ((vfx1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(vfx1, writer);
            }
        }
        string vfxPool1 = obj.vfxPool;
        if ((vfxPool1 != null)) {
            if ((vfxPool1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(vfxPool1, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads one FeedbackItemTO, normally within a sub-item opened by the FeedbackGroupTO reader,
    /// so the loop ends at the sub-item's boundary. There are no list fields, so a repeated field
    /// simply overwrites the earlier value.
    /// </summary>
    private static com.torvinex.wolf.config.FeedbackItemTO Read(com.torvinex.wolf.config.FeedbackItemTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackItemTO obj2 = new com.torvinex.wolf.config.FeedbackItemTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        com.torvinex.wolf.config.FeedbackItemTO obj3 = obj;
                        // A null result keeps the current feedbackLayer. The same rule applies to
                        // vfx and vfxPool in the next two cases.
                        string feedbackLayer1 = reader.ReadString();
                        if ((feedbackLayer1 != null)) {
                            obj3.feedbackLayer = feedbackLayer1;
                        }
                    }
                    break;
                case 2:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackItemTO obj4 = new com.torvinex.wolf.config.FeedbackItemTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        com.torvinex.wolf.config.FeedbackItemTO obj5 = obj;
                        string vfx1 = reader.ReadString();
                        if ((vfx1 != null)) {
                            obj5.vfx = vfx1;
                        }
                    }
                    break;
                case 3:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackItemTO obj6 = new com.torvinex.wolf.config.FeedbackItemTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        com.torvinex.wolf.config.FeedbackItemTO obj7 = obj;
                        string vfxPool1 = reader.ReadString();
                        if ((vfxPool1 != null)) {
                            obj7.vfxPool = vfxPool1;
                        }
                    }
                    break;
                default:
                    {
                        // Unmatched field numbers are stored as extension data here too. A later
                        // Write of this item re-emits them after field 3.
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackItemTO obj8 = new com.torvinex.wolf.config.FeedbackItemTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if ((obj == null)) {
            com.torvinex.wolf.config.FeedbackItemTO obj9 = new com.torvinex.wolf.config.FeedbackItemTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
            obj = obj9;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes id as field 1 and extensions as nested field 10 messages. This is the same numbering
    /// FeedbackGroupTO uses for those two fields, without the feedbacks list.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FeedbackLayerTO obj, global::ProtoBuf.ProtoWriter writer) {
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FeedbackLayerTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FeedbackLayerTO), obj.GetType());
        }
        string id1 = obj.id;
        // An empty id is not written, matching the FeedbackGroupTO rule.
        if ((id1 != null)) {
            if ((id1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(id1, writer);
            }
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
        if ((extensions1 != null)) {
            System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator en1 = extensions1.GetEnumerator();
            for (
            ; en1.MoveNext(); 
            ) {
                com.torvinex.wolf.config.StringKeyStringValuePair obj2 = en1.Current;
                {
                    // Each extension is its own field 10 sub-item, and the
                    // StringKeyStringValuePair overload of Write produces its body.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                    Write(obj2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads id and the extensions list into obj, or into a new FeedbackLayerTO when obj is null.
    /// Unmatched fields go to extension data, and the return value is never null.
    /// </summary>
    private static com.torvinex.wolf.config.FeedbackLayerTO Read(com.torvinex.wolf.config.FeedbackLayerTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackLayerTO obj2 = new com.torvinex.wolf.config.FeedbackLayerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        com.torvinex.wolf.config.FeedbackLayerTO obj3 = obj;
                        string id1 = reader.ReadString();
                        if ((id1 != null)) {
                            obj3.id = id1;
                        }
                    }
                    break;
                case 10:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackLayerTO obj4 = new com.torvinex.wolf.config.FeedbackLayerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        // Existing extensions are kept, and each run of consecutive field 10
                        // headers is appended to them.
                        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
                        if ((extensions1 == null)) {
                            extensions1 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        // The field number is saved before the loop so that TryReadFieldHeader can
                        // test later headers against it.
                        int fieldNumber2 = reader.FieldNumber;
                        do {
                            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            com.torvinex.wolf.config.StringKeyStringValuePair obj5 = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                            extensions1.Add(obj5);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                        if (extensions1 != null) obj.extensions = extensions1.ToArray();
                    }
                    break;
                default:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FeedbackLayerTO obj6 = new com.torvinex.wolf.config.FeedbackLayerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if ((obj == null)) {
            com.torvinex.wolf.config.FeedbackLayerTO obj7 = new com.torvinex.wolf.config.FeedbackLayerTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
            obj = obj7;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes id as field 1, colour as field 2 and extensions as nested field 1000 messages, then
    /// any retained unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FlagColourTO obj, global::ProtoBuf.ProtoWriter writer) {
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FlagColourTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FlagColourTO), obj.GetType());
        }
        string id1 = obj.id;
        // Unlike the other id fields in this file, this one is only checked for null. An empty id
        // is written as a zero-length field 1 and reads back as an empty string rather than being
        // left out.
        if ((id1 != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(id1, writer);
        }
        string colour1 = obj.colour;
        if ((colour1 != null)) {
            // colour keeps the usual rule that empty and null are both skipped.
            if ((colour1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colour1, writer);
            }
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
        if ((extensions1 != null)) {
            System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator en1 = extensions1.GetEnumerator();
            for (
            ; en1.MoveNext(); 
            ) {
                com.torvinex.wolf.config.StringKeyStringValuePair obj2 = en1.Current;
                {
                    // Extensions use field 1000 here, not 10, and this must match case 1000 in the
                    // Read below. The header key is (1000 << 3) | 2 = 8002, which needs two varint
                    // bytes, while field 10 gives 82 and needs one.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                    Write(obj2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads id, colour and the field 1000 extensions list into obj, or into a new FlagColourTO
    /// when obj is null. The result is never null.
    /// </summary>
    private static com.torvinex.wolf.config.FlagColourTO Read(com.torvinex.wolf.config.FlagColourTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FlagColourTO obj2 = new com.torvinex.wolf.config.FlagColourTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        com.torvinex.wolf.config.FlagColourTO obj3 = obj;
                        string id1 = reader.ReadString();
                        if ((id1 != null)) {
                            obj3.id = id1;
                        }
                    }
                    break;
                case 2:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FlagColourTO obj4 = new com.torvinex.wolf.config.FlagColourTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        com.torvinex.wolf.config.FlagColourTO obj5 = obj;
                        string colour1 = reader.ReadString();
                        if ((colour1 != null)) {
                            obj5.colour = colour1;
                        }
                    }
                    break;
                case 1000:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FlagColourTO obj6 = new com.torvinex.wolf.config.FlagColourTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        // Extensions already on the object are kept. Elements read from each run
                        // of field 1000 headers are appended, and the array is then replaced.
                        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
                        if ((extensions1 == null)) {
                            extensions1 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        int fieldNumber2 = reader.FieldNumber;
                        do {
                            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            com.torvinex.wolf.config.StringKeyStringValuePair obj7 = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                            extensions1.Add(obj7);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                        if (extensions1 != null) obj.extensions = extensions1.ToArray();
                    }
                    break;
                default:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FlagColourTO obj8 = new com.torvinex.wolf.config.FlagColourTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if ((obj == null)) {
            com.torvinex.wolf.config.FlagColourTO obj9 = new com.torvinex.wolf.config.FlagColourTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
            obj = obj9;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes min and max as 4-byte Fixed32 floats, each only when it is not 0, then any retained
    /// unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FloatRangeTO obj, global::ProtoBuf.ProtoWriter writer) {
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FloatRangeTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FloatRangeTO), obj.GetType());
        }
        float min1 = obj.min;
        // The skip uses float equality, so -0.0f also compares equal to 0 and is left out, while
        // NaN compares unequal and is written. An unwritten value reads back as whatever the
        // target object holds.
        if ((min1 != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(min1, writer);
        }
        float max1 = obj.max;
        if ((max1 != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(max1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads min from field 1 and max from field 2. Either may be absent, since Write leaves out
    /// zeros.
    /// </summary>
    private static com.torvinex.wolf.config.FloatRangeTO Read(com.torvinex.wolf.config.FloatRangeTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FloatRangeTO obj2 = new com.torvinex.wolf.config.FloatRangeTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        // ReadSingle reads the 4-byte float directly. There is no null case for a
                        // value field, so whatever is read is stored.
                        obj.min = reader.ReadSingle();
                    }
                    break;
                case 2:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FloatRangeTO obj3 = new com.torvinex.wolf.config.FloatRangeTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                            obj = obj3;
                        }
                        obj.max = reader.ReadSingle();
                    }
                    break;
                default:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FloatRangeTO obj4 = new com.torvinex.wolf.config.FloatRangeTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        // Any other field, for example one with a different number or wire type,
                        // is kept as extension data for a later Write.
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if ((obj == null)) {
            com.torvinex.wolf.config.FloatRangeTO obj5 = new com.torvinex.wolf.config.FloatRangeTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj5, reader);
            obj = obj5;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the three single strings as fields 1 to 3, styles as repeated field 4, sizes as
    /// repeated field 5, and extensions as nested field 200 messages.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FontConfigTO obj, global::ProtoBuf.ProtoWriter writer) {
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FontConfigTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FontConfigTO), obj.GetType());
        }
        string id1 = obj.id;
        if ((id1 != null)) {
            if ((id1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(id1, writer);
            }
        }
        string fontName1 = obj.fontName;
        if ((fontName1 != null)) {
            if ((fontName1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(fontName1, writer);
            }
        }
        string characters1 = obj.characters;
        if ((characters1 != null)) {
            if ((characters1 != "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(characters1, writer);
            }
        }
        // Every styles element is written under its own field 4 header. The empty-string skip
        // applies only to the single string fields above, so "" entries in the array are kept.
        System.Collections.Generic.List<string> styles1 = obj.styles?.ToList();
        if ((styles1 != null)) {
            System.Collections.Generic.List<string>.Enumerator en1 = styles1.GetEnumerator();
            for (
            ; en1.MoveNext(); 
            ) {
                string obj2 = en1.Current;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj2, writer);
                }
            }
        }
        System.Collections.Generic.List<int> sizes1 = obj.sizes?.ToList();
        if ((sizes1 != null)) {
            System.Collections.Generic.List<int>.Enumerator en2 = sizes1.GetEnumerator();
            for (
            ; en2.MoveNext(); 
            ) {
                int obj3 = en2.Current;
                {
                    // sizes are written unpacked, one header per value, with SignedVariant
                    // (zigzag) encoding. For example, 5 becomes 10 and -3 becomes 5 before varint
                    // coding, which keeps small negative sizes short.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj3, writer);
                }
            }
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
        if ((extensions1 != null)) {
            System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator en3 = extensions1.GetEnumerator();
            for (
            ; en3.MoveNext(); 
            ) {
                com.torvinex.wolf.config.StringKeyStringValuePair obj4 = en3.Current;
                {
                    // Extensions use field 200 for this type, which must match case 200 in the
                    // Read below.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(200, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj4, writer);
                    Write(obj4, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads the FontConfigTO fields into obj, or into a new object when obj is null. The two list
    /// fields append to any existing arrays, and the return value is never null.
    /// </summary>
    private static com.torvinex.wolf.config.FontConfigTO Read(com.torvinex.wolf.config.FontConfigTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj2 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        com.torvinex.wolf.config.FontConfigTO obj3 = obj;
                        string id1 = reader.ReadString();
                        if ((id1 != null)) {
                            obj3.id = id1;
                        }
                    }
                    break;
                case 2:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj4 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        com.torvinex.wolf.config.FontConfigTO obj5 = obj;
                        string fontName1 = reader.ReadString();
                        if ((fontName1 != null)) {
                            obj5.fontName = fontName1;
                        }
                    }
                    break;
                case 3:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj6 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        com.torvinex.wolf.config.FontConfigTO obj7 = obj;
                        string characters1 = reader.ReadString();
                        if ((characters1 != null)) {
                            obj7.characters = characters1;
                        }
                    }
                    break;
                case 4:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj8 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        // Existing styles are copied into the list so that newly read strings are
                        // appended after them.
                        System.Collections.Generic.List<string> styles1 = obj.styles?.ToList();
                        if ((styles1 == null)) {
                            styles1 = new System.Collections.Generic.List<string>();
                        }
                        int fieldNumber2 = reader.FieldNumber;
                        do {
                            // Each style is a plain length-delimited string, so no sub-item token
                            // is needed.
                            styles1.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                        if (styles1 != null) obj.styles = styles1.ToArray();
                    }
                    break;
                case 5:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj9 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                            obj = obj9;
                        }
                        System.Collections.Generic.List<int> sizes1 = obj.sizes?.ToList();
                        if ((sizes1 == null)) {
                            sizes1 = new System.Collections.Generic.List<int>();
                        }
                        // Field 5 is accepted in both layouts. A non-String wire type means one
                        // varint per header, which is what Write above produces. WireType.String
                        // means a packed block of varints under a single header.
                        if ((reader.WireType != global::ProtoBuf.WireType.String)) {
                            int fieldNumber3 = reader.FieldNumber;
                            do {
                                // Hint makes the reader undo the zigzag encoding that Write
                                // applied. Without it, a stored 10 would come back as 10 instead
                                // of 5.
                                reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                                sizes1.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber3));
                        }
                        else {
                            // For the packed form, the sub-item bounds the block and HasSubValue
                            // reports whether bytes remain. Values are read until the block is
                            // used up.
                            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            for (
                            ; global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, reader); 
                            ) {
                                reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                                sizes1.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        } if (sizes1 != null) obj.sizes = sizes1.ToArray();
                    }
                    break;
                case 200:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj10 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj10, reader);
                            obj = obj10;
                        }
                        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions1 = obj.extensions?.ToList();
                        if ((extensions1 == null)) {
                            extensions1 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        // Each run of consecutive field 200 headers is read into fresh
                        // StringKeyStringValuePair objects and appended to the existing
                        // extensions.
                        int fieldNumber4 = reader.FieldNumber;
                        do {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            com.torvinex.wolf.config.StringKeyStringValuePair obj11 = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            extensions1.Add(obj11);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber4));
                        if (extensions1 != null) obj.extensions = extensions1.ToArray();
                    }
                    break;
                default:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FontConfigTO obj12 = new com.torvinex.wolf.config.FontConfigTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj12, reader);
                            obj = obj12;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        // If no field was read at all, a new FontConfigTO is still created and registered before
        // it is returned.
        if ((obj == null)) {
            com.torvinex.wolf.config.FontConfigTO obj13 = new com.torvinex.wolf.config.FontConfigTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj13, reader);
            obj = obj13;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes x and y as Fixed32 floats under fields 1 and 2. Either one is skipped when it is 0,
    /// following the same rule as FloatRangeTO.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.FormationPositionTO obj, global::ProtoBuf.ProtoWriter writer) {
        if ((obj.GetType() != typeof(com.torvinex.wolf.config.FormationPositionTO))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.FormationPositionTO), obj.GetType());
        }
        float x1 = obj.x;
        // -0.0f equals 0 and is not written, so a position at negative zero reads back with the
        // target's own value.
        if ((x1 != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(x1, writer);
        }
        float y1 = obj.y;
        if ((y1 != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(y1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads x and y into obj, or into a new FormationPositionTO when obj is null. A missing field
    /// keeps the object's current value.
    /// </summary>
    private static com.torvinex.wolf.config.FormationPositionTO Read(com.torvinex.wolf.config.FormationPositionTO obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber1;
        for (
        ; ((fieldNumber1 = reader.ReadFieldHeader()) > 0); 
        ) {
            switch (fieldNumber1) {
                case 1:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FormationPositionTO obj2 = new com.torvinex.wolf.config.FormationPositionTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        obj.x = reader.ReadSingle();
                    }
                    break;
                case 2:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FormationPositionTO obj3 = new com.torvinex.wolf.config.FormationPositionTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                            obj = obj3;
                        }
                        // The y value is stored exactly as decoded, and a second field 2
                        // overwrites the first.
                        obj.y = reader.ReadSingle();
                    }
                    break;
                default:
                    {
                        if ((obj == null)) {
                            com.torvinex.wolf.config.FormationPositionTO obj4 = new com.torvinex.wolf.config.FormationPositionTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                            obj = obj4;
                        }
                        // Unrecognised fields are kept as extension data, and the Write above
                        // re-emits them after y.
                        reader.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        // An empty message still produces a registered FormationPositionTO, so the caller always
        // gets an object back.
        if ((obj == null)) {
            com.torvinex.wolf.config.FormationPositionTO obj5 = new com.torvinex.wolf.config.FormationPositionTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj5, reader);
            obj = obj5;
        }
        return obj;
    }
}
