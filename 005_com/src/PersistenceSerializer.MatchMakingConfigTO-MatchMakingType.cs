/*
 * Converts MatchMakingConfigTO objects and MatchMakingType values to and from the protobuf wire
 * format, using protobuf-net's ProtoWriter and ProtoReader. The config writer emits a scalar or
 * string field only when it differs from a fixed default value. Nested lists go out as
 * length-delimited sub-items through the Write and Read overloads for their element types. The
 * reader loops over field headers, creates the target object on first need, dispatches on the
 * field number, and keeps unknown fields as extension data, which the writer appends again at the
 * end. The enum pair maps each of six members to a fixed integer and throws on anything else.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.serverconfig;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fields go out in ascending field-number order, from 1 up to 99, followed by any retained
    /// unknown data. Read does not depend on this order, because it dispatches on each header as it
    /// arrives.
    /// </summary>
    private static void Write(MatchMakingConfigTO config, ProtoWriter writer)
    {
        // Only the exact runtime type is accepted. An instance of a derived type is rejected with
        // an exception rather than being written as if it were the base type.
        if (config.GetType() != typeof(MatchMakingConfigTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MatchMakingConfigTO), config.GetType());
        }

        // A zero value produces no bytes at all. On reading, the absence of field 1 leaves the
        // target object's field at whatever value it already holds.
        if (config.defaultMinCycleTimeSecs != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(config.defaultMinCycleTimeSecs, writer);
        }
        if (config.defaultTargetCycleTimeSecs != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(config.defaultTargetCycleTimeSecs, writer);
        }
        if (config.newPlayerShieldSecs != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(config.newPlayerShieldSecs, writer);
        }
        // Float fields are compared against their default with ==, so -0f equals 0f and is
        // skipped. NaN never equals anything, so a NaN value is always written.
        if (config.raidableGoldFromMine != 0f)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(config.raidableGoldFromMine, writer);
        }
        if (config.raidableGoldFromStorage != 0f)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(config.raidableGoldFromStorage, writer);
        }
        // The flag is written only when it is true; false produces nothing on the wire.
        if (config.debugSetEnabled)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(config.debugSetEnabled, writer);
        }
        if (config.pickAttemptLimit != 0u)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(config.pickAttemptLimit, writer);
        }
        // The skip value for this field is 1440 rather than zero. A value of 1440 produces no
        // bytes, while a value of 0 is written as a header followed by a single zero byte.
        if (config.offPowerDelayGainMinutes != 1440u)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(config.offPowerDelayGainMinutes, writer);
        }
        if (config.offPowerImmediateFactor != 0.5f)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(config.offPowerImmediateFactor, writer);
        }
        // Both null and the empty string are omitted for this string field and for the other
        // formula strings below, except field 56.
        if (!string.IsNullOrEmpty(config.offensivePowerFormula))
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            ProtoWriter.WriteString(config.offensivePowerFormula, writer);
        }
        if (!string.IsNullOrEmpty(config.defensivePowerFormula))
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
            ProtoWriter.WriteString(config.defensivePowerFormula, writer);
        }
        if (!string.IsNullOrEmpty(config.attackResultFormula))
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            ProtoWriter.WriteString(config.attackResultFormula, writer);
        }
        if (config.pickReindexLimit != 1u)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(config.pickReindexLimit, writer);
        }
        if (!string.IsNullOrEmpty(config.minimumTimeFormula))
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
            ProtoWriter.WriteString(config.minimumTimeFormula, writer);
        }

        // One token variable is reused by both list loops. Each StartSubItem call is paired with
        // its own EndSubItem before the next element begins.
        SubItemToken token;
        if (config.attackFrequencyConfig != null)
        {
            foreach (AttackFrequencyConfigTO frequency in config.attackFrequencyConfig)
            {
                // Every element gets its own field-36 header with the length-delimited wire type,
                // rather than one packed block. A list of three entries therefore produces three
                // separate field-36 records.
                ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
                // StartSubItem opens a length-delimited region for the element and EndSubItem
                // closes it. The nested Write must run between the two calls so that its bytes
                // fall inside that region.
                token = ProtoWriter.StartSubItem(frequency, writer);
                Write(frequency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (!string.IsNullOrEmpty(config.matchingFormula))
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            ProtoWriter.WriteString(config.matchingFormula, writer);
        }
        if (!string.IsNullOrEmpty(config.expectedAttackScore))
        {
            ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
            ProtoWriter.WriteString(config.expectedAttackScore, writer);
        }
        if (config.skillTransferK != 16f)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(config.skillTransferK, writer);
        }
        if (!string.IsNullOrEmpty(config.offensiveScoreFormula))
        {
            ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
            ProtoWriter.WriteString(config.offensiveScoreFormula, writer);
        }
        if (!string.IsNullOrEmpty(config.defensiveScoreFormula))
        {
            ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
            ProtoWriter.WriteString(config.defensiveScoreFormula, writer);
        }
        if (!string.IsNullOrEmpty(config.honourWinFormula))
        {
            ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
            ProtoWriter.WriteString(config.honourWinFormula, writer);
        }
        if (!string.IsNullOrEmpty(config.honourLossFormula))
        {
            ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
            ProtoWriter.WriteString(config.honourLossFormula, writer);
        }
        if (config.maxNextAttackTimeOnLogin != 0ul)
        {
            ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(config.maxNextAttackTimeOnLogin, writer);
        }
        if (config.forceReindexInterval != 0ul)
        {
            ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(config.forceReindexInterval, writer);
        }
        if (config.forceReindexWhenNextAttackLateBy != 0ul)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(config.forceReindexWhenNextAttackLateBy, writer);
        }
        // Fields 51 to 54 use zigzag encoding, so small negative numbers stay short. For example,
        // -301 is encoded as 601, which takes two bytes, whereas a plain varint for a negative
        // int32 takes ten. The default bounds of -300 and 300 are not written at all.
        if (config.minOffenseRating != -300)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(config.minOffenseRating, writer);
        }
        if (config.maxOffenseRating != 300)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(config.maxOffenseRating, writer);
        }
        if (config.minDefenseRating != -300)
        {
            ProtoWriter.WriteFieldHeader(53, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(config.minDefenseRating, writer);
        }
        if (config.maxDefenseRating != 300)
        {
            ProtoWriter.WriteFieldHeader(54, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(config.maxDefenseRating, writer);
        }
        // The skip value is 0.3f, compared exactly as a float. A value computed elsewhere that
        // merely rounds near 0.3 may still be written.
        if (config.offPowerMaxLag != 0.3f)
        {
            ProtoWriter.WriteFieldHeader(55, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(config.offPowerMaxLag, writer);
        }
        // Unlike the other strings, only null and the exact text "offensivePower" are skipped
        // here. An empty string is therefore written as a zero-length field 56.
        if (config.honourTransferPowerFormula != null && config.honourTransferPowerFormula != "offensivePower")
        {
            ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
            ProtoWriter.WriteString(config.honourTransferPowerFormula, writer);
        }

        // Key/value pairs are written as repeated length-delimited sub-items under field 99, one
        // record per pair, in list order.
        if (config.extensions != null)
        {
            foreach (StringKeyStringValuePair extension in config.extensions)
            {
                ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
                token = ProtoWriter.StartSubItem(extension, writer);
                Write(extension, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // This emits unknown fields that Read stored through its default case. Those bytes survive
        // a read-then-write cycle even though this code has no member for them.
        ProtoWriter.AppendExtensionData(config, writer);
    }

    /// <summary>
    /// Merges the incoming fields into the supplied instance, or creates a new instance when the
    /// argument is null. The instance that was filled is returned.
    /// </summary>
    private static MatchMakingConfigTO Read(MatchMakingConfigTO config, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only once a field actually arrives, so a caller-supplied
            // instance is filled in place.
            if (config == null)
            {
                config = new MatchMakingConfigTO();
                // The fresh instance is registered with the reader so that its reference tracking
                // knows about this object.
                ProtoReader.NoteObject(config, reader);
            }

            string text;
            int fieldNumber;
            SubItemToken token;
            switch (field)
            {
                case 1:
                    config.defaultMinCycleTimeSecs = reader.ReadUInt32();
                    break;
                case 2:
                    config.defaultTargetCycleTimeSecs = reader.ReadUInt32();
                    break;
                case 3:
                    config.newPlayerShieldSecs = reader.ReadUInt32();
                    break;
                case 10:
                    config.raidableGoldFromMine = reader.ReadSingle();
                    break;
                case 11:
                    config.raidableGoldFromStorage = reader.ReadSingle();
                    break;
                case 12:
                    config.debugSetEnabled = reader.ReadBoolean();
                    break;
                case 15:
                    config.pickAttemptLimit = reader.ReadUInt32();
                    break;
                case 18:
                    config.offPowerDelayGainMinutes = reader.ReadUInt32();
                    break;
                case 19:
                    config.offPowerImmediateFactor = reader.ReadSingle();
                    break;
                case 22:
                    // A null result leaves the previous value in place instead of clearing the
                    // field; the same pattern repeats for every string case below.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.offensivePowerFormula = text;
                    }
                    break;
                case 23:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.defensivePowerFormula = text;
                    }
                    break;
                case 28:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.attackResultFormula = text;
                    }
                    break;
                case 30:
                    config.pickReindexLimit = reader.ReadUInt32();
                    break;
                case 35:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.minimumTimeFormula = text;
                    }
                    break;
                case 36:
                {
                    // An existing list is reused, so elements already present stay and the decoded
                    // ones are appended after them.
                    List<AttackFrequencyConfigTO> frequencies = config.attackFrequencyConfig ?? new List<AttackFrequencyConfigTO>();
                    // The current field number is remembered so that the loop below can consume
                    // consecutive records of the same repeated field.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Passing default gives the element reader a null target, so it builds a
                        // fresh element for each record.
                        AttackFrequencyConfigTO frequency = Read(default(AttackFrequencyConfigTO), reader);
                        ProtoReader.EndSubItem(token, reader);
                        frequencies.Add(frequency);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 37:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.matchingFormula = text;
                    }
                    break;
                case 40:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.expectedAttackScore = text;
                    }
                    break;
                case 41:
                    config.skillTransferK = reader.ReadSingle();
                    break;
                case 42:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.offensiveScoreFormula = text;
                    }
                    break;
                case 43:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.defensiveScoreFormula = text;
                    }
                    break;
                case 44:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.honourWinFormula = text;
                    }
                    break;
                case 45:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.honourLossFormula = text;
                    }
                    break;
                case 48:
                    config.maxNextAttackTimeOnLogin = reader.ReadUInt64();
                    break;
                case 49:
                    config.forceReindexInterval = reader.ReadUInt64();
                    break;
                case 50:
                    config.forceReindexWhenNextAttackLateBy = reader.ReadUInt64();
                    break;
                case 51:
                    // The hint tells the reader that the varint is zigzag-encoded, so a raw 599
                    // decodes to -300. Without the hint the same bytes would be taken as a plain
                    // varint.
                    reader.Hint(WireType.SignedVariant);
                    config.minOffenseRating = reader.ReadInt32();
                    break;
                case 52:
                    reader.Hint(WireType.SignedVariant);
                    config.maxOffenseRating = reader.ReadInt32();
                    break;
                case 53:
                    reader.Hint(WireType.SignedVariant);
                    config.minDefenseRating = reader.ReadInt32();
                    break;
                case 54:
                    reader.Hint(WireType.SignedVariant);
                    config.maxDefenseRating = reader.ReadInt32();
                    break;
                case 55:
                    config.offPowerMaxLag = reader.ReadSingle();
                    break;
                case 56:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        config.honourTransferPowerFormula = text;
                    }
                    break;
                case 99:
                {
                    // The extension list follows the same pattern as field 36: the existing list
                    // is reused and the elements read are appended.
                    List<StringKeyStringValuePair> extensions = config.extensions ?? new List<StringKeyStringValuePair>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        StringKeyStringValuePair extension = Read(default(StringKeyStringValuePair), reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensions.Add(extension);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                // Any unrecognised field number is stored as extension data on the object, which
                // Write later passes to AppendExtensionData.
                default:
                    reader.AppendExtensionData(config);
                    break;
            }
        }

        // An empty message still yields a new, registered instance, so callers never receive null
        // from this method.
        if (config == null)
        {
            config = new MatchMakingConfigTO();
            ProtoReader.NoteObject(config, reader);
        }
        return config;
    }

    /// <summary>
    /// Writes a field-1 header followed by the member's fixed integer code. The codes match the
    /// declared order of the six members, from 0 to 5.
    /// </summary>
    private static void Write(MatchMakingType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case MatchMakingType.NA:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case MatchMakingType.PowerPoolMatch:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case MatchMakingType.CampaignMatch:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case MatchMakingType.NotUsed1:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case MatchMakingType.NotUsed2:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case MatchMakingType.NotUsed3:
                ProtoWriter.WriteInt32(5, writer);
                break;
            // Any value that is not one of the six members, such as a cast 7, raises an exception
            // instead of writing an unknown number.
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads only the varint, with the header already consumed by the caller. The incoming value
    /// argument does not affect the result.
    /// </summary>
    private static MatchMakingType Read(MatchMakingType value, ProtoReader reader)
    {
        MatchMakingType result = default(MatchMakingType);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0:
                result = MatchMakingType.NA;
                break;
            case 1:
                result = MatchMakingType.PowerPoolMatch;
                break;
            case 2:
                result = MatchMakingType.CampaignMatch;
                break;
            case 3:
                result = MatchMakingType.NotUsed1;
                break;
            case 4:
                result = MatchMakingType.NotUsed2;
                break;
            case 5:
                result = MatchMakingType.NotUsed3;
                break;
            // A raw number outside 0 to 5, for example 6 or -1, raises an exception naming the
            // enum type and the offending value.
            default:
                reader.ThrowEnumException(typeof(MatchMakingType), raw);
                break;
        }
        return result;
    }
}
