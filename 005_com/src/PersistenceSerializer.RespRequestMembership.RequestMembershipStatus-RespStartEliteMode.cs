using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Maps the wire integer for RequestMembershipStatus onto the enum one case at a time, so the
    /// wire numbers 0 to 7 are fixed here and do not follow the enum's own numeric values.
    /// Renumbering a case changes what existing peers mean by each status.
    /// </summary>
    private static com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus Read(com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus value, ProtoReader source)
    {
        com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus result = default(com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus);
        int key =  source.ReadInt32();
        switch (key)
        {
            case 0: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unknown; break;
            case 1: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Ok; break;
            case 2: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Full; break;
            case 3: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.TooManyRequests; break;
            case 4: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Empty; break;
            case 5: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Closed; break;
            case 6: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused2; break;
            case 7: result = com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused3; break;
            // Any integer outside 0 to 7, negative ones included, throws instead of being cast
            // through. An unknown status from a newer peer fails the whole read rather than
            // arriving as an undefined enum value.
            default: source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus), key); break;
        }
        return result;
    }

    /// <summary>
    /// This reply declares no fields of its own. Everything written comes from extension data
    /// captured when the object was read.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespRequestTroopDonation obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass would carry members this writer does not
        // know, so it throws instead of silently dropping them.
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespRequestTroopDonation))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespRequestTroopDonation), obj.GetType());
        }
        // Re-emits fields that an earlier Read did not recognise, so a read-then-write round trip
        // keeps them. It comes last, after any known fields.
    }

    /// <summary>
    /// Every field in this message is unknown to the model, so each one is stored as extension data
    /// rather than discarded.
    /// </summary>
    private static com.torvinex.wolf.commands.RespRequestTroopDonation Read(com.torvinex.wolf.commands.RespRequestTroopDonation obj, ProtoReader source)
    {
        int fieldNumber;
        // A header of 0 marks the end of the message or of the enclosing sub-item, which ends the
        // loop.
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The object is created only on the first field, so a caller-supplied instance is
            // filled in place rather than replaced.
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespRequestTroopDonation newobj = new com.torvinex.wolf.commands.RespRequestTroopDonation();
                // Registers the new instance with the reader before any of its fields are
                // consumed. Reference tracking can then resolve a later occurrence to this same
                // object.
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        // An empty message still produces an instance, so this method never returns null.
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespRequestTroopDonation newobj = new com.torvinex.wolf.commands.RespRequestTroopDonation();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    /// <summary>
    /// Like RespRequestTroopDonation, this carries only extension data, and writing it rejects
    /// subtypes.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespSaveBattle obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSaveBattle))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSaveBattle), obj.GetType());
        }
    }

    /// <summary>
    /// Like RespRequestTroopDonation, every field read is kept as extension data, and an empty
    /// message still yields an instance.
    /// </summary>
    private static com.torvinex.wolf.commands.RespSaveBattle Read(com.torvinex.wolf.commands.RespSaveBattle obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSaveBattle newobj = new com.torvinex.wolf.commands.RespSaveBattle();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSaveBattle newobj = new com.torvinex.wolf.commands.RespSaveBattle();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespSaveCampaignBattle obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSaveCampaignBattle))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSaveCampaignBattle), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespSaveCampaignBattle Read(com.torvinex.wolf.commands.RespSaveCampaignBattle obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSaveCampaignBattle newobj = new com.torvinex.wolf.commands.RespSaveCampaignBattle();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSaveCampaignBattle newobj = new com.torvinex.wolf.commands.RespSaveCampaignBattle();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespSelectAdvisor obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSelectAdvisor))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSelectAdvisor), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespSelectAdvisor Read(com.torvinex.wolf.commands.RespSelectAdvisor obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSelectAdvisor newobj = new com.torvinex.wolf.commands.RespSelectAdvisor();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSelectAdvisor newobj = new com.torvinex.wolf.commands.RespSelectAdvisor();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespSendChat obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSendChat))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSendChat), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespSendChat Read(com.torvinex.wolf.commands.RespSendChat obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSendChat newobj = new com.torvinex.wolf.commands.RespSendChat();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSendChat newobj = new com.torvinex.wolf.commands.RespSendChat();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespSetAllianceFlag obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSetAllianceFlag))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSetAllianceFlag), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespSetAllianceFlag Read(com.torvinex.wolf.commands.RespSetAllianceFlag obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSetAllianceFlag newobj = new com.torvinex.wolf.commands.RespSetAllianceFlag();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSetAllianceFlag newobj = new com.torvinex.wolf.commands.RespSetAllianceFlag();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespSetAllianceName obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSetAllianceName))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSetAllianceName), obj.GetType());
        }
        com.torvinex.wolf.commands.SetNameResult enumVal = obj.result;
        // Field 1 is written on every call, even for OK, which maps to 0. A reader therefore
        // always sees an explicit result. For ALREADY_USED the bytes are 08 02: header (1 << 3) |
        // 0 = 0x08, then varint 2.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (enumVal)
        {
            // These wire numbers must stay identical to the cases in the matching Read below. A
            // value written here that Read does not list makes the reply unreadable.
            case com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult: ProtoWriter.WriteInt32((int)0, dest); break;
            case com.torvinex.wolf.commands.SetNameResult.NameChangeOk: ProtoWriter.WriteInt32((int)1, dest); break;
            case com.torvinex.wolf.commands.SetNameResult.NoPermissionsToChangeName: ProtoWriter.WriteInt32((int)2, dest); break;
            case com.torvinex.wolf.commands.SetNameResult.NoNameChangesAvailable: ProtoWriter.WriteInt32((int)3, dest); break;
            // An enum value with no case here, such as one cast from an unlisted integer, throws
            // before any number follows the header already written. The output is then incomplete.
            default: ProtoWriter.ThrowEnumException(dest, enumVal); break;
        }
    }

    private static com.torvinex.wolf.commands.RespSetAllianceName Read(com.torvinex.wolf.commands.RespSetAllianceName obj, ProtoReader source)
    {
        int fieldNumber;
        // Declared outside the loop, so if field 1 appears more than once the last occurrence is
        // what gets stored.
        com.torvinex.wolf.commands.SetNameResult value = default(com.torvinex.wolf.commands.SetNameResult);
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespSetAllianceName newobj = new com.torvinex.wolf.commands.RespSetAllianceName();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        com.torvinex.wolf.commands.RespSetAllianceName typedObj = obj;
                        int key =  source.ReadInt32();
                        switch (key)
                        {
                            case 0: value = com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult; break;
                            case 1: value = com.torvinex.wolf.commands.SetNameResult.NameChangeOk; break;
                            case 2: value = com.torvinex.wolf.commands.SetNameResult.NoPermissionsToChangeName; break;
                            case 3: value = com.torvinex.wolf.commands.SetNameResult.NoNameChangesAvailable; break;
                            default: source.ThrowEnumException(typeof(com.torvinex.wolf.commands.SetNameResult), key); break;
                        }
                        // Assigned only when field 1 is present. A message without field 1 leaves
                        // result as the constructor set it.
                        typedObj.result = value;
                    }
                    break;
                // Field numbers other than 1 are kept as extension data so they survive being
                // written out again.
                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespSetAllianceName newobj = new com.torvinex.wolf.commands.RespSetAllianceName();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        source.SkipField();
                    }
                    break;
            }
        }
        // A message with no fields at all yields a new instance with no result set, never null.
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSetAllianceName newobj = new com.torvinex.wolf.commands.RespSetAllianceName();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    /// <summary>
    /// This reply has no declared fields, so the purchase timelines it is named for travel, if at
    /// all, only as extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines Read(com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines newobj = new com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines newobj = new com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespSetPersonalFlag obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespSetPersonalFlag))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespSetPersonalFlag), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespSetPersonalFlag Read(com.torvinex.wolf.commands.RespSetPersonalFlag obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespSetPersonalFlag newobj = new com.torvinex.wolf.commands.RespSetPersonalFlag();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespSetPersonalFlag newobj = new com.torvinex.wolf.commands.RespSetPersonalFlag();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespStartCampaignBattle obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespStartCampaignBattle))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespStartCampaignBattle), obj.GetType());
        }
    }

    private static com.torvinex.wolf.commands.RespStartCampaignBattle Read(com.torvinex.wolf.commands.RespStartCampaignBattle obj, ProtoReader source)
    {
        int fieldNumber;
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.commands.RespStartCampaignBattle newobj = new com.torvinex.wolf.commands.RespStartCampaignBattle();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.SkipField();
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespStartCampaignBattle newobj = new com.torvinex.wolf.commands.RespStartCampaignBattle();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    private static void Write(com.torvinex.wolf.commands.RespStartContest obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespStartContest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespStartContest), obj.GetType());
        }
        com.torvinex.wolf.commands.StartStatus enumVal = obj.status;
        // Status always goes out first as field 1. NOT_ENOUGH_GEMS, for example, becomes 08 02.
        // The reader accepts fields in any order, so this order matters only for byte-for-byte
        // output.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (enumVal)
        {
            case com.torvinex.wolf.commands.StartStatus.UnknownStartStatus: ProtoWriter.WriteInt32((int)0, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Ok: ProtoWriter.WriteInt32((int)1, dest); break;
            case com.torvinex.wolf.commands.StartStatus.AlreadyStarted: ProtoWriter.WriteInt32((int)2, dest); break;
            case com.torvinex.wolf.commands.StartStatus.NotAllowed: ProtoWriter.WriteInt32((int)3, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unavailable: ProtoWriter.WriteInt32((int)4, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unused5: ProtoWriter.WriteInt32((int)5, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unused6: ProtoWriter.WriteInt32((int)6, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, enumVal); break;
        }
        // Contest is optional. When it is null, field 2 is left out entirely and a reader keeps
        // whatever contest its object already holds.
        com.torvinex.wolf.model.ContestTO typedObj = obj.contest;
        if (typedObj != null)
        {
            // Field 2 is length-delimited, so its header byte is (2 << 3) | 2 = 0x12, followed by
            // the nested message's length and then its bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem must stay paired around the nested Write. EndSubItem is
            // what completes the length prefix for field 2.
            SubItemToken token = ProtoWriter.StartSubItem((object)typedObj, dest);
            Write((com.torvinex.wolf.model.ContestTO)typedObj, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Field 1 is the status and field 2 the nested contest. Anything else is kept as extension
    /// data.
    /// </summary>
    private static com.torvinex.wolf.commands.RespStartContest Read(com.torvinex.wolf.commands.RespStartContest obj, ProtoReader source)
    {
        int fieldNumber;
        // Shared across repeated occurrences of field 1. Only the last status read is kept.
        com.torvinex.wolf.commands.StartStatus value = default(com.torvinex.wolf.commands.StartStatus);
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespStartContest newobj = new com.torvinex.wolf.commands.RespStartContest();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        com.torvinex.wolf.commands.RespStartContest typedObj = obj;
                        int key =  source.ReadInt32();
                        switch (key)
                        {
                            case 0: value = com.torvinex.wolf.commands.StartStatus.UnknownStartStatus; break;
                            case 1: value = com.torvinex.wolf.commands.StartStatus.Ok; break;
                            case 2: value = com.torvinex.wolf.commands.StartStatus.AlreadyStarted; break;
                            case 3: value = com.torvinex.wolf.commands.StartStatus.NotAllowed; break;
                            case 4: value = com.torvinex.wolf.commands.StartStatus.Unavailable; break;
                            case 5: value = com.torvinex.wolf.commands.StartStatus.Unused5; break;
                            case 6: value = com.torvinex.wolf.commands.StartStatus.Unused6; break;
                            default: source.ThrowEnumException(typeof(com.torvinex.wolf.commands.StartStatus), key); break;
                        }
                        typedObj.status = value;
                    }
                    break;
                case 2:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespStartContest newobj = new com.torvinex.wolf.commands.RespStartContest();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        com.torvinex.wolf.commands.RespStartContest typedObj = obj;
                        // The existing contest, if any, is passed in so the nested Read merges
                        // into it. A second field 2 in the same message adds to the first one
                        // instead of replacing it.
                        com.torvinex.wolf.model.ContestTO field = obj.contest;
                        // The token bounds the nested Read to the length prefix of field 2.
                        // EndSubItem must pair with it, or the outer loop resumes at the wrong
                        // byte.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.model.ContestTO newItem = Read(field, source);
                        ProtoReader.EndSubItem(token, source);
                        // A null result leaves the previous contest in place rather than clearing
                        // it.
                        if (newItem != null) typedObj.contest = newItem;
                    }
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespStartContest newobj = new com.torvinex.wolf.commands.RespStartContest();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        source.SkipField();
                    }
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespStartContest newobj = new com.torvinex.wolf.commands.RespStartContest();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    /// <summary>
    /// Uses the same wire layout as RespStartContest: status as field 1 with the same 0 to 6
    /// numbering, and an optional ContestTO as field 2.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespStartEliteMode obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespStartEliteMode))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespStartEliteMode), obj.GetType());
        }
        com.torvinex.wolf.commands.StartStatus enumVal = obj.status;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (enumVal)
        {
            case com.torvinex.wolf.commands.StartStatus.UnknownStartStatus: ProtoWriter.WriteInt32((int)0, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Ok: ProtoWriter.WriteInt32((int)1, dest); break;
            case com.torvinex.wolf.commands.StartStatus.AlreadyStarted: ProtoWriter.WriteInt32((int)2, dest); break;
            case com.torvinex.wolf.commands.StartStatus.NotAllowed: ProtoWriter.WriteInt32((int)3, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unavailable: ProtoWriter.WriteInt32((int)4, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unused5: ProtoWriter.WriteInt32((int)5, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unused6: ProtoWriter.WriteInt32((int)6, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, enumVal); break;
        }
        com.torvinex.wolf.model.ContestTO typedObj = obj.contest;
        if (typedObj != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)typedObj, dest);
            Write((com.torvinex.wolf.model.ContestTO)typedObj, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Uses the same field handling as the RespStartContest Read. A second field 2 merges into the
    /// existing contest.
    /// </summary>
    private static com.torvinex.wolf.commands.RespStartEliteMode Read(com.torvinex.wolf.commands.RespStartEliteMode obj, ProtoReader source)
    {
        int fieldNumber;
        com.torvinex.wolf.commands.StartStatus value = default(com.torvinex.wolf.commands.StartStatus);
        while (( fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespStartEliteMode newobj = new com.torvinex.wolf.commands.RespStartEliteMode();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        com.torvinex.wolf.commands.RespStartEliteMode typedObj = obj;
                        int key =  source.ReadInt32();
                        switch (key)
                        {
                            case 0: value = com.torvinex.wolf.commands.StartStatus.UnknownStartStatus; break;
                            case 1: value = com.torvinex.wolf.commands.StartStatus.Ok; break;
                            case 2: value = com.torvinex.wolf.commands.StartStatus.AlreadyStarted; break;
                            case 3: value = com.torvinex.wolf.commands.StartStatus.NotAllowed; break;
                            case 4: value = com.torvinex.wolf.commands.StartStatus.Unavailable; break;
                            case 5: value = com.torvinex.wolf.commands.StartStatus.Unused5; break;
                            case 6: value = com.torvinex.wolf.commands.StartStatus.Unused6; break;
                            default: source.ThrowEnumException(typeof(com.torvinex.wolf.commands.StartStatus), key); break;
                        }
                        typedObj.status = value;
                    }
                    break;
                case 2:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespStartEliteMode newobj = new com.torvinex.wolf.commands.RespStartEliteMode();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        com.torvinex.wolf.commands.RespStartEliteMode typedObj = obj;
                        com.torvinex.wolf.model.ContestTO field = obj.contest;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.model.ContestTO newItem = Read(field, source);
                        ProtoReader.EndSubItem(token, source);
                        if (newItem != null) typedObj.contest = newItem;
                    }
                    break;
                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.commands.RespStartEliteMode newobj = new com.torvinex.wolf.commands.RespStartEliteMode();
                            ProtoReader.NoteObject(newobj, source);
                            obj = newobj;
                        }
                        source.SkipField();
                    }
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.commands.RespStartEliteMode newobj = new com.torvinex.wolf.commands.RespStartEliteMode();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
#if WOLF_REPEATED_PIECE // repeat of Write(RespStartKingdomLeague) in PersistenceSerializer.RespSync-RespStartKingdomLeague.cs, which keeps it beside its Read
    /// <summary>
    /// Uses the same layout as RespStartContest and RespStartEliteMode. These three must keep the
    /// same StartStatus numbering, because each one maps it separately.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespStartKingdomLeague obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespStartKingdomLeague))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespStartKingdomLeague), obj.GetType());
        }
        com.torvinex.wolf.commands.StartStatus enumVal = obj.status;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (enumVal)
        {
            case com.torvinex.wolf.commands.StartStatus.UnknownStartStatus: ProtoWriter.WriteInt32((int)0, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Ok: ProtoWriter.WriteInt32((int)1, dest); break;
            case com.torvinex.wolf.commands.StartStatus.AlreadyStarted: ProtoWriter.WriteInt32((int)2, dest); break;
            case com.torvinex.wolf.commands.StartStatus.NotAllowed: ProtoWriter.WriteInt32((int)3, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unavailable: ProtoWriter.WriteInt32((int)4, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unused5: ProtoWriter.WriteInt32((int)5, dest); break;
            case com.torvinex.wolf.commands.StartStatus.Unused6: ProtoWriter.WriteInt32((int)6, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, enumVal); break;
        }
        com.torvinex.wolf.model.ContestTO typedObj = obj.contest;
        if (typedObj != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)typedObj, dest);
            Write((com.torvinex.wolf.model.ContestTO)typedObj, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }
#endif
}
