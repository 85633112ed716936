/*
 * Converts four matchmaking and lookup record types to and from the protobuf wire format by hand,
 * inside a serializer derived from TypeModel. Each Read loops over field headers until the current
 * message or sub-message ends. It creates the target object only when needed, registers it with
 * the reader and dispatches on field number, keeping unknown numbers as extension data. Each Write
 * first rejects subclasses, then emits only fields that differ from their default and nests every
 * extension pair as a length-prefixed sub-message through the shared StringKeyStringValuePair
 * overloads. Stored extension data is replayed last. Where both directions appear for a type, they
 * use the same field numbers and wire types.
 */
using System.Collections.Generic;
using com.torvinex.wolf.serverconfig;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills or creates a MatchingLookupTO from the reader's current message. Passing null lets the
    /// method allocate the object, while passing an existing object merges the wire fields into it.
    /// </summary>
    private static MatchingLookupTO Read(MatchingLookupTO value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 once the message or the enclosing sub-item is exhausted, which
        // ends the loop. Field numbers start at 1, so any positive value is a real field.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only when a first field arrives and is noted with the reader
            // at once, so reference tracking knows it before any nested item is read.
            if (value == null)
            {
                value = new MatchingLookupTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string id = reader.ReadString();
                    // Only a non-null string replaces id, so an id already on a passed-in object
                    // survives if the reader yields null.
                    if (id != null)
                    {
                        value.id = id;
                    }
                    break;
                }
                case 2:
                    value.fromOffensivePower = reader.ReadUInt32();
                    break;
                // Field numbers 11 through 31 map one each, in suffix order, to the twenty-one m
                // fields. A number in the gaps, such as 5 or 32, falls through to the default
                // branch.
                case 11:
                    value.m0 = reader.ReadUInt32();
                    break;
                case 12:
                    value.m05 = reader.ReadUInt32();
                    break;
                case 13:
                    value.m10 = reader.ReadUInt32();
                    break;
                case 14:
                    value.m15 = reader.ReadUInt32();
                    break;
                case 15:
                    value.m20 = reader.ReadUInt32();
                    break;
                case 16:
                    value.m25 = reader.ReadUInt32();
                    break;
                case 17:
                    value.m30 = reader.ReadUInt32();
                    break;
                case 18:
                    value.m35 = reader.ReadUInt32();
                    break;
                case 19:
                    value.m40 = reader.ReadUInt32();
                    break;
                case 20:
                    value.m45 = reader.ReadUInt32();
                    break;
                case 21:
                    value.m50 = reader.ReadUInt32();
                    break;
                case 22:
                    value.m55 = reader.ReadUInt32();
                    break;
                case 23:
                    value.m60 = reader.ReadUInt32();
                    break;
                case 24:
                    value.m65 = reader.ReadUInt32();
                    break;
                case 25:
                    value.m70 = reader.ReadUInt32();
                    break;
                case 26:
                    value.m75 = reader.ReadUInt32();
                    break;
                case 27:
                    value.m80 = reader.ReadUInt32();
                    break;
                case 28:
                    value.m85 = reader.ReadUInt32();
                    break;
                case 29:
                    value.m90 = reader.ReadUInt32();
                    break;
                case 30:
                    value.m95 = reader.ReadUInt32();
                    break;
                case 31:
                    value.m100 = reader.ReadUInt32();
                    break;
                case 100:
                {
                    List<StringKeyStringValuePair> extensions = value.extensions ?? new List<StringKeyStringValuePair>();
                    // The tag number is captured so the do-while can consume back-to-back entries
                    // with the same number in one pass. TryReadFieldHeader advances only when the
                    // next header matches, and otherwise leaves that header for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each entry is a length-delimited sub-message. StartSubItem bounds the
                        // reader to it, so the nested Read stops at its end, and EndSubItem
                        // returns the reader to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StringKeyStringValuePair pair = Read((StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensions.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unrecognised field numbers are stored on the object instead of being
                    // dropped, so a writer calling AppendExtensionData can emit them again.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message yields no headers, so the object is built here instead. The method
        // therefore never returns null.
        if (value == null)
        {
            value = new MatchingLookupTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a MatchingOffensiveSkillModifierLookupTO. The exact-type check comes first because
    /// this writer only emits this class's own fields.
    /// </summary>
    private static void Write(MatchingOffensiveSkillModifierLookupTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(MatchingOffensiveSkillModifierLookupTO))
        {
            ThrowUnexpectedSubtype(typeof(MatchingOffensiveSkillModifierLookupTO), value.GetType());
        }
        string id = value.id;
        // Null and empty ids are both skipped, so a reader cannot tell an empty id from an absent
        // one.
        if (!string.IsNullOrEmpty(id))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        uint fromOffensivePower = value.fromOffensivePower;
        // Zero is not written. A reader that never sees field 2 leaves fromOffensivePower at
        // whatever value the new object starts with.
        if (fromOffensivePower != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(fromOffensivePower, writer);
        }
        float modifier = value.modifier;
        // The skipped value here is 0.4, compared exactly. A modifier of 0.4f emits nothing, while
        // 0.41f is written as field 3 in four bytes (Fixed32). A reader that never sees field 3
        // leaves modifier as constructed.
        if (modifier != 0.4f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(modifier, writer);
        }
        List<StringKeyStringValuePair> extensions = value.extensions;
        if (extensions != null)
        {
            // Each pair goes out under its own field 100 header as a length-prefixed sub-message,
            // so the list is encoded as a repeated field. A null list and an empty list both write
            // nothing.
            foreach (StringKeyStringValuePair pair in extensions)
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(pair, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Replays the unknown fields kept by AppendExtensionData during a read, after the known
        // ones.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Same loop shape as the MatchingLookupTO reader, with field 3 read as a 32-bit float to match
    /// the Fixed32 write.
    /// </summary>
    private static MatchingOffensiveSkillModifierLookupTO Read(MatchingOffensiveSkillModifierLookupTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new MatchingOffensiveSkillModifierLookupTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        value.id = id;
                    }
                    break;
                }
                case 2:
                    value.fromOffensivePower = reader.ReadUInt32();
                    break;
                case 3:
                    value.modifier = reader.ReadSingle();
                    break;
                case 100:
                {
                    List<StringKeyStringValuePair> extensions = value.extensions ?? new List<StringKeyStringValuePair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StringKeyStringValuePair pair = Read((StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensions.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new MatchingOffensiveSkillModifierLookupTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a MatchingSkillTransferKLookupTO under the same rules as the offensive-skill writer.
    /// Only the float field and its skipped value differ.
    /// </summary>
    private static void Write(MatchingSkillTransferKLookupTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(MatchingSkillTransferKLookupTO))
        {
            ThrowUnexpectedSubtype(typeof(MatchingSkillTransferKLookupTO), value.GetType());
        }
        string id = value.id;
        if (!string.IsNullOrEmpty(id))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        uint fromOffensivePower = value.fromOffensivePower;
        if (fromOffensivePower != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(fromOffensivePower, writer);
        }
        float skillTransferK = value.skillTransferK;
        // 16 is the omitted value. A skillTransferK of 16 emits nothing, while 12.5 emits field 3
        // as Fixed32. An absent field 3 leaves the reader's object as constructed.
        if (skillTransferK != 16f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(skillTransferK, writer);
        }
        List<StringKeyStringValuePair> extensions = value.extensions;
        if (extensions != null)
        {
            foreach (StringKeyStringValuePair pair in extensions)
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(pair, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reader for the skill-transfer record. Its field 3 is decoded as a float, pairing with the
    /// Fixed32 write above.
    /// </summary>
    private static MatchingSkillTransferKLookupTO Read(MatchingSkillTransferKLookupTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new MatchingSkillTransferKLookupTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        value.id = id;
                    }
                    break;
                }
                case 2:
                    value.fromOffensivePower = reader.ReadUInt32();
                    break;
                case 3:
                    value.skillTransferK = reader.ReadSingle();
                    break;
                case 100:
                {
                    List<StringKeyStringValuePair> extensions = value.extensions ?? new List<StringKeyStringValuePair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StringKeyStringValuePair pair = Read((StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensions.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new MatchingSkillTransferKLookupTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a MatchMakingCampaignMatchTO: two strings and two signed integers, each omitted when
    /// empty or zero, followed by the extension pairs and the stored extension data.
    /// </summary>
    private static void Write(MatchMakingCampaignMatchTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(MatchMakingCampaignMatchTO))
        {
            ThrowUnexpectedSubtype(typeof(MatchMakingCampaignMatchTO), value.GetType());
        }
        string id = value.id;
        if (!string.IsNullOrEmpty(id))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        int attackSuccess = value.attackSuccess;
        if (attackSuccess != 0)
        {
            // SignedVariant uses zigzag encoding. -1 becomes 1 and 1 becomes 2, so small negative
            // values stay one byte instead of the ten bytes a plain varint takes for a negative
            // int.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(attackSuccess, writer);
        }
        string village = value.village;
        if (!string.IsNullOrEmpty(village))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(village, writer);
        }
        int tutorialGroup = value.tutorialGroup;
        if (tutorialGroup != 0)
        {
            // The signed field after village is numbered 5, and the reader below expects that same
            // number.
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(tutorialGroup, writer);
        }
        List<StringKeyStringValuePair> extensions = value.extensions;
        if (extensions != null)
        {
            foreach (StringKeyStringValuePair pair in extensions)
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(pair, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reader for the campaign match record. Both signed fields need a wire-type hint before
    /// decoding.
    /// </summary>
    private static MatchMakingCampaignMatchTO Read(MatchMakingCampaignMatchTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new MatchMakingCampaignMatchTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        value.id = id;
                    }
                    break;
                }
                case 2:
                    // The hint switches the reader to zigzag decoding before ReadInt32. Without
                    // it, a value written as -1 (zigzag 1) would come back as 1.
                    reader.Hint(WireType.SignedVariant);
                    value.attackSuccess = reader.ReadInt32();
                    break;
                case 3:
                {
                    string village = reader.ReadString();
                    if (village != null)
                    {
                        value.village = village;
                    }
                    break;
                }
                case 5:
                    // Same zigzag hint for field 5, which pairs with the SignedVariant write of
                    // tutorialGroup.
                    reader.Hint(WireType.SignedVariant);
                    value.tutorialGroup = reader.ReadInt32();
                    break;
                case 100:
                {
                    List<StringKeyStringValuePair> extensions = value.extensions ?? new List<StringKeyStringValuePair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StringKeyStringValuePair pair = Read((StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensions.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Field 4, or any other unlisted number, lands here and is kept as extension
                    // data.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A campaign match message with no fields still returns a fresh, noted object rather than
        // null.
        if (value == null)
        {
            value = new MatchMakingCampaignMatchTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
