using System.Linq;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Writes one WolfServiceReq as a protobuf message body into dest. The caller writes the field
    /// header and length prefix for this message; this method writes only its fields. Fields go out
    /// in ascending field-number order, which keeps the output in canonical protobuf order. Every
    /// field number here is part of the wire contract with the server. Renumbering a field, or
    /// changing its wire type, makes the server read the bytes as a different field or fail to
    /// parse them.
    /// </summary>
    static void Write(com.torvinex.wolf.commands.WolfServiceReq obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact WolfServiceReq type is accepted, and a subclass instance throws before
        // any byte is written. This writer knows only the members declared on WolfServiceReq. A
        // derived type's extra state would otherwise be dropped without any sign.
        if (obj.GetType() != typeof(com.torvinex.wolf.commands.WolfServiceReq)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.WolfServiceReq), obj.GetType());
        int num;
        if(true)
        {
            // The id is always written, even when it is zero, so field 1 appears in every request
            // this method produces. Any int value is valid, and negative ids still encode as
            // ten-byte varints under WriteInt32.
            num = obj.id;
            // Field 1 uses the varint wire type, so the header is the single byte (1 << 3) | 0 =
            // 0x08.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRepType val = obj.type;
            // A type of _NONE writes nothing at all, neither header nor value, so the reader sees
            // field 2 as absent rather than set.
            if (val != com.torvinex.wolf.commands.ReqRepType.UnknownReqRepType)
            {
                // The header is written before the switch validates the value. If the value is
                // rejected below, dest already holds this header with no value after it, and the
                // exception leaves the output unfinished.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                // Only the numeric values listed here are accepted on the wire. Values missing
                // from the list (6, 13, 20, 21, 28, 32, 42 and 62 through 66) fall to the default
                // branch and throw. So does anything below 0 or above 104, including values cast
                // into the enum that have no named member. Adding a ReqRepType member is not
                // enough to send it: its number must also be added to this case list, or every
                // request that uses it throws here.
                switch ((int)val)
                {
                    case 0: case 1: case 2: case 3: case 4: case 5:
                    case 7: case 8: case 9: case 10: case 11: case 12:
                    case 14: case 15: case 16: case 17: case 18: case 19:
                    case 22: case 23: case 24: case 25: case 26: case 27:
                    case 29: case 30: case 31:
                    case 33: case 34: case 35: case 36: case 37: case 38: case 39: case 40: case 41:
                    case 43: case 44: case 45: case 46: case 47: case 48: case 49: case 50:
                    case 51: case 52: case 53: case 54: case 55: case 56: case 57: case 58: case 59: case 60: case 61:
                    case 67: case 68: case 69: case 70: case 71: case 72: case 73: case 74: case 75: case 76:
                    case 77: case 78: case 79: case 80: case 81: case 82: case 83: case 84: case 85: case 86:
                    case 87: case 88: case 89: case 90: case 91: case 92: case 93: case 94: case 95: case 96:
                    case 97: case 98: case 99: case 100: case 101: case 102: case 103: case 104:
                        // The enum is sent as its underlying int in varint form, so the number
                        // assigned to each ReqRepType member is what the server receives.
                        // Reordering or renumbering enum members changes the wire meaning.
                        ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
                    // ThrowEnumException raises an exception through protobuf-net that names the
                    // rejected value. Nothing after this field is written for the current request.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
        }
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        if(true)
        {
            // A null preResources list and an empty one produce identical output: no field 3 at
            // all. The server cannot tell the two apart.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> val = obj.preResources?.ToList();
            if (val != null)
            {
                global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> col = val;
                // Each element gets its own field 3 header, in list order. Message-typed repeated
                // fields cannot use packed encoding, so three resources produce three separate
                // length-delimited records. The list must not change while it is being enumerated,
                // or the foreach throws partway through and leaves a partial message in dest.
                foreach (global::com.torvinex.wolf.config.ResourceTO item in col)
                {
                    // The String wire type (2) marks a length-delimited record, which is how
                    // protobuf carries embedded messages. For field 3 the header byte is (3 << 3)
                    // | 2 = 0x1A.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix of the nested ResourceTO.
                    // The token it returns must be handed to the matching EndSubItem, which fills
                    // in the length once the nested bytes are known. An exception between the two
                    // calls leaves an unfinished length prefix in dest.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // This resolves to the Write overload for ResourceTO. It writes only the
                    // nested fields; the header and length prefix around them come from this
                    // method.
                    Write(item, dest);
                    // Closing the sub-item here, before the next element's header, is required.
                    // Nested records must not overlap, and each EndSubItem closes the most recent
                    // open StartSubItem.
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
#endif
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        if(true)
        {
            // postResources follows the same rules as preResources but uses field 4. Keeping the
            // two field numbers distinct is what lets the server tell the before and after
            // snapshots apart, since both lists carry the same ResourceTO type.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> val = obj.postResources?.ToList();
            if (val != null)
            {
                global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> col = val;
                foreach (global::com.torvinex.wolf.config.ResourceTO item in col)
                {
                    // The header byte for field 4 with wire type 2 is (4 << 3) | 2 = 0x22.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
#endif
        if(true)
        {
            // updatedStates is written as repeated field 5, one length-delimited StatTO record per
            // element. A null list or an empty list writes nothing.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.model.StatTO> val = obj.updatedStates?.ToList();
            if (val != null)
            {
                global::System.Collections.Generic.List<global::com.torvinex.wolf.model.StatTO> col = val;
                foreach (com.torvinex.wolf.model.StatTO item in col)
                {
                    // The header byte for field 5 with wire type 2 is (5 << 3) | 2 = 0x2A.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        if(true)
        {
            // From here to the end, each block writes one optional action message. A null member
            // is skipped entirely. A non-null member is written as a length-delimited record under
            // its own field number, even if the message has no fields set, in which case it
            // encodes as a header followed by a zero length.
            global::com.torvinex.wolf.commands.ReqGetCMS val;
            // Each action is tested on its own. If a caller sets more than one action member,
            // every one of them is written, in field-number order. The server then receives all of
            // them in a single request.
            if ((val = obj.reqGetCMS) != null)
            {
                // Field 50 sits apart from the action block that starts at 100. Because numbers
                // from 16 upward take a two-byte header, 50 costs the same header size as the
                // fields in the hundreds. Its header is (50 << 3) | 2 = 402, which encodes as the
                // bytes 0x92 0x03.
                ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                // Here the sub-item token is named val2 rather than token. The pairing rule is
                // unchanged: it must reach EndSubItem for this same nested message.
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSync val;
            if ((val = obj.reqSync) != null)
            {
                // Field 100 opens the range that carries the request's action. Its header is (100
                // << 3) | 2 = 802, which is the two-byte varint 0x A2 0x06.
                ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqFindPlayerToAttack val;
            if ((val = obj.findPlayerToAttack) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqEditVillage val;
            if ((val = obj.editVillage) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(102, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSaveBattle val;
            if ((val = obj.reqSaveBattle) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(103, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqAttackMe val;
            if ((val = obj.attackMe) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(104, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqBuyBuilding val;
            if ((val = obj.buyBuilding) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(105, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpgradeBuilding val;
            if ((val = obj.upgradeBuilding) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(106, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqFinishBuilding val;
            if ((val = obj.finishBuilding) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(107, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
#if SERIALIZER_011_SHAPES // built WolfServiceReq has no updateProfileExtra
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateProfileExtra val;
            if ((val = obj.updateProfileExtra) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(108, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
#endif
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqPayToSkipBuilding val;
#if SERIALIZER_011_SHAPES // built ReqPayToSkipBuilding is a raksha item, not a protobuf-net type
            if ((val = obj.payToSkipBuilding) != null)
            {
                // Field numbers in this range are not contiguous: 109, 116, 117, 124, 128 and 138
                // are never written by this method. The numbers that are written must match the
                // server's schema exactly, because the field number alone tells the server which
                // action type to parse.
                ProtoBuf.ProtoWriter.WriteFieldHeader(110, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqBuyResource val;
            if ((val = obj.buyResource) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(111, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqHarvestResource val;
            if ((val = obj.harvestResource) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(112, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSendChat val;
            if ((val = obj.sendChat) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(113, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqGetChat val;
            if ((val = obj.getChat) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(114, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqPoll val;
            if ((val = obj.poll) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(115, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqHarvestStones val;
            if ((val = obj.harvestStones) != null)
            {
                // Fields 116 and 117 are skipped, so after poll (115) the next field written is
                // harvestStones at 118.
                ProtoBuf.ProtoWriter.WriteFieldHeader(118, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpgradeTitan val;
            if ((val = obj.upgradeTitan) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(119, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqReconcileAttacks val;
            if ((val = obj.reconcileAttacks) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(120, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqFetchVillageLayout val;
            if ((val = obj.fetchVillageLayout) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(121, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqClaimReward val;
            if ((val = obj.claimReward) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(122, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqCreateAlliance val;
            if ((val = obj.createAlliance) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(123, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqLeaveAlliance val;
            if ((val = obj.leaveAlliance) != null)
            {
                // Field 124 is not written, so after createAlliance (123) the next field is
                // leaveAlliance at 125.
                ProtoBuf.ProtoWriter.WriteFieldHeader(125, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqGetAllianceMembers val;
            if ((val = obj.getAllianceMembers) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(126, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqFindAlliance val;
            if ((val = obj.findAlliance) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(127, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqChangeRole val;
            if ((val = obj.changeRole) != null)
            {
                // Field 128 is not written, so after findAlliance (127) the next field is
                // changeRole at 129.
                ProtoBuf.ProtoWriter.WriteFieldHeader(129, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqKickMember val;
            if ((val = obj.kickMember) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(130, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSyncAllianceMembership val;
            if ((val = obj.syncAllianceMembership) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(131, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqContributeToAllianceProject val;
            if ((val = obj.contributeToAllianceProject) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(132, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqGetAllianceProjects val;
            if ((val = obj.getAllianceProjects) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(133, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStartContest val;
            if ((val = obj.startContest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(134, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqNudgeContest val;
#if SERIALIZER_011_SHAPES // built ReqNudgeContest is a raksha item, not a protobuf-net type
            if ((val = obj.nudgeContest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(135, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqGetWarProgress val;
            if ((val = obj.getWarProgress) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(136, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqAttackContestNode val;
            if ((val = obj.attackContestNode) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(137, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqChallengeToContest val;
            if ((val = obj.challengeToContest) != null)
            {
                // Field 138 is not written, so after attackContestNode (137) the next field is
                // challengeToContest at 139.
                ProtoBuf.ProtoWriter.WriteFieldHeader(139, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqClaimChest val;
            if ((val = obj.claimChest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(140, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqLeaderboardDashboard val;
            if ((val = obj.leaderboardDashboard) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(141, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqReplay val;
            if ((val = obj.replay) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(142, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqLeaderboard val;
            if ((val = obj.leaderboard) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(143, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSetPersonalFlag val;
            if ((val = obj.setPersonalFlag) != null)
            {
                // Field numbers above 127 still fit in a two-byte header. For example, field 144
                // gives (144 << 3) | 2 = 1154, which encodes as 0x82 0x09. Headers only grow to
                // three bytes at field 2048.
                ProtoBuf.ProtoWriter.WriteFieldHeader(144, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSetAllianceFlag val;
            if ((val = obj.setAllianceFlag) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(145, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqVisitPlayer val;
            if ((val = obj.visitPlayer) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(146, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory val;
            if ((val = obj.allianceContestHistory) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(147, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqNameVillage val;
            if ((val = obj.reqNameVillage) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(148, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqPayToSkipContest val;
#if SERIALIZER_011_SHAPES // built ReqPayToSkipContest is a raksha item, not a protobuf-net type
            if ((val = obj.payToSkipContest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(149, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSelectAdvisor val;
            if ((val = obj.selectAdvisor) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(150, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqOnlineStatus val;
#if SERIALIZER_011_SHAPES // built ReqOnlineStatus is a raksha item, not a protobuf-net type
            if ((val = obj.onlineStatus) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(151, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqCompleteQuest val;
            if ((val = obj.completeQuest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(152, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRegisterDevice val;
            if ((val = obj.registerDevice) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(153, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateAllianceSettings val;
            if ((val = obj.updateAllianceSettings) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(154, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRequestMembership val;
            if ((val = obj.requestMembership) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(155, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqClaimMembership val;
            if ((val = obj.claimMembership) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(156, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqApproveMembership val;
            if ((val = obj.approveMembership) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(157, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqBuyChest val;
            if ((val = obj.buyChest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(158, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqPayForBattle val;
#if SERIALIZER_011_SHAPES // built ReqPayForBattle is a raksha item, not a protobuf-net type
            if ((val = obj.payForBattle) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(159, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqCancelWaitingContest val;
            if ((val = obj.cancelWaitingContest) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(160, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqChargeBuilding val;
            if ((val = obj.chargeBuilding) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(161, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSetAllianceName val;
            if ((val = obj.setAllianceName) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(162, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqReconcileEliteStage val;
            if ((val = obj.reconcileEliteStage) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(163, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqChangeBuilding val;
            if ((val = obj.changeBuilding) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(164, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpgradeTroop val;
            if ((val = obj.upgradeTroop) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(165, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStartPurchase val;
            if ((val = obj.startPurchase) != null)
            {
                // startPurchase (166) and consumePurchase (167) are separate fields. Setting both
                // on one request writes both records, start first, because of the ascending field
                // order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(166, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqConsumePurchase val;
            if ((val = obj.consumePurchase) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(167, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqFreeTopup val;
            if ((val = obj.freeTopup) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(168, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqFinishTroop val;
            if ((val = obj.finishTroop) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(169, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqPayToSkipTroop val;
#if SERIALIZER_011_SHAPES // built ReqPayToSkipTroop is a raksha item, not a protobuf-net type
            if ((val = obj.payToSkipTroop) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(170, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStartCampaignBattle val;
            if ((val = obj.startCampaignBattle) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(171, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSaveCampaignBattle val;
            if ((val = obj.saveCampaignBattle) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(172, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines val;
            if ((val = obj.setInAppPurchaseTimelines) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(173, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStashReward val;
            if ((val = obj.stashReward) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(174, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqConsumeInventory val;
            if ((val = obj.consumeInventory) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(175, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqPayToSkipProjectDonation val;
#if SERIALIZER_011_SHAPES // built ReqPayToSkipProjectDonation is a raksha item, not a protobuf-net type
            if ((val = obj.payToSkipProjectDonation) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(176, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
#endif
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqEnhanceTitan val;
            if ((val = obj.enhanceTitan) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(177, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateRoosters val;
            if ((val = obj.updateRoosters) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(178, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqReportOffence val;
            if ((val = obj.reportOffence) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(179, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations val;
            if ((val = obj.getAllianceRecommendations) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(180, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRecordOngoingBattleStart val;
            if ((val = obj.recordOngoingBattleStart) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(181, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRecordOngoingBattleInput val;
            if ((val = obj.recordOngoingBattleInput) != null)
            {
                // recordOngoingBattleStart (181) and recordOngoingBattleInput (182) are likewise
                // separate fields. When both are set, the start record precedes the input record
                // in the output.
                ProtoBuf.ProtoWriter.WriteFieldHeader(182, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRequestTroopDonation val;
            if ((val = obj.requestTroopDonation) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(183, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqDonateTroop val;
            if ((val = obj.donateTroop) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(184, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqRedeemPromoCode val;
            if ((val = obj.redeemPromoCode) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(185, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateAdviserTitan val;
            if ((val = obj.updateAdviserTitan) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(186, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup val;
            if ((val = obj.updatePreviousBattleSetup) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(187, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateDisabledNotifications val;
            if ((val = obj.updateDisabledNotifications) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(188, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateSwitches val;
            if ((val = obj.updateSwitches) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(189, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes val;
            if ((val = obj.updatePushNotificationTimes) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(190, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqUpdateRateGame val;
            if ((val = obj.updateRateGame) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(191, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStartKingdomLeague val;
            if ((val = obj.startKingdomLeague) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(192, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStartPersonalTournament val;
            if ((val = obj.startPersonalTournament) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(193, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqStartEliteMode val;
            if ((val = obj.startEliteMode) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(194, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        if(true)
        {
            global::com.torvinex.wolf.commands.ReqClaimLoginReward val;
            if ((val = obj.claimLoginReward) != null)
            {
                // claimLoginReward at 195 is the highest field number this method writes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(195, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
            }
        }
        // Extension data comes last, after every known field. Any fields held by obj's extension
        // storage, such as unknown fields kept from an earlier deserialization, are re-emitted
        // unchanged. This lets a round-trip through this type keep fields it does not itself
        // declare. This call must remain after the known fields to keep the ascending order for
        // everything this method writes itself.
#if SERIALIZER_011_SHAPES // built WolfServiceReq is a raksha item, not IExtensible: it holds no extension data
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
#endif
    }
}
