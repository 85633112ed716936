/*
 * Encodes three configuration types to protocol-buffer wire format and decodes them back, plus a
 * decode-only path for a fourth type with no known fields. Each Write method checks the exact
 * runtime type, writes only fields that differ from their skip value, and then appends the unknown
 * fields the object kept from an earlier read. Each Read method loops over field headers until the
 * current message or sub-message ends, creates the target lazily on the first field, and sends any
 * unmatched field number to the object's extension store. Nested values and repeated string-pair
 * lists pass through StartSubItem/EndSubItem pairs, which bound each sub-message on the wire.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;
using ProtoBuf;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Decodes a message whose type has no known field numbers, so every field read is stored as
    /// extension data on the instance. When a non-null instance is passed in, its existing state is
    /// kept and the new fields are added to it.
    /// </summary>
    private static global::com.torvinex.wolf.config.AskForPushPermissionActionTO Read(global::com.torvinex.wolf.config.AskForPushPermissionActionTO instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-message,
        // which ends the loop. Inside the loop the header for the next field has already been
        // consumed.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // be lazy
            if (instance == null) { instance = new global::com.torvinex.wolf.config.AskForPushPermissionActionTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // AppendExtensionData consumes the field body that follows the header just read. It
            // must be called for every unmatched header; skipping the call would leave the body
            // unread and misalign the next ReadFieldHeader.
            global::ProtoBuf.IExtensible extensionObject = instance;
            source.AppendExtensionData(extensionObject);
        }

        // An empty message runs the loop zero times. This second check covers that case, so the
        // method returns a new, registered instance and never returns null.
        if (instance == null) { instance = new global::com.torvinex.wolf.config.AskForPushPermissionActionTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes the known fields in ascending field-number order, then the extension list at field
    /// 1000, then any retained unknown fields. Absent scalars are not written, so a reader falls
    /// back on whatever value a newly created object holds.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.AssetPoolConfigTO instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. A subclass could carry fields this method does not
        // know, so it is rejected instead of being written in part.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.AssetPoolConfigTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AssetPoolConfigTO), instance.GetType
());
        string local0 = instance.id;
        // Both null and empty ids are omitted, so after a round trip an empty id comes back as
        // whatever a fresh instance holds.
        if(local0 != null && local0 != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local0, dest);
        }
        int val0 = instance.sizeHighLOD;
        // Zero is skipped. SignedVariant uses zigzag encoding, which keeps negative sizes short:
        // for example -1 goes on the wire as 1 and 2 as 4.
        if (val0 != (default(int))) 
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val0, dest);
        }
        int val1 = instance.sizeLowLOD;
        if (val1 != (default(int))) 
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
        // The array is copied to a list before iteration. A null array writes nothing, and an
        // empty array also writes nothing, so a reader cannot tell the two apart.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> local1 = instance.extensions?.ToList();
        if (local1 != null)
        {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair
> collVal0 = local1;
            foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair fieldVal in collVal0)
            {
                // Each element gets its own field-1000 header and a length-delimited body. The
                // list is therefore sent as separate repeated entries, not as one packed block.
                ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the nested Write has finished. Every token must be closed in the same order
                // it was opened, or the enclosing lengths are wrong.
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(fieldVal, dest);
                {
                    global::com.torvinex.wolf.config.StringKeyStringValuePair obj = fieldVal;
                    Write(obj, dest);
                }
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields taken in by an earlier Read are written back after the known fields, so
        // data from a newer schema survives a decode/encode cycle.
        global::ProtoBuf.IExtensible extensionObject = instance;
        ProtoWriter.AppendExtensionData(extensionObject, dest);
    }
    /// <summary>
    /// Decodes into the given instance or into a lazily created one, overwriting scalar fields and
    /// appending to the extension list. Any field number not handled by the switch goes to
    /// extension data below the switch.
    /// </summary>
    private static global::com.torvinex.wolf.config.AssetPoolConfigTO Read(global::com.torvinex.wolf.config.AssetPoolConfigTO instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Each handled case ends with continue, which skips the extension fallback after the
            // switch. Only unmatched field numbers reach that fallback.
            switch(fieldNumber) {
                case 1:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AssetPoolConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.AssetPoolConfigTO val0 = instance;
                    string val1 = source.ReadString();
                    // A null result leaves the previous id in place.
                    if (val1 != null) val0.id = val1;
                    continue;
                case 2:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AssetPoolConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.AssetPoolConfigTO val3 = instance;
                    // Hint tells the reader to decode the varint as zigzag so that it matches how
                    // Write encoded the field. Without it, negative values would decode as large
                    // positive numbers.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    val3.sizeHighLOD = source.ReadInt32();
                    continue;
                case 3:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AssetPoolConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.AssetPoolConfigTO val5 = instance;
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    val5.sizeLowLOD = source.ReadInt32();
                    continue;
                case 1000:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AssetPoolConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Existing entries are kept and new ones are appended. If the instance already
                    // holds 2 pairs and the stream carries 3 field-1000 entries, the result holds
                    // 5.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> val7 = instance.extensions?.ToList();
                    if (val7 == null) { val7 = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>(); }
                    {
                        // Remembers the current field number so that the loop below can pull in
                        // further entries only while they keep the same number.
                        int lastFieldNumber = source.FieldNumber;
                        // A do-while is used because the header for the first element has already
                        // been consumed by the outer loop.
                        do
                        {
                            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair
> obj = val7;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(
source);
                            // Each element is decoded from a fresh null instance inside its own
                            // sub-item bounds. EndSubItem checks that the nested read stopped
                            // exactly at the recorded length.
                            global::com.torvinex.wolf.config.StringKeyStringValuePair newObj = Read(default(global::com.torvinex.wolf.config.StringKeyStringValuePair), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj.Add(newObj);
                        }
                        while (source.TryReadFieldHeader(lastFieldNumber));
                    }
                    // The array is replaced as a whole. Entries split across several separate runs
                    // of field 1000 still add up, because each run starts from the array stored by
                    // the previous run.
                    if (val7 != null) instance.extensions = val7.ToArray();
                    continue;
            }
            // be lazy
            if (instance == null) { instance = new global::com.torvinex.wolf.config.AssetPoolConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // Unmatched field numbers, including fields 1 to 3 arriving under an unexpected
            // layout, are kept as extension data so that Write can emit them again.
            global::ProtoBuf.IExtensible extensionObject = instance;
            source.AppendExtensionData(extensionObject);
        }

        // Ensures that a message with no fields still yields a registered instance and never a
        // null.
        if (instance == null) { instance = new global::com.torvinex.wolf.config.AssetPoolConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes four known fields, then extensions at field 1000, then retained unknown fields. The
    /// type check rejects subclasses for the same reason as the other writers.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.AvatarTemplateTO instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.AvatarTemplateTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.AvatarTemplateTO), instance.GetType
());
        string local0 = instance.id;
        // Unlike the other string fields, the id is written whenever it is non-null, so an empty
        // id still produces a field-1 header with a zero-length body.
        if(local0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local0, dest);
        }
        string local1 = instance.image;
        // The image field is skipped when it is null or empty.
        if(local1 != null && local1 != "")
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local1, dest);
        }
        bool val0 = instance.hidden;
        // Booleans go out as a plain varint, and only when true. A false value is left off the
        // wire, so the reader keeps whatever the instance already holds.
        if (val0 != (default(bool))) 
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val0, dest);
        }
        bool val1 = instance.female;
        if (val1 != (default(bool))) 
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val1, dest);
        }
        // Extension pairs are written the same way as in the asset-pool writer: one field-1000
        // header and one length-delimited sub-message per element.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> local2 = instance.extensions?.ToList();
        if (local2 != null)
        {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair
> collVal0 = local2;
            foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair fieldVal in collVal0)
            {
                ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(fieldVal, dest);
                {
                    global::com.torvinex.wolf.config.StringKeyStringValuePair obj = fieldVal;
                    Write(obj, dest);
                }
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Retained unknown fields are written last, after the known fields and extensions.
        global::ProtoBuf.IExtensible extensionObject = instance;
        ProtoWriter.AppendExtensionData(extensionObject, dest);
    }
    /// <summary>
    /// Decodes the avatar fields into the given or lazily created instance. Strings overwrite only
    /// on a non-null result, booleans always overwrite, and extension pairs accumulate.
    /// </summary>
    private static global::com.torvinex.wolf.config.AvatarTemplateTO Read(global::com.torvinex.wolf.config.AvatarTemplateTO instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 1:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.AvatarTemplateTO val0 = instance;
                    string val1 = source.ReadString();
                    if (val1 != null) val0.id = val1;
                    continue;
                case 2:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.AvatarTemplateTO val3 = instance;
                    string val4 = source.ReadString();
                    if (val4 != null) val3.image = val4;
                    continue;
                case 3:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // A boolean field can be assigned directly, with no null guard, because
                    // ReadBoolean always returns a value.
                    instance.hidden = source.ReadBoolean();
                    continue;
                case 4:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.female = source.ReadBoolean();
                    continue;
                case 1000:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Copies the current extension array, or starts an empty list, so that new
                    // entries are appended instead of replacing earlier ones.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> val9 = instance.extensions?.ToList();
                    if (val9 == null) { val9 = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>(); }
                    {
                        int lastFieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair
> obj = val9;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(
source);
                            // Every extension entry is read inside its own sub-item token and
                            // added to the list even if it decodes to a default-filled pair.
                            global::com.torvinex.wolf.config.StringKeyStringValuePair newObj = Read(default(global::com.torvinex.wolf.config.StringKeyStringValuePair), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj.Add(newObj);
                        }
                        while (source.TryReadFieldHeader(lastFieldNumber));
                    }
                    // Stores the combined list back as a new array after each run of consecutive
                    // field-1000 entries.
                    if (val9 != null) instance.extensions = val9.ToArray();
                    continue;
            }
            // be lazy
            if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // Field numbers without a case are kept in extension data instead of being dropped.
            global::ProtoBuf.IExtensible extensionObject = instance;
            source.AppendExtensionData(extensionObject);
        }

        // Covers an empty message by returning a new registered instance.
        if (instance == null) { instance = new global::com.torvinex.wolf.config.AvatarTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes the banner fields in ascending number order. Field numbers 2, 3, 7, 8 and 14 are
    /// never written here, and extensions use field 9 rather than the field 1000 used by the other
    /// writers.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.BannerTemplateTO instance, global::ProtoBuf.ProtoWriter dest) {
        // Rejects subclasses so that fields unknown to this method are not silently dropped.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.BannerTemplateTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BannerTemplateTO), instance.GetType()
);
        string local0 = instance.id;
        if(local0 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local0, dest);
        }
        // The nested entity is written as a length-delimited sub-message at field 4, and only when
        // it is present.
        global::com.torvinex.wolf.config.EntityTemplateTO local1 = instance.entity;
        if(local1 != null)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            // The token pairs the length prefix with EndSubItem below, and the nested Write must
            // fully complete in between.
            global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(local1, dest);
            {
                global::com.torvinex.wolf.config.EntityTemplateTO obj = local1;
                Write(obj, dest);
            }
            ProtoWriter.EndSubItem(token, dest);
        }
        int val0 = instance.numTroopSlots;
        // The skip value here is 5, not zero, so a slot count of 5 is left off the wire while 0 is
        // written. A reader therefore relies on a new instance already holding 5 for the value to
        // round-trip.
        if (val0 != (5)) 
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val0, dest);
        }
        string local2 = instance.defaultTroop;
        // Null and empty default troops are both skipped.
        if(local2 != null && local2 != "")
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local2, dest);
        }
        // Extensions are written as repeated length-delimited entries under field 9, one sub-item
        // per pair.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> local3 = instance.extensions?.ToList();
        if (local3 != null)
        {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair
> collVal0 = local3;
            foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair fieldVal in collVal0)
            {
                ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(fieldVal, dest);
                {
                    global::com.torvinex.wolf.config.StringKeyStringValuePair obj = fieldVal;
                    Write(obj, dest);
                }
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Each spawn effect string gets its own field-10 header. A null or empty array writes
        // nothing, and a null element inside the array is passed to WriteString as it is.
        global::System.Collections.Generic.List<string> local4 = instance.spawnEffects?.ToList();
        if (local4 != null)
        {
            global::System.Collections.Generic.List<string> collVal1 = local4;
            foreach(string fieldVal in collVal1)
            {
                ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(fieldVal, dest);
            }
        }
        string local5 = instance.formation;
        // The remaining string fields each follow the same rule: they are written only when they
        // are non-null and non-empty.
        if(local5 != null && local5 != "")
        {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local5, dest);
        }
        global::com.torvinex.wolf.config.SquadPathfinderMode val1 = instance.pathFindingStrategy;
        // Solo is the skip value, so only the other two modes are written. A decoded banner gets
        // Solo only if a new instance starts with it.
        if (val1 != global::com.torvinex.wolf.config.SquadPathfinderMode.Solo) 
        {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            // The enum is mapped to explicit wire numbers instead of being cast, so the stored
            // numbers stay fixed even if the underlying enum values change. For example,
            // FormationMarching is written as 3.
            switch(val1) {
                case global::com.torvinex.wolf.config.SquadPathfinderMode.Solo:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::com.torvinex.wolf.config.SquadPathfinderMode.SameTarget:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::com.torvinex.wolf.config.SquadPathfinderMode.FormationMarching:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                // Any enum value outside the three mapped members raises an error instead of
                // writing an undefined number.
                default:
                    ProtoWriter.ThrowEnumException(dest, val1);
                    break;
            }
        }
        global::com.torvinex.wolf.config.SquadPositionMode val2 = instance.selfPositionMode;
        // Average is the skip value, so only Pathfind is written, as wire number 2.
        if (val2 != global::com.torvinex.wolf.config.SquadPositionMode.Average) 
        {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            switch(val2) {
                case global::com.torvinex.wolf.config.SquadPositionMode.Average:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::com.torvinex.wolf.config.SquadPositionMode.Pathfind:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                // An undefined enum value raises an error through the writer.
                default:
                    ProtoWriter.ThrowEnumException(dest, val2);
                    break;
            }
        }
        string local6 = instance.colour;
        if(local6 != null && local6 != "")
        {
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local6, dest);
        }
        string local7 = instance.uiImage;
        if(local7 != null && local7 != "")
        {
            ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local7, dest);
        }
        string local8 = instance.deployFx;
        if(local8 != null && local8 != "")
        {
            ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local8, dest);
        }
        string local9 = instance.troopSpawnFx;
        if(local9 != null && local9 != "")
        {
            ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(local9, dest);
        }
        float val3 = instance.squadPower;
        // Floats are written as four little-endian bytes under Fixed32, and only when they differ
        // from 0.0. A negative zero compares equal to 0.0 and is therefore skipped.
        if (val3 != (default(float))) 
        {
            ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(val3, dest);
        }
        int val4 = instance.spawnSequence;
        // A spawn sequence of zero is skipped, while negative values use zigzag encoding.
        if (val4 != (default(int))) 
        {
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val4, dest);
        }
        // Unknown fields kept from a previous read are appended after field 20.
        global::ProtoBuf.IExtensible extensionObject = instance;
        ProtoWriter.AppendExtensionData(extensionObject, dest);
    }
    /// <summary>
    /// Decodes a banner into the given or lazily created instance. The nested entity is merged into
    /// any existing one, repeated fields accumulate, enum numbers are checked against fixed
    /// mappings, and any other field number goes to extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.BannerTemplateTO Read(global::com.torvinex.wolf.config.BannerTemplateTO instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 1:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val0 = instance;
                    string val1 = source.ReadString();
                    if (val1 != null) val0.id = val1;
                    continue;
                case 4:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val2 = instance;
                    // The existing entity is passed into its Read so that the incoming fields
                    // merge into it instead of replacing it.
                    global::com.torvinex.wolf.config.EntityTemplateTO val3 = val2.entity;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.EntityTemplateTO newObj = Read(val3, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The result is assigned back, which covers the case where no entity
                        // existed before and the nested Read created one.
                        if (newObj != null) val2.entity = newObj;
                    }
                    continue;
                case 5:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val4 = instance;
                    // Matches the zigzag encoding that Write uses for field 5.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    val4.numTroopSlots = source.ReadInt32();
                    continue;
                case 6:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val6 = instance;
                    string val7 = source.ReadString();
                    if (val7 != null) val6.defaultTroop = val7;
                    continue;
                case 9:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Works the same way as the field-1000 handling elsewhere, but under field 9:
                    // consecutive entries are appended to the existing array.
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> val9 = instance.extensions?.ToList();
                    if (val9 == null) { val9 = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>(); }
                    {
                        int lastFieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair
> obj = val9;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(
source);
                            global::com.torvinex.wolf.config.StringKeyStringValuePair newObj = Read(default(global::com.torvinex.wolf.config.StringKeyStringValuePair), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj.Add(newObj);
                        }
                        while (source.TryReadFieldHeader(lastFieldNumber));
                    }
                    if (val9 != null) instance.extensions = val9.ToArray();
                    continue;
                case 10:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Existing spawn effects are kept, and each consecutive field-10 string is
                    // appended to them.
                    global::System.Collections.Generic.List<string> val12 = instance.spawnEffects?.ToList();
                    if (val12 == null) { val12 = new global::System.Collections.Generic.List<string>(); }
                    {
                        int lastFieldNumber = source.FieldNumber;
                        do
                        {
                            // The strings are unpacked: each one carries its own header, which
                            // TryReadFieldHeader consumes before the next iteration.
                            val12.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(lastFieldNumber));
                    }
                    // Replaces the array with the combined list after each run of field-10
                    // entries.
                    if (val12 != null) instance.spawnEffects = val12.ToArray();
                    continue;
                case 11:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val14 = instance;
                    string val15 = source.ReadString();
                    if (val15 != null) val14.formation = val15;
                    continue;
                case 12:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val16 = instance;
                    // Reads a plain varint with no zigzag hint, matching the Variant wire type
                    // that Write uses for enums.
                    int val17 = source.ReadInt32();
                    // Wire numbers 1 to 3 map back to the three modes. For example, 2 becomes
                    // SameTarget.
                    switch(val17) {
                        case 1:
                            val16.pathFindingStrategy = global::com.torvinex.wolf.config.SquadPathfinderMode.Solo;
                            break;
                        case 2:
                            val16.pathFindingStrategy = global::com.torvinex.wolf.config.SquadPathfinderMode.SameTarget;
                            break;
                        case 3:
                            val16.pathFindingStrategy = global::com.torvinex.wolf.config.SquadPathfinderMode.FormationMarching;
                            break;
                        // Any other number, including 0, raises an enum error instead of storing
                        // an undefined mode.
                        default:
                            source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.SquadPathfinderMode), val17);
                            break;
                    }
                    continue;
                case 13:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val18 = instance;
                    // Maps wire number 1 to Average and 2 to Pathfind.
                    int val19 = source.ReadInt32();
                    switch(val19) {
                        case 1:
                            val18.selfPositionMode = global::com.torvinex.wolf.config.SquadPositionMode.Average;
                            break;
                        case 2:
                            val18.selfPositionMode = global::com.torvinex.wolf.config.SquadPositionMode.Pathfind;
                            break;
                        default:
                            // An unmapped wire number stops decoding with an enum error.
                            source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.SquadPositionMode), val19);
                            break;
                    }
                    continue;
                case 15:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val20 = instance;
                    string val21 = source.ReadString();
                    if (val21 != null) val20.colour = val21;
                    continue;
                case 16:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val22 = instance;
                    string val23 = source.ReadString();
                    if (val23 != null) val22.uiImage = val23;
                    continue;
                case 17:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val24 = instance;
                    string val25 = source.ReadString();
                    if (val25 != null) val24.deployFx = val25;
                    continue;
                case 18:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val26 = instance;
                    string val27 = source.ReadString();
                    if (val27 != null) val26.troopSpawnFx = val27;
                    continue;
                case 19:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Reads the four Fixed32 bytes directly as a float.
                    instance.squadPower = source.ReadSingle();
                    continue;
                case 20:
                    // be lazy
                    if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::com.torvinex.wolf.config.BannerTemplateTO val29 = instance;
                    // The zigzag hint matches the SignedVariant encoding of field 20.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    val29.spawnSequence = source.ReadInt32();
                    continue;
            }
            // be lazy
            if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // Any field number without a case, including numbers this writer never emits, is kept
            // as extension data.
            global::ProtoBuf.IExtensible extensionObject = instance;
            source.AppendExtensionData(extensionObject);
        }

        // Returns a new registered banner when the message contains no fields.
        if (instance == null) { instance = new global::com.torvinex.wolf.config.BannerTemplateTO(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

}
