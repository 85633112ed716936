/*
 * Converts admin request objects to and from the protocol buffers wire format. Each request type
 * has one static Read overload, and most also have a Write overload here; the overload is chosen
 * at compile time by the parameter type. Write checks that the object is exactly the declared
 * type, emits each field as a tag followed by its value in ascending field-number order, and then
 * re-emits any unknown fields kept from an earlier read. Read loops over field headers until the
 * reader reports the end of the current message, creating the target lazily and merging values
 * into any instance passed in. Nested messages are bracketed by StartSubItem and EndSubItem tokens
 * and handed to the overload for their own type, and enums pass through explicit switch tables.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges fields read from source into instance, which may be null. A null argument means a new
    /// object is built, while a non-null one lets repeated occurrences of the same embedded message
    /// accumulate into one object. The returned object is never null, even for a message with no
    /// fields.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqCancelWaiting Read(global::com.torvinex.wolf.admin.ReqCancelWaiting instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns the next field number, or zero once the end of the message or of
        // the enclosing sub-item is reached, which ends the loop. The wire type that came with the
        // header is kept by the reader and is used by the following Read call.
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject records
                    // it with the reader so that reference tracking can resolve it while its own
                    // fields are still being read.
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCancelWaiting();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string participantId = source.ReadString();
                    // Only a non-null string is assigned, so a value already present on a merged
                    // instance is kept when nothing usable was read.
                    if(participantId != null)
                    {
                        instance.participantId = participantId;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCancelWaiting();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string contestId = source.ReadString();
                    if(contestId != null)
                    {
                        instance.contestId = contestId;
                    }
                    break;
                // Field numbers this reader does not handle are stored on the object as extension
                // data rather than discarded, so a later Write can emit them again. The cast
                // requires the type to implement IExtensible.
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCancelWaiting();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        // A message with no fields still yields a new, registered object, so callers never get
        // null back.
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqCancelWaiting();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Serializes a ReqChangeStat as field 1 clide, field 2 statId and field 3 statValue, followed
    /// by any extension data kept on the object.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqChangeStat instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived class could carry members this writer does
        // not handle, so ThrowUnexpectedSubtype raises an error instead of writing a partial
        // message.
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqChangeStat))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqChangeStat), ((object)instance).GetType());
        }
        // A null string is omitted entirely, while an empty string is still written as a
        // zero-length field, so reading it back gives an empty string rather than leaving the
        // field unchanged.
        if(instance.clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
        }
        if(instance.statId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.statId, dest);
        }
        // statValue has no zero check, so it is always present. For a value of 5 the bytes are tag
        // 0x18 (field 3 shifted left by three, wire type 0) and then 0x05. A negative value is
        // sign-extended into a ten-byte varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.statValue, dest);
        // Extension data goes last, so unknown fields captured by Read follow the known ones on
        // output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a ReqChangeStat using the lazy-creation and merge rules described above. When the same
    /// field occurs more than once, the later value overwrites the earlier one.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqChangeStat Read(global::com.torvinex.wolf.admin.ReqChangeStat instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeStat();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string clide = source.ReadString();
                    if(clide != null)
                    {
                        instance.clide = clide;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeStat();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string statId = source.ReadString();
                    if(statId != null)
                    {
                        instance.statId = statId;
                    }
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeStat();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // statValue is taken directly from the varint. If field 3 appears twice in the
                    // stream, the last value wins.
                    instance.statValue = source.ReadInt32();
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeStat();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqChangeStat();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the two identifiers as strings, then stars, level and experience as varints. Each
    /// numeric field is written only when it is nonzero.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqChangeTitan instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqChangeTitan))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqChangeTitan), ((object)instance).GetType());
        }
        if(instance.clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
        }
        if(instance.titanId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.titanId, dest);
        }
        // A zero stars, level or experience is left out. On reading, an absent field leaves the
        // target with whatever it already held, which for a new object is its initial value.
        if(instance.stars != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.stars, dest);
        }
        if(instance.level != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.level, dest);
        }
        if(instance.experience != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.experience, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Fills a ReqChangeTitan from fields 1 to 5. A field missing from the stream leaves the
    /// matching member as it was on the instance.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqChangeTitan Read(global::com.torvinex.wolf.admin.ReqChangeTitan instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string clide = source.ReadString();
                    if(clide != null)
                    {
                        instance.clide = clide;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string titanId = source.ReadString();
                    if(titanId != null)
                    {
                        instance.titanId = titanId;
                    }
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // stars, level and experience each accept any int32. No range check is applied
                    // here.
                    instance.stars = source.ReadInt32();
                    break;
                case 4:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.level = source.ReadInt32();
                    break;
                case 5:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.experience = source.ReadInt32();
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqChangeTitan();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes clide as field 1 and rewardId as field 2, each only when non-null, followed by any
    /// extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqClaimReward instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqClaimReward))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqClaimReward), ((object)instance).GetType());
        }
        if(instance.clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
        }
        if(instance.rewardId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.rewardId, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a ReqClaimReward from fields 1 and 2. Any other field number goes to extension data.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqClaimReward Read(global::com.torvinex.wolf.admin.ReqClaimReward instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqClaimReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string clide = source.ReadString();
                    if(clide != null)
                    {
                        instance.clide = clide;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqClaimReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string rewardId = source.ReadString();
                    if(rewardId != null)
                    {
                        instance.rewardId = rewardId;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqClaimReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqClaimReward();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes allianceId and upgradePath when they are non-null, writes level unconditionally, and
    /// writes almostComplete only when it is true.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqCompleteProject instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqCompleteProject))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqCompleteProject), ((object)instance).GetType());
        }
        if(instance.allianceId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.allianceId, dest);
        }
        if(instance.upgradePath != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.upgradePath, dest);
        }
        // Unlike the optional fields around it, level is always written, so a zero level still
        // appears on the wire as the two bytes 0x18 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(instance.level, dest);
        // False is left out. True is written as field 4 with varint 1, which gives the bytes 0x20
        // 0x01.
        if(instance.almostComplete)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(instance.almostComplete, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a ReqCompleteProject. When field 4 is absent, almostComplete keeps whatever value the
    /// instance already had.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqCompleteProject Read(global::com.torvinex.wolf.admin.ReqCompleteProject instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCompleteProject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string allianceId = source.ReadString();
                    if(allianceId != null)
                    {
                        instance.allianceId = allianceId;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCompleteProject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string upgradePath = source.ReadString();
                    if(upgradePath != null)
                    {
                        instance.upgradePath = upgradePath;
                    }
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCompleteProject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.level = source.ReadInt32();
                    break;
                case 4:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCompleteProject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.almostComplete = source.ReadBoolean();
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCompleteProject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqCompleteProject();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Unlike the writers above, this one skips strings that are null or empty, and skips
    /// backupType when it equals PlayerExport. The encoded message therefore contains only the
    /// fields that differ from those values.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqCreateBackup instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqCreateBackup))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqCreateBackup), ((object)instance).GetType());
        }
        string clide = instance.clide;
        // An empty clide is treated like null and is not written. Reading the message back leaves
        // clide at the instance's existing value rather than setting an explicit empty string.
        if(clide != null && clide != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(clide, dest);
        }
        string tag = instance.tag;
        if(tag != null && tag != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tag, dest);
        }
        global::com.torvinex.wolf.admin.BackupType backupType = instance.backupType;
        // PlayerExport is the value treated as the default here and is not written. Any other
        // member is mapped to its wire number below.
        if(backupType != global::com.torvinex.wolf.admin.BackupType.PlayerExport)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            // Each member is mapped to a fixed wire number through a switch rather than a cast, so
            // the numbers on the wire come only from this table. TopAlliances, for example, is
            // written as tag 0x18 followed by 0x06.
            switch(backupType)
            {
                case global::com.torvinex.wolf.admin.BackupType.Unknown:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
                case global::com.torvinex.wolf.admin.BackupType.PlayerExport:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case global::com.torvinex.wolf.admin.BackupType.TopPlayers:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case global::com.torvinex.wolf.admin.BackupType.SamplePlayers:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                case global::com.torvinex.wolf.admin.BackupType.PlayerSnapshot:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                }
                case global::com.torvinex.wolf.admin.BackupType.AllianceExport:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                }
                case global::com.torvinex.wolf.admin.BackupType.TopAlliances:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                }
                // A value outside the listed members, such as an arbitrary integer cast to
                // BackupType, makes ThrowEnumException raise an error rather than write an
                // unlisted number.
                default:
                {
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, backupType);
                    break;
                }
            }
        }
        // A zero count is omitted. A nonzero count is written as field 4 with tag byte 0x20.
        if(instance.count != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.count, dest);
        }
        // allianceId follows the same null-or-empty rule as clide and tag, and is written as field
        // 5.
        string allianceId = instance.allianceId;
        if(allianceId != null && allianceId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(allianceId, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a ReqCreateBackup. The number in field 3 is turned back into a BackupType through the
    /// inverse of the writer's table.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqCreateBackup Read(global::com.torvinex.wolf.admin.ReqCreateBackup instance, global::ProtoBuf.ProtoReader source)
    {
        // Declared outside the loop. Every branch of the inner switch assigns it before it is
        // stored on the instance.
        global::com.torvinex.wolf.admin.BackupType backupType;
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string clide = source.ReadString();
                    if(clide != null)
                    {
                        instance.clide = clide;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string tag = source.ReadString();
                    if(tag != null)
                    {
                        instance.tag = tag;
                    }
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The enum arrives as a plain varint and is matched against the numbers 0 to
                    // 6. For example, 4 maps to PlayerSnapshot.
                    int @enum = source.ReadInt32();
                    switch(@enum)
                    {
                        case 0:
                            backupType = global::com.torvinex.wolf.admin.BackupType.Unknown;
                            break;
                        case 1:
                            backupType = global::com.torvinex.wolf.admin.BackupType.PlayerExport;
                            break;
                        case 2:
                            backupType = global::com.torvinex.wolf.admin.BackupType.TopPlayers;
                            break;
                        case 3:
                            backupType = global::com.torvinex.wolf.admin.BackupType.SamplePlayers;
                            break;
                        case 4:
                            backupType = global::com.torvinex.wolf.admin.BackupType.PlayerSnapshot;
                            break;
                        case 5:
                            backupType = global::com.torvinex.wolf.admin.BackupType.AllianceExport;
                            break;
                        case 6:
                            backupType = global::com.torvinex.wolf.admin.BackupType.TopAlliances;
                            break;
                        default:
                            // An unlisted number raises an error. The default assignment that
                            // follows only keeps backupType definitely assigned and is not reached
                            // when the call throws.
                            source.ThrowEnumException(typeof(global::com.torvinex.wolf.admin.BackupType), @enum);
                            backupType = default(global::com.torvinex.wolf.admin.BackupType);
                            break;
                    }
                    instance.backupType = backupType;
                    break;
                case 4:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // count accepts any int32, including zero or a negative value, when it is
                    // present on the wire.
                    instance.count = source.ReadInt32();
                    break;
                case 5:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string allianceId = source.ReadString();
                    if(allianceId != null)
                    {
                        instance.allianceId = allianceId;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqCreateBackup();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the player as a nested message in field 1. Its contents are written by the PlayerTO
    /// overload of Write.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqCreateFakePlayer instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqCreateFakePlayer))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqCreateFakePlayer), ((object)instance).GetType());
        }
        if(instance.player != null)
        {
            // Nested messages use the length-delimited wire type, which this library calls String,
            // so the header byte is 0x0A.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem receives the object so the writer can track it, and it prepares the
            // length prefix for the nested bytes. EndSubItem must be called with the same token to
            // complete that length, and calls to the two methods must pair in nesting order.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance.player, dest);
            PersistenceSerializer.Write(instance.player, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a ReqCreateFakePlayer, whose only known field is the nested player.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqCreateFakePlayer Read(global::com.torvinex.wolf.admin.ReqCreateFakePlayer instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    // The outer object is created before the nested read, so it is registered with
                    // the reader ahead of the player it contains.
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateFakePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The player already on the instance is passed in, so if field 1 is repeated
                    // in the stream, the occurrences merge into one PlayerTO instead of the last
                    // one replacing the rest.
                    global::com.torvinex.wolf.model.PlayerTO existingPlayer = instance.player;
                    // StartSubItem limits the nested read to the declared length, so the loop in
                    // the PlayerTO reader stops at the end of the sub-item. EndSubItem then
                    // returns the reader to the outer message.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.model.PlayerTO player = PersistenceSerializer.Read(existingPlayer, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(player != null)
                    {
                        instance.player = player;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreateFakePlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqCreateFakePlayer();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the promo code as a nested message in field 1. Its contents are written by the
    /// PromoCodeTO overload of Write, with the same sub-item pairing used for the player.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqCreatePromoCode instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqCreatePromoCode))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqCreatePromoCode), ((object)instance).GetType());
        }
        if(instance.promoCode != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance.promoCode, dest);
            PersistenceSerializer.Write(instance.promoCode, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a ReqCreatePromoCode. Repeated occurrences of field 1 merge into the existing
    /// PromoCodeTO.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqCreatePromoCode Read(global::com.torvinex.wolf.admin.ReqCreatePromoCode instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreatePromoCode();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.admin.PromoCodeTO existingPromoCode = instance.promoCode;
                    // The token from StartSubItem must be passed to EndSubItem after the nested
                    // read, so the outer loop continues exactly where the promo code's bytes end.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.admin.PromoCodeTO promoCode = PersistenceSerializer.Read(existingPromoCode, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(promoCode != null)
                    {
                        instance.promoCode = promoCode;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        instance = new global::com.torvinex.wolf.admin.ReqCreatePromoCode();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    break;
            }
        }
        if(instance == null)
        {
            instance = new global::com.torvinex.wolf.admin.ReqCreatePromoCode();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes storeType, bundleId and clide. storeType has no default check, so it is always
    /// written.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqDebugConsumePurchase instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)((object)instance).GetType() != (object)typeof(global::com.torvinex.wolf.admin.ReqDebugConsumePurchase))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqDebugConsumePurchase), ((object)instance).GetType());
        }
        global::com.torvinex.wolf.commands.StoreType storeType = instance.storeType;
        // The header is written before the value is mapped, so an unlisted storeType throws after
        // the tag is already in dest.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // GOOGLE_PLAY maps to 0 and APP_STORE maps to 1. The value 0 is still written explicitly,
        // giving the bytes 0x08 0x00.
        switch(storeType)
        {
            case global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            }
            case global::com.torvinex.wolf.commands.StoreType.APP_STORE:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            }
            default:
            {
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, storeType);
                break;
            }
        }
        if(instance.bundleId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.bundleId, dest);
        }
        // clide is field 3 here rather than field 1 as in the other requests, so field numbers
        // must be checked for each type separately.
        if(instance.clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
        }
        // Any extension data kept on the object is written after the three known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
}
