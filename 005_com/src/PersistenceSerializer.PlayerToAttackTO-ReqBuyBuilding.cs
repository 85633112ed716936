using System.Linq;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    private static void Write(com.torvinex.wolf.commands.PlayerToAttackTO obj, ProtoBuf.ProtoWriter writer){
        // Only the exact type is accepted. A subclass's extra members have no field numbers here
        // and would be lost, so it throws instead.
        if((Object)obj.GetType() != typeof(com.torvinex.wolf.commands.PlayerToAttackTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.PlayerToAttackTO), obj.GetType());
        {
            string value = obj.battleId; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);}
        }
        {
            // StartSubItem receives the instance so the writer can detect recursion through nested
            // objects before it writes the prefix.
            com.torvinex.wolf.model.PlayerTO value = obj.player; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);}
        }
        {
            com.torvinex.wolf.model.RaidableTO value = obj.raidable; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);}
        }
        {
            // Strings are written as repeated fields, not packed: each item gets its own header (4
            // << 3 | 2 = 0x22). A null list and an empty list both write nothing, so the reader
            // cannot tell them apart.
            System.Collections.Generic.List<string> list = obj.attackerPerkIds?.ToList(); if(list != null) foreach(string item in list) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(item, writer);}
        }
        {
            System.Collections.Generic.List<string> list = obj.defenderPerkIds?.ToList(); if(list != null) foreach(string item in list) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(item, writer);}
        }
#if SERIALIZER_011_SHAPES // built field holds WorldTrigger, a raksha item, not a protobuf-net type
        {
            // Each trigger is its own length-delimited sub-message. Every StartSubItem must be
            // matched by EndSubItem, or the length prefix and every later field are corrupted.
            System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO> list = obj.triggers; if(list != null) { foreach(com.torvinex.wolf.config.WorldTriggerTO item in list) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);}}
        }
#endif
        {
            // Zero is not written, so the reader keeps whatever field 7 already holds. A nonzero
            // value costs a one-byte header (7 << 3 | 0 = 0x38) plus its varint.
            long value = obj.villageSnapshotTimestamp; if(value != 0L){
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);}
        }
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        {
            System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO> list = obj.winResources; if(list != null) { foreach(com.torvinex.wolf.config.ResourceTO item in list) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);}}
        }
#endif
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        {
            System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO> list = obj.lossResources; if(list != null) { foreach(com.torvinex.wolf.config.ResourceTO item in list) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);}}
        }
#endif
        {
            com.torvinex.wolf.commands.MatchMakingPickStats value = obj.pickStats; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);}
        }
        {
            com.torvinex.wolf.model.BattleReplayTO value = obj.progress; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);}
        }
        {
            // COOP_WAVES is treated as the default and never written. The reader leaves battleType
            // untouched when field 12 is absent. So COOP_WAVES comes back only if the receiving
            // object already holds it.
            com.torvinex.wolf.config.BattleType value = obj.battleType; if(value != com.torvinex.wolf.config.BattleType.BTUnknown){
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                // Each known member is written under its own number. Any other value, such as an
                // int cast to BattleType, throws here rather than putting an unmapped number on
                // the wire.
                switch((int)value) {
                case (int)com.torvinex.wolf.config.BattleType.BTUnknown:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTUnknown, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTPvP:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTPvP, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTCampaign:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTCampaign, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTWar:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTWar, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTDailyCampaign:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTDailyCampaign, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTGuardian:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTGuardian, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTSurvivalContest:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTSurvivalContest, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTUnused3:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTUnused3, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTUnused4:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTUnused4, writer);
                    break;
                case (int)com.torvinex.wolf.config.BattleType.BTUnused5:
                    ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.config.BattleType.BTUnused5, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                }}
        }
        // This writes back any unknown fields captured by AppendExtensionData on read. Fields from
        // a peer with a newer layout survive a read-then-write round trip.
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-item. obj may be null on entry. The instance is created on the first field, so
    /// the null check is repeated in every case.
    /// </summary>
    private static com.torvinex.wolf.commands.PlayerToAttackTO Read(com.torvinex.wolf.commands.PlayerToAttackTO obj, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    // A null string from the reader leaves the existing battleId in place.
                    com.torvinex.wolf.commands.PlayerToAttackTO target = obj; string value = reader.ReadString(); if(value != null) target.battleId = value;
                }
                break;
            case 2:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.PlayerToAttackTO target = obj;
                    {
                        // The current nested object is passed in, so a repeated field 2 merges
                        // into the existing PlayerTO rather than replacing it. A null result keeps
                        // the old reference.
                        com.torvinex.wolf.model.PlayerTO current = obj.player;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.torvinex.wolf.model.PlayerTO result = Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(result != null) target.player = result;
                    }
                }
                break;
            case 3:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.PlayerToAttackTO target = obj;
                    {
                        com.torvinex.wolf.model.RaidableTO current = obj.raidable;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.torvinex.wolf.model.RaidableTO result = Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(result != null) target.raidable = result;
                    }
                }
                break;
            case 4:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    // Items are appended to the existing list, not replacing it, so reading into a
                    // prefilled object adds to it.
                    System.Collections.Generic.List<string> list = obj.attackerPerkIds?.ToList(); if(list == null) list = new System.Collections.Generic.List<string>();
                    // TryReadFieldHeader consumes the next header only when it has the same
                    // number. Otherwise it leaves it for the outer switch. Entries for field 4
                    // that are not adjacent re-enter this case and append again.
                    int fieldNumber = reader.FieldNumber; do {list.Add(reader.ReadString());
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    if (list != null) obj.attackerPerkIds = list.ToArray();
                }
                break;
            case 5:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    System.Collections.Generic.List<string> list = obj.defenderPerkIds?.ToList(); if(list == null) list = new System.Collections.Generic.List<string>();
                    int fieldNumber = reader.FieldNumber; do {list.Add(reader.ReadString());
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    if (list != null) obj.defenderPerkIds = list.ToArray();
                }
                break;
