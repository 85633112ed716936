/*
 * Converts several config transfer objects to and from protocol buffer wire format through paired
 * static Write and Read overloads on a partial TypeModel. Each Write first requires the object to
 * be exactly the expected type. It then emits fields in ascending number order, skipping any value
 * equal to that field's chosen default, and finally re-emits any unknown fields the object has
 * kept. Each Read loops over field headers until the reader returns zero, creates the object
 * lazily and registers it with the reader, and maps enum wire numbers back to members.
 * Unrecognised fields are stored on the object as extension data, so a later Write can send them
 * out again. Repeated key/value pairs under field 1000 are nested length-delimited messages
 * handled by the StringKeyStringValuePair overloads.
 */
using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes only the fields of an ElementSpriteByTypeTO, not an enclosing length or group. When
    /// the object is nested, the caller wraps this call in StartSubItem/EndSubItem, as the
    /// extension loops further down do for key/value pairs.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ElementSpriteByTypeTO obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact runtime type is accepted. An instance of a subclass is rejected by
        // ThrowUnexpectedSubtype before any bytes are written, because its extra fields would have
        // no place in this layout.
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.wolf.config.ElementSpriteByTypeTO))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ElementSpriteByTypeTO), obj.GetType());
        {
            global::com.torvinex.wolf.config.TitanElementType val = obj.type;
            // The enum's default value (numeric zero) is not written at all. A reader that sees no
            // field 1 therefore leaves type at whatever the new instance already holds.
            if((val != default(global::com.torvinex.wolf.config.TitanElementType)))
            {
                // The header goes out before the switch. A value outside the ten listed members
                // fails in ThrowEnumException after the header has already been written to dest.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Each member maps to a fixed wire number, not to its underlying numeric value;
                // for example, GriffinCoreIce is sent as varint 9. The Read method below must
                // apply the same table in reverse, so any new member has to be added in both
                // places.
                switch(val)
                {
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementFire: ProtoWriter.WriteInt32(0, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementIce: ProtoWriter.WriteInt32(1, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning: ProtoWriter.WriteInt32(2, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementNature: ProtoWriter.WriteInt32(3, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath: ProtoWriter.WriteInt32(4, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard: ProtoWriter.WriteInt32(5, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism: ProtoWriter.WriteInt32(6, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos: ProtoWriter.WriteInt32(7, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire: ProtoWriter.WriteInt32(8, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce: ProtoWriter.WriteInt32(9, dest); break;
                    default: ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
            val = default(global::com.torvinex.wolf.config.TitanElementType);
        }
        {
            string val = obj.uiSprite;
            if (val != null)
            {
                // Null and empty uiSprite are both omitted. After a round trip an empty string and
                // an unset field therefore look the same on the wire.
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        // Re-emits the unknown fields that Read stored on the object through AppendExtensionData,
        // so fields this code does not know survive a read/write cycle. This runs last, after all
        // known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills obj, or a new instance when obj is null, from the current message or sub-item. The
    /// loop ends when ReadFieldHeader returns 0, which happens at the end of that message.
    /// </summary>
    private static global::com.torvinex.wolf.config.ElementSpriteByTypeTO Read(global::com.torvinex.wolf.config.ElementSpriteByTypeTO obj, ProtoBuf.ProtoReader source)
    {
        // The enum scratch value is declared once, outside the loop. If field 1 appears more than
        // once, each occurrence reuses it and the last one read wins.
        global::com.torvinex.wolf.config.TitanElementType val = default(global::com.torvinex.wolf.config.TitanElementType);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                    // The instance is created and registered with the reader through NoteObject
                    // only once a field actually arrives. An unlisted wire number such as 12 goes
                    // to ThrowEnumException instead of being stored.
                    case 1: int enumValue; if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.ElementSpriteByTypeTO(), source); switch(enumValue = source.ReadInt32()) {
                        case 0: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementFire; break;
                        case 1: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementIce; break;
                        case 2: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning; break;
                        case 3: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementNature; break;
                        case 4: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath; break;
                        case 5: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard; break;
                        case 6: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism; break;
                        case 7: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos; break;
                        case 8: val = global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire; break;
                        case 9: val = global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce; break;
                        default: source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.TitanElementType), enumValue); break;
                    }
                    obj.type = val;
                    continue;
                    case 2:
                    string tmpstr;
                    // If ReadString yields null, the existing uiSprite is kept rather than
                    // cleared; a present but empty string does overwrite it with an empty value.
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.ElementSpriteByTypeTO(), source); obj.uiSprite = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.uiSprite)));tmpstr = default(string);
                    continue;
                // Unknown field numbers are copied into the object's extension storage rather than
                // dropped. The cast requires the type to implement IExtensible and throws
                // InvalidCastException otherwise. The break only leaves the switch, so the while
                // loop goes on to read the next header.
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.ElementSpriteByTypeTO(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        // An empty message never enters the loop. This line ensures a non-null instance is
        // returned even when zero fields were read.
        if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.ElementSpriteByTypeTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes the four dialog strings as fields 1 to 4, each omitted when it is null or empty. The
    /// fields are written in number order, followed by any stored extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.EliteModeConfigTO obj, ProtoBuf.ProtoWriter dest)
    {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.wolf.config.EliteModeConfigTO))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.EliteModeConfigTO), obj.GetType());
        {
            string val = obj.stageBegunDialog;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        {
            string val = obj.wonStageDialog;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        {
            string val = obj.lostStageDialog;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        {
            string val = obj.invitationDialog;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 4 into the dialog strings. Because Write never sends empty or null
    /// strings, a missing field leaves the instance's existing value; for example, a
    /// caller-supplied obj keeps its previous lostStageDialog.
    /// </summary>
    private static global::com.torvinex.wolf.config.EliteModeConfigTO Read(global::com.torvinex.wolf.config.EliteModeConfigTO obj, ProtoBuf.ProtoReader source)
    {
        // tmpstr is shared by all four cases and only holds the value just read, for the null
        // check.
        string tmpstr;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                    case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EliteModeConfigTO(), source); obj.stageBegunDialog = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.stageBegunDialog)));tmpstr = default(string);
                    continue;
                    case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EliteModeConfigTO(), source); obj.wonStageDialog = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.wonStageDialog)));tmpstr = default(string);
                    continue;
                    case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EliteModeConfigTO(), source); obj.lostStageDialog = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.lostStageDialog)));tmpstr = default(string);
                    continue;
                    case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EliteModeConfigTO(), source); obj.invitationDialog = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.invitationDialog)));tmpstr = default(string);
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EliteModeConfigTO(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EliteModeConfigTO(), source);
        return obj;
    }
    private static void Write(global::com.torvinex.wolf.config.EmblemLayerTO obj, ProtoBuf.ProtoWriter dest)
    {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.wolf.config.EmblemLayerTO))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.EmblemLayerTO), obj.GetType());
        {
            string val = obj.id;
            // Unlike image, id is written whenever it is non-null. An empty id still produces
            // field 1 with zero length, so a reader can tell it apart from an id that was never
            // set.
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
            val = default(string);
        }
        {
            string val = obj.image;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        {
            // The extensions are copied into a List so they can be walked with its struct
            // enumerator. A null collection writes nothing, and an empty one also writes no field
            // 1000.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> val = obj.extensions?.ToList();
            if (val != null)
            {
                {
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator en = val.GetEnumerator();
                    try
                    {
                        while (en.MoveNext())
                        {
                            // Each pair is its own field 1000 entry with a length-delimited
                            // header, so the field is repeated and not packed; three pairs produce
                            // three headers.
                            ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, dest);
                            // StartSubItem opens the nested length-delimited item, Write fills in
                            // the pair's fields, and EndSubItem closes the item with the token it
                            // was given. These three calls must stay paired and in this order.
                            global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
                            Write(en.Current, dest);
                            ProtoWriter.EndSubItem(token, dest);
                        }
                    }
                    finally
                    {
                        // Dispose runs even if a nested Write throws partway through the pairs.
                        en.Dispose();
                    }
                }
            }
            val = default(global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads id, image and any number of extension pairs. Unlike the writer, it accepts fields in
    /// any order, and a repeated scalar field simply overwrites the earlier value.
    /// </summary>
    private static global::com.torvinex.wolf.config.EmblemLayerTO Read(global::com.torvinex.wolf.config.EmblemLayerTO obj, ProtoBuf.ProtoReader source)
    {
        string tmpstr;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                    case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EmblemLayerTO(), source); obj.id = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.id)));tmpstr = default(string);
                    continue;
                    case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EmblemLayerTO(), source); obj.image = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.image)));tmpstr = default(string);
                    continue;
                    case 1000:
                    int lenptr;
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> tmpman;
                    // Existing extensions are copied into the list first, so new pairs are
                    // appended rather than replacing them. For example, an obj holding 2 pairs
                    // that reads 3 more ends with 5.
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EmblemLayerTO(), source); tmpman = obj.extensions?.ToList();
                    if(tmpman == null) tmpman = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                    // Remembers the current field number, 1000, so the loop below keeps consuming
                    // pairs for as long as the very next header is also field 1000.
                    lenptr = source.FieldNumber;
                    do
                    {
                        // Each pair is a nested item. Read is passed null so every pair gets a
                        // fresh instance, and EndSubItem checks that the reader stopped exactly at
                        // the item's end.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.StringKeyStringValuePair item = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        tmpman.Add(item);
                    }
                    while (source.TryReadFieldHeader(lenptr));
                    // The array is replaced by a new one built from the accumulated list, so later
                    // groups of field 1000 keep appending to it.
                    if (tmpman != null) obj.extensions = tmpman.ToArray();
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EmblemLayerTO(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EmblemLayerTO(), source);
        return obj;
    }
    private static void Write(global::com.torvinex.wolf.config.EndBattleActionTO obj, ProtoBuf.ProtoWriter dest)
    {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.wolf.config.EndBattleActionTO))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.EndBattleActionTO), obj.GetType());
        {
            global::com.torvinex.wolf.config.BooleanOrDontCare val = obj.attackerWon;
            // attackerWon is omitted when it is DontCare, not when it holds the enum's default. A
            // reader that never sees field 1 keeps whatever attackerWon the new instance starts
            // with.
            if((val != global::com.torvinex.wolf.config.BooleanOrDontCare.DontCare))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // The wire numbers are False 0, DontCare 1 and True 2. The DontCare case cannot be
                // reached after the check above, but it keeps the table complete and matching the
                // Read switch.
                switch(val)
                {
                    case global::com.torvinex.wolf.config.BooleanOrDontCare.False: ProtoWriter.WriteInt32(0, dest); break;
                    case global::com.torvinex.wolf.config.BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32(1, dest); break;
                    case global::com.torvinex.wolf.config.BooleanOrDontCare.True: ProtoWriter.WriteInt32(2, dest); break;
                    default: ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
            val = default(global::com.torvinex.wolf.config.BooleanOrDontCare);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::com.torvinex.wolf.config.EndBattleActionTO Read(global::com.torvinex.wolf.config.EndBattleActionTO obj, ProtoBuf.ProtoReader source)
    {
        global::com.torvinex.wolf.config.BooleanOrDontCare val = default(global::com.torvinex.wolf.config.BooleanOrDontCare);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                    // Wire values 0 to 2 map back to False, DontCare and True. Any other value,
                    // for example 3, goes to ThrowEnumException.
                    case 1: int enumValue; if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EndBattleActionTO(), source); switch(enumValue = source.ReadInt32()) {
                        case 0: val = global::com.torvinex.wolf.config.BooleanOrDontCare.False; break;
                        case 1: val = global::com.torvinex.wolf.config.BooleanOrDontCare.DontCare; break;
                        case 2: val = global::com.torvinex.wolf.config.BooleanOrDontCare.True; break;
                        default: source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.BooleanOrDontCare), enumValue); break;
                    }
                    // The value is stored after the switch. If field 1 repeats, the last
                    // occurrence decides attackerWon.
                    obj.attackerWon = val;
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EndBattleActionTO(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EndBattleActionTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes id, materialElement, name, uiImage and experienceGiven as fields 1 to 5, then the
    /// extension pairs as field 1000. Each field keeps its own rule for when it is omitted.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO obj, ProtoBuf.ProtoWriter dest)
    {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO), obj.GetType());
        {
            string val = obj.id;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
            val = default(string);
        }
        {
            global::com.torvinex.wolf.config.TitanElementType val = obj.materialElement;
            // The material element uses the same ten-entry wire table as
            // ElementSpriteByTypeTO.type, and it is likewise omitted when it equals the enum's
            // zero value.
            if((val != default(global::com.torvinex.wolf.config.TitanElementType)))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                switch(val)
                {
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementFire: ProtoWriter.WriteInt32(0, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementIce: ProtoWriter.WriteInt32(1, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning: ProtoWriter.WriteInt32(2, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementNature: ProtoWriter.WriteInt32(3, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath: ProtoWriter.WriteInt32(4, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard: ProtoWriter.WriteInt32(5, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism: ProtoWriter.WriteInt32(6, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos: ProtoWriter.WriteInt32(7, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire: ProtoWriter.WriteInt32(8, dest); break;
                    case global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce: ProtoWriter.WriteInt32(9, dest); break;
                    default: ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
            val = default(global::com.torvinex.wolf.config.TitanElementType);
        }
        {
            string val = obj.name;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        {
            string val = obj.uiImage;
            if (val != null)
            {
                if((val != ""))
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            val = default(string);
        }
        {
            uint val = obj.experienceGiven;
            // Zero experience is omitted. Nonzero values go out as an unsigned varint; for
            // example, 300 takes two bytes and 100 takes one.
            if((val != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(val, dest);
            }
            val = default(uint);
        }
        {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> val = obj.extensions?.ToList();
            if (val != null)
            {
                {
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator en = val.GetEnumerator();
                    try
                    {
                        while (en.MoveNext())
                        {
                            ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, dest);
                            global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
                            Write(en.Current, dest);
                            ProtoWriter.EndSubItem(token, dest);
                        }
                    }
                    finally
                    {
                        en.Dispose();
                    }
                }
            }
            val = default(global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The reader mirrors the writer's field numbers 1 to 5 plus 1000. Fields the writer omitted
    /// keep the instance's existing values, and unknown fields become extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO Read(global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO obj, ProtoBuf.ProtoReader source)
    {
        global::com.torvinex.wolf.config.TitanElementType val = default(global::com.torvinex.wolf.config.TitanElementType);
        string tmpstr;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                    case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source); obj.id = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.id)));tmpstr = default(string);
                    continue;
                    // The element wire number goes through the reverse table; for example, 8
                    // becomes GriffinCoreFire. Only 0 to 9 are accepted.
                    case 2: int enumValue; if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source); switch(enumValue = source.ReadInt32()) {
                        case 0: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementFire; break;
                        case 1: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementIce; break;
                        case 2: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning; break;
                        case 3: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementNature; break;
                        case 4: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath; break;
                        case 5: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard; break;
                        case 6: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism; break;
                        case 7: val = global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos; break;
                        case 8: val = global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire; break;
                        case 9: val = global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce; break;
                        default: source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.TitanElementType), enumValue); break;
                    }
                    obj.materialElement = val;
                    continue;
                    case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source); obj.name = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.name)));tmpstr = default(string);
                    continue;
                    case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source); obj.uiImage = (string)((tmpstr = source.ReadString()) != null ? (string)(tmpstr) : ((string)(obj.uiImage)));tmpstr = default(string);
                    continue;
                    case 5:
                    // ReadUInt32 overwrites experienceGiven directly; as a value type it needs no
                    // null fallback.
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source); obj.experienceGiven = source.ReadUInt32();
                    continue;
                    case 1000:
                    int lenptr;
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> tmpman;
                    // As in EmblemLayerTO, pairs already on the object are kept and the newly read
                    // ones are appended after them.
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source); tmpman = obj.extensions?.ToList();
                    if(tmpman == null) tmpman = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                    lenptr = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.StringKeyStringValuePair item = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        tmpman.Add(item);
                    }
                    while (source.TryReadFieldHeader(lenptr));
                    if (tmpman != null) obj.extensions = tmpman.ToArray();
                    continue;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        if(obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.EnhanceMaterialTemplateTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes only canClickEnhance as field 1, followed by any stored extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.EnhanceTitanContextTO obj, ProtoBuf.ProtoWriter dest)
    {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::com.torvinex.wolf.config.EnhanceTitanContextTO))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.EnhanceTitanContextTO), obj.GetType());
        {
            global::com.torvinex.wolf.config.BooleanOrDontCare val = obj.canClickEnhance;
            // Here False is the value left off the wire, the opposite of attackerWon, which drops
            // DontCare. A reader that finds no field 1 therefore has to treat canClickEnhance as
            // whatever its new instance starts with.
            if((val != global::com.torvinex.wolf.config.BooleanOrDontCare.False))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                switch(val)
                {
                    case global::com.torvinex.wolf.config.BooleanOrDontCare.False: ProtoWriter.WriteInt32(0, dest); break;
                    case global::com.torvinex.wolf.config.BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32(1, dest); break;
                    case global::com.torvinex.wolf.config.BooleanOrDontCare.True: ProtoWriter.WriteInt32(2, dest); break;
                    default: ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
            val = default(global::com.torvinex.wolf.config.BooleanOrDontCare);
        }
        // Unknown fields kept on the object are written after the known field, as in the other
        // Write overloads.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
