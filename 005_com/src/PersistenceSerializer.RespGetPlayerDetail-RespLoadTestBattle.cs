/*
 * Converts admin response messages to and from the protobuf wire format by hand, with a static
 * Write and Read overload per message type on the partial serializer. Read loops over field
 * headers until the reader reports none left and switches on the field number. It creates the
 * target object on first use when null was passed in, and moves unrecognised fields into the
 * object's extension data. Repeated fields are read as a run of length-delimited sub-messages,
 * each built by the element type's own Read overload. Write checks the exact runtime type, emits
 * known fields in ascending number, then replays stored extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills obj, or a new RespGetPlayerDetail when obj is null, from the reader's current message.
    /// Fields are applied as they arrive, so a number that appears twice is applied twice.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetPlayerDetail Read(com.torvinex.wolf.admin.RespGetPlayerDetail obj, ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which is
        // what stops this loop inside a nested read.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Declared outside the switch so every case can share one token for the bounds of its
            // sub-message.
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case 1:
                    {
                        // Each case creates and registers the object before touching it, so a null
                        // obj handed in is never dereferenced, whichever field comes first.
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                        // The current player is handed to the nested Read, and its result replaces
                        // the field only when it is not null.
                        var val = obj.player;
                        // StartSubItem confines the reader to this sub-message's bytes until
                        // EndSubItem, so the nested Read stops at the sub-message end and not at
                        // the end of the outer message.
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read(val, source);
                        ProtoReader.EndSubItem(token, source);
                        if (newVal != null) obj.player = newVal;
                        break;
                    }
                // Repeated field 2, read as a run of consecutive sub-messages with the same
                // number.
                case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l2 = obj.battleAttackLog;
                    if (l2 == null) l2 = new List<com.torvinex.wolf.model.BattleResultTO>();

                    // The run's field number is kept so the loop continues only while the next
                    // header has that same number. For example, three consecutive field-2 headers
                    // add three items in one pass, and a field-2 entry that arrives after some
                    // other field re-enters this case.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l2;
                        token = ProtoReader.StartSubItem(source);
                        // Passing null makes each entry a fresh BattleResultTO instead of a merge
                        // into an earlier one.
                        var newVal = Read((com.torvinex.wolf.model.BattleResultTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        // Items are appended in wire order, so list order matches the order of
                        // entries in the stream.
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // Field 3 follows the same run pattern as field 2, filling the defence log.
                case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l6 = obj.battleDefenceLog;
                    if (l6 == null) l6 = new List<com.torvinex.wolf.model.BattleResultTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l6;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.model.BattleResultTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // There is no case for field 4, so that number falls through to default and is
                // stored as extension data. Field 5 collects rewards using the run pattern.
                case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l10 = obj.rewards;
                    if (l10 == null) l10 = new List<com.torvinex.wolf.commands.RewardTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l10;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.commands.RewardTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // Field 6 collects alliance project donations, one sub-message per entry.
                case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l17 = obj.projectDonations;
                    if (l17 == null) l17 = new List<com.torvinex.wolf.model.AllianceProjectDonationTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l17;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.model.AllianceProjectDonationTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // Field 7 collects offence records, one sub-message per entry.
                case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l20 = obj.playerOffences;
                    if (l20 == null) l20 = new List<com.torvinex.wolf.admin.PlayerOffenceTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l20;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.admin.PlayerOffenceTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // Field 8 collects redeemed promo codes, one sub-message per entry.
                case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l24 = obj.redeemedPromoCodes;
                    if (l24 == null) l24 = new List<com.torvinex.wolf.admin.RedeemedPromoCodeTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l24;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.admin.RedeemedPromoCodeTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // Fields 9 and 10 both hold ContestTO entries but fill separate lists, selected
                // only by field number.
                case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l28 = obj.contests;
                    if (l28 == null) l28 = new List<com.torvinex.wolf.model.ContestTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l28;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.model.ContestTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                case 10:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    var l31 = obj.pastContests;
                    if (l31 == null) l31 = new List<com.torvinex.wolf.model.ContestTO>();

					fieldNumber = source.FieldNumber;
                    do
                    {
                        var oldVal = l31;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read((com.torvinex.wolf.model.ContestTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        oldVal.Add(newVal);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                // Field 11 follows the same rule as player: the existing value goes to the nested
                // Read, and a non-null result replaces it.
                case 11:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                        var val = obj.villageAttributes;
                        token = ProtoReader.StartSubItem(source);
                        var newVal = Read(val, source);
                        ProtoReader.EndSubItem(token, source);
                        if (newVal != null) obj.villageAttributes = newVal;
                        break;
                    }
                // Unknown field numbers are not discarded. They are copied into the object's
                // extension store, so a later Write can emit them again.
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still yields a new instance with its default field values, never null.
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetPlayerDetail(), source);
        return obj;
    }

    /// <summary>
    /// Writes each ContestTO in contests as its own field-3 sub-message in list order. A null or
    /// empty list writes no field at all.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetRecentContests obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. An instance of a derived class throws instead of being
        // written under this contract.
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.RespGetRecentContests)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetRecentContests), obj.GetType());
        {
            var list = obj.contests;
            if (list != null) foreach (var item in list)
                {
                    // WireType.String is the length-delimited wire type, used here for a nested
                    // message rather than text.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    // StartSubItem and EndSubItem wrap the nested Write so the item's bytes are
                    // framed as one length-delimited field.
                    var token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
        }
        // Unknown fields kept during Read are written after all known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Uses the same loop as the player detail reader, with repeated field 3 as its only known
    /// field.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetRecentContests Read(com.torvinex.wolf.admin.RespGetRecentContests obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetRecentContests(), source);
                        var list = obj.contests;
                        if (list == null) list = new List<com.torvinex.wolf.model.ContestTO>();

						// Consecutive field-3 headers are consumed here; a later, separated run
						// comes back through this case.
						int fieldNumber = source.FieldNumber;
                        do
                        {
                            var oldVal = list;
                            var token = ProtoReader.StartSubItem(source);
                            var newVal = Read((com.torvinex.wolf.model.ContestTO)null, source);
                            ProtoReader.EndSubItem(token, source);
                            oldVal.Add(newVal);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetRecentContests(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetRecentContests(), source);
        return obj;
    }

    /// <summary>
    /// Writes the five version strings as fields 1 to 5 in that order, skipping each one that is
    /// null or empty.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetVersions obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.RespGetVersions)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetVersions), obj.GetType());
        {
            var val = obj.minIOSVersion;
            // An empty string is not written. After a round trip, "" therefore comes back as null,
            // because the reader never sees the field and leaves the member at its default.
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            var val = obj.latestIOSVersion;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            var val = obj.minAndroidVersion;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            var val = obj.latestAndroidVersion;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            var val = obj.reviewVersion;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Each string field overwrites its member when it arrives, so if a number appears twice the
    /// later value wins.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetVersions Read(com.torvinex.wolf.admin.RespGetVersions obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
                        // The null check keeps the member's current value if ReadString produces
                        // null.
                        var val = source.ReadString();
                        if (val != null) obj.minIOSVersion = val;
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
                        var val = source.ReadString();
                        if (val != null) obj.latestIOSVersion = val;
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
                        var val = source.ReadString();
                        if (val != null) obj.minAndroidVersion = val;
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
                        var val = source.ReadString();
                        if (val != null) obj.latestAndroidVersion = val;
                        break;
                    }
                case 5:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
                        var val = source.ReadString();
                        if (val != null) obj.reviewVersion = val;
                        break;
                    }
                // Any number other than 1 to 5 goes to extension data, as in the other readers.
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGetVersions(), source);
        return obj;
    }

    /// <summary>
    /// Writes rewardId as field 1 only when it has text, then any stored extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGiveReward obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.RespGiveReward)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGiveReward), obj.GetType());
        {
            var val = obj.rewardId;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 into rewardId. Every other number is kept as extension data, and an empty
    /// message yields a new instance with rewardId null.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGiveReward Read(com.torvinex.wolf.admin.RespGiveReward obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGiveReward(), source);
                        var val = source.ReadString();
                        if (val != null) obj.rewardId = val;
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGiveReward(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespGiveReward(), source);
        return obj;
    }

    /// <summary>
    /// Each entry in files goes out as a separate field-1 sub-message, in list order.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespListPromoCodeFiles obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.RespListPromoCodeFiles)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespListPromoCodeFiles), obj.GetType());
        {
            var list = obj.files;
            if (list != null) foreach (var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Collects field-1 entries as PromoCodeFileInfoTO items in wire order, each read into a fresh
    /// instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespListPromoCodeFiles Read(com.torvinex.wolf.admin.RespListPromoCodeFiles obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespListPromoCodeFiles(), source);
                        var list = obj.files;
                        if (list == null) list = new List<com.torvinex.wolf.admin.PromoCodeFileInfoTO>();

						int fieldNumber = source.FieldNumber;
                        do
                        {
                            var oldVal = list;
                            var token = ProtoReader.StartSubItem(source);
                            var newVal = Read((com.torvinex.wolf.admin.PromoCodeFileInfoTO)null, source);
                            ProtoReader.EndSubItem(token, source);
                            oldVal.Add(newVal);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespListPromoCodeFiles(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespListPromoCodeFiles(), source);
        return obj;
    }

    /// <summary>
    /// Each entry in promoCodes goes out as a separate field-1 sub-message, in list order.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespListPromoCodes obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.RespListPromoCodes)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespListPromoCodes), obj.GetType());
        {
            var list = obj.promoCodes;
            if (list != null) foreach (var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    var token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Collects field-1 entries as PromoCodeTO items in wire order, each read into a fresh
    /// instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespListPromoCodes Read(com.torvinex.wolf.admin.RespListPromoCodes obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespListPromoCodes(), source);
                        var list = obj.promoCodes;
                        if (list == null) list = new List<com.torvinex.wolf.admin.PromoCodeTO>();

						int fieldNumber = source.FieldNumber;
                        do
                        {
                            var oldVal = list;
                            var token = ProtoReader.StartSubItem(source);
                            var newVal = Read((com.torvinex.wolf.admin.PromoCodeTO)null, source);
                            ProtoReader.EndSubItem(token, source);
                            oldVal.Add(newVal);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespListPromoCodes(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespListPromoCodes(), source);
        return obj;
    }

    /// <summary>
    /// Writes battleResult as nested field 2 and villageLayout as field 3, each only when it is not
    /// null.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespLoadTestBattle obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.RespLoadTestBattle)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespLoadTestBattle), obj.GetType());
        {
            var val = obj.battleResult;
            if (val != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            var val = obj.villageLayout;
            if (val != null)
            {
                // Unlike battleResult, field 3 is written as a single length-prefixed block of
                // bytes instead of through the sub-item calls.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // The built VillageLayout is a raksha item: its own protobuf bytes are the nested message.
                ProtoWriter.WriteBytes(val.ToBytes(), dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 2 through the nested message reader and field 3 as raw bytes. Every other number
    /// is kept as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespLoadTestBattle Read(com.torvinex.wolf.admin.RespLoadTestBattle obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLoadTestBattle(), source);
                        var val = obj.battleResult;
                        token = ProtoReader.StartSubItem(source);
                        // The existing battleResult goes to the nested Read, and a non-null result
                        // replaces it.
                        var newVal = Read(val, source);
                        ProtoReader.EndSubItem(token, source);
                        if (newVal != null) obj.battleResult = newVal;
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLoadTestBattle(), source);
                        // AppendBytes with null copies the whole length-delimited payload into a
                        // new array, which is then parsed as a VillageLayout. Each occurrence of
                        // field 3 replaces the previous value instead of merging with it.
                        obj.villageLayout = global::raksha.ProtoItem.FromBytes<global::com.torvinex.wolf.config.VillageLayout>(ProtoReader.AppendBytes(null, source));
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLoadTestBattle(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLoadTestBattle(), source);
        return obj;
    }

}
