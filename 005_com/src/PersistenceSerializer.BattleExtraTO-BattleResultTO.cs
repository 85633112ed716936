using System.Linq;
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Reads a BattleExtraTO, filling obj when one is passed in or creating one on first need.
    /// Field 3 holds world triggers; every other field number is kept as extension data rather than
    /// dropped.
    /// </summary>
    private static com.torvinex.wolf.model.BattleExtraTO Read(com.torvinex.wolf.model.BattleExtraTO obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
#if SERIALIZER_011_SHAPES // built field holds WorldTrigger, a raksha item, not a protobuf-net type
                case 3:
                {
                    // The object is created lazily, so a caller-supplied instance is merged into
                    // rather than replaced.
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleExtraTO created = new com.torvinex.wolf.model.BattleExtraTO();
                        // NoteObject registers the new instance with the reader before any of its
                        // fields are read.
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO> triggers = obj.triggers;
                    if ((triggers == null))
                    {
                        triggers = new System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO>();
                    }
                    // Repeated entries arrive as one header per element. The loop keeps consuming
                    // while the next header has the same field number, and TryReadFieldHeader
                    // leaves any other header for the outer loop.
                    int read = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO> list = triggers;
                        // Each trigger is a length-prefixed sub-message. StartSubItem and
                        // EndSubItem bound the nested read so it stops at the end of that element.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read build a fresh element for each entry.
                        com.torvinex.wolf.config.WorldTriggerTO item = PersistenceSerializer.Read((com.torvinex.wolf.config.WorldTriggerTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(read))
                        ;
                    continue;
                }
#endif
                default:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleExtraTO created = new com.torvinex.wolf.model.BattleExtraTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Unknown field numbers are stored on obj so that AppendExtensionData can
                    // write them back out, letting fields this code does not know survive a round
                    // trip.
                    source.SkipField();
                    continue;
                }
            }
        }
        // A message with no fields at all still yields a non-null object.
        if ((obj == null))
        {
            com.torvinex.wolf.model.BattleExtraTO created = new com.torvinex.wolf.model.BattleExtraTO();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a BattleReplayTO in ascending field order. The field numbers here must stay equal to
    /// the cases in the matching Read, or stored replays decode into the wrong members. Number 10
    /// is neither written nor read here, so an incoming field 10 lands in extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.BattleReplayTO obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass could carry members this writer cannot
        // encode, so it throws instead of silently dropping them.
        if ((obj.GetType() != typeof(com.torvinex.wolf.model.BattleReplayTO)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleReplayTO), obj.GetType());
        }
        System.Collections.Generic.List<com.torvinex.wolf.model.PlayerInputTO> inputs = obj.inputs?.ToList();
        if ((inputs != null))
        {
            System.Collections.Generic.List<com.torvinex.wolf.model.PlayerInputTO> list = inputs;
            foreach (com.torvinex.wolf.model.PlayerInputTO input in list)
            {
                // WireType.String marks a length-delimited payload, used for nested messages as
                // well as text.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(input, dest);
                PersistenceSerializer.Write(input, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        System.Collections.Generic.List<com.torvinex.wolf.model.BattleSquadTO> squads = obj.squads?.ToList();
        if ((squads != null))
        {
            System.Collections.Generic.List<com.torvinex.wolf.model.BattleSquadTO> list = squads;
            foreach (com.torvinex.wolf.model.BattleSquadTO squad in list)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // The built BattleSquadTO is a raksha item: its own protobuf bytes are the nested message.
                ProtoWriter.WriteBytes(squad.ToBytes(), dest);
            }
        }
        string titanConfigId = obj.titanConfigId;
        // Null and empty strings are both omitted, so after a round trip an empty value comes back
        // as whatever the type holds by default.
        if ((titanConfigId != null) && (titanConfigId != ""))
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(titanConfigId, dest);
        }
        int randomSeed = obj.randomSeed;
        // Zero is not written. On read, an absent field leaves the member untouched, so zero
        // round-trips only when it is also the type's default.
        if ((randomSeed != 0))
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            // Int32 values go out as varints. A negative value is sign-extended and takes 10
            // bytes, while a value of 1 takes a single byte.
            ProtoWriter.WriteInt32(randomSeed, dest);
        }
        System.Collections.Generic.List<string> boostsUsed = obj.boostsUsed?.ToList();
        if ((boostsUsed != null))
        {
            System.Collections.Generic.List<string> list = boostsUsed;
            foreach (string boost in list)
            {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(boost, dest);
            }
        }
        int titanLevel = obj.titanLevel;
        if ((titanLevel != 0))
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(titanLevel, dest);
        }
        int roostLevel = obj.roostLevel;
        if ((roostLevel != 0))
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(roostLevel, dest);
        }
        int configVersion = obj.configVersion;
        if ((configVersion != 0))
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(configVersion, dest);
        }
        System.Collections.Generic.List<com.torvinex.wolf.model.SurvivingBuildingTO> survivingBuildings = obj.survivingBuildings?.ToList();
        if ((survivingBuildings != null))
        {
            System.Collections.Generic.List<com.torvinex.wolf.model.SurvivingBuildingTO> list = survivingBuildings;
            foreach (com.torvinex.wolf.model.SurvivingBuildingTO building in list)
            {
                ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(building, dest);
                PersistenceSerializer.Write(building, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        int engineVersion = obj.engineVersion;
        if ((engineVersion != 0))
        {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(engineVersion, dest);
        }
        string titanRarityId = obj.titanRarityId;
        if ((titanRarityId != null) && (titanRarityId != ""))
        {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(titanRarityId, dest);
        }
        string tempTitanUniqueId = obj.tempTitanUniqueId;
        if ((tempTitanUniqueId != null) && (tempTitanUniqueId != ""))
        {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(tempTitanUniqueId, dest);
        }
        foreach (string boost in obj.titanGearBoostsUsed ?? new string[0])
        {
            ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(boost, dest);
        }
        foreach (string gear in obj.titanGearUsed ?? new string[0])
        {
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(gear, dest);
        }
        // Unknown fields captured on read are written last, after all known fields.
    }
    /// <summary>
    /// Reads a BattleReplayTO, merging into obj when given. A scalar field that appears more than
    /// once keeps the last value read, while repeated fields append.
    /// </summary>
    private static com.torvinex.wolf.model.BattleReplayTO Read(com.torvinex.wolf.model.BattleReplayTO obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.model.PlayerInputTO> inputs = obj.inputs?.ToList();
                    if ((inputs == null))
                    {
                        inputs = new System.Collections.Generic.List<com.torvinex.wolf.model.PlayerInputTO>();
                    }
                    int read = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.model.PlayerInputTO> list = inputs;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.model.PlayerInputTO item = PersistenceSerializer.Read((com.torvinex.wolf.model.PlayerInputTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(read))
                        ;
                    if (inputs != null) obj.inputs = inputs.ToArray();
                    continue;
                }
                case 2:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.model.BattleSquadTO> squads = obj.squads?.ToList();
                    if ((squads == null))
                    {
                        squads = new System.Collections.Generic.List<com.torvinex.wolf.model.BattleSquadTO>();
                    }
                    int read = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.model.BattleSquadTO> list = squads;
                        // The built BattleSquadTO is a raksha item: the nested message is its own protobuf bytes.
                        com.torvinex.wolf.model.BattleSquadTO item = raksha.ProtoItem.FromBytes<com.torvinex.wolf.model.BattleSquadTO>(ProtoReader.AppendBytes(null, source));
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(read))
                        ;
                    if (squads != null) obj.squads = squads.ToArray();
                    continue;
                }
                case 3:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // A null result is ignored so an existing value is not cleared.
                    string titanConfigId = source.ReadString();
                    if ((titanConfigId != null))
                    {
                        obj.titanConfigId = titanConfigId;
                    }
                    continue;
                }
                case 4:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.randomSeed = source.ReadInt32();
                    continue;
                }
                case 5:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<string> boostsUsed = obj.boostsUsed?.ToList();
                    if ((boostsUsed == null))
                    {
                        boostsUsed = new System.Collections.Generic.List<string>();
                    }
                    int read = source.FieldNumber;
                    do
                    {
                        // Each string element carries its own header, because strings cannot be
                        // packed.
                        boostsUsed.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(read))
                        ;
                    if (boostsUsed != null) obj.boostsUsed = boostsUsed.ToArray();
                    continue;
                }
                case 6:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.titanLevel = source.ReadInt32();
                    continue;
                }
                case 7:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.roostLevel = source.ReadInt32();
                    continue;
                }
                case 8:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.configVersion = source.ReadInt32();
                    continue;
                }
                case 9:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.model.SurvivingBuildingTO> survivingBuildings = obj.survivingBuildings?.ToList();
                    if ((survivingBuildings == null))
                    {
                        survivingBuildings = new System.Collections.Generic.List<com.torvinex.wolf.model.SurvivingBuildingTO>();
                    }
                    int read = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.model.SurvivingBuildingTO> list = survivingBuildings;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.model.SurvivingBuildingTO item = PersistenceSerializer.Read((com.torvinex.wolf.model.SurvivingBuildingTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(read))
                        ;
                    if (survivingBuildings != null) obj.survivingBuildings = survivingBuildings.ToArray();
                    continue;
                }
                case 11:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.engineVersion = source.ReadInt32();
                    continue;
                }
                case 12:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.titanRarityId = source.ReadString();
                    continue;
                }
                case 13:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.tempTitanUniqueId = source.ReadString();
                    continue;
                }
                case 14:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Each string element carries its own header; the outer loop comes back for the next one.
                    obj.titanGearBoostsUsed = (obj.titanGearBoostsUsed ?? new string[0]).Concat(new[] { source.ReadString() }).ToArray();
                    continue;
                }
                case 15:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.titanGearUsed = (obj.titanGearUsed ?? new string[0]).Concat(new[] { source.ReadString() }).ToArray();
                    continue;
                }
                default:
                {
                    if ((obj == null))
                    {
                        com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.SkipField();
                    continue;
                }
            }
        }
        if ((obj == null))
        {
            com.torvinex.wolf.model.BattleReplayTO created = new com.torvinex.wolf.model.BattleReplayTO();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a BattleResultTO in ascending field order. Scalars equal to zero, false, null or
    /// empty are skipped to keep the record small.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.BattleResultTO obj, ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(com.torvinex.wolf.model.BattleResultTO)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleResultTO), obj.GetType());
        }
        string battleId = obj.battleId;
        if ((battleId != null) && (battleId != ""))
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(battleId, dest);
        }
        ulong timestamp = obj.timestamp;
        // The timestamp is unsigned, so it uses WriteUInt64. Any value with the top bit set
        // encodes as a 10-byte varint.
        if ((timestamp != 0ul))
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt64(timestamp, dest);
        }
        string defenderClide = obj.defenderClide;
        if ((defenderClide != null) && (defenderClide != ""))
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(defenderClide, dest);
        }
        string defenderName = obj.defenderName;
        if ((defenderName != null) && (defenderName != ""))
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(defenderName, dest);
        }
        long snapshotTimestamp = obj.snapshotTimestamp;
        if ((snapshotTimestamp != 0L))
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(snapshotTimestamp, dest);
        }
        com.torvinex.wolf.model.BattleReplayTO replay = obj.replay;
        if ((replay != null))
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(replay, dest);
            PersistenceSerializer.Write(replay, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        string attackerClide = obj.attackerClide;
        if ((attackerClide != null) && (attackerClide != ""))
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(attackerClide, dest);
        }
        string attackerName = obj.attackerName;
        if ((attackerName != null) && (attackerName != ""))
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(attackerName, dest);
        }
        bool attackerWon = obj.attackerWon;
        // Booleans are written only when true, since false is the omitted default.
        if (attackerWon)
        {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(attackerWon, dest);
        }
        com.torvinex.wolf.model.RaidableTO raidable = obj.raidable;
        if ((raidable != null))
        {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(raidable, dest);
            PersistenceSerializer.Write(raidable, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        bool reconciled = obj.reconciled;
        if (reconciled)
        {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(reconciled, dest);
        }
        int defenderHonourChange = obj.defenderHonourChange;
        // Honour changes can be negative, and each negative value costs 10 bytes on the wire.
        if ((defenderHonourChange != 0))
        {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(defenderHonourChange, dest);
        }
        int destruction = obj.destruction;
        if ((destruction != 0))
        {
            ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(destruction, dest);
        }
        int attackerHonourChange = obj.attackerHonourChange;
        if ((attackerHonourChange != 0))
        {
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(attackerHonourChange, dest);
        }
        System.Collections.Generic.List<string> defenderPerkIds = obj.defenderPerkIds?.ToList();
        if ((defenderPerkIds != null))
        {
            System.Collections.Generic.List<string> list = defenderPerkIds;
            foreach (string perkId in list)
            {
                // Defender and attacker perks use separate field numbers, 20 and 21, so the two
                // lists stay apart when read back.
                ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(perkId, dest);
            }
        }
        System.Collections.Generic.List<string> attackerPerkIds = obj.attackerPerkIds?.ToList();
        if ((attackerPerkIds != null))
        {
            System.Collections.Generic.List<string> list = attackerPerkIds;
            foreach (string perkId in list)
            {
                ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(perkId, dest);
            }
        }
        string contestNodeId = obj.contestNodeId;
        if ((contestNodeId != null) && (contestNodeId != ""))
        {
            ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(contestNodeId, dest);
        }
        com.torvinex.wolf.model.AllianceTO attackerAlliance = obj.attackerAlliance;
        if ((attackerAlliance != null))
        {
            ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
            // The built AllianceTO is a raksha item: its own protobuf bytes are the nested message.
            ProtoWriter.WriteBytes(attackerAlliance.ToBytes(), dest);
        }
        com.torvinex.wolf.model.AllianceTO defenderAlliance = obj.defenderAlliance;
        if ((defenderAlliance != null))
        {
            ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
            // The built AllianceTO is a raksha item: its own protobuf bytes are the nested message.
            ProtoWriter.WriteBytes(defenderAlliance.ToBytes(), dest);
        }
        string campaignId = obj.campaignId;
        if ((campaignId != null) && (campaignId != ""))
        {
            ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(campaignId, dest);
        }
        int raidedGoldStorage = obj.raidedGoldStorage;
        if ((raidedGoldStorage != 0))
        {
            ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(raidedGoldStorage, dest);
        }
        int raidedGoldMine = obj.raidedGoldMine;
        if ((raidedGoldMine != 0))
        {
            ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(raidedGoldMine, dest);
        }
        string campaignGroupId = obj.campaignGroupId;
        if ((campaignGroupId != null) && (campaignGroupId != ""))
        {
            ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(campaignGroupId, dest);
        }
        string campaignNodeId = obj.campaignNodeId;
        if ((campaignNodeId != null) && (campaignNodeId != ""))
        {
            ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(campaignNodeId, dest);
        }
        float castleDestruction = obj.castleDestruction;
        // -0f compares equal to 0f, so negative zero is skipped too and reads back as the type's
        // default. Nonzero values always take 4 bytes as Fixed32.
        if ((castleDestruction != 0f))
        {
            ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(castleDestruction, dest);
        }
        int battleStage = obj.battleStage;
        if ((battleStage != 0))
        {
            ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(battleStage, dest);
        }
        string debugInfo = obj.debugInfo;
        if ((debugInfo != null) && (debugInfo != ""))
        {
            ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(debugInfo, dest);
        }
        bool finished = obj.finished;
        if (finished)
        {
            ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(finished, dest);
        }
        com.torvinex.wolf.config.BattleType type = obj.type;
        // For the battle type, 1 rather than 0 is the omitted value. 1 is never written, while 0
        // is written explicitly like any other member.
        if (((int)type != 1))
        {
            ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, dest);
            // Each known member maps to its own number. Any value outside 0 to 5 throws through
            // ThrowEnumException instead of writing an undeclared number.
            switch ((int)type)
            {
                case 0:
                {
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                }
                case 1:
                {
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case 2:
                {
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case 3:
                {
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                case 4:
                {
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                }
                case 5:
                {
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                }
                default:
                {
                    ProtoWriter.ThrowEnumException(dest, type);
                    break;
                }
            }
        }
        string chestWon = obj.defunctChestWon;
        if ((chestWon != null) && (chestWon != ""))
        {
            ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(chestWon, dest);
        }
        // Fields 37 to 50 of the built BattleResultTO; its raksha items (Resource, ResourceFromEventTO,
        // SurvivalEventTO, FeatureConfig) go as their own protobuf bytes, enums as their numbers.
        if ((obj.dailyCampaignId != null) && (obj.dailyCampaignId != ""))
        {
            ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(obj.dailyCampaignId, dest);
        }
        foreach (com.torvinex.wolf.config.Resource resource in obj.cost ?? new com.torvinex.wolf.config.Resource[0])
        {
            ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteBytes(resource.ToBytes(), dest);
        }
        foreach (com.torvinex.wolf.config.Resource resource in obj.bonusResources ?? new com.torvinex.wolf.config.Resource[0])
        {
            ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteBytes(resource.ToBytes(), dest);
        }
        foreach (string chest in obj.chestsWon ?? new string[0])
        {
            ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(chest, dest);
        }
        if (obj.contestType != 0)
        {
            ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)obj.contestType, dest);
        }
        if (obj.timeTaken != 0)
        {
            ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.timeTaken, dest);
        }
        if (obj.finishedTimestamp != 0ul)
        {
            ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt64(obj.finishedTimestamp, dest);
        }
        if ((obj.survivalEventId != null) && (obj.survivalEventId != ""))
        {
            ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(obj.survivalEventId, dest);
        }
        foreach (com.torvinex.wolf.model.ResourceFromEventTO resources in obj.defenderWinResourcesFromEvents ?? new com.torvinex.wolf.model.ResourceFromEventTO[0])
        {
            ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteBytes(resources.ToBytes(), dest);
        }
        foreach (com.torvinex.wolf.model.ResourceFromEventTO resources in obj.attackerWinResourcesFromEvents ?? new com.torvinex.wolf.model.ResourceFromEventTO[0])
        {
            ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteBytes(resources.ToBytes(), dest);
        }
        if (obj.attackerSurvivalEvent != null)
        {
            ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteBytes(obj.attackerSurvivalEvent.ToBytes(), dest);
        }
        if (obj.attackerCastleLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(obj.attackerCastleLevel, dest);
        }
        if (obj.liveFeatureFlags != null)
        {
            ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteBytes(obj.liveFeatureFlags.ToBytes(), dest);
        }
        if (obj.platform != 0)
        {
            ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)obj.platform, dest);
        }
    }
}
