/*
 * Turns command request objects into protobuf wire format and back, using protobuf-net's
 * ProtoWriter and ProtoReader. Each message type has a static Write and a static Read overload.
 * Write first rejects any runtime subtype, then emits only the fields whose values differ from
 * their defaults. Read loops over field headers until the reader returns 0. It creates the target
 * object on the first field it sees, or at the end if the input was empty, so a non-null instance
 * always comes back. Nested messages go through the Write and Read overloads for their own types,
 * between StartSubItem and EndSubItem calls.
 */
using System.Linq;
using System;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits field 1 (rewardId) as a length-delimited string; a null rewardId produces no bytes at
    /// all, so an instance with nothing set serializes to an empty message.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqStashReward instance, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted: this method writes just the fields it knows, so a
        // derived instance would silently lose its extra members; ThrowUnexpectedSubtype rejects
        // it instead.
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqStashReward))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqStashReward), instance.GetType());
        string rewardId = instance.rewardId;
        // Only null is treated as absent here, so an empty string is still written as header plus
        // zero length; ReqSync and ReqUpdateAllianceSettings below also skip empty strings.
        if (rewardId != null)
        {
            // Field 1 with wire type String gives the header byte (1 << 3) | 2 = 0x0A, followed by
            // the UTF-8 length and bytes written by WriteString.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(rewardId, writer);
        }
    }
    /// <summary>
    /// Merges field 1 into the given instance, or into a new one if instance is null; any other
    /// field number is read past and discarded.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqStashReward Read(com.torvinex.wolf.commands.ReqStashReward instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is the
        // only way this loop ends normally.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The object is created lazily and registered with NoteObject before any field is
                // assigned, so the reader already knows it while later values are read.
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqStashReward created = new com.torvinex.wolf.commands.ReqStashReward();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqStashReward target = instance;
                string rewardId = reader.ReadString();
                // The null check keeps an existing rewardId from being replaced by null; whatever
                // non-null string ReadString returns is assigned.
                if (rewardId != null)
                {
                    target.rewardId = rewardId;
                }
                continue;
            }
            // Unknown fields still force creation, so a message made only of unrecognised fields
            // still returns a fresh object rather than null.
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqStashReward created = new com.torvinex.wolf.commands.ReqStashReward();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            // SkipField consumes the unknown field's payload according to its wire type, so the
            // next ReadFieldHeader starts at a real header.
            reader.SkipField();
        }
        // Reached with instance still null only when the caller passed null and the input had no
        // fields, for example a zero-length message; a default object is returned then.
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqStashReward created = new com.torvinex.wolf.commands.ReqStashReward();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes fields 2, 3 and 4; this method has no field 1. Example: overrideTutorialGroup = 3,
    /// overrideVariant = "" and countryCode = null produce just header 0x10 and varint 3.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqSync instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqSync))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqSync), instance.GetType());
        int overrideTutorialGroup = instance.overrideTutorialGroup;
        // Zero is the default and is left out, so a reader that receives no field 2 keeps whatever
        // overrideTutorialGroup the target already holds.
        if (overrideTutorialGroup != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(overrideTutorialGroup, writer);
        }
        string overrideVariant = instance.overrideVariant;
        // Both null and "" count as absent, so an empty variant cannot be told apart from an unset
        // one once it has been serialized.
        if (overrideVariant != null && overrideVariant != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(overrideVariant, writer);
        }
        string countryCode = instance.countryCode;
        if (countryCode != null && countryCode != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(countryCode, writer);
        }
    }
    
    /// <summary>
    /// Fills overrideTutorialGroup, overrideVariant and countryCode from fields 2 to 4 and merges
    /// into the given instance when one is passed; field 1 or any other number is skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqSync Read(com.torvinex.wolf.commands.ReqSync instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Each branch repeats the lazy create-and-NoteObject step, because the first field in
            // the stream may be any of the three.
            if (num == 2)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqSync created = new com.torvinex.wolf.commands.ReqSync();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // An int needs no null guard; a repeated field 2 simply overwrites, so the last
                // value in the stream wins.
                instance.overrideTutorialGroup = reader.ReadInt32();
                continue;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqSync created = new com.torvinex.wolf.commands.ReqSync();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // For strings, a null result from ReadString leaves the current value in place
                // instead of clearing it.
                com.torvinex.wolf.commands.ReqSync target = instance;
                string overrideVariant = reader.ReadString();
                if (overrideVariant != null)
                {
                    target.overrideVariant = overrideVariant;
                }
                continue;
            }
            else if (num == 4)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqSync created = new com.torvinex.wolf.commands.ReqSync();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqSync target = instance;
                string countryCode = reader.ReadString();
                if (countryCode != null)
                {
                    target.countryCode = countryCode;
                }
                continue;
            }
            // Any header other than 2, 3 or 4, including field 1, ends up here and is discarded.
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqSync created = new com.torvinex.wolf.commands.ReqSync();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            reader.SkipField();
        }
        // Empty input with a null instance still yields a new ReqSync whose fields keep their
        // constructor defaults.
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqSync created = new com.torvinex.wolf.commands.ReqSync();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// This message has no serialized members, so after the subtype check nothing is written and
    /// the encoded form is zero bytes long.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqSyncAllianceMembership instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqSyncAllianceMembership))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqSyncAllianceMembership), instance.GetType());
    }
    
    /// <summary>
    /// Every field in the input is skipped; the method only makes sure a registered
    /// ReqSyncAllianceMembership object exists and is returned.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqSyncAllianceMembership Read(com.torvinex.wolf.commands.ReqSyncAllianceMembership instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqSyncAllianceMembership created = new com.torvinex.wolf.commands.ReqSyncAllianceMembership();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            // Skipping rather than failing lets a message that carries extra fields still decode
            // into this empty type.
            reader.SkipField();
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqSyncAllianceMembership created = new com.torvinex.wolf.commands.ReqSyncAllianceMembership();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// Same pattern as ReqStashReward: field 1 string, left out only when adviserTitanId is null,
    /// so an empty id is still written.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateAdviserTitan instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateAdviserTitan))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateAdviserTitan), instance.GetType());
        string adviserTitanId = instance.adviserTitanId;
        if (adviserTitanId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(adviserTitanId, writer);
        }
    }
    
    /// <summary>
    /// Reads field 1 into adviserTitanId and skips everything else; a null instance is replaced by
    /// a new, registered one.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdateAdviserTitan Read(com.torvinex.wolf.commands.ReqUpdateAdviserTitan instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdateAdviserTitan created = new com.torvinex.wolf.commands.ReqUpdateAdviserTitan();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqUpdateAdviserTitan target = instance;
                // A null ReadString result never clears an adviserTitanId that is already set on
                // the target.
                string adviserTitanId = reader.ReadString();
                if (adviserTitanId != null)
                {
                    target.adviserTitanId = adviserTitanId;
                }
                continue;
            }
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqUpdateAdviserTitan created = new com.torvinex.wolf.commands.ReqUpdateAdviserTitan();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            reader.SkipField();
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateAdviserTitan created = new com.torvinex.wolf.commands.ReqUpdateAdviserTitan();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes the alliance type as field 1 varint, then motd as field 2 and moto as field 3; each
    /// is left out when it holds its default (Open, null or "").
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateAllianceSettings instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateAllianceSettings))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateAllianceSettings), instance.GetType());
        com.torvinex.wolf.model.AllianceTO.AllianceType allianceType = instance.type;
        // Open is the enum's wire value 0 and is not written; Closed, for example, writes header
        // 0x08 followed by varint 1.
        if (allianceType != com.torvinex.wolf.model.AllianceTO.AllianceType.Open)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Enum members go through an explicit member-to-number table rather than a cast, so
            // the wire numbers 0, 1 and 2 stay fixed even if the C# values are changed.
            switch (allianceType)
            {
                case com.torvinex.wolf.model.AllianceTO.AllianceType.Open:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case com.torvinex.wolf.model.AllianceTO.AllianceType.Closed:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case com.torvinex.wolf.model.AllianceTO.AllianceType.ByRequest:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                // Any value outside the three named members, such as a cast integer, is rejected
                // through ThrowEnumException.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, allianceType);
                    break;
            }
        }
        string motd = instance.motd;
        // motd and moto are separate fields, 2 and 3, each left out when null or empty.
        if (motd != null && motd != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(motd, writer);
        }
        string moto = instance.moto;
        if (moto != null && moto != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(moto, writer);
        }
    }
    
    /// <summary>
    /// Reads field 1 through the reverse enum table and fields 2 and 3 as strings, merging into the
    /// given instance; other field numbers are skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdateAllianceSettings Read(com.torvinex.wolf.commands.ReqUpdateAllianceSettings instance, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded enum between the switch and the assignment; if field 1 never appears,
        // target.type is never touched.
        com.torvinex.wolf.model.AllianceTO.AllianceType type = default(com.torvinex.wolf.model.AllianceTO.AllianceType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdateAllianceSettings created = new com.torvinex.wolf.commands.ReqUpdateAllianceSettings();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqUpdateAllianceSettings target = instance;
                int value = reader.ReadInt32();
                // Maps wire numbers back to members: 0 gives Open, 1 Closed, 2 ByRequest, so a
                // stream holding varint 2 sets type to ByRequest.
                switch (value)
                {
                    case 0:
                        type = com.torvinex.wolf.model.AllianceTO.AllianceType.Open;
                        break;
                    case 1:
                        type = com.torvinex.wolf.model.AllianceTO.AllianceType.Closed;
                        break;
                    case 2:
                        type = com.torvinex.wolf.model.AllianceTO.AllianceType.ByRequest;
                        break;
                    // An unmapped number, such as 7 from a newer sender, is rejected through
                    // ThrowEnumException rather than stored as an unnamed enum value.
                    default:
                        reader.ThrowEnumException(typeof(com.torvinex.wolf.model.AllianceTO.AllianceType), value);
                        break;
                }
                // A repeated field 1 overwrites the previous value, so the last occurrence in the
                // stream is the one kept.
                target.type = type;
                continue;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdateAllianceSettings created = new com.torvinex.wolf.commands.ReqUpdateAllianceSettings();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqUpdateAllianceSettings target = instance;
                string motd = reader.ReadString();
                if (motd != null)
                {
                    target.motd = motd;
                }
                continue;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdateAllianceSettings created = new com.torvinex.wolf.commands.ReqUpdateAllianceSettings();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqUpdateAllianceSettings target = instance;
                string moto = reader.ReadString();
                if (moto != null)
                {
                    target.moto = moto;
                }
                continue;
            }
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqUpdateAllianceSettings created = new com.torvinex.wolf.commands.ReqUpdateAllianceSettings();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            reader.SkipField();
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateAllianceSettings created = new com.torvinex.wolf.commands.ReqUpdateAllianceSettings();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Serializes disabledNotifications as repeated field 1, one varint per element; a null
    /// collection writes nothing, and an empty one also produces no bytes.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateDisabledNotifications instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateDisabledNotifications))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateDisabledNotifications), instance.GetType());
        // ToList takes a snapshot, so enumeration runs over a separate List rather than over the
        // instance's own collection.
        System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref> disabledNotifications = instance.disabledNotifications?.ToList();
        if (disabledNotifications != null)
        {
            // Every element gets its own header, which is the unpacked layout; example:
            // [AllianceNotification, StonesNotification] becomes 0x08 0x02 0x08 0x05.
            foreach (com.torvinex.wolf.config.NotificationPref pref in disabledNotifications)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Fixed wire numbers 0 to 6 follow the member order listed here;
                // NotificationPrefUnknown is written as 0 like any other element, so it is not
                // dropped.
                switch (pref)
                {
                    case com.torvinex.wolf.config.NotificationPref.NotificationPrefUnknown:
                        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        break;
                    case com.torvinex.wolf.config.NotificationPref.DefenceNotification:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case com.torvinex.wolf.config.NotificationPref.AllianceNotification:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    case com.torvinex.wolf.config.NotificationPref.OneToOneNotification:
                        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        break;
                    case com.torvinex.wolf.config.NotificationPref.PromotionNotification:
                        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        break;
                    case com.torvinex.wolf.config.NotificationPref.StonesNotification:
                        global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                        break;
                    case com.torvinex.wolf.config.NotificationPref.BuildingNotification:
                        global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                        break;
                    // A value that is not one of the seven named members stops serialization
                    // through ThrowEnumException.
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, pref);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Appends decoded preferences to any already on the instance and accepts both the unpacked and
    /// the packed encoding of field 1; other fields are skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdateDisabledNotifications Read(com.torvinex.wolf.commands.ReqUpdateDisabledNotifications instance, global::ProtoBuf.ProtoReader reader)
    {
        // Reused for every element; each iteration sets it in the switch before it is added to the
        // list.
        com.torvinex.wolf.config.NotificationPref notificationPref = default(com.torvinex.wolf.config.NotificationPref);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdateDisabledNotifications created = new com.torvinex.wolf.commands.ReqUpdateDisabledNotifications();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // Starting from a copy of the existing entries makes repeated field 1 blocks
                // accumulate: an instance holding [DefenceNotification] that reads values 2 and 3
                // ends with [DefenceNotification, AllianceNotification, OneToOneNotification].
                System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref> list = instance.disabledNotifications?.ToList();
                if (list == null)
                    list = new System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref>();
                // A varint header means one or more separate field-1 entries; a String wire type
                // means a packed block in which every value shares a single length prefix.
                if (reader.WireType != global::ProtoBuf.WireType.String)
                {
                    // The current field number is kept so that TryReadFieldHeader can keep
                    // consuming headers only while they repeat field 1.
                    int fieldNumber = reader.FieldNumber;
                    // The loop runs at least once for the header already read, then continues
                    // while the next header is field 1 again; a different header is left for the
                    // outer loop.
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref> target = list;
                        int value = reader.ReadInt32();
                        switch (value)
                        {
                            case 0:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.NotificationPrefUnknown;
                                break;
                            case 1:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.DefenceNotification;
                                break;
                            case 2:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.AllianceNotification;
                                break;
                            case 3:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.OneToOneNotification;
                                break;
                            case 4:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.PromotionNotification;
                                break;
                            case 5:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.StonesNotification;
                                break;
                            case 6:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.BuildingNotification;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(com.torvinex.wolf.config.NotificationPref), value);
                                break;
                        }
                        target.Add(notificationPref);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Packed form: StartSubItem limits reading to the block's length, and
                    // HasSubValue reports whether any varint is left inside it.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref> target = list;
                        // The same number-to-member table as the unpacked branch, so both
                        // encodings decode to identical lists.
                        int value = reader.ReadInt32();
                        switch (value)
                        {
                            case 0:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.NotificationPrefUnknown;
                                break;
                            case 1:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.DefenceNotification;
                                break;
                            case 2:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.AllianceNotification;
                                break;
                            case 3:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.OneToOneNotification;
                                break;
                            case 4:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.PromotionNotification;
                                break;
                            case 5:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.StonesNotification;
                                break;
                            case 6:
                                notificationPref = com.torvinex.wolf.config.NotificationPref.BuildingNotification;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(com.torvinex.wolf.config.NotificationPref), value);
                                break;
                        }
                        target.Add(notificationPref);
                    }
                    // EndSubItem checks that the block was consumed exactly and restores the outer
                    // limit; the collected list then replaces disabledNotifications as an array.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                } if (list != null) instance.disabledNotifications = list.ToArray();
                continue;
            }
            // Unknown fields are discarded, but a null instance is still replaced by a new one
            // first.
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqUpdateDisabledNotifications created = new com.torvinex.wolf.commands.ReqUpdateDisabledNotifications();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            reader.SkipField();
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateDisabledNotifications created = new com.torvinex.wolf.commands.ReqUpdateDisabledNotifications();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    
    /// <summary>
    /// Writes battleSetup as field 1, a length-delimited nested message; a null battleSetup writes
    /// nothing.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup), instance.GetType());
        com.torvinex.wolf.model.BattleSetupTO battleSetup = instance.battleSetup;
        if (battleSetup != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // The StartSubItem token must be passed to the matching EndSubItem, and the nested
            // Write has to run between the two calls so its bytes sit inside the length prefix.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(battleSetup, writer);
            Write(battleSetup, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    
    /// <summary>
    /// Reads field 1 as a nested BattleSetupTO message and skips every other field.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup Read(com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup created = new com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup target = instance;
                // The current battleSetup is handed to the nested Read, so incoming fields merge
                // into the existing object instead of always starting from scratch.
                com.torvinex.wolf.model.BattleSetupTO existing = instance.battleSetup;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.BattleSetupTO battleSetupTO = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // A null result leaves the target's battleSetup unchanged.
                if (battleSetupTO != null)
                {
                    target.battleSetup = battleSetupTO;
                }
                continue;
            }
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup created = new com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            reader.SkipField();
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup created = new com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes profileExtra as nested field 1, then writes back any unknown fields the instance
    /// collected while it was being read.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateProfileExtra instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateProfileExtra))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateProfileExtra), instance.GetType());
        com.torvinex.wolf.model.ProfileExtraTO profileExtra = instance.profileExtra;
        if (profileExtra != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(profileExtra, writer);
            Write(profileExtra, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // AppendExtensionData re-emits the fields stored by the Read below, so values this code
        // does not model survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    /// <summary>
    /// Like the other nested readers, but unknown fields are stored on the instance through
    /// AppendExtensionData instead of being skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdateProfileExtra Read(com.torvinex.wolf.commands.ReqUpdateProfileExtra instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdateProfileExtra created = new com.torvinex.wolf.commands.ReqUpdateProfileExtra();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                com.torvinex.wolf.commands.ReqUpdateProfileExtra target = instance;
                com.torvinex.wolf.model.ProfileExtraTO existing = instance.profileExtra;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing profileExtra is passed in so the nested fields merge into it; the
                // result is assigned only when it is non-null.
                com.torvinex.wolf.model.ProfileExtraTO profileExtraTO = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (profileExtraTO != null)
                {
                    target.profileExtra = profileExtraTO;
                }
                continue;
            }
            if (instance == null)
            {
                com.torvinex.wolf.commands.ReqUpdateProfileExtra created = new com.torvinex.wolf.commands.ReqUpdateProfileExtra();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            // The raw bytes of every unrecognised field are kept; ReqUpdateProfileExtra is the
            // only type here that does this, and the others drop such fields with SkipField.
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateProfileExtra created = new com.torvinex.wolf.commands.ReqUpdateProfileExtra();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes two int64 timestamps as varint fields 1 and 2, each left out when it is 0.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes), instance.GetType());
        long confirmedTime = instance.pushNotificationConfirmedTime;
        // Zero means unset and is not sent; a negative value would still be written, taking the
        // full ten-byte varint.
        if (confirmedTime != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(confirmedTime, writer);
        }
        long dismissedTime = instance.pushNotificationDismissedTime;
        if (dismissedTime != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(dismissedTime, writer);
        }
    }
    
    /// <summary>
    /// Reads the two timestamps; the if/else chain means no continue is needed, and field numbers
    /// other than 1 and 2 are skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes Read(com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes created = new com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // A repeated field 1 overwrites the previous value, so the last occurrence in the
                // stream wins.
                instance.pushNotificationConfirmedTime = reader.ReadInt64();
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes created = new com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                instance.pushNotificationDismissedTime = reader.ReadInt64();
            }
            else
            {
                if (instance == null)
                {
                    com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes created = new com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // Skipped fields still create the instance, so input made only of unknown fields
                // yields a non-null object.
                reader.SkipField();
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes created = new com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes the confirmed and dismissed timestamps as varint fields 1 and 2, and the client
    /// version as string field 3.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateRateGame instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateRateGame))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateRateGame), instance.GetType());
        long confirmedTime = instance.rateGameConfirmedTime;
        // As in ReqUpdatePushNotificationTimes, a value of 0 is left out.
        if (confirmedTime != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(confirmedTime, writer);
        }
        long dismissedTime = instance.rateGameDismissedTime;
        if (dismissedTime != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(dismissedTime, writer);
        }
        string clientVersion = instance.rateGameClientVersion;
        // A null or empty rateGameClientVersion writes no field 3, so both cases look the same to
        // a reader.
        if (clientVersion != null && clientVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(clientVersion, writer);
        }
    }
}
