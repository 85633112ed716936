/*
 * Encodes and decodes a set of admin request and response messages in the protobuf wire format, as
 * static Write and Read overloads inside the serializer's TypeModel. Each Write rejects
 * subclasses, emits known fields in field-number order, skips null reference fields (and, for some
 * strings, empty ones), and always emits numeric and enum fields. Nested messages are written as
 * length-prefixed sub-items. Each Read loops over field headers, creates its object lazily and
 * registers it with the reader, and dispatches on field number. Unknown fields are stored as
 * extension data, so a later Write appends them again after the known fields.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;

using com.torvinex.wolf.admin;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public sealed partial class PersistenceSerializer : TypeModel
{
    #region Read/Write methods

    /// <summary>
    /// Fills `instance`, or a new object when it is null, from the reader: field 1 is the message
    /// string and field 2 is a run of repeated BaseActionTO sub-messages; any other field number is
    /// kept as extension data.
    /// </summary>
    static global::com.torvinex.wolf.admin.ReqShareMessage Read(global::com.torvinex.wolf.admin.ReqShareMessage instance, global::ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // stops there rather than running on into the parent's bytes.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Every branch creates the object before touching it, so any field at all
                        // yields a non-null instance. NoteObject registers the new object with the
                        // reader before nested reads begin, so reference tracking sees it.
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShareMessage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        // A null result leaves whatever string the instance already held.
                        if (value != null) instance.message = value;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShareMessage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> list = instance.actions ?? new System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>();
                        // The field number is captured so the do-while below reads only
                        // consecutive entries that carry this same number.
                        int field = reader.FieldNumber;
                        do
                        {
                            // Each element is length-prefixed; StartSubItem limits reading to that
                            // element's bytes, and EndSubItem checks the end and restores the
                            // outer position.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh BaseActionTO for
                            // every element instead of merging into a shared one.
                            var item = Read((global::com.torvinex.wolf.config.BaseActionTO)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShareMessage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    // Unknown field numbers are stored on the instance as extension data, so a
                    // later Write emits them again.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message, with no field headers at all, still returns a new object rather than
        // null.
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShareMessage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Writes a contest-stage shift request: alliance id (1), stage (2), start time (3) and contest
    /// id (4), in that order, then any extension data.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.ReqShiftContestStage instance, global::ProtoBuf.ProtoWriter writer)
    {
        // The field layout below fits only this exact type, so an instance whose runtime type is a
        // subclass is handed to ThrowUnexpectedSubtype before anything is written.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.ReqShiftContestStage))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqShiftContestStage), instance.GetType());
        var allianceId = instance.allianceId;
        // Both null and "" are omitted here. For contestStage below only null is skipped, so "" is
        // written as a zero-length string field.
        if (allianceId != null && allianceId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(allianceId, writer);
        }
        var contestStage = instance.contestStage;
        if (contestStage != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(contestStage, writer);
        }
        // stageStartTime is written even when it is 0. As a varint, a negative Int64 such as -1
        // takes 10 bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(instance.stageStartTime, writer);
        var contestId = instance.contestId;
        if (contestId != null && contestId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(contestId, writer);
        }
        // Extension data captured by an earlier Read is appended after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the four fields written above into `instance`, or into a new object when it is null. A
    /// field that appears more than once keeps its last value.
    /// </summary>
    static global::com.torvinex.wolf.admin.ReqShiftContestStage Read(global::com.torvinex.wolf.admin.ReqShiftContestStage instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShiftContestStage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.allianceId = value;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShiftContestStage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.contestStage = value;
                        break;
                    }
                case 3:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShiftContestStage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    // A long has no null case, so the value read is stored directly; an absent
                    // field 3 leaves the instance's existing value.
                    instance.stageStartTime = reader.ReadInt64();
                    break;
                case 4:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShiftContestStage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.contestId = value;
                        break;
                    }
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShiftContestStage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqShiftContestStage(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Writes the simulated-attack request, whose only field is the nested battleResult message
    /// under field 1.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.ReqSimulateAttack instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.ReqSimulateAttack))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSimulateAttack), instance.GetType());
        var battleResult = instance.battleResult;
        if (battleResult != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // WireType.String marks a length-delimited entry. StartSubItem opens it, the Write
            // overload is chosen by battleResult's static type, and EndSubItem completes the
            // length prefix.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(battleResult, writer);
            Write(battleResult, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    static global::com.torvinex.wolf.admin.ReqSimulateAttack Read(global::com.torvinex.wolf.admin.ReqSimulateAttack instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSimulateAttack(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current battleResult is passed in, so the nested Read merges into
                        // it. Repeated field-1 entries combine into one object instead of
                        // replacing each other.
                        var value = Read(instance.battleResult, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Only a non-null result replaces the stored battleResult.
                        if (value != null) instance.battleResult = value;
                        break;
                    }
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSimulateAttack(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSimulateAttack(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Writes a queue-split request. The queue name (1) is skipped only when null, so "" is still
    /// written; splitPoint (2) is always written.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.ReqSplitMatchingQueue instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.ReqSplitMatchingQueue))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSplitMatchingQueue), instance.GetType());
        var queueName = instance.queueName;
        if (queueName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(queueName, writer);
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // splitPoint is an Int32 varint, so 0 costs one byte after the header, and a negative
        // value is sign-extended to 10 bytes.
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.splitPoint, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads queueName and splitPoint back. An absent field leaves the instance's existing value in
    /// place.
    /// </summary>
    static global::com.torvinex.wolf.admin.ReqSplitMatchingQueue Read(global::com.torvinex.wolf.admin.ReqSplitMatchingQueue instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSplitMatchingQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.queueName = value;
                        break;
                    }
                case 2:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSplitMatchingQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    instance.splitPoint = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSplitMatchingQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqSplitMatchingQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    static void Write(global::com.torvinex.wolf.admin.ReqStartJob instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.ReqStartJob))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqStartJob), instance.GetType());
        var id = instance.id;
        if (id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        var jobParams = instance.@params;
        // A null parameter list and an empty one both produce no field-2 entries, so the two
        // cannot be told apart on the wire.
        if (jobParams != null)
        {
            foreach (var item in jobParams)
            {
                // Repeated sub-messages are not packed: each element gets its own header and
                // length prefix, in list order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the job id and the run of JobParamTO entries. The parameter loop works like the action
    /// loop in the ReqShareMessage Read.
    /// </summary>
    static global::com.torvinex.wolf.admin.ReqStartJob Read(global::com.torvinex.wolf.admin.ReqStartJob instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStartJob(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.id = value;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStartJob(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        // Elements are read in wire order, and each starts as a fresh JobParamTO
                        // because null is passed to the nested Read.
                        System.Collections.Generic.List<global::com.torvinex.wolf.admin.JobParamTO> list = instance.@params ?? new System.Collections.Generic.List<global::com.torvinex.wolf.admin.JobParamTO>();
                        int field = reader.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = Read((global::com.torvinex.wolf.admin.JobParamTO)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStartJob(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStartJob(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Writes a reward-stash request as two strings, clide (1) and rewardId (2). Each is omitted
    /// only when null, so an empty string is still sent.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.ReqStashReward instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.ReqStashReward))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqStashReward), instance.GetType());
        var clide = instance.clide;
        if (clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(clide, writer);
        }
        var rewardId = instance.rewardId;
        if (rewardId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(rewardId, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads clide and rewardId back. A null read leaves the stored value unchanged, and any other
    /// field number goes to extension data.
    /// </summary>
    static global::com.torvinex.wolf.admin.ReqStashReward Read(global::com.torvinex.wolf.admin.ReqStashReward instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStashReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.clide = value;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStashReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.rewardId = value;
                        break;
                    }
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStashReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqStashReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Writes an alliance-verification request: the alliance id (1) and the verification enum (2).
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.ReqVerifyAlliance instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.ReqVerifyAlliance))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqVerifyAlliance), instance.GetType());
        var allianceId = instance.allianceId;
        if (allianceId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(allianceId, writer);
        }
        // Field 2 is written even when verification is NotVerified and maps to 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // The switch fixes the wire numbers 0, 1 and 2 for the three named members, whatever the
        // enum's own numeric values are. Any other value reaches ThrowEnumException instead of
        // being written.
        switch (instance.verification) {
            case com.torvinex.wolf.model.VerificationType.NotVerified: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case com.torvinex.wolf.model.VerificationType.Verified: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case com.torvinex.wolf.model.VerificationType.TorviNex: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance.verification); break;
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the alliance id and the verification value back into `instance`, or into a new object
    /// when it is null.
    /// </summary>
    static global::com.torvinex.wolf.admin.ReqVerifyAlliance Read(global::com.torvinex.wolf.admin.ReqVerifyAlliance instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqVerifyAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadString();
                        if (value != null) instance.allianceId = value;
                        break;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqVerifyAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                        var value = reader.ReadInt32();
                        // This switch is the reverse of the one in Write. Any other number, for
                        // example 3, goes to ThrowEnumException instead of being stored.
                        switch (value) {
                            case 0: instance.verification = com.torvinex.wolf.model.VerificationType.NotVerified; break;
                            case 1: instance.verification = com.torvinex.wolf.model.VerificationType.Verified; break;
                            case 2: instance.verification = com.torvinex.wolf.model.VerificationType.TorviNex; break;
                            default: reader.ThrowEnumException(typeof (com.torvinex.wolf.model.VerificationType), value); break;
                        }
                        break;
                    }
                default:
                    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqVerifyAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqVerifyAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// This response declares no fields, so Write only re-emits stored extension data. An instance
    /// without any produces zero bytes.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.RespAbortContest instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.RespAbortContest))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespAbortContest), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// With no known fields, every field header goes straight to extension data, so no switch is
    /// needed.
    /// </summary>
    static global::com.torvinex.wolf.admin.RespAbortContest Read(global::com.torvinex.wolf.admin.RespAbortContest instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The object is still created on the first header, so extension data has an instance
            // to attach to.
            if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAbortContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
        }
        // An empty body is the normal case for this message and yields a fresh object.
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAbortContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Field-less response: the type check and extension data are all there is to write.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.RespAbortJob instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.RespAbortJob))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespAbortJob), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Every incoming field is kept as extension data; an empty body yields a fresh object.
    /// </summary>
    static global::com.torvinex.wolf.admin.RespAbortJob Read(global::com.torvinex.wolf.admin.RespAbortJob instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAbortJob(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAbortJob(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Field-less response, written the same way as the abort responses above.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.RespAddPerks instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.RespAddPerks))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespAddPerks), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Keeps every field as extension data and returns a new object when the input has no headers.
    /// </summary>
    static global::com.torvinex.wolf.admin.RespAddPerks Read(global::com.torvinex.wolf.admin.RespAddPerks instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAddPerks(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAddPerks(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Field-less response: only the type check and extension data.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.RespAdjustServerTime instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.RespAdjustServerTime))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespAdjustServerTime), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Collects all fields as extension data, so they appear again on the next Write.
    /// </summary>
    static global::com.torvinex.wolf.admin.RespAdjustServerTime Read(global::com.torvinex.wolf.admin.RespAdjustServerTime instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAdjustServerTime(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAdjustServerTime(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Field-less response handled like the others: subclasses are rejected and only extension data
    /// is written.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.RespAdminChangeRole instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.RespAdminChangeRole))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespAdminChangeRole), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Every header goes to extension data, and an empty stream still returns an instance.
    /// </summary>
    static global::com.torvinex.wolf.admin.RespAdminChangeRole Read(global::com.torvinex.wolf.admin.RespAdminChangeRole instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAdminChangeRole(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) { instance = new global::com.torvinex.wolf.admin.RespAdminChangeRole(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
        return instance;
    }

    /// <summary>
    /// Writes the kingdom-league start response: the status enum always goes under field 1, and the
    /// contest sub-message, when present, under field 2.
    /// </summary>
    static void Write(global::com.torvinex.wolf.admin.RespAdminStartKingdomLeague instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.admin.RespAdminStartKingdomLeague))
            ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespAdminStartKingdomLeague), instance.GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each named status maps to a fixed wire number from 0 to 6; for example, AlreadyStarted
        // is written as 2 and Unavailable as 4. An unnamed value ends the write via
        // ThrowEnumException.
        switch (instance.status) {
            case com.torvinex.wolf.commands.StartStatus.UnknownStartStatus: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case com.torvinex.wolf.commands.StartStatus.Ok: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case com.torvinex.wolf.commands.StartStatus.AlreadyStarted: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case com.torvinex.wolf.commands.StartStatus.NotAllowed: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case com.torvinex.wolf.commands.StartStatus.Unavailable: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case com.torvinex.wolf.commands.StartStatus.Unused5: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case com.torvinex.wolf.commands.StartStatus.Unused6: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance.status); break;
        }
        var contest = instance.contest;
        // A null contest writes no field 2. A non-null one is written as a length-prefixed
        // sub-item by the Write overload for its static type.
        if (contest != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(contest, writer);
            Write(contest, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Appended last, so stored unknown fields follow both known fields in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    #endregion
}
