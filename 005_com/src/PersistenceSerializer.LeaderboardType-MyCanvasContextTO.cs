/*
 * Converts a set of game configuration transfer objects and enums to and from the protobuf wire
 * format, using protobuf-net's low-level ProtoWriter and ProtoReader inside the
 * PersistenceSerializer type model. Each Write overload rejects subclasses, emits only fields that
 * differ from their default as a header plus value, nests child objects through
 * StartSubItem/EndSubItem and the matching overload, and then replays any stored unknown fields.
 * Each Read overload loops over field headers, creates its target only when it first needs it,
 * merges into an instance passed in, and keeps unrecognised fields as extension data. Enums are
 * mapped through explicit switch tables in both directions, and unmatched values raise an enum
 * exception. A Write and Read pair must agree on field numbers and wire types. Skipped defaults
 * are never written, so on read an absent field leaves whatever the new instance already holds.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;
public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Reads one varint and maps it through a fixed table to a LeaderboardType, so the wire number,
    /// not the enum's own numeric value, decides the result.
    /// </summary>
    private static LeaderboardType Read(LeaderboardType x, ProtoBuf.ProtoReader source)
    {
        LeaderboardType result = default(LeaderboardType);
        int num = source.ReadInt32();
        switch (num)
        {
            case 0: result = LeaderboardType.UnknownLeaderboard; break;
            case 1: result = LeaderboardType.PlayerHonour; break;
            case 2: result = LeaderboardType.AllianceRank; break;
            case 3: result = LeaderboardType.DailyPlatinum; break;
            case 4: result = LeaderboardType.DailyPlatinumYesterday; break;
            case 5: result = LeaderboardType.AllianceWarsWon; break;
            case 6: result = LeaderboardType.PlayerTitanMasteryDeprecated; break;
            case 7: result = LeaderboardType.EliteLeaderboard; break;
            case 8: result = LeaderboardType.EliteLeaderboardByStreak; break;
            case 9: result = LeaderboardType.EliteLeaderboardAllTime; break;
            case 10: result = LeaderboardType.EliteLeaderboardByStreakAllTime; break;
            case 12: result = LeaderboardType.AllianceTitanMasteryDeprecated; break;
            case 13: result = LeaderboardType.LeaderboardEvent; break;
            case 14: result = LeaderboardType.ArenaSeason; break;
            case 15: result = LeaderboardType.ArenaHonour; break;
            case 16: result = LeaderboardType.RelicDonations; break;
            case 17: result = LeaderboardType.PlayerTitanCollection; break;
            case 18: result = LeaderboardType.AllianceTitanCollection; break;
            case 19: result = LeaderboardType.UnusedLeaderboard19; break;
            case 20: result = LeaderboardType.UnusedLeaderboard20; break;
            // Any number without a case, such as 11 or 21, reaches ThrowEnumException. The
            // default(LeaderboardType) set before the switch is returned only when a case matches.
            default: source.ThrowEnumException(typeof(LeaderboardType), num); break;
        }
        return result;
    }
    /// <summary>
    /// Writes a LeagueLevelRewardTO body as field 1 (level) plus any extension data. The caller
    /// opens and closes the enclosing sub-item.
    /// </summary>
    private static void Write(LeagueLevelRewardTO value, ProtoBuf.ProtoWriter dest)
    {
        // Exact type comparison: an instance of a derived class is refused, because only the
        // fields declared here would be written.
        if (value.GetType() != typeof(LeagueLevelRewardTO)) TypeModel.ThrowUnexpectedSubtype(typeof(LeagueLevelRewardTO), value.GetType());
        int defaultValue0 = 0;
        int symbol0 = value.level;
        // A level of 0 is not written at all. On read, an absent field 1 leaves level at whatever
        // the freshly constructed object holds, so 0 round-trips only if that starting value is 0.
        if (symbol0 != defaultValue0)
        {
            // SignedVariant is zigzag encoding, which keeps negative levels short. For example, -3
            // is stored as 5 and 3 as 6, instead of a ten-byte two's-complement varint. The reader
            // must use the same hint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(symbol0, dest);
        }
        // Unknown fields captured by an earlier Read are written back after the known ones, so
        // data from a newer schema survives a read and write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads fields into value when it is non-null, so incoming fields overwrite or merge into an
    /// existing instance. Otherwise it builds a new instance.
    /// </summary>
    private static LeagueLevelRewardTO Read(LeagueLevelRewardTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order and may repeat, in which case the last one wins.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The object is created lazily on the first field and registered with
                    // NoteObject so the reader can track it for reference handling. Every branch
                    // repeats this step because any field may come first.
                    if (value == null)
                    {
                        LeagueLevelRewardTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new LeagueLevelRewardTO(), source);
                        value = value1;
                    }
                    LeagueLevelRewardTO local0 = value;
                    // Without this hint ReadInt32 would decode a plain varint, and a
                    // zigzag-encoded 5 would come back as 5 instead of -3.
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    local0.level = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        LeagueLevelRewardTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new LeagueLevelRewardTO(), source);
                        value=value2;
                    }
                    // Unrecognised field numbers are not skipped and lost. Their raw bytes are
                    // attached to the object, and Write later emits them through
                    // AppendExtensionData.
                    source.AppendExtensionData(value);
                    continue;
            }
        // An empty message, with zero fields, still yields a new registered instance rather than
        // null, so callers always receive an object.
        if (value == null)
        {
            LeagueLevelRewardTO value3;
            ProtoBuf.ProtoReader.NoteObject(value3=new LeagueLevelRewardTO(), source);
            value = value3;
        }
        return value;
    }
    /// <summary>
    /// Writes field 1 (locked) as a plain varint boolean only when it is true, followed by
    /// extension data.
    /// </summary>
    private static void Write(LockCameraActionTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(LockCameraActionTO)) TypeModel.ThrowUnexpectedSubtype(typeof(LockCameraActionTO), value.GetType());
        bool defaultValue0 = false;
        bool symbol0 = value.locked;
        if (symbol0 != defaultValue0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(symbol0, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Same lazy-create and merge loop as the other readers. A false locked value is never on the
    /// wire, so it comes from the instance's initial state.
    /// </summary>
    private static LockCameraActionTO Read(LockCameraActionTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        LockCameraActionTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new LockCameraActionTO(), source);
                        value = value1;
                    }
                    // Booleans use the default Variant encoding, so no hint is needed before
                    // ReadBoolean.
                    value.locked = source.ReadBoolean();
                    continue;
                default:
                    if (value == null)
                    {
                        LockCameraActionTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new LockCameraActionTO(), source);
                        value=value2;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            LockCameraActionTO value3;
            ProtoBuf.ProtoReader.NoteObject(value3=new LockCameraActionTO(), source);
            value = value3;
        }
        return value;
    }
    /// <summary>
    /// Writes value as zigzag field 1 and add as field 2. For example, value 5 with add true emits
    /// only field 1, while value -3 with add false emits field 1 (stored as 5) and field 2 (false).
    /// </summary>
    private static void Write(ManaActionTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(ManaActionTO)) TypeModel.ThrowUnexpectedSubtype(typeof(ManaActionTO), value.GetType());
        int defaultValue0 = 0;
        int symbol0 = value.value;
        if (symbol0 != defaultValue0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(symbol0, dest);
        }
        // The default for add is true, so field 2 appears on the wire only when add is false.
        // Round-tripping a true add therefore depends on the new instance starting with add set to
        // true.
        bool defaultValue1 = true;
        bool symbol1 = value.add;
        if (symbol1 != defaultValue1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(symbol1, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes ManaActionTO fields 1 and 2 into a new or passed-in instance. Each case creates the
    /// object independently, since either field may be the first one seen.
    /// </summary>
    private static ManaActionTO Read(ManaActionTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        ManaActionTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new ManaActionTO(), source);
                        value = value1;
                    }
                    ManaActionTO local0 = value;
                    // Must match the SignedVariant used by Write for field 1, otherwise negative
                    // mana values decode wrongly.
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    local0.value = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        ManaActionTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new ManaActionTO(), source);
                        value = value2;
                    }
                    value.add = source.ReadBoolean();
                    continue;
                default:
                    if (value == null)
                    {
                        ManaActionTO value3;
                        ProtoBuf.ProtoReader.NoteObject(value3=new ManaActionTO(), source);
                        value=value3;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            ManaActionTO value4;
            ProtoBuf.ProtoReader.NoteObject(value4=new ManaActionTO(), source);
            value = value4;
        }
        return value;
    }
    /// <summary>
    /// Unlike the object writers, this writes its own field-1 header before the value and has no
    /// default-skipping, so a ManaBarMode is always emitted.
    /// </summary>
    private static void Write(ManaBarMode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // The wire numbers start at 1: None is written as 1 and FullWhenReady as 2. Any other enum
        // value throws through ThrowEnumException.
        switch (value)
        {
            case ManaBarMode.None: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case ManaBarMode.FullWhenReady: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// Inverse of the ManaBarMode table. A wire value of 0 or anything above 2 throws, so data
    /// written by another encoder that uses 0 for None would be rejected.
    /// </summary>
    private static ManaBarMode Read(ManaBarMode x, ProtoBuf.ProtoReader source)
    {
        ManaBarMode result = default(ManaBarMode);
        int num = source.ReadInt32();
        switch (num)
        {
            case 1: result = ManaBarMode.None; break;
            case 2: result = ManaBarMode.FullWhenReady; break;
            default: source.ThrowEnumException(typeof(ManaBarMode), num); break;
        }
        return result;
    }
    /// <summary>
    /// Writes manaRange as a nested message in field 1, and only when it is non-null.
    /// </summary>
    private static void Write(ManaRequirementTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(ManaRequirementTO)) TypeModel.ThrowUnexpectedSubtype(typeof(ManaRequirementTO), value.GetType());
        IntRangeTO symbol0 = value.manaRange;
        if (symbol0 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested body so the writer can fill in its
            // length prefix. The IntRangeTO overload of Write emits only the inner fields between
            // them.
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(symbol0, dest);
            Write(symbol0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static ManaRequirementTO Read(ManaRequirementTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        ManaRequirementTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new ManaRequirementTO(), source);
                        value = value1;
                    }
                    ManaRequirementTO local0 = value;
                    // The current manaRange is passed to the nested Read, so a second occurrence
                    // of field 1 merges into the existing range instead of replacing it.
                    IntRangeTO local1 = value.manaRange;
                    // StartSubItem limits the nested Read to the length-delimited bytes of this
                    // field. EndSubItem checks that they were fully consumed and restores the
                    // outer limit.
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    IntRangeTO local2 = Read(local1, source);
                    ProtoBuf.ProtoReader.EndSubItem(token0, source);
                    // The nested Read returns the same object, or a new one when none existed. The
                    // null check keeps an existing range from being cleared.
                    if (local2 != null) local0.manaRange = local2;
                    continue;
                default:
                    if (value == null)
                    {
                        ManaRequirementTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new ManaRequirementTO(), source);
                        value=value2;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            ManaRequirementTO value3;
            ProtoBuf.ProtoReader.NoteObject(value3=new ManaRequirementTO(), source);
            value = value3;
        }
        return value;
    }
    /// <summary>
    /// Writes prefab as string field 1 and position as nested field 2. Both are skipped when
    /// absent.
    /// </summary>
    private static void Write(MapNodeTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(MapNodeTO)) TypeModel.ThrowUnexpectedSubtype(typeof(MapNodeTO), value.GetType());
        string defaultValue0 = "";
        string symbol0 = value.prefab;
        // Null and the empty string are both treated as default and not written, so after a read
        // either one comes back as the instance's initial prefab value.
        if (symbol0 != null && symbol0 != defaultValue0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(symbol0, dest);
        }
        Vector2fTO symbol1 = value.position;
        if (symbol1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(symbol1, dest);
            Write(symbol1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static MapNodeTO Read(MapNodeTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        MapNodeTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new MapNodeTO(), source);
                        value = value1;
                    }
                    MapNodeTO local0 = value;
                    // The null check means a read never overwrites prefab with null. An empty
                    // string on the wire is still assigned.
                    string local1 = source.ReadString();
                    if (local1 != null) local0.prefab = local1;
                    continue;
                case 2:
                    if (value == null)
                    {
                        MapNodeTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new MapNodeTO(), source);
                        value = value2;
                    }
                    MapNodeTO local2 = value;
                    // Like manaRange, the existing position is passed into the nested read so
                    // repeated field 2 entries merge into one Vector2fTO.
                    Vector2fTO local3 = value.position;
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    Vector2fTO local4 = Read(local3, source);
                    ProtoBuf.ProtoReader.EndSubItem(token0, source);
                    if (local4 != null) local2.position = local4;
                    continue;
                default:
                    if (value == null)
                    {
                        MapNodeTO value3;
                        ProtoBuf.ProtoReader.NoteObject(value3=new MapNodeTO(), source);
                        value=value3;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            MapNodeTO value4;
            ProtoBuf.ProtoReader.NoteObject(value4=new MapNodeTO(), source);
            value = value4;
        }
        return value;
    }
    /// <summary>
    /// Writes materialElement as enum field 1 through an explicit wire table from 0 to 9.
    /// </summary>
    private static void Write(MaterialRequirementTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(MaterialRequirementTO)) TypeModel.ThrowUnexpectedSubtype(typeof(MaterialRequirementTO), value.GetType());
        TitanElementType defaultValue0 = TitanElementType.TitanElementFire;
        TitanElementType val0 = value.materialElement;
        // TitanElementFire is the default and is never written, so reading back an absent field 1
        // relies on the instance already holding TitanElementFire.
        if (val0 != defaultValue0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The wire number comes from this table, not from the enum's numeric value. For
            // example, GriffinCoreIce is written as 9, and values outside the table throw.
            switch (val0)
            {
                case TitanElementType.TitanElementFire: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                case TitanElementType.TitanElementIce: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case TitanElementType.TitanElementLightning: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                case TitanElementType.TitanElementNature: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                case TitanElementType.TitanElementDeath: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                case TitanElementType.TitanElementWildcard: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
                case TitanElementType.TitanElementPrism: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
                case TitanElementType.TitanElementChaos: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
                case TitanElementType.GriffinCoreFire: ProtoBuf.ProtoWriter.WriteInt32(8, dest); break;
                case TitanElementType.GriffinCoreIce: ProtoBuf.ProtoWriter.WriteInt32(9, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val0); break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static MaterialRequirementTO Read(MaterialRequirementTO value, ProtoBuf.ProtoReader source)
    {
        // result is declared once, outside the loop, and is reassigned each time field 1 is
        // decoded. Only a matched case sets it before it is stored.
        TitanElementType result = default(TitanElementType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        MaterialRequirementTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new MaterialRequirementTO(), source);
                        value = value1;
                    }
                    MaterialRequirementTO local0 = value;
                    int local1 = source.ReadInt32();
                    // Reverse of the write table: 0 gives TitanElementFire and 9 gives
                    // GriffinCoreIce, while any other number throws before materialElement is
                    // touched.
                    switch (local1)
                    {
                        case 0: result = TitanElementType.TitanElementFire; break;
                        case 1: result = TitanElementType.TitanElementIce; break;
                        case 2: result = TitanElementType.TitanElementLightning; break;
                        case 3: result = TitanElementType.TitanElementNature; break;
                        case 4: result = TitanElementType.TitanElementDeath; break;
                        case 5: result = TitanElementType.TitanElementWildcard; break;
                        case 6: result = TitanElementType.TitanElementPrism; break;
                        case 7: result = TitanElementType.TitanElementChaos; break;
                        case 8: result = TitanElementType.GriffinCoreFire; break;
                        case 9: result = TitanElementType.GriffinCoreIce; break;
                        default: source.ThrowEnumException(typeof(TitanElementType), local1); break;
                    }
                    local0.materialElement = result;
                    continue;
                default:
                    if (value == null)
                    {
                        MaterialRequirementTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new MaterialRequirementTO(), source);
                        value=value2;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            MaterialRequirementTO value3;
            ProtoBuf.ProtoReader.NoteObject(value3=new MaterialRequirementTO(), source);
            value = value3;
        }
        return value;
    }
    /// <summary>
    /// Writes the material string as field 1 when it is neither null nor empty, followed by
    /// extension data.
    /// </summary>
    private static void Write(MaterialRewardTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(MaterialRewardTO)) TypeModel.ThrowUnexpectedSubtype(typeof(MaterialRewardTO), value.GetType());
        string defaultValue0 = "";
        string symbol0 = value.material;
        if (symbol0 != null && symbol0 != defaultValue0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(symbol0, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static MaterialRewardTO Read(MaterialRewardTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        MaterialRewardTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new MaterialRewardTO(), source);
                        value = value1;
                    }
                    MaterialRewardTO local0 = value;
                    string local1 = source.ReadString();
                    // Assigns only non-null strings, so an existing material is replaced but never
                    // set to null by a read.
                    if (local1 != null) local0.material = local1;
                    continue;
                default:
                    if (value == null)
                    {
                        MaterialRewardTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new MaterialRewardTO(), source);
                        value=value2;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            MaterialRewardTO value3;
            ProtoBuf.ProtoReader.NoteObject(value3=new MaterialRewardTO(), source);
            value = value3;
        }
        return value;
    }
    /// <summary>
    /// Writes addTags as a repeated, unpacked string field: each element gets its own field-1
    /// header. Both a null array and an empty array produce no bytes.
    /// </summary>
    private static void Write(ModifyTagEffectTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(ModifyTagEffectTO)) TypeModel.ThrowUnexpectedSubtype(typeof(ModifyTagEffectTO), value.GetType());
        var symbol0 = value.addTags;
        if (symbol0 != null)
        {
            var obj = symbol0;
            foreach (string symbol2 in obj)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(symbol2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Rebuilds addTags from every field-1 entry. Because tags are appended to any existing array,
    /// reading into a populated instance extends its tags rather than replacing them.
    /// </summary>
    private static ModifyTagEffectTO Read(ModifyTagEffectTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        ModifyTagEffectTO value1;
                        ProtoBuf.ProtoReader.NoteObject(value1=new ModifyTagEffectTO(), source);
                        value = value1;
                    }
                    // The current array is copied into a list, or a new list is started, so
                    // strings from this read are added after the tags already present.
                    var local0 = value.addTags?.ToList();
                    if (local0 == null) local0 = new List<string>();

                    // Captures the field number whose header has just been consumed, which is 1
                    // here, so the loop below can recognise further headers for the same field.
                    int outerFieldNumber = source.FieldNumber;
                    // The first string's header is already read, so a do-while takes it
                    // immediately. TryReadFieldHeader consumes the next header only when it is
                    // field 1 again. For example, field-1 entries "a" then "b" are gathered in one
                    // pass into ["a","b"]. A different field stops the loop without consuming that
                    // header, and the outer switch handles it.
                    do { local0.Add(source.ReadString()); }
                    while (source.TryReadFieldHeader(outerFieldNumber)); if (local0 != null) value.addTags = local0.ToArray();
                    continue;
                default:
                    if (value == null)
                    {
                        ModifyTagEffectTO value2;
                        ProtoBuf.ProtoReader.NoteObject(value2=new ModifyTagEffectTO(), source);
                        value=value2;
                    }
                    source.AppendExtensionData(value);
                    continue;
            }
        if (value == null)
        {
            ModifyTagEffectTO value3;
            ProtoBuf.ProtoReader.NoteObject(value3=new ModifyTagEffectTO(), source);
            value = value3;
        }
        return value;
    }
    /// <summary>
    /// Writes editMode (field 1), buildingSelectedTest (nested field 2), selected (enum field 3)
    /// and contextTab (zigzag field 4), each only when it differs from its default.
    /// </summary>
    private static void Write(MyCanvasContextTO value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(MyCanvasContextTO)) TypeModel.ThrowUnexpectedSubtype(typeof(MyCanvasContextTO), value.GetType());
        bool defaultValue0 = false;
        bool symbol0 = value.editMode;
        if (symbol0 != defaultValue0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(symbol0, dest);
        }
        // The selector is nested as a length-delimited sub-item through the BuildingSelectorTO
        // overload of Write, and only when non-null.
        BuildingSelectorTO symbol1 = value.buildingSelectedTest;
        if (symbol1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(symbol1, dest);
            Write(symbol1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        BooleanOrDontCare defaultValue1 = BooleanOrDontCare.DontCare;
        BooleanOrDontCare val0 = value.selected;
        // DontCare is the default and is filtered by this guard, so in practice True is written as
        // 1 and False as 2. Values outside the three cases throw.
        if (val0 != defaultValue1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            switch (val0)
            {
                case BooleanOrDontCare.DontCare: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                case BooleanOrDontCare.True: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case BooleanOrDontCare.False: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val0); break;
            }
        }
        int defaultValue2 = 0;
        int symbol2 = value.contextTab;
        if (symbol2 != defaultValue2)
        {
            // contextTab uses zigzag encoding. A tab index of -1 would be stored as 1, while 0 is
            // skipped entirely.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(symbol2, dest);
        }
        // Extension data goes last, after all known fields, matching the order used by every other
        // writer here.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}
