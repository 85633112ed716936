/*
 * Binary protobuf serialization for a few transfer objects, added to the PersistenceSerializer
 * type model as private static Read and Write overloads that C# picks by parameter type.
 * VillageAttributesTO only has a reader here, while AllianceLeagueChangeTO,
 * AllianceProjectDonationNotifcationTO and BatchReq each have a writer and a matching reader. Each
 * Write emits tagged fields in ascending field-number order and leaves out values equal to their
 * default. Each Read loops over field headers in whatever order they arrive and fills a lazily
 * created instance. BatchReq nests a NotificationHandshakesTO message and a repeated list of
 * WolfServiceReq messages, handing them to their own Read and Write overloads inside
 * length-delimited sub-items.
 */
using System.Linq;
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using System.Collections.Generic;


public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills the given instance, or a new one if null, from the reader's current message and
    /// returns it, so calling it with an existing object merges the incoming fields over the values
    /// it already has.
    /// </summary>
    private static com.torvinex.wolf.admin.VillageAttributesTO Read(com.torvinex.wolf.admin.VillageAttributesTO instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop; each header's number picks the target member, and if a number
        // repeats the last value wins, so two field 7 entries carrying 3 and then 5 leave
        // castleLevel at 5.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                // The object is created only when the first field arrives, and NoteObject
                // registers it with the reader straight away; every case repeats this check
                // because any field may come first.
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.defensivePower = source.ReadInt32();
            break;
            case 2:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.defensiveScore = source.ReadInt32();
            break;
            case 3:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                // Fields 3 to 6 are read as single-precision floats, while the neighbouring
                // integer and long fields are read as varints; the writer has to use the same
                // encodings or the values are misread.
                instance.squadPower = source.ReadSingle();
            break;
            case 4:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.troopPower = source.ReadSingle();
            break;
            case 5:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.battleTroopPower = source.ReadSingle();
            break;
            case 6:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.titanPower = source.ReadSingle();
            break;
            case 7:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.castleLevel = source.ReadInt32();
            break;
            case 8:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.lastAttacked = source.ReadInt64();
            break;
            case 9:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.nextAttackTime = source.ReadInt64();
            break;
            case 10:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.goldStorageCap = source.ReadInt32();
            break;
            case 11:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.offensiveRating = source.ReadInt32();
            break;
            case 12:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.defensiveRating = source.ReadInt32();
            break;
            case 13:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                // A null result leaves the member's existing value in place instead of clearing
                // it.
                string queueName = source.ReadString();
                if(queueName != null) instance.queueName = queueName;
            break;
            case 14:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.lastIndexedTime = source.ReadInt64();
            break;
            case 15:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.offensivePower = source.ReadInt32();
            break;
            case 16:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.offensivePowerChange = source.ReadInt32();
            break;
            case 17:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.offensivePowerChangeDate = source.ReadInt64();
            break;
            default:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.admin.VillageAttributesTO();
                    ProtoReader.NoteObject(instance, source);
                }
                // Unlike the other readers here, an unrecognised field number is not discarded but
                // appended to the instance as extension data, so the cast requires
                // VillageAttributesTO to implement IExtensible.
                source.AppendExtensionData((IExtensible)instance);
                break;
        }
        // A message with no fields at all still yields a fresh default object, so the method never
        // returns null.
        if((object)instance == null) {
            instance = new com.torvinex.wolf.admin.VillageAttributesTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the two league numbers as varint fields 1 and 2, each only when it is not zero.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.AllianceLeagueChangeTO instance, ProtoWriter dest)
    {
        // Only the exact type is accepted; an instance of a derived class makes TypeModel throw
        // instead of being written as the base type.
        if((object)instance.GetType() != (object)typeof(com.torvinex.wolf.commands.AllianceLeagueChangeTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.AllianceLeagueChangeTO), instance.GetType());
        {
            int value = (int)(instance.newLeague);
            // A zero value writes nothing, so after a round trip a reader sees the new object's
            // initial value for that member, not an explicit zero.
            if(value != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = (int)(instance.previousLeague);
            if(value != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
    }
    /// <summary>
    /// Same lazy-create and merge pattern as the VillageAttributesTO reader, except that unknown
    /// fields are dropped.
    /// </summary>
    private static com.torvinex.wolf.commands.AllianceLeagueChangeTO Read(com.torvinex.wolf.commands.AllianceLeagueChangeTO instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceLeagueChangeTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.newLeague = source.ReadInt32();
            break;
            case 2:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceLeagueChangeTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.previousLeague = source.ReadInt32();
            break;
            default:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceLeagueChangeTO();
                    ProtoReader.NoteObject(instance, source);
                }
                // SkipField consumes and discards the payload of an unrecognised field, so the
                // loop can continue to the next header.
                source.SkipField();
                break;
        }
        if((object)instance == null) {
            instance = new com.torvinex.wolf.commands.AllianceLeagueChangeTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes up to five fields; the two donation counts are always written, while the strings are
    /// left out when null, and playerName also when empty.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO instance, ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO), instance.GetType());
        {
            string value = (string)(instance.projectTemplateId);
            // Here only null is suppressed, so an empty projectTemplateId or clide is still
            // written as a zero-length string.
            if(value != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            // Unlike the league fields, this count has no zero check, so field 2 is present even
            // when the value is 0; the same holds for field 4.
            int value = (int)(instance.playerDonated64);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        {
            string value = (string)(instance.clide);
            if(value != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            int value = (int)(instance.totalDonated64);
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        {
            string value = (string)(instance.playerName);
            // playerName is also omitted when empty, so an empty name and a null name produce the
            // same bytes.
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
    }
    /// <summary>
    /// Reads the five donation fields back in any order; unknown fields are skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO Read(com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
                    ProtoReader.NoteObject(instance, source);
                }
                string projectTemplateId = source.ReadString();
                // A null result from the reader keeps the current projectTemplateId; the clide and
                // playerName cases below follow the same rule.
                if(projectTemplateId != null) instance.projectTemplateId = projectTemplateId;
            break;
            case 2:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.playerDonated64 = source.ReadInt32();
            break;
            case 3:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
                    ProtoReader.NoteObject(instance, source);
                }
                string clide = source.ReadString();
                if(clide != null) instance.clide = clide;
            break;
            case 4:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.totalDonated64 = source.ReadInt32();
            break;
            case 5:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
                    ProtoReader.NoteObject(instance, source);
                }
                string playerName = source.ReadString();
                if(playerName != null) instance.playerName = playerName;
            break;
            default:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
                    ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
                break;
        }
        if((object)instance == null) {
            instance = new com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the request header fields 1 to 13 and then one field 20 entry per request, each check
    /// keeping the field out of the output when it holds its default.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.BatchReq instance, ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(com.torvinex.wolf.commands.BatchReq)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.BatchReq), instance.GetType());
        {
            string value = (string)(instance.authenticationTicket);
            // Most string fields are skipped when null or empty, so a reader cannot tell those two
            // cases apart.
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            // The long timestamps in fields 2, 7 and 12 are left out when zero and written as
            // varints otherwise.
            long value = (long)(instance.timestamp);
            if(value != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }
        }
        {
            string value = (string)(instance.deviceUUID);
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            // id has no default check, so field 4 is present in every BatchReq written, even when
            // it is 0.
            int value = (int)(instance.id);
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        {
            string value = (string)(instance.cmsVersion);
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            string value = (string)(instance.cmsServerVersion);
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            long value = (long)(instance.lastNotificationsTime);
            if(value != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }
        }
        {
            string value = (string)(instance.cmsLangVersion);
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            string value = (string)(instance.cmsNewsVersion);
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            string value = (string)(instance.language);
            // language is left out when it is null or exactly "en"; after a round trip, "en"
            // therefore comes back as whatever language value a newly constructed BatchReq starts
            // with.
            if(value != null && value != "en")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            string value = (string)(instance.environmentClassifier);
            if(value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            long value = (long)(instance.registrationTimestamp);
            if(value != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }
        }
        {
            // The handshakes object is written only when present, as a length-delimited nested
            // message under field 13.
            global::com.torvinex.wolf.commands.NotificationHandshakesTO value = (global::com.torvinex.wolf.commands.NotificationHandshakesTO)(instance.handshakes);
            if(value != null)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                // StartSubItem opens a length-prefixed region and returns a token; EndSubItem with
                // the same token closes it once the nested Write has finished, so these two calls
                // must stay paired around the nested Write.
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write((com.torvinex.wolf.commands.NotificationHandshakesTO)value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // ToList copies the requests into a new list before enumeration, and a null requests
            // member writes nothing at all.
            global::System.Collections.Generic.List<com.torvinex.wolf.commands.WolfServiceReq> list = (instance.requests)?.ToList();
            if(list != null)
            {
                global::System.Collections.Generic.List<com.torvinex.wolf.commands.WolfServiceReq>.Enumerator en = list.GetEnumerator();
                while(en.MoveNext())
                {
                    // Each element gets its own field 20 header and sub-message, a non-packed
                    // repeated field, so three requests produce three separate field 20 entries.
                    ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
                        Write((global::com.torvinex.wolf.commands.WolfServiceReq)en.Current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    /// <summary>
    /// Reads the request header fields and rebuilds the handshakes object and the requests array;
    /// unknown field numbers are skipped.
    /// </summary>
    private static com.torvinex.wolf.commands.BatchReq Read(com.torvinex.wolf.commands.BatchReq instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string authenticationTicket = source.ReadString();
                if(authenticationTicket != null) instance.authenticationTicket = authenticationTicket;
            break;
            case 2:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.timestamp = source.ReadInt64();
            break;
            case 3:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string deviceUUID = source.ReadString();
                if(deviceUUID != null) instance.deviceUUID = deviceUUID;
            break;
            case 4:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.id = source.ReadInt32();
            break;
            case 5:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string cmsVersion = source.ReadString();
                if(cmsVersion != null) instance.cmsVersion = cmsVersion;
            break;
            case 6:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string cmsServerVersion = source.ReadString();
                if(cmsServerVersion != null) instance.cmsServerVersion = cmsServerVersion;
            break;
            case 7:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.lastNotificationsTime = source.ReadInt64();
            break;
            case 8:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string cmsLangVersion = source.ReadString();
                if(cmsLangVersion != null) instance.cmsLangVersion = cmsLangVersion;
            break;
            case 9:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string cmsNewsVersion = source.ReadString();
                if(cmsNewsVersion != null) instance.cmsNewsVersion = cmsNewsVersion;
            break;
            case 10:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string language = source.ReadString();
                if(language != null) instance.language = language;
            break;
            case 11:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                string environmentClassifier = source.ReadString();
                if(environmentClassifier != null) instance.environmentClassifier = environmentClassifier;
            break;
            case 12:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.registrationTimestamp = source.ReadInt64();
            break;
            case 13:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                // The handshakes payload is read inside its own sub-item, so the nested Read stops
                // at the sub-message's end instead of consuming the rest of the BatchReq.
                SubItemToken handshakesToken = ProtoReader.StartSubItem(source);
                // The current handshakes value is passed as the starting instance for the nested
                // Read.
                com.torvinex.wolf.commands.NotificationHandshakesTO handshakes = Read(instance.handshakes, source);
                ProtoReader.EndSubItem(handshakesToken, source);
                // The result is stored only when not null, so a null result leaves the earlier
                // handshakes object untouched.
                if((object)handshakes != null) instance.handshakes = handshakes;
            break;
            case 20:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                // Existing requests are copied into a list and new items are appended to them, so
                // an instance that already holds 2 requests and then reads 3 entries ends up with
                // 5.
                global::System.Collections.Generic.List<com.torvinex.wolf.commands.WolfServiceReq> list = instance.requests?.ToList() ?? new global::System.Collections.Generic.List<com.torvinex.wolf.commands.WolfServiceReq>();
                // The field number of the current header is saved so the loop below only continues
                // while the following headers carry this same number.
                int read = source.FieldNumber;
                do
                {
                    SubItemToken itemToken = ProtoReader.StartSubItem(source);
                    // Each item is read with a null starting instance, so every element is a newly
                    // created WolfServiceReq, not a merge into an existing one.
                    com.torvinex.wolf.commands.WolfServiceReq item = Read((com.torvinex.wolf.commands.WolfServiceReq)null, source);
                    ProtoReader.EndSubItem(itemToken, source);
                    list.Add(item);
                }
                while(source.TryReadFieldHeader(read)); if (list != null) instance.requests = list.ToArray();
            break;
            default:
                if((object)instance == null) {
                    instance = new com.torvinex.wolf.commands.BatchReq();
                    ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
                break;
        }
        // An empty BatchReq message still produces a new default object, so the caller always
        // receives an instance.
        if((object)instance == null) {
            instance = new com.torvinex.wolf.commands.BatchReq();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
