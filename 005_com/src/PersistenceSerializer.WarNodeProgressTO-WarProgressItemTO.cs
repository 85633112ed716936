using System.Linq;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using ProtoBuf;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(WarNodeProgressTO value, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would carry members this writer does not
        // know, so it is refused rather than being written as its base type.
        if (value.GetType() != typeof(WarNodeProgressTO))
        {
            ThrowUnexpectedSubtype(typeof(WarNodeProgressTO), value.GetType());
        }
        string nodeId = value.nodeId;
        // Unlike every other string here, nodeId is written whenever it is non-null, so an empty
        // string is still sent as field 1 and reads back as "" rather than as the class default.
        if (nodeId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nodeId, writer);
        }
        WarNodeState state = value.state;
        // The state header is written with no default check, so field 2 appears even when the
        // state is 0.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        int stateValue = (int)state;
        // Only the values 0, 1 and 2 can be encoded. A state of 3, or any other value cast into
        // the enum, makes the write throw instead of being emitted.
        switch (stateValue)
        {
            case 0:
            case 1:
            case 2:
                ProtoWriter.WriteInt32(stateValue, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, state);
                break;
        }
        int attempts = value.attempts;
        // Zero is the protobuf default and is omitted. On read, an absent field 3 leaves attempts
        // at whatever the new instance holds.
        if (attempts != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // WriteInt32 encodes a negative count as a ten-byte varint, while a small positive one
            // such as 5 takes a single byte.
            ProtoWriter.WriteInt32(attempts, writer);
        }
        string lastBattleId = value.lastBattleId;
        if (lastBattleId != null && lastBattleId != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(lastBattleId, writer);
        }
    }

    private static WarNodeProgressTO Read(WarNodeProgressTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created only once a field header is found. It is noted with the
            // reader before any field is applied, so reference tracking sees the same object that
            // is returned.
            if (value == null)
            {
                value = new WarNodeProgressTO();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                string nodeId = reader.ReadString();
                // The null check leaves any value already on the object unchanged if the reader
                // returns null.
                if (nodeId != null)
                {
                    value.nodeId = nodeId;
                }
                continue;
            }
            if (field == 2)
            {
                WarNodeState state = default(WarNodeState);
                int stateValue = reader.ReadInt32();
                // This applies the same 0..2 range as the writer. An unknown number on the wire
                // throws rather than being kept as an undefined enum value.
                switch (stateValue)
                {
                    case 0:
                    case 1:
                    case 2:
                        state = (WarNodeState)stateValue;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(WarNodeState), stateValue);
                        break;
                }
                value.state = state;
                continue;
            }
            if (field == 3)
            {
                value.attempts = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                string lastBattleId = reader.ReadString();
                if (lastBattleId != null)
                {
                    value.lastBattleId = lastBattleId;
                }
                continue;
            }
            // An unrecognised field number is kept as extension data, and AppendExtensionData
            // writes it out again. Fields 6 and 9 here, field 2 in the update type and field 1 in
            // the item type are not handled by name, so reusing those numbers would change what
            // older stored data decodes to.
            reader.SkipField();
        }
        // An empty message, with no fields at all, still yields a new instance, so a caller never
        // gets null back for a present sub-item.
        if (value == null)
        {
            value = new WarNodeProgressTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(WarNodeState value, ProtoWriter writer)
    {
        // When the enum is written on its own, it is wrapped as field 1 with the same 0..2 check
        // as when it is nested.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        int stateValue = (int)value;
        switch (stateValue)
        {
            case 0:
            case 1:
            case 2:
                ProtoWriter.WriteInt32(stateValue, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// The incoming value is ignored. The caller must already have read the field header, and only
    /// the varint that follows is consumed here.
    /// </summary>
    private static WarNodeState Read(WarNodeState value, ProtoReader reader)
    {
        WarNodeState state = default(WarNodeState);
        int stateValue = reader.ReadInt32();
        switch (stateValue)
        {
            case 0:
            case 1:
            case 2:
                state = (WarNodeState)stateValue;
                break;
            default:
                reader.ThrowEnumException(typeof(WarNodeState), stateValue);
                break;
        }
        return state;
    }

    private static void Write(WarNodeTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WarNodeTO))
        {
            ThrowUnexpectedSubtype(typeof(WarNodeTO), value.GetType());
        }
        string nodeId = value.nodeId;
        if (nodeId != null && nodeId != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nodeId, writer);
        }
        string playerName = value.playerName;
        if (playerName != null && playerName != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(playerName, writer);
        }
        string clide = value.clide;
        if (clide != null && clide != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        // A timestamp of 0 is treated as unset and omitted.
        long snapshotTimestamp = value.snapshotTimestamp;
        if (snapshotTimestamp != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(snapshotTimestamp, writer);
        }
        int rewardPoints = value.rewardPoints;
        if (rewardPoints != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardPoints, writer);
        }
        List<string> defenderPerkIds = value.defenderPerkIds?.ToList();
        if (defenderPerkIds != null)
        {
            // Each perk is a separate field-7 entry, not a packed block. An empty list writes
            // nothing and reads back the same as a null list.
            foreach (string perkId in defenderPerkIds)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(perkId, writer);
            }
        }
        int defenderPower = value.defenderPower;
        if (defenderPower != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(defenderPower, writer);
        }
        string participantId = value.participantId;
        if (participantId != null && participantId != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(participantId, writer);
        }
        string role = value.role;
        if (role != null && role != "")
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(role, writer);
        }
        int castleLevel = value.castleLevel;
        if (castleLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(castleLevel, writer);
        }
    }

    private static WarNodeTO Read(WarNodeTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new WarNodeTO();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                string nodeId = reader.ReadString();
                if (nodeId != null)
                {
                    value.nodeId = nodeId;
                }
                continue;
            }
            if (field == 2)
            {
                string playerName = reader.ReadString();
                if (playerName != null)
                {
                    value.playerName = playerName;
                }
                continue;
            }
            if (field == 3)
            {
                string clide = reader.ReadString();
                if (clide != null)
                {
                    value.clide = clide;
                }
                continue;
            }
            if (field == 4)
            {
                value.snapshotTimestamp = reader.ReadInt64();
                continue;
            }
            if (field == 5)
            {
                value.rewardPoints = reader.ReadInt32();
                continue;
            }
            if (field == 7)
            {
                List<string> defenderPerkIds = value.defenderPerkIds?.ToList();
                if (defenderPerkIds == null)
                {
                    defenderPerkIds = new List<string>();
                }
                // Consecutive field-7 entries are taken in one pass. TryReadFieldHeader consumes
                // the next header only when it carries the same number, so values from other
                // fields are not swallowed.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    defenderPerkIds.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                if (defenderPerkIds != null) value.defenderPerkIds = defenderPerkIds.ToArray();
                continue;
            }
            if (field == 8)
            {
                value.defenderPower = reader.ReadInt32();
                continue;
            }
            if (field == 10)
            {
                string participantId = reader.ReadString();
                if (participantId != null)
                {
                    value.participantId = participantId;
                }
                continue;
            }
            if (field == 11)
            {
                string role = reader.ReadString();
                if (role != null)
                {
                    value.role = role;
                }
                continue;
            }
            if (field == 12)
            {
                value.castleLevel = reader.ReadInt32();
                continue;
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new WarNodeTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(WarPlayerProgressTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WarPlayerProgressTO))
        {
            ThrowUnexpectedSubtype(typeof(WarPlayerProgressTO), value.GetType());
        }
        string clide = value.clide;
        if (clide != null && clide != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        SubItemToken token;
        List<WarNodeProgressTO> progress = value.progress?.ToList();
        if (progress != null)
        {
            foreach (WarNodeProgressTO nodeProgress in progress)
            {
                // WireType.String marks a length-delimited entry. For field 2 the header byte is
                // (2 << 3) | 2 = 18, and StartSubItem/EndSubItem supply the length prefix around
                // the nested fields.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(nodeProgress, writer);
                Write(nodeProgress, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int wins = value.wins;
        if (wins != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wins, writer);
        }
        int losses = value.losses;
        if (losses != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(losses, writer);
        }
        int points = value.points;
        if (points != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(points, writer);
        }
        int morale = value.morale;
        if (morale != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(morale, writer);
        }
        string name = value.name;
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string role = value.role;
        if (role != null && role != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(role, writer);
        }
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
        PersonalFlagTO flag = value.flag;
        if (flag != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            token = ProtoWriter.StartSubItem(flag, writer);
            Write(flag, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
#endif
    }

    private static WarPlayerProgressTO Read(WarPlayerProgressTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new WarPlayerProgressTO();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                string clide = reader.ReadString();
                if (clide != null)
                {
                    value.clide = clide;
                }
                continue;
            }
            if (field == 2)
            {
                List<WarNodeProgressTO> progress = value.progress?.ToList();
                if (progress == null)
                {
                    progress = new List<WarNodeProgressTO>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Each element is read with a null seed, so every entry becomes a fresh
                    // instance instead of merging into a previous one.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    WarNodeProgressTO nodeProgress = Read((WarNodeProgressTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    progress.Add(nodeProgress);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                if (progress != null) value.progress = progress.ToArray();
                continue;
            }
            if (field == 3)
            {
                value.wins = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                value.losses = reader.ReadInt32();
                continue;
            }
            if (field == 5)
            {
                value.points = reader.ReadInt32();
                continue;
            }
            if (field == 6)
            {
                value.morale = reader.ReadInt32();
                continue;
            }
            if (field == 7)
            {
                string name = reader.ReadString();
                if (name != null)
                {
                    value.name = name;
                }
                continue;
            }
            if (field == 8)
            {
                string role = reader.ReadString();
                if (role != null)
                {
                    value.role = role;
                }
                continue;
            }
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
            if (field == 9)
            {
                // The existing flag is passed in, so a second field 9 in the same stream merges
                // into the flag read earlier instead of replacing it.
                PersonalFlagTO existingFlag = value.flag;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PersonalFlagTO flag = Read(existingFlag, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves the current flag unchanged.
                if (flag != null)
                {
                    value.flag = flag;
                }
                continue;
            }
#endif
            reader.SkipField();
        }
        if (value == null)
        {
            value = new WarPlayerProgressTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(WarPlayerProgressUpdateTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WarPlayerProgressUpdateTO))
        {
            ThrowUnexpectedSubtype(typeof(WarPlayerProgressUpdateTO), value.GetType());
        }
        WarPlayerProgressTO playerProgress = value.playerProgress;
        if (playerProgress != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(playerProgress, writer);
            Write(playerProgress, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int pointsTotal = value.pointsTotal;
        if (pointsTotal != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(pointsTotal, writer);
        }
        string participantId = value.participantId;
        if (participantId != null && participantId != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(participantId, writer);
        }
    }

    private static WarPlayerProgressUpdateTO Read(WarPlayerProgressUpdateTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new WarPlayerProgressUpdateTO();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                // Repeated field-1 entries merge into one player progress object, following the
                // same rule as the flag above.
                WarPlayerProgressTO existingProgress = value.playerProgress;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                WarPlayerProgressTO playerProgress = Read(existingProgress, reader);
                ProtoReader.EndSubItem(token, reader);
                if (playerProgress != null)
                {
                    value.playerProgress = playerProgress;
                }
                continue;
            }
            if (field == 3)
            {
                value.pointsTotal = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                string participantId = reader.ReadString();
                if (participantId != null)
                {
                    value.participantId = participantId;
                }
                continue;
            }
            reader.SkipField();
        }
        if (value == null)
        {
            value = new WarPlayerProgressUpdateTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(WarProgressItemTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WarProgressItemTO))
        {
            ThrowUnexpectedSubtype(typeof(WarProgressItemTO), value.GetType());
        }
        SubItemToken token;
        List<WarNodeTO> nodes = value.nodes?.ToList();
        if (nodes != null)
        {
            foreach (WarNodeTO node in nodes)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(node, writer);
                Write(node, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<WarPlayerProgressTO> playerProgress = value.playerProgress?.ToList();
        // Each player record is a separate length-delimited field-3 entry, written in list order.
        // The reader sees them in that same order.
        if (playerProgress != null)
        {
            foreach (WarPlayerProgressTO progress in playerProgress)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                token = ProtoWriter.StartSubItem(progress, writer);
                Write(progress, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // A null alliance writes nothing, so field 4 is absent rather than sent as an empty
        // message.
        AllianceTO alliance = value.alliance;
        if (alliance != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(alliance, writer);
            Write(alliance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int points = value.points;
        // Points is always written, even when zero, so field 5 is present in every encoded item.
        // Every other numeric field is skipped at zero.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(points, writer);
        long lastScoreChangeTS = value.lastScoreChangeTS;
        if (lastScoreChangeTS != 0L)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(lastScoreChangeTS, writer);
        }
        bool forfeited = value.forfeited;
        // A false value is the default and is never written, so only true appears on the wire.
        if (forfeited)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(forfeited, writer);
        }
    }
}
