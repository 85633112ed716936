using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one InventoryItemTO. Fields may arrive in any order and may repeat. A later field 2 or
    /// 3 overwrites the earlier value, while a repeated field 1 is merged into the reward already
    /// held. The object is only created once the first header arrives, so an instance passed in is
    /// filled in place rather than replaced.
    /// </summary>
    private static com.torvinex.wolf.model.InventoryItemTO Read(com.torvinex.wolf.model.InventoryItemTO obj, global::ProtoBuf.ProtoReader reader) {
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; each case ends in continue so the next header is read.
        for (int fieldNumber; ( fieldNumber = reader.ReadFieldHeader() ) > 0; ) {
            switch (fieldNumber) {
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
                case 1:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.InventoryItemTO();
                        // NoteObject registers the new instance with the reader straight after it
                        // is built, before any nested read runs. Keep it directly after every
                        // construction in these readers.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::com.torvinex.wolf.model.InventoryItemTO target = obj;
                    global::com.torvinex.wolf.config.BaseRewardTO currentReward = obj.reward;
                    ProtoBuf.SubItemToken rewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current reward is passed in so that a second field 1 merges into it
                    // instead of starting over with a fresh object.
                    global::com.torvinex.wolf.config.BaseRewardTO reward = Read(currentReward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(rewardToken, reader);
                    // A null result leaves the reward already on the object untouched.
                    if (reward != null) {
                        target.reward = reward;
                    }
                    continue;
#endif
                case 2:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.InventoryItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.count = reader.ReadInt32();
                    continue;
                case 3:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.InventoryItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.updatedTime = reader.ReadInt64();
                    continue;
                default:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.InventoryItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Unknown field numbers are stored on the object, and the writers emit them
                    // again through AppendExtensionData. This way, data from a newer format
                    // survives a read, modify and write cycle.
                    reader.SkipField();
                    continue;
            }
        }
        // An empty message still yields a new object, so this reader never returns null even when
        // no field was present.
        if (object.ReferenceEquals(obj, null)) {
            obj = new global::com.torvinex.wolf.model.InventoryItemTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes KLProgressItemTO. Field numbers 1 to 7 form the stored format; renumbering a field
    /// breaks records already saved.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.KLProgressItemTO obj, ProtoWriter writer) {
        // Only the exact type is accepted. A subclass instance throws here, since its extra
        // members have no field numbers.
        if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.model.KLProgressItemTO)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.KLProgressItemTO), ((object)obj).GetType()); }
        // A null alliance writes nothing. On reading, the alliance is then left as the new object
        // has it.
        if (obj.alliance != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must be paired; between them the nested alliance is
            // written as a length-prefixed message.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.alliance, writer);
            Write(obj.alliance, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int points = obj.points;
        // These int fields are written even when zero, unlike myPosition in LeaderboardDataTO. As
        // varints, a value from 0 to 127 takes 1 byte after its header, while any negative value
        // takes 10 bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(points, writer);
        int totalRaidPoints = obj.totalRaidPoints;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalRaidPoints, writer);
        int currentRaidPoints = obj.currentRaidPoints;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(currentRaidPoints, writer);
        int matchesPlayed = obj.matchesPlayed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(matchesPlayed, writer);
        int wins = obj.wins;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(wins, writer);
        int secondsToAchieveScore = obj.secondsToAchieveScore;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(secondsToAchieveScore, writer);
        // Unknown fields kept from an earlier read are written last, after every known field.
    }
    /// <summary>
    /// Same rules as the inventory reader: the object is created on the first header, field 1
    /// merges into the alliance already held, fields 2 to 7 overwrite, and unknown fields are kept.
    /// </summary>
    private static global::com.torvinex.wolf.model.KLProgressItemTO Read(com.torvinex.wolf.model.KLProgressItemTO obj, global::ProtoBuf.ProtoReader reader) {
        for (int fieldNumber; ( fieldNumber = reader.ReadFieldHeader() ) > 0; ) {
            switch (fieldNumber) {
                case 1:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::com.torvinex.wolf.model.KLProgressItemTO target = obj;
                    global::com.torvinex.wolf.model.AllianceTO currentAlliance = obj.alliance;
                    ProtoBuf.SubItemToken allianceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::com.torvinex.wolf.model.AllianceTO alliance = Read(currentAlliance, reader);
                    ProtoBuf.ProtoReader.EndSubItem(allianceToken, reader);
                    if (alliance != null) {
                        target.alliance = alliance;
                    }
                    continue;
                case 2:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.points = reader.ReadInt32();
                    continue;
                case 3:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.totalRaidPoints = reader.ReadInt32();
                    continue;
                case 4:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.currentRaidPoints = reader.ReadInt32();
                    continue;
                case 5:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.matchesPlayed = reader.ReadInt32();
                    continue;
                case 6:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.wins = reader.ReadInt32();
                    continue;
                case 7:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.secondsToAchieveScore = reader.ReadInt32();
                    continue;
                default:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (object.ReferenceEquals(obj, null)) {
            obj = new global::com.torvinex.wolf.model.KLProgressItemTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    private static void Write(com.torvinex.wolf.model.KLProgressTO obj, ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.model.KLProgressTO)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.KLProgressTO), ((object)obj).GetType()); }
        if (obj.klProgressItems != null) {
            // Each element becomes its own field 1 entry. A null list and an empty list produce
            // the same output.
            foreach (global::com.torvinex.wolf.model.KLProgressItemTO item in obj.klProgressItems) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Elements must be non-null, because the nested Write calls GetType on its
                // argument.
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.fixtures != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // A null fixtures object writes no field 2 at all.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.fixtures, writer);
            Write(obj.fixtures, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    private static global::com.torvinex.wolf.model.KLProgressTO Read(com.torvinex.wolf.model.KLProgressTO obj, global::ProtoBuf.ProtoReader reader) {
        for (int fieldNumber; ( fieldNumber = reader.ReadFieldHeader() ) > 0; ) {
            switch (fieldNumber) {
                case 1:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.model.KLProgressItemTO> items = obj.klProgressItems?.ToList();
                    // The list is created only when missing. Entries are appended to any list
                    // already present, so reading into a populated object adds to it rather than
                    // replacing it.
                    if (( items == null )) {
                        items = ( new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.KLProgressItemTO>() );
                    }
                    int itemsField = reader.FieldNumber;
                    // Consecutive field 1 entries are consumed in one pass. TryReadFieldHeader
                    // takes the next header only when it is field 1 and otherwise leaves it for
                    // the outer loop. Entries separated by other fields come back through this
                    // case and append to the same list, so wire order is kept.
                    do {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.KLProgressItemTO> itemList = items;
                        ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry is read into a fresh object, because null is passed in;
                        // entries are never merged with each other.
                        global::com.torvinex.wolf.model.KLProgressItemTO item = Read(((global::com.torvinex.wolf.model.KLProgressItemTO)(null)), reader);
                        ProtoBuf.ProtoReader.EndSubItem(itemToken, reader);
                        itemList.Add(item);
                    }
                    while (reader.TryReadFieldHeader(itemsField));
                    if (items != null) obj.klProgressItems = items.ToArray();
                    continue;
                case 2:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::com.torvinex.wolf.model.KLProgressTO target = obj;
                    global::com.torvinex.wolf.model.FixturesTO currentFixtures = obj.fixtures;
                    ProtoBuf.SubItemToken fixturesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Field 2 merges into fixtures already on the object, as field 1 does in the
                    // item reader.
                    global::com.torvinex.wolf.model.FixturesTO fixtures = Read(currentFixtures, reader);
                    ProtoBuf.ProtoReader.EndSubItem(fixturesToken, reader);
                    if (fixtures != null) {
                        target.fixtures = fixtures;
                    }
                    continue;
                default:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.KLProgressTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (object.ReferenceEquals(obj, null)) {
            obj = new global::com.torvinex.wolf.model.KLProgressTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    private static void Write(com.torvinex.wolf.model.LeaderboardDataTO obj, ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.model.LeaderboardDataTO)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.LeaderboardDataTO), ((object)obj).GetType()); }
        global::com.torvinex.wolf.config.LeaderboardType type = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Wire values are fixed here instead of being taken from the enum's underlying values, so
        // reordering enum members does not change stored data. A new member needs a case both in
        // this switch and in the reader below.
        switch (type) {
            case global::com.torvinex.wolf.config.LeaderboardType.UnknownLeaderboard:
                // Pvp maps to 0 and is still written, since field 1 is always emitted whatever its
                // value.
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.PlayerHonour:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.AllianceRank:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.DailyPlatinum:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.DailyPlatinumYesterday:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.AllianceWarsWon:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.PlayerTitanMasteryDeprecated:
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboard:
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboardByStreak:
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboardAllTime:
                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboardByStreakAllTime:
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                break;
            // No member maps to 11; the numbers go from 10 straight to 12.
            case global::com.torvinex.wolf.config.LeaderboardType.AllianceTitanMasteryDeprecated:
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.LeaderboardEvent:
                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.ArenaSeason:
                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.ArenaHonour:
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.RelicDonations:
                ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.PlayerTitanCollection:
                ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.AllianceTitanCollection:
                ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.UnusedLeaderboard19:
                ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                break;
            case global::com.torvinex.wolf.config.LeaderboardType.UnusedLeaderboard20:
                ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                break;
            default:
                // A value without a case throws here rather than writing a number the reader would
                // reject.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
                break;
        }
        if ((obj.items != null)) {
            foreach (global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO item in obj.items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if ((obj.allianceItems != null)) {
            foreach (global::com.torvinex.wolf.model.AllianceSearchTO item in obj.allianceItems) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int myPosition = obj.myPosition;
        // Zero is skipped. On reading, myPosition is then left as the new object sets it, so a 0
        // comes back as 0 only when that default is 0.
        if ((myPosition != 0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(myPosition, writer);
        }
        if (obj.myItem != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.myItem, writer);
            Write(obj.myItem, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.myAllianceItem != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.myAllianceItem, writer);
            Write(obj.myAllianceItem, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    private static global::com.torvinex.wolf.model.LeaderboardDataTO Read(com.torvinex.wolf.model.LeaderboardDataTO obj, global::ProtoBuf.ProtoReader reader) {
        for (int fieldNumber; ( fieldNumber = reader.ReadFieldHeader() ) > 0; ) {
            switch (fieldNumber) {
                case 1:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::com.torvinex.wolf.model.LeaderboardDataTO typeTarget = obj;
                    int rawType = reader.ReadInt32();
                    com.torvinex.wolf.config.LeaderboardType type;
                    // Must mirror the writer's switch exactly. Example: 12 reads as
                    // Troops_Destroyed_Alliance, while 11 falls to the default and throws.
                    switch (rawType) {
                        case 0:
                            type = global::com.torvinex.wolf.config.LeaderboardType.UnknownLeaderboard;
                            break;
                        case 1:
                            type = global::com.torvinex.wolf.config.LeaderboardType.PlayerHonour;
                            break;
                        case 2:
                            type = global::com.torvinex.wolf.config.LeaderboardType.AllianceRank;
                            break;
                        case 3:
                            type = global::com.torvinex.wolf.config.LeaderboardType.DailyPlatinum;
                            break;
                        case 4:
                            type = global::com.torvinex.wolf.config.LeaderboardType.DailyPlatinumYesterday;
                            break;
                        case 5:
                            type = global::com.torvinex.wolf.config.LeaderboardType.AllianceWarsWon;
                            break;
                        case 6:
                            type = global::com.torvinex.wolf.config.LeaderboardType.PlayerTitanMasteryDeprecated;
                            break;
                        case 7:
                            type = global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboard;
                            break;
                        case 8:
                            type = global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboardByStreak;
                            break;
                        case 9:
                            type = global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboardAllTime;
                            break;
                        case 10:
                            type = global::com.torvinex.wolf.config.LeaderboardType.EliteLeaderboardByStreakAllTime;
                            break;
                        case 12:
                            type = global::com.torvinex.wolf.config.LeaderboardType.AllianceTitanMasteryDeprecated;
                            break;
                        case 13:
                            type = global::com.torvinex.wolf.config.LeaderboardType.LeaderboardEvent;
                            break;
                        case 14:
                            type = global::com.torvinex.wolf.config.LeaderboardType.ArenaSeason;
                            break;
                        case 15:
                            type = global::com.torvinex.wolf.config.LeaderboardType.ArenaHonour;
                            break;
                        case 16:
                            type = global::com.torvinex.wolf.config.LeaderboardType.RelicDonations;
                            break;
                        case 17:
                            type = global::com.torvinex.wolf.config.LeaderboardType.PlayerTitanCollection;
                            break;
                        case 18:
                            type = global::com.torvinex.wolf.config.LeaderboardType.AllianceTitanCollection;
                            break;
                        case 19:
                            type = global::com.torvinex.wolf.config.LeaderboardType.UnusedLeaderboard19;
                            break;
                        case 20:
                            type = global::com.torvinex.wolf.config.LeaderboardType.UnusedLeaderboard20;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.torvinex.wolf.config.LeaderboardType), rawType);
                            // This assignment only satisfies definite assignment for type; the
                            // call above throws.
                            type = default(com.torvinex.wolf.config.LeaderboardType);
                            break;
                    }
                    // The field is set only after a known value was decoded, so an unknown value
                    // leaves type unchanged when the exception propagates.
                    typeTarget.type = type;
                    continue;
                case 2:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO> items = obj.items?.ToList();
                    if (( items == null )) {
                        items = ( new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO>() );
                    }
                    // Same repeated-field handling as klProgressItems: consecutive field 2 entries
                    // in one pass, fresh objects, appended to any existing list.
                    int itemsField = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO> itemList = items;
                        ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO item = Read(((global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO)(null)), reader);
                        ProtoBuf.ProtoReader.EndSubItem(itemToken, reader);
                        itemList.Add(item);
                    }
                    while (reader.TryReadFieldHeader(itemsField));
                    if (items != null) obj.items = items.ToArray();
                    continue;
                case 3:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.model.AllianceSearchTO> allianceItems = obj.allianceItems?.ToList();
                    if (( allianceItems == null )) {
                        allianceItems = ( new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.AllianceSearchTO>() );
                    }
                    // Field 3 follows the same rules; player and alliance entries fill separate
                    // lists even when they interleave on the wire.
                    int allianceItemsField = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.AllianceSearchTO> allianceList = allianceItems;
                        ProtoBuf.SubItemToken allianceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::com.torvinex.wolf.model.AllianceSearchTO allianceItem = Read(((global::com.torvinex.wolf.model.AllianceSearchTO)(null)), reader);
                        ProtoBuf.ProtoReader.EndSubItem(allianceToken, reader);
                        allianceList.Add(allianceItem);
                    }
                    while (reader.TryReadFieldHeader(allianceItemsField));
                    if (allianceItems != null) obj.allianceItems = allianceItems.ToArray();
                    continue;
                case 4:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    obj.myPosition = reader.ReadInt32();
                    continue;
                case 5:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::com.torvinex.wolf.model.LeaderboardDataTO myItemTarget = obj;
                    global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO currentMyItem = obj.myItem;
                    ProtoBuf.SubItemToken myItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current myItem is passed in, so a repeated field 5 merges into it.
                    global::com.torvinex.wolf.model.PlayerLeaderBoardItemTO myItem = Read(currentMyItem, reader);
                    ProtoBuf.ProtoReader.EndSubItem(myItemToken, reader);
                    if (myItem != null) {
                        myItemTarget.myItem = myItem;
                    }
                    continue;
                case 6:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::com.torvinex.wolf.model.LeaderboardDataTO myAllianceTarget = obj;
                    global::com.torvinex.wolf.model.AllianceSearchTO currentMyAllianceItem = obj.myAllianceItem;
                    ProtoBuf.SubItemToken myAllianceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current myAllianceItem is passed in, so a repeated field 6 merges into
                    // it.
                    global::com.torvinex.wolf.model.AllianceSearchTO myAllianceItem = Read(currentMyAllianceItem, reader);
                    ProtoBuf.ProtoReader.EndSubItem(myAllianceToken, reader);
                    if (myAllianceItem != null) {
                        myAllianceTarget.myAllianceItem = myAllianceItem;
                    }
                    continue;
                default:
                    if (object.ReferenceEquals(obj, null)) {
                        obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (object.ReferenceEquals(obj, null)) {
            obj = new global::com.torvinex.wolf.model.LeaderboardDataTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes the field 1 header itself, then the value. Only Debug (0) and Critical (1) have wire
    /// values.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.LogLevel obj, ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (obj) {
            case global::com.torvinex.wolf.model.LogLevel.Log_None:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.wolf.model.LogLevel.Log_Debug:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads only the varint value, with no header; the field header must already be consumed when
    /// this is called.
    /// </summary>
    private static global::com.torvinex.wolf.model.LogLevel Read(com.torvinex.wolf.model.LogLevel obj, global::ProtoBuf.ProtoReader reader) {
        int value = reader.ReadInt32();
        switch (value) {
            case 0:
                return global::com.torvinex.wolf.model.LogLevel.Log_None;
            case 1:
                return global::com.torvinex.wolf.model.LogLevel.Log_Debug;
            default:
                // Any value other than 0 or 1 throws instead of producing an undefined LogLevel.
                reader.ThrowEnumException(typeof(global::com.torvinex.wolf.model.LogLevel), value);
                return default(global::com.torvinex.wolf.model.LogLevel);
        }
    }
    /// <summary>
    /// Writes MoveBuildingTO. The id is an unsigned varint: 100 takes 1 byte and 300 takes 2 (0xAC
    /// 0x02). Every coordinate is Fixed32, so each costs a 1-byte header plus 4 bytes. The four
    /// coordinates always add 20 bytes, even when zero.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.MoveBuildingTO obj, ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.model.MoveBuildingTO)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.MoveBuildingTO), ((object)obj).GetType()); }
        uint id = obj.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        float previousX = obj.previousX;
        // Fixed32 stores the float's bits unchanged, so positions come back exactly as written,
        // including negative values and fractions.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(previousX, writer);
        float previousY = obj.previousY;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(previousY, writer);
        float newX = obj.newX;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(newX, writer);
        float newY = obj.newY;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(newY, writer);
        // Unknown fields from an earlier read are written after the five known fields.
    }
}
