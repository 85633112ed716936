/*
 * Converts job parameter, job and matching transfer objects to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader. Each type has a pair of overloads. Write
 * checks the exact runtime type, emits the known fields by number, nests child messages between
 * StartSubItem and EndSubItem, and ends by re-emitting any unknown data kept from an earlier read.
 * Read loops over field headers, creates the instance on demand, registers it with NoteObject, and
 * stores fields it does not recognise as extension data. JobParamsCollectionTO and JobTO hold
 * lists of JobParamTO, and MatchingDiagnostic holds a MatchingQueueTO, so the field numbers used
 * in each Write must match those in its Read.
 */
#pragma warning disable CS1591, CS0612, CS3021

using ProtoBuf;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.admin;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the fields of a JobParamsCollectionTO into the current message body. The caller has
    /// already positioned the writer, either at the top level or inside an open sub-item.
    /// </summary>
    private static void Write(JobParamsCollectionTO obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        // The exact type comparison rejects derived instances instead of silently writing only the
        // base fields, so a subclass needs its own overload.
        if(___type != typeof(JobParamsCollectionTO)) ThrowUnexpectedSubtype(typeof(JobParamsCollectionTO), ___type);
        
                    // A null list writes nothing, and so does an empty list, so a reader cannot
                    // tell the two apart.
                    if (obj.@params != null)
                    {
                        var __list = obj.@params;
                        for(var i = 0; i < __list.Count; i++)
                        {
                            var __item = __list[i];
                            // Each element becomes its own field-1 record with the
                            // length-delimited wire type. For example, three params produce three
                            // consecutive field-1 records, not one packed block.
                            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                            // StartSubItem reserves the length prefix for the nested JobParamTO,
                            // and EndSubItem fills it in with the same token. The pair must
                            // enclose exactly one nested Write.
                            var __tok = ProtoWriter.StartSubItem(__item, dest);
                            Write(__item, dest);
                            ProtoWriter.EndSubItem(__tok, dest);
                        }
                    }
                    // Runs after the known fields and writes back unknown fields captured by Read,
                    // so data carried under unrecognised field numbers survives a read-then-write
                    // round trip.
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. A non-null obj has the incoming fields merged into it; a null obj is replaced by a
    /// new instance once the first field arrives.
    /// </summary>
    private static JobParamsCollectionTO Read(JobParamsCollectionTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    // Creates the instance lazily. NoteObject registers it with the reader before
                    // its child records are read.
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamsCollectionTO(), source);
                    {
                        var __list = obj.@params ?? new global::System.Collections.Generic.List<com.torvinex.wolf.admin.JobParamTO>();
                        var __fieldNumber = source.FieldNumber;
                        // The body runs at least once, for the header the switch has already
                        // consumed. Records of this field that are separated by another field come
                        // back through the switch and are handled the same way.
                        do {
                            // StartSubItem limits the reader to this element's length prefix.
                            // EndSubItem then checks that the nested Read stopped exactly at that
                            // boundary.
                            var __tok = ProtoReader.StartSubItem(source);
                            // Casting null to JobParamTO selects that overload and makes it build
                            // a fresh element for every record.
                            var __item = Read((com.torvinex.wolf.admin.JobParamTO)null, source);
                            ProtoReader.EndSubItem(__tok, source);
                            // TryReadFieldHeader in the loop condition consumes the next header
                            // only when it repeats the same field number. Any other header is left
                            // for the outer while loop.
                            __list.Add(__item);
                        } while (source.TryReadFieldHeader(__fieldNumber));
                    }
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamsCollectionTO(), source);
                    // Unknown field numbers are kept on obj instead of being skipped, and they are
                    // what ProtoWriter.AppendExtensionData emits on the next Write.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A body with no fields at all still returns a new, empty instance, never null.
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamsCollectionTO(), source);
        return obj;

    }
    /// <summary>
    /// Writes a JobParamTO, which consists of two optional strings: name as field 1 and value as
    /// field 2.
    /// </summary>
    private static void Write(JobParamTO obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        if(___type != typeof(JobParamTO)) ThrowUnexpectedSubtype(typeof(JobParamTO), ___type);
        
                    // A null name is omitted. An empty string is still written as a zero-length
                    // field, so "" reads back as "".
                    if (obj.name != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.name, dest);
                    }
                    if (obj.value != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.value, dest);
                    }
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a JobParamTO. If a field appears more than once, each ReadString assignment overwrites
    /// the previous one, so the last occurrence wins.
    /// </summary>
    private static JobParamTO Read(JobParamTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamTO(), source);
                    obj.name = source.ReadString();
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamTO(), source);
                    obj.value = source.ReadString();
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamTO(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobParamTO(), source);
        return obj;

    }
    /// <summary>
    /// Writes a JobTO using nine field numbers: identity strings, two 64-bit values, a message, a
    /// flag, two JobParamTO lists and a report string.
    /// </summary>
    private static void Write(JobTO obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        if(___type != typeof(JobTO)) ThrowUnexpectedSubtype(typeof(JobTO), ___type);
        
                    if (obj.id != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.id, dest);
                    }
                    if (obj.name != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.name, dest);
                    }
                    // A zero lastStart is not written. Reading a body without field 3 therefore
                    // leaves lastStart as it was on the target object.
                    if (obj.lastStart != default(long))
                    {
                        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                        // Int64 values use plain varint encoding, so a negative value such as -1
                        // takes ten bytes, while small positive values take one or two.
                        ProtoWriter.WriteInt64(obj.lastStart, dest);
                    }
                    if (obj.lastFinish != default(long))
                    {
                        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                        ProtoWriter.WriteInt64(obj.lastFinish, dest);
                    }
                    // Unlike id and name, message skips empty strings as well, so both null and ""
                    // arrive as an absent field.
                    if (obj.message != null && obj.message != "")
                    {
                        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.message, dest);
                    }
                    // Only true is written; false is represented by the absence of field 6.
                    if (obj.running != default(bool))
                    {
                        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                        ProtoWriter.WriteBoolean(obj.running, dest);
                    }
                    // Both lists hold JobParamTO elements, so only field numbers 7 and 8 keep them
                    // apart on the wire. Swapping the numbers in Write but not in Read would
                    // exchange the lists.
                    if (obj.@params != null)
                    {
                        var __list = obj.@params;
                        for(var i = 0; i < __list.Count; i++)
                        {
                            var __item = __list[i];
                            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                            var __tok = ProtoWriter.StartSubItem(__item, dest);
                            Write(__item, dest);
                            ProtoWriter.EndSubItem(__tok, dest);
                        }
                    }
                    if (obj.defaultParams != null)
                    {
                        var __list = obj.defaultParams;
                        for(var i = 0; i < __list.Count; i++)
                        {
                            var __item = __list[i];
                            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                            var __tok = ProtoWriter.StartSubItem(__item, dest);
                            Write(__item, dest);
                            ProtoWriter.EndSubItem(__tok, dest);
                        }
                    }
                    // reportUrl follows the same rule as message: a null or empty value is left
                    // off the wire.
                    if (obj.reportUrl != null && obj.reportUrl != "")
                    {
                        ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.reportUrl, dest);
                    }
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a JobTO. Scalar fields overwrite on repeat, while list fields 7 and 8 append one
    /// element per record.
    /// </summary>
    private static JobTO Read(JobTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.id = source.ReadString();
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.name = source.ReadString();
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.lastStart = source.ReadInt64();
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.lastFinish = source.ReadInt64();
                    break;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.message = source.ReadString();
                    break;
                case 6:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.running = source.ReadBoolean();
                    break;
                case 7:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    {
                        // Appends to the current params list when one exists, element by element,
                        // using the same pattern as the collection reader.
                        var __list = obj.@params ?? new global::System.Collections.Generic.List<com.torvinex.wolf.admin.JobParamTO>();
                        var __fieldNumber = source.FieldNumber;
                        do {
                            var __tok = ProtoReader.StartSubItem(source);
                            var __item = Read((com.torvinex.wolf.admin.JobParamTO)null, source);
                            ProtoReader.EndSubItem(__tok, source);
                            __list.Add(__item);
                        } while (source.TryReadFieldHeader(__fieldNumber));
                    }
                    break;
                case 8:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    {
                        // This is the same loop as for field 7, but it reads into defaultParams
                        // and stops repeating on field number 8.
                        var __list = obj.defaultParams ?? new global::System.Collections.Generic.List<com.torvinex.wolf.admin.JobParamTO>();
                        var __fieldNumber = source.FieldNumber;
                        do {
                            var __tok = ProtoReader.StartSubItem(source);
                            var __item = Read((com.torvinex.wolf.admin.JobParamTO)null, source);
                            ProtoReader.EndSubItem(__tok, source);
                            __list.Add(__item);
                        } while (source.TryReadFieldHeader(__fieldNumber));
                    }
                    break;
                case 9:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    obj.reportUrl = source.ReadString();
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.JobTO(), source);
        return obj;

    }
    /// <summary>
    /// Writes a MatchingDiagnostic: a nested MatchingQueueTO as field 1, followed by two 64-bit
    /// values.
    /// </summary>
    private static void Write(MatchingDiagnostic obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        if(___type != typeof(MatchingDiagnostic)) ThrowUnexpectedSubtype(typeof(MatchingDiagnostic), ___type);
        
                    if (obj.queue != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        // The queue is written as a length-delimited nested message through the
                        // MatchingQueueTO overload. A null queue is omitted.
                        var __tok = ProtoWriter.StartSubItem(obj.queue, dest);
                        Write(obj.queue, dest);
                        ProtoWriter.EndSubItem(__tok, dest);
                    }
                    // attackTime and queuePosition are written every time, even when zero. A zero
                    // costs two bytes: one for the header and one for the value.
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt64(obj.attackTime, dest);
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt64(obj.queuePosition, dest);
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static MatchingDiagnostic Read(MatchingDiagnostic obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingDiagnostic(), source);
                    {
                        var __tok = ProtoReader.StartSubItem(source);
                        // Passing the current queue means a repeated field 1 merges into the
                        // existing MatchingQueueTO instead of replacing it. A null queue makes the
                        // overload create one.
                        var __read = Read(obj.queue, source);
                        ProtoReader.EndSubItem(__tok, source);
                        // Read(MatchingQueueTO) shown below returns an instance on every path, so
                        // after this line queue is set whenever field 1 was present.
                        if(__read != null) obj.queue = __read;
                    }
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingDiagnostic(), source);
                    obj.attackTime = source.ReadInt64();
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingDiagnostic(), source);
                    obj.queuePosition = source.ReadInt64();
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingDiagnostic(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingDiagnostic(), source);
        return obj;

    }
    /// <summary>
    /// Writes a MatchingQueueTO. It mixes fields that are always written with fields that are
    /// written only when they differ from the default.
    /// </summary>
    private static void Write(MatchingQueueTO obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        if(___type != typeof(MatchingQueueTO)) ThrowUnexpectedSubtype(typeof(MatchingQueueTO), ___type);
        
                    if (obj.id != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.id, dest);
                    }
                    if (obj.name != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.name, dest);
                    }
                    // from, until, activeSize and waitTime are written unconditionally. A negative
                    // int32 here is varint-encoded as ten bytes; for example, from = -1 costs
                    // eleven bytes including the header.
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(obj.from, dest);
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(obj.until, dest);
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(obj.activeSize, dest);
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt64(obj.waitTime, dest);
                    // strategy is omitted when it is null or empty, so "" does not round-trip as a
                    // field.
                    if (obj.strategy != null && obj.strategy != "")
                    {
                        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.strategy, dest);
                    }
                    // available is written only when non-zero. A body without field 8 leaves
                    // available untouched on read.
                    if (obj.available != default(int))
                    {
                        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                        ProtoWriter.WriteInt32(obj.available, dest);
                    }
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a MatchingQueueTO field by field. Each case overwrites a single member, so the order
    /// of fields in the input does not matter.
    /// </summary>
    private static MatchingQueueTO Read(MatchingQueueTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.id = source.ReadString();
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.name = source.ReadString();
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.from = source.ReadInt32();
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.until = source.ReadInt32();
                    break;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.activeSize = source.ReadInt32();
                    break;
                case 6:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.waitTime = source.ReadInt64();
                    break;
                case 7:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.strategy = source.ReadString();
                    break;
                case 8:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    obj.available = source.ReadInt32();
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingQueueTO(), source);
        return obj;

    }
    /// <summary>
    /// Writes a MatchingRoomTO, which has only an id and a name. No other overload shown writes it
    /// as a nested field.
    /// </summary>
    private static void Write(MatchingRoomTO obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        if(___type != typeof(MatchingRoomTO)) ThrowUnexpectedSubtype(typeof(MatchingRoomTO), ___type);
        
                    if (obj.id != null)
                    {
                        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.id, dest);
                    }
                    if (obj.name != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        ProtoWriter.WriteString(obj.name, dest);
                    }
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a MatchingRoomTO. Any field other than 1 or 2 goes to extension data rather than being
    /// dropped.
    /// </summary>
    private static MatchingRoomTO Read(MatchingRoomTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingRoomTO(), source);
                    obj.id = source.ReadString();
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingRoomTO(), source);
                    obj.name = source.ReadString();
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingRoomTO(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingRoomTO(), source);
        return obj;

    }
    /// <summary>
    /// Writes a MatchingStatTO: the two interval values always, and the counters only when they are
    /// non-zero.
    /// </summary>
    private static void Write(MatchingStatTO obj, ProtoWriter dest)
    {
        var ___type = obj.GetType();
        if(___type != typeof(MatchingStatTO)) ThrowUnexpectedSubtype(typeof(MatchingStatTO), ___type);
        
                    // Fields 1 and 2 are written even when zero, so readers always see both
                    // interval values.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(obj.offensivePowerInterval, dest);
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(obj.defensivePowerInterval, dest);
                    // A zero wins or losses count is left off the wire. For example, wins = 0 and
                    // losses = 3 produce only field 4 after the intervals.
                    if (obj.wins != default(int))
                    {
                        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                        ProtoWriter.WriteInt32(obj.wins, dest);
                    }
                    if (obj.losses != default(int))
                    {
                        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                        ProtoWriter.WriteInt32(obj.losses, dest);
                    }
                    ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a MatchingStatTO. When field 3 or 4 is absent, wins or losses keeps whatever value the
    /// object already had.
    /// </summary>
    private static MatchingStatTO Read(MatchingStatTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingStatTO(), source);
                    obj.offensivePowerInterval = source.ReadInt32();
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingStatTO(), source);
                    obj.defensivePowerInterval = source.ReadInt32();
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingStatTO(), source);
                    obj.wins = source.ReadInt32();
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingStatTO(), source);
                    obj.losses = source.ReadInt32();
                    break;
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingStatTO(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // As in the other readers, an empty body yields a new instance rather than null.
        if(obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.MatchingStatTO(), source);
        return obj;

    }
}

#pragma warning restore CS1591, CS0612, CS3021