#if SERIALIZER_011_SHAPES // built field holds WorldTrigger, a raksha item, not a protobuf-net type
            case 6:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO> list = obj.triggers; if(list == null) list = new System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO>();
                    int fieldNumber = reader.FieldNumber; do {ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read from null, so every list entry is a new instance
                        // rather than a merge into an earlier one.
                        com.torvinex.wolf.config.WorldTriggerTO item = Read((com.torvinex.wolf.config.WorldTriggerTO)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                }
                break;
#endif
            case 7:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                obj.villageSnapshotTimestamp = reader.ReadInt64();
                break;
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
            case 8:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO> list = obj.winResources; if(list == null) list = new System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO>();
                    int fieldNumber = reader.FieldNumber; do {ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.torvinex.wolf.config.ResourceTO item = Read((com.torvinex.wolf.config.ResourceTO)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                }
                break;
#endif
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
            case 9:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO> list = obj.lossResources; if(list == null) list = new System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO>();
                    int fieldNumber = reader.FieldNumber; do {ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.torvinex.wolf.config.ResourceTO item = Read((com.torvinex.wolf.config.ResourceTO)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                }
                break;
#endif
            case 10:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.PlayerToAttackTO target = obj;
                    {
                        com.torvinex.wolf.commands.MatchMakingPickStats current = obj.pickStats;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.torvinex.wolf.commands.MatchMakingPickStats result = Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(result != null) target.pickStats = result;
                    }
                }
                break;
            case 11:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.PlayerToAttackTO target = obj;
                    {
                        com.torvinex.wolf.model.BattleReplayTO current = obj.progress;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.torvinex.wolf.model.BattleReplayTO result = Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(result != null) target.progress = result;
                    }
                }
                break;
            case 12:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.PlayerToAttackTO target = obj;
                    // This reuses field to hold the enum number. That works because the outer loop
                    // reassigns field from ReadFieldHeader before it is read again.
                    field = reader.ReadInt32();
                    switch(field) {
                    case (int)com.torvinex.wolf.config.BattleType.BTUnknown:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTUnknown;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTPvP:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTPvP;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTCampaign:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTCampaign;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTWar:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTWar;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTDailyCampaign:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTDailyCampaign;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTGuardian:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTGuardian;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTSurvivalContest:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTSurvivalContest;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTUnused3:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTUnused3;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTUnused4:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTUnused4;
                        break;
                    case (int)com.torvinex.wolf.config.BattleType.BTUnused5:
                        target.battleType = com.torvinex.wolf.config.BattleType.BTUnused5;
                        break;
                    default:
                        // An unknown BattleType number throws and fails the whole read. Unlike an
                        // unknown field number, it is not kept as extension data.
                        reader.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleType), field);
                        break;
                    }
                }
                break;
            // Unknown field numbers are stored as extension data on obj instead of being dropped.
            default:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                reader.SkipField();break;
            }
        // An empty message still yields a new instance, so this method never returns null.
        if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.PlayerToAttackTO created = new com.torvinex.wolf.commands.PlayerToAttackTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;}
        return obj;
    }
    /// <summary>
    /// A standalone enum is wrapped as field 1 with varint wire type. Unlike a member, every value
    /// is written, including the first one.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.PurchaseResult value, ProtoBuf.ProtoWriter writer){
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Only the named members are accepted. Any other integer value throws instead of being
        // written.
        switch((int)value) {
        case (int)com.torvinex.wolf.commands.PurchaseResult.ACCEPTED:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.ACCEPTED, writer);
            break;
        case (int)com.torvinex.wolf.commands.PurchaseResult.REJECTED:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.REJECTED, writer);
            break;
        case (int)com.torvinex.wolf.commands.PurchaseResult.EMPTY_PURCHASE:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.EMPTY_PURCHASE, writer);
            break;
        case (int)com.torvinex.wolf.commands.PurchaseResult.ALREADY_REDEEMED:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.ALREADY_REDEEMED, writer);
            break;
        case (int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_3:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_3, writer);
            break;
        case (int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_4:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_4, writer);
            break;
        case (int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_5:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_5, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
        }
    }
    /// <summary>
    /// This reads just the number. The field 1 header must already have been consumed by the
    /// caller. value is the fallback only because the compiler needs a return after
    /// ThrowEnumException, which throws.
    /// </summary>
    private static com.torvinex.wolf.commands.PurchaseResult Read(com.torvinex.wolf.commands.PurchaseResult value, ProtoBuf.ProtoReader reader){
        int number = reader.ReadInt32();
        switch(number)
        {
        case (int)com.torvinex.wolf.commands.PurchaseResult.ACCEPTED:
            return com.torvinex.wolf.commands.PurchaseResult.ACCEPTED;
        case (int)com.torvinex.wolf.commands.PurchaseResult.REJECTED:
            return com.torvinex.wolf.commands.PurchaseResult.REJECTED;
        case (int)com.torvinex.wolf.commands.PurchaseResult.EMPTY_PURCHASE:
            return com.torvinex.wolf.commands.PurchaseResult.EMPTY_PURCHASE;
        case (int)com.torvinex.wolf.commands.PurchaseResult.ALREADY_REDEEMED:
            return com.torvinex.wolf.commands.PurchaseResult.ALREADY_REDEEMED;
        case (int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_3:
            return com.torvinex.wolf.commands.PurchaseResult.UNUSED_3;
        case (int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_4:
            return com.torvinex.wolf.commands.PurchaseResult.UNUSED_4;
        case (int)com.torvinex.wolf.commands.PurchaseResult.UNUSED_5:
            return com.torvinex.wolf.commands.PurchaseResult.UNUSED_5;
        default:
            // An unknown number throws, so a peer that sends a newer PurchaseResult cannot be read
            // here.
            reader.ThrowEnumException(typeof(com.torvinex.wolf.commands.PurchaseResult), number);
            return value;
        }
    }
    /// <summary>
    /// Same wrapping as PurchaseResult: field 1, varint, and every member is written with no
    /// default skipped.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReportReason value, ProtoBuf.ProtoWriter writer){
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch((int)value) {
        case (int)com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown, writer);
            break;
        case (int)com.torvinex.wolf.commands.ReportReason.OffensiveChat:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.ReportReason.OffensiveChat, writer);
            break;
        case (int)com.torvinex.wolf.commands.ReportReason.OffensivePlayerName:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.ReportReason.OffensivePlayerName, writer);
            break;
        case (int)com.torvinex.wolf.commands.ReportReason.OffensiveAllianceName:
            ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.commands.ReportReason.OffensiveAllianceName, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
        }
    }
    /// <summary>
    /// This reads only the number. An unknown ReportReason throws, and the trailing return exists
    /// only for the compiler.
    /// </summary>
    private static com.torvinex.wolf.commands.ReportReason Read(com.torvinex.wolf.commands.ReportReason value, ProtoBuf.ProtoReader reader){
        int number = reader.ReadInt32();
        switch(number)
        {
        case (int)com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown:
            return com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown;
        case (int)com.torvinex.wolf.commands.ReportReason.OffensiveChat:
            return com.torvinex.wolf.commands.ReportReason.OffensiveChat;
        case (int)com.torvinex.wolf.commands.ReportReason.OffensivePlayerName:
            return com.torvinex.wolf.commands.ReportReason.OffensivePlayerName;
        case (int)com.torvinex.wolf.commands.ReportReason.OffensiveAllianceName:
            return com.torvinex.wolf.commands.ReportReason.OffensiveAllianceName;
        default:
            reader.ThrowEnumException(typeof(com.torvinex.wolf.commands.ReportReason), number);
            return value;
        }
    }
    /// <summary>
    /// Field order is comment, approved, clide. Each uses a one-byte header because field numbers
    /// up to 15 fit in one byte.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqApproveMembership obj, ProtoBuf.ProtoWriter writer){
        if((Object)obj.GetType() != typeof(com.torvinex.wolf.commands.ReqApproveMembership)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqApproveMembership), obj.GetType());
        {
            // Both null and "" are skipped. The reader then leaves comment as the target already
            // has it, so an empty string does not round-trip.
            string value = obj.comment; if(value != null && !(value == "")){
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);}
        }
        {
            // approved is always written, even when false, so the reader always sets it
            // explicitly.
            bool value = obj.approved; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            // Only null is skipped here. Unlike comment, an empty clide is written as a
            // zero-length string.
            string value = obj.clide; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);}
        }
    }
    /// <summary>
    /// Same lazy-create pattern as the other readers. Unknown fields go to extension data, and
    /// empty input gives a new instance.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqApproveMembership Read(com.torvinex.wolf.commands.ReqApproveMembership obj, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqApproveMembership created = new com.torvinex.wolf.commands.ReqApproveMembership();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    // A null read leaves the existing comment in place.
                    com.torvinex.wolf.commands.ReqApproveMembership target = obj; string value = reader.ReadString(); if(value != null) target.comment = value;
                }
                break;
            case 2:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqApproveMembership created = new com.torvinex.wolf.commands.ReqApproveMembership();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                obj.approved = reader.ReadBoolean();
                break;
            case 3:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqApproveMembership created = new com.torvinex.wolf.commands.ReqApproveMembership();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.ReqApproveMembership target = obj; string value = reader.ReadString(); if(value != null) target.clide = value;
                }
                break;
            default:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqApproveMembership created = new com.torvinex.wolf.commands.ReqApproveMembership();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                reader.SkipField();break;
            }
        if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqApproveMembership created = new com.torvinex.wolf.commands.ReqApproveMembership();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;}
        return obj;
    }
    /// <summary>
    /// The only field is contestNodeId, and it is skipped when null. An empty id is still written,
    /// as header 0x0A and length 0.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqAttackContestNode obj, ProtoBuf.ProtoWriter writer){
        if((Object)obj.GetType() != typeof(com.torvinex.wolf.commands.ReqAttackContestNode)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqAttackContestNode), obj.GetType());
        {
            string value = obj.contestNodeId; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);}
        }
    }
    /// <summary>
    /// A null string from the reader leaves contestNodeId unchanged. Anything besides field 1 is
    /// kept as extension data.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqAttackContestNode Read(com.torvinex.wolf.commands.ReqAttackContestNode obj, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqAttackContestNode created = new com.torvinex.wolf.commands.ReqAttackContestNode();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                {
                    com.torvinex.wolf.commands.ReqAttackContestNode target = obj; string value = reader.ReadString(); if(value != null) target.contestNodeId = value;
                }
                break;
            default:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqAttackContestNode created = new com.torvinex.wolf.commands.ReqAttackContestNode();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                reader.SkipField();break;
            }
        if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqAttackContestNode created = new com.torvinex.wolf.commands.ReqAttackContestNode();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;}
        return obj;
    }
    /// <summary>
    /// This type has no fields of its own. Only extension data captured on read is written, so a
    /// new instance writes zero bytes.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqAttackMe obj, ProtoBuf.ProtoWriter writer){
        if((Object)obj.GetType() != typeof(com.torvinex.wolf.commands.ReqAttackMe)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqAttackMe), obj.GetType());
    }
    /// <summary>
    /// Every field header lands in extension data, since no field number is mapped. Empty input
    /// still returns a new instance.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqAttackMe Read(com.torvinex.wolf.commands.ReqAttackMe obj, ProtoBuf.ProtoReader reader){
        int field;
        while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            default:
                if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqAttackMe created = new com.torvinex.wolf.commands.ReqAttackMe();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;}
                reader.SkipField();break;
            }
        if((Object)(obj) == ((Object)(null))) { com.torvinex.wolf.commands.ReqAttackMe created = new com.torvinex.wolf.commands.ReqAttackMe();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;}
        return obj;
    }
    /// <summary>
    /// buildingId, x, y and startTime are always written, even when zero. Only targetTemplateId is
    /// skipped, and only when null.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqBuyBuilding obj, ProtoBuf.ProtoWriter writer){
        if((Object)obj.GetType() != typeof(com.torvinex.wolf.commands.ReqBuyBuilding)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqBuyBuilding), obj.GetType());
        {
            // int32 uses a plain varint, not zigzag. 300 takes two bytes (0xAC 0x02), but any
            // negative id takes ten bytes plus the header byte 0x08.
            int value = obj.buildingId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // Fixed32 means x always costs 5 bytes: header 2 << 3 | 5 = 0x15, then 4 bytes of IEEE
            // single.
            float value = obj.x; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.y; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            string value = obj.targetTemplateId; if(value != null){
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);}
        }
        {
            // int64 is also a plain varint. A negative startTime takes ten bytes, while a small
            // positive one takes as few as one.
            long value = obj.startTime; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
        // Extension data is appended after the known fields, so unknown fields from a newer peer
        // are passed through unchanged.
    }
}
