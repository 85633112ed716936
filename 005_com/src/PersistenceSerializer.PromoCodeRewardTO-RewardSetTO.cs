/*
 * Encodes and decodes three server configuration transfer objects in protocol buffer format: a
 * promo code reward, a recommended league level and a reward set. Each type has a Write that emits
 * its known fields in ascending field number order and then replays stored unknown fields. Each
 * Read loops over field headers and merges into the instance passed in, or into one it creates
 * when the first field arrives. Nested rewards, ranges and string pairs are framed by sub-item
 * tokens and handed to the Write and Read overloads for their own types, which share the same
 * reader or writer as the recursion descends.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Emits id as field 1, the reward as nested field 2, each extension pair as its own field 100
    /// entry, and finally any unknown fields kept from an earlier read.
    /// </summary>
    private static void Write(com.torvinex.wolf.serverconfig.PromoCodeRewardTO value, ProtoWriter writer)
    {
        // Only the exact type is accepted; a runtime subtype is passed with the expected type to
        // ThrowUnexpectedSubtype before any field is written.
        if (((object)value.GetType()) != (typeof(com.torvinex.wolf.serverconfig.PromoCodeRewardTO)))
        {
            ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.PromoCodeRewardTO), value.GetType());
        }
        string id = value.id;
        // Null and empty ids are both omitted, so a reader sees no field 1 in either case and
        // leaves its id as it was.
        if (id != null)
        {
            if (id != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(id, writer);
            }
        }
        com.torvinex.wolf.config.BaseRewardTO reward = value.reward;
        if (reward != null)
        {
            // The header announces a length-delimited value. StartSubItem and EndSubItem must pair
            // around the nested Write so its bytes are framed as that one value.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken rewardToken = ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoWriter.EndSubItem(rewardToken, writer);
        }
        System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = value.extensions;
        if (extensions != null)
        {
            // Every pair gets its own header, so this is a repeated, unpacked field. An empty list
            // writes nothing, the same as null.
            using (System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>.Enumerator enumerator = extensions.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    com.torvinex.wolf.serverconfig.StringKeyStringValuePair pair = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                    SubItemToken pairToken = ProtoWriter.StartSubItem(pair, writer);
                    Write(pair, writer);
                    ProtoWriter.EndSubItem(pairToken, writer);
                }
            }
        }
        // Written last, so unknown fields captured by Read are re-emitted after the known ones.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads until ReadFieldHeader returns zero, which is the end of this message or sub-item. A
    /// supplied value is merged into; otherwise an instance is created the first time any field
    /// arrives.
    /// </summary>
    private static com.torvinex.wolf.serverconfig.PromoCodeRewardTO Read(com.torvinex.wolf.serverconfig.PromoCodeRewardTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // NoteObject registers the new instance with the reader immediately after
                    // construction, before any of its fields are read.
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.PromoCodeRewardTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // A null from ReadString leaves the current id untouched.
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        value.id = id;
                    }
                    continue;
                case 2:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.PromoCodeRewardTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // The existing reward is passed in, so a repeated field 2 merges into it
                    // instead of replacing it. A null result keeps the old reference.
                    com.torvinex.wolf.config.BaseRewardTO existingReward = value.reward;
                    SubItemToken rewardToken = ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.config.BaseRewardTO reward = Read(existingReward, reader);
                    ProtoReader.EndSubItem(rewardToken, reader);
                    if (reward != null)
                    {
                        value.reward = reward;
                    }
                    continue;
                case 100:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.PromoCodeRewardTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    global::System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = value.extensions;
                    if (extensions == null)
                    {
                        extensions = new System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
                    }
                    // The current field number is captured so TryReadFieldHeader consumes only
                    // directly following headers with that same number. For example, headers 100,
                    // 100, 1 read two pairs here and leave field 1 to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> target = extensions;
                        SubItemToken pairToken = ProtoReader.StartSubItem(reader);
                        // Each element is read starting from null, so every entry becomes a new
                        // object and is never merged into an earlier one.
                        com.torvinex.wolf.serverconfig.StringKeyStringValuePair pair = Read((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(pairToken, reader);
                        target.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.PromoCodeRewardTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Unrecognised fields are kept on the object so the AppendExtensionData call
                    // in Write can emit them again.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields at all still yields a new instance, so this method never
        // returns null.
        if (((object)value) == null)
        {
            value = new com.torvinex.wolf.serverconfig.PromoCodeRewardTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the power range as nested field 1 and the league as varint field 2, each only when it
    /// is set.
    /// </summary>
    private static void Write(com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO value, ProtoWriter writer)
    {
        if (((object)value.GetType()) != (typeof(com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO)))
        {
            ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO), value.GetType());
        }
        com.torvinex.wolf.serverconfig.IntRangeTO range = value.playerPowerRange;
        if (range != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(range, writer);
            Write(range, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        uint league = value.allianceLeague;
        // Zero is skipped. A league of 3 writes header 2 and then varint 3, while 0 writes
        // nothing, and a reader then keeps whatever league it already had.
        if (league != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(league, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO Read(com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // The existing range is passed in so its fields are merged; a null result
                    // leaves the current range in place.
                    com.torvinex.wolf.serverconfig.IntRangeTO existingRange = value.playerPowerRange;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.serverconfig.IntRangeTO range = Read(existingRange, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (range != null)
                    {
                        value.playerPowerRange = range;
                    }
                    continue;
                case 2:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Assigned with no check, so when field 2 occurs twice the later value wins.
                    value.allianceLeague = reader.ReadUInt32();
                    continue;
                default:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Unknown fields are stored on the object for the matching AppendExtensionData
                    // call in Write.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message still produces an instance rather than null.
        if (((object)value) == null)
        {
            value = new com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same layout as the promo code reward, except that field 2 is repeated: each reward is
    /// written as its own nested field 2 entry, in list order.
    /// </summary>
    private static void Write(com.torvinex.wolf.serverconfig.RewardSetTO value, ProtoWriter writer)
    {
        if (((object)value.GetType()) != (typeof(com.torvinex.wolf.serverconfig.RewardSetTO)))
        {
            ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.RewardSetTO), value.GetType());
        }
        string id = value.id;
        if (id != null)
        {
            // As for the promo code id, null and empty both omit field 1.
            if (id != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(id, writer);
            }
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> rewards;
        rewards = value.rewards;
        if (rewards != null)
        {
            using (System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO>.Enumerator rewardEnumerator = rewards.GetEnumerator())
            {
                while (rewardEnumerator.MoveNext())
                {
                    com.torvinex.wolf.config.BaseRewardTO reward = rewardEnumerator.Current;
                    // One header per element; two rewards produce two separate field 2 entries,
                    // each with its own length-delimited body.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
                    Write(reward, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = value.extensions;
        if (extensions != null)
        {
            using (global::System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>.Enumerator extensionEnumerator = extensions.GetEnumerator())
            {
                while (extensionEnumerator.MoveNext())
                {
                    com.torvinex.wolf.serverconfig.StringKeyStringValuePair pair = extensionEnumerator.Current;
                    // Extension pairs use field 100, after every reward entry has been written.
                    ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(pair, writer);
                    Write(pair, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes field by field with the same lazy creation and merge rules as the promo code reward,
    /// except that field 2 fills a list of rewards.
    /// </summary>
    private static com.torvinex.wolf.serverconfig.RewardSetTO Read(com.torvinex.wolf.serverconfig.RewardSetTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RewardSetTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        value.id = id;
                    }
                    continue;
                case 2:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RewardSetTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> rewards = value.rewards;
                    if (rewards == null)
                    {
                        rewards = new global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO>();
                    }
                    // A run of consecutive field 2 entries is consumed in one pass. If field 2
                    // appears again after some other field, this case is re-entered and starts
                    // from value.rewards again.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> rewardTarget = rewards;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each reward starts from null, so list elements never share or merge
                        // state.
                        com.torvinex.wolf.config.BaseRewardTO reward = Read((com.torvinex.wolf.config.BaseRewardTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        rewardTarget.Add(reward);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                case 100:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RewardSetTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    global::System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = value.extensions;
                    if (extensions == null)
                    {
                        extensions = new System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
                    }
                    // The variable declared in case 2 is reused, and it is reset here to the
                    // current field number before this loop.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensionTarget = extensions;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each pair is read into a fresh object, in stream order.
                        com.torvinex.wolf.serverconfig.StringKeyStringValuePair pair = Read((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensionTarget.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (((object)value) == null)
                    {
                        value = new com.torvinex.wolf.serverconfig.RewardSetTO();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Fields other than 1, 2 and 100 are preserved so they can round-trip through
                    // Write.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // Guarantees a non-null result even when the reader held no fields for this object.
        if (((object)value) == null)
        {
            value = new com.torvinex.wolf.serverconfig.RewardSetTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
