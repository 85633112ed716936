using System.Linq;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;



public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Reads one WolfServiceReq message from the reader, field by field, until the current message
    /// or sub-item ends. If the caller passes an existing value, fields are merged into it. If it
    /// passes null, an instance is created on the first field seen. The method never returns null:
    /// an empty message still yields a new, default-filled instance.
    /// </summary>
    static com.torvinex.wolf.commands.WolfServiceReq Read(com.torvinex.wolf.commands.WolfServiceReq value, ProtoReader source)
    {
        // Declared outside the loop so a single slot holds the decoded request type. Each valid
        // occurrence of field 2 overwrites it before it is stored, so when field 2 repeats, the
        // last valid code wins.
        com.torvinex.wolf.commands.ReqRepType tmp173 = default(com.torvinex.wolf.commands.ReqRepType);
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
        // sub-item, which stops the loop. Field numbers not matched below go to the default branch
        // as extension data.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        // Every branch repeats this lazy creation, so the object exists before its
                        // first field is written. NoteObject registers the new instance with the
                        // reader so reference tracking can resolve it. Creation must come first,
                        // because the registration needs the instance.
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        // A scalar field: if field 1 appears more than once, the later value
                        // replaces the earlier one.
                        value.id = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq1 = value;
                        // The wire carries a raw int32. It is mapped through an explicit table
                        // rather than a cast, so only listed codes become ReqRepType values. The
                        // codes have gaps; any code not listed, including negative ones, falls
                        // through to the default branch and is rejected.
                        int num1 = source.ReadInt32();
                        switch (num1)
                        {
                            // Code 0 maps to reqPlayerCreate, so a zero on the wire is a real
                            // request type, not an "unset" marker.
                            case 0:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UnknownReqRepType;
                                    break;
                                }
                            case 1:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.Batch;
                                    break;
                                }
                            case 2:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.Sync;
                                    break;
                                }
                            case 3:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.FindPlayerToAttack;
                                    break;
                                }
                            case 4:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetCMS;
                                    break;
                                }
                            case 5:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.EditVillage;
                                    break;
                                }
                            // Code 6 has no case, so a message carrying it is rejected by the
                            // default branch.
                            case 7:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SaveBattle;
                                    break;
                                }
                            case 8:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.AttackMe;
                                    break;
                                }
                            case 9:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.BuyBuilding;
                                    break;
                                }
                            case 10:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpgradeBuilding;
                                    break;
                                }
                            case 11:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.FinishBuilding;
                                    break;
                                }
#if SERIALIZER_011_SHAPES // wire 12 is a gap in the built ReqRepType (no member to read it into)
                            case 12:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.reqPlayerQueryDenormalisedVillageState;
                                    break;
                                }
#endif
                            // Code 13 has no case and is rejected.
                            case 14:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.PayToSkipBuilding;
                                    break;
                                }
                            case 15:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.BuyResource;
                                    break;
                                }
                            case 16:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.HarvestResource;
                                    break;
                                }
                            case 17:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SendChat;
                                    break;
                                }
                            case 18:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetChat;
                                    break;
                                }
                            case 19:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.Poll;
                                    break;
                                }
                            // Codes 20 and 21 have no case and are rejected.
                            case 22:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.HarvestStones;
                                    break;
                                }
                            case 23:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpgradeTitan;
                                    break;
                                }
                            case 24:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ReconcileAttacks;
                                    break;
                                }
                            case 25:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.FetchVillageLayout;
                                    break;
                                }
                            case 26:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ClaimReward;
                                    break;
                                }
                            case 27:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.CreateAlliance;
                                    break;
                                }
                            case 29:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.LeaveAlliance;
                                    break;
                                }
                            // Code 28 has no case and is rejected.
                            case 30:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetAllianceMembers;
                                    break;
                                }
                            case 31:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.FindAlliance;
                                    break;
                                }
                            // Code 32 has no case and is rejected.
                            case 33:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ChangeRole;
                                    break;
                                }
                            case 34:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.KickMember;
                                    break;
                                }
                            case 35:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SyncAllianceMembership;
                                    break;
                                }
                            case 36:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ContributeToAllianceProject;
                                    break;
                                }
                            case 37:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetAllianceProjects;
                                    break;
                                }
                            case 38:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StartContest;
                                    break;
                                }
                            case 39:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.NudgeContest;
                                    break;
                                }
                            case 40:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetWarProgress;
                                    break;
                                }
                            case 41:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.AttackContestNode;
                                    break;
                                }
                            case 43:
                                {
                                    // Code 42 has no case and is rejected.
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ChallengeToContest;
                                    break;
                                }
                            case 44:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ClaimChest;
                                    break;
                                }
                            case 45:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.LeaderboardDashboard;
                                    break;
                                }
                            case 46:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.Replay;
                                    break;
                                }
                            case 47:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.Leaderboard;
                                    break;
                                }
                            case 48:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SetPersonalFlag;
                                    break;
                                }
                            case 49:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SetAllianceFlag;
                                    break;
                                }
                            case 50:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.VisitPlayer;
                                    break;
                                }
                            case 51:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetAllianceContestHistory;
                                    break;
                                }
                            case 52:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.NameVillage;
                                    break;
                                }
                            case 53:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.PayToSkipContest;
                                    break;
                                }
                            case 54:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SelectAdvisor;
                                    break;
                                }
                            case 55:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.OnlineStatus;
                                    break;
                                }
                            case 56:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.CompleteQuest;
                                    break;
                                }
                            case 57:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.RegisterDevice;
                                    break;
                                }
                            case 58:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdateAllianceSettings;
                                    break;
                                }
                            case 59:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.RequestMembership;
                                    break;
                                }
                            case 60:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ClaimMembership;
                                    break;
                                }
                            case 61:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ApproveMembership;
                                    break;
                                }
                            // Codes 62 through 66 have no case and are rejected.
                            case 67:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.BuyChest;
                                    break;
                                }
                            case 68:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.PayForBattle;
                                    break;
                                }
                            case 69:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.CancelWaitingContest;
                                    break;
                                }
                            case 70:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ChargeBuilding;
                                    break;
                                }
                            case 71:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SetAllianceName;
                                    break;
                                }
                            case 72:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ReconcileEliteStage;
                                    break;
                                }
                            case 73:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ChangeBuilding;
                                    break;
                                }
                            case 74:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpgradeTroop;
                                    break;
                                }
                            case 75:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StartPurchase;
                                    break;
                                }
                            case 76:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ConsumePurchase;
                                    break;
                                }
                            case 77:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.FreeTopup;
                                    break;
                                }
                            case 78:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.FinishTroop;
                                    break;
                                }
                            case 79:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.PayToSkipTroop;
                                    break;
                                }
                            case 80:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StartCampaignBattle;
                                    break;
                                }
                            case 81:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SaveCampaignBattle;
                                    break;
                                }
                            case 82:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.SetInAppPurchaseTimelines;
                                    break;
                                }
                            case 83:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StashReward;
                                    break;
                                }
                            case 84:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ConsumeInventory;
                                    break;
                                }
                            case 85:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.PayToSkipProjectDonation;
                                    break;
                                }
                            case 86:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.EnhanceTitan;
                                    break;
                                }
                            case 87:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdateRoosters;
                                    break;
                                }
                            case 88:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ReportOffence;
                                    break;
                                }
                            case 89:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.GetAllianceRecommendations;
                                    break;
                                }
                            case 90:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.RecordOngoingBattleStart;
                                    break;
                                }
                            case 91:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.RecordOngoingBattleInput;
                                    break;
                                }
                            case 92:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.RequestTroopDonation;
                                    break;
                                }
                            case 93:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.DonateTroop;
                                    break;
                                }
                            case 94:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.RedeemPromoCode;
                                    break;
                                }
                            case 95:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdateAdviserTitan;
                                    break;
                                }
                            case 96:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdatePreviousBattleSetup;
                                    break;
                                }
                            case 97:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdateDisabledNotifications;
                                    break;
                                }
                            case 98:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdateSwitches;
                                    break;
                                }
                            case 99:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdatePushNotificationTimes;
                                    break;
                                }
                            case 100:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.UpdateRateGame;
                                    break;
                                }
                            case 101:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StartKingdomLeague;
                                    break;
                                }
                            case 102:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StartPersonalTournament;
                                    break;
                                }
                            case 103:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.StartEliteMode;
                                    break;
                                }
                            case 104:
                                {
                                    tmp173 = com.torvinex.wolf.commands.ReqRepType.ClaimLoginReward;
                                    break;
                                }
                            default:
                                {
                                    // This throws, so an unknown code aborts the whole read. It is
                                    // not kept as extension data, and the type field is never set
                                    // from it.
                                    source.ThrowEnumException(typeof(com.torvinex.wolf.commands.ReqRepType), num1);
                                    break;
                                }
                        }
                        // This is only reached after a listed code was matched, so the stored type
                        // is always one of the mapped enum members.
                        wolfServiceReq1.type = tmp173;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
                case 3:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        // Resource items decoded here are added to this list. When the message
                        // already held items, the new ones are appended rather than replacing
                        // them.
                        List<com.torvinex.wolf.config.ResourceTO> list2 = value.preResources?.ToList();
                        if (list2 == null) list2 = new List<com.torvinex.wolf.config.ResourceTO>();
                        // Remembers this field number so that consecutive repeats of the same
                        // field can be read in one pass. For example, three field-3 entries in a
                        // row are all consumed by the loop below.
                        int num2 = source.FieldNumber;
                        do
                        {
                            List<com.torvinex.wolf.config.ResourceTO> list1 = list2;
                            // Each element is a length-delimited sub-message. The start/end token
                            // pair limits the nested Read to that element's bytes and checks that
                            // it consumed them exactly.
                            SubItemToken token1 = ProtoReader.StartSubItem(source);
                            // Passing null means each element is decoded into a fresh ResourceTO,
                            // never merged into an existing one.
                            com.torvinex.wolf.config.ResourceTO resourceTO1 = Read((com.torvinex.wolf.config.ResourceTO)null, source);
                            ProtoReader.EndSubItem(token1, source);
                            list1.Add(resourceTO1);
                        } while (source.TryReadFieldHeader(num2));
                        if (list2 != null) value.preResources = list2.ToArray();
                        continue;
                    }
#endif
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
                case 4:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        // Same pattern as field 3, but for the resource list after the action.
                        // Repeated elements are appended in wire order.
                        List<com.torvinex.wolf.config.ResourceTO> list4 = value.postResources?.ToList();
                        if (list4 == null) list4 = new List<com.torvinex.wolf.config.ResourceTO>();
                        int num2 = source.FieldNumber;
                        do
                        {
                            List<com.torvinex.wolf.config.ResourceTO> list3 = list4;
                            SubItemToken token1 = ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.config.ResourceTO resourceTO1 = Read((com.torvinex.wolf.config.ResourceTO)null, source);
                            ProtoReader.EndSubItem(token1, source);
                            list3.Add(resourceTO1);
                        } while (source.TryReadFieldHeader(num2));
                        if (list4 != null) value.postResources = list4.ToArray();
                        continue;
                    }
#endif
                case 5:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        // Same repeated-element pattern for StatTO entries.
                        List<com.torvinex.wolf.model.StatTO> list6 = value.updatedStates?.ToList();
                        if (list6 == null) list6 = new List<com.torvinex.wolf.model.StatTO>();
                        int num2 = source.FieldNumber;
                        do
                        {
                            List<com.torvinex.wolf.model.StatTO> list5 = list6;
                            SubItemToken token1 = ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.model.StatTO statTO1 = Read((com.torvinex.wolf.model.StatTO)null, source);
                            ProtoReader.EndSubItem(token1, source);
                            list5.Add(statTO1);
                        } while (source.TryReadFieldHeader(num2));
                        if (list6 != null) value.updatedStates = list6.ToArray();
                        continue;
                    }
                // Field numbers 6 through 49 and 51 through 99 have no case here, so they are kept
                // as extension data.
                case 50:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq3 = value;
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        // The existing sub-object is passed in, so when this field appears more
                        // than once, later occurrences merge into the first rather than replacing
                        // it.
                        com.torvinex.wolf.commands.ReqGetCMS reqGetCMS1 = Read(value.reqGetCMS, source);
                        ProtoReader.EndSubItem(token2, source);
                        // The nested Read returns an instance even when the sub-message is empty.
                        // This guard therefore only keeps a null result from overwriting an
                        // existing value.
                        if (reqGetCMS1 != null)
                            wolfServiceReq3.reqGetCMS = reqGetCMS1;
                        continue;
                    }
                // Fields 100 and up each carry one action-specific payload. Every one uses the
                // same merge-into-existing pattern as field 50. The reader does not check that the
                // payload matches the type field, and it allows several payloads in one message.
                case 100:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq5 = value;
                        SubItemToken token3 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSync reqSync1 = Read(value.reqSync, source);
                        ProtoReader.EndSubItem(token3, source);
                        if (reqSync1 != null)
                            wolfServiceReq5.reqSync = reqSync1;
                        continue;
                    }
                case 101:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq7 = value;
                        SubItemToken token4 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqFindPlayerToAttack reqFindPlayerToAttack1 = Read(value.findPlayerToAttack, source);
                        ProtoReader.EndSubItem(token4, source);
                        if (reqFindPlayerToAttack1 != null)
                            wolfServiceReq7.findPlayerToAttack = reqFindPlayerToAttack1;
                        continue;
                    }
                case 102:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq9 = value;
                        SubItemToken token5 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqEditVillage reqEditVillage1 = Read(value.editVillage, source);
                        ProtoReader.EndSubItem(token5, source);
                        if (reqEditVillage1 != null)
                            wolfServiceReq9.editVillage = reqEditVillage1;
                        continue;
                    }
                case 103:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq11 = value;
                        SubItemToken token6 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSaveBattle reqSaveBattle1 = Read(value.reqSaveBattle, source);
                        ProtoReader.EndSubItem(token6, source);
                        if (reqSaveBattle1 != null)
                            wolfServiceReq11.reqSaveBattle = reqSaveBattle1;
                        continue;
                    }
                case 104:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq13 = value;
                        SubItemToken token7 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqAttackMe reqAttackMe1 = Read(value.attackMe, source);
                        ProtoReader.EndSubItem(token7, source);
                        if (reqAttackMe1 != null)
                            wolfServiceReq13.attackMe = reqAttackMe1;
                        continue;
                    }
                case 105:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq15 = value;
                        SubItemToken token8 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqBuyBuilding reqBuyBuilding1 = Read(value.buyBuilding, source);
                        ProtoReader.EndSubItem(token8, source);
                        if (reqBuyBuilding1 != null)
                            wolfServiceReq15.buyBuilding = reqBuyBuilding1;
                        continue;
                    }
                case 106:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq17 = value;
                        SubItemToken token9 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpgradeBuilding reqUpgradeBuilding1 = Read(value.upgradeBuilding, source);
                        ProtoReader.EndSubItem(token9, source);
                        if (reqUpgradeBuilding1 != null)
                            wolfServiceReq17.upgradeBuilding = reqUpgradeBuilding1;
                        continue;
                    }
                case 107:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq19 = value;
                        SubItemToken token10 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqFinishBuilding reqFinishBuilding1 = Read(value.finishBuilding, source);
                        ProtoReader.EndSubItem(token10, source);
                        if (reqFinishBuilding1 != null)
                            wolfServiceReq19.finishBuilding = reqFinishBuilding1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built WolfServiceReq has no updateProfileExtra
                case 108:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq21 = value;
                        SubItemToken token11 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateProfileExtra reqUpdateProfileExtra1 = Read(value.updateProfileExtra, source);
                        ProtoReader.EndSubItem(token11, source);
                        if (reqUpdateProfileExtra1 != null)
                            wolfServiceReq21.updateProfileExtra = reqUpdateProfileExtra1;
                        continue;
                    }
#endif
                // Field 109 has no case, so it is kept as extension data.
#if SERIALIZER_011_SHAPES // built ReqPayToSkipBuilding is a raksha item, not a protobuf-net type
                case 110:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq23 = value;
                        SubItemToken token12 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqPayToSkipBuilding reqPayToSkipBuilding1 = Read(value.payToSkipBuilding, source);
                        ProtoReader.EndSubItem(token12, source);
                        if (reqPayToSkipBuilding1 != null)
                            wolfServiceReq23.payToSkipBuilding = reqPayToSkipBuilding1;
                        continue;
                    }
#endif
                case 111:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq25 = value;
                        SubItemToken token13 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqBuyResource reqBuyResource1 = Read(value.buyResource, source);
                        ProtoReader.EndSubItem(token13, source);
                        if (reqBuyResource1 != null)
                            wolfServiceReq25.buyResource = reqBuyResource1;
                        continue;
                    }
                case 112:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq27 = value;
                        SubItemToken token14 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqHarvestResource reqHarvestResource1 = Read(value.harvestResource, source);
                        ProtoReader.EndSubItem(token14, source);
                        if (reqHarvestResource1 != null)
                            wolfServiceReq27.harvestResource = reqHarvestResource1;
                        continue;
                    }
                case 113:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq29 = value;
                        SubItemToken token15 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSendChat reqSendChat1 = Read(value.sendChat, source);
                        ProtoReader.EndSubItem(token15, source);
                        if (reqSendChat1 != null)
                            wolfServiceReq29.sendChat = reqSendChat1;
                        continue;
                    }
                case 114:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq31 = value;
                        SubItemToken token16 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqGetChat reqGetChat1 = Read(value.getChat, source);
                        ProtoReader.EndSubItem(token16, source);
                        if (reqGetChat1 != null)
                            wolfServiceReq31.getChat = reqGetChat1;
                        continue;
                    }
                case 115:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq33 = value;
                        SubItemToken token17 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqPoll reqPoll1 = Read(value.poll, source);
                        ProtoReader.EndSubItem(token17, source);
                        if (reqPoll1 != null)
                            wolfServiceReq33.poll = reqPoll1;
                        continue;
                    }
                // Fields 116 and 117 have no case, so they are kept as extension data.
                case 118:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq35 = value;
                        SubItemToken token18 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqHarvestStones reqHarvestStones1 = Read(value.harvestStones, source);
                        ProtoReader.EndSubItem(token18, source);
                        if (reqHarvestStones1 != null)
                            wolfServiceReq35.harvestStones = reqHarvestStones1;
                        continue;
                    }
                case 119:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq37 = value;
                        SubItemToken token19 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpgradeTitan reqUpgradeTitan1 = Read(value.upgradeTitan, source);
                        ProtoReader.EndSubItem(token19, source);
                        if (reqUpgradeTitan1 != null)
                            wolfServiceReq37.upgradeTitan = reqUpgradeTitan1;
                        continue;
                    }
                case 120:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq39 = value;
                        SubItemToken token20 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqReconcileAttacks reqReconcileAttacks1 = Read(value.reconcileAttacks, source);
                        ProtoReader.EndSubItem(token20, source);
                        if (reqReconcileAttacks1 != null)
                            wolfServiceReq39.reconcileAttacks = reqReconcileAttacks1;
                        continue;
                    }
                case 121:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq41 = value;
                        SubItemToken token21 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqFetchVillageLayout reqFetchVillageLayout1 = Read(value.fetchVillageLayout, source);
                        ProtoReader.EndSubItem(token21, source);
                        if (reqFetchVillageLayout1 != null)
                            wolfServiceReq41.fetchVillageLayout = reqFetchVillageLayout1;
                        continue;
                    }
                case 122:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq43 = value;
                        SubItemToken token22 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqClaimReward reqClaimReward1 = Read(value.claimReward, source);
                        ProtoReader.EndSubItem(token22, source);
                        if (reqClaimReward1 != null)
                            wolfServiceReq43.claimReward = reqClaimReward1;
                        continue;
                    }
                case 123:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq45 = value;
                        SubItemToken token23 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqCreateAlliance reqCreateAlliance1 = Read(value.createAlliance, source);
                        ProtoReader.EndSubItem(token23, source);
                        if (reqCreateAlliance1 != null)
                            wolfServiceReq45.createAlliance = reqCreateAlliance1;
                        continue;
                    }
                // Field 124 has no case, so it is kept as extension data.
                case 125:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq47 = value;
                        SubItemToken token24 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqLeaveAlliance reqLeaveAlliance1 = Read(value.leaveAlliance, source);
                        ProtoReader.EndSubItem(token24, source);
                        if (reqLeaveAlliance1 != null)
                            wolfServiceReq47.leaveAlliance = reqLeaveAlliance1;
                        continue;
                    }
                case 126:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq49 = value;
                        SubItemToken token25 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqGetAllianceMembers reqGetAllianceMembers1 = Read(value.getAllianceMembers, source);
                        ProtoReader.EndSubItem(token25, source);
                        if (reqGetAllianceMembers1 != null)
                            wolfServiceReq49.getAllianceMembers = reqGetAllianceMembers1;
                        continue;
                    }
                case 127:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq51 = value;
                        SubItemToken token26 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqFindAlliance reqFindAlliance1 = Read(value.findAlliance, source);
                        ProtoReader.EndSubItem(token26, source);
                        if (reqFindAlliance1 != null)
                            wolfServiceReq51.findAlliance = reqFindAlliance1;
                        continue;
                    }
                // Field 128 has no case, so it is kept as extension data.
                case 129:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq53 = value;
                        SubItemToken token27 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqChangeRole reqChangeRole1 = Read(value.changeRole, source);
                        ProtoReader.EndSubItem(token27, source);
                        if (reqChangeRole1 != null)
                            wolfServiceReq53.changeRole = reqChangeRole1;
                        continue;
                    }
                case 130:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq55 = value;
                        SubItemToken token28 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqKickMember reqKickMember1 = Read(value.kickMember, source);
                        ProtoReader.EndSubItem(token28, source);
                        if (reqKickMember1 != null)
                            wolfServiceReq55.kickMember = reqKickMember1;
                        continue;
                    }
                case 131:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq57 = value;
                        SubItemToken token29 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSyncAllianceMembership reqSyncAllianceMembership1 = Read(value.syncAllianceMembership, source);
                        ProtoReader.EndSubItem(token29, source);
                        if (reqSyncAllianceMembership1 != null)
                            wolfServiceReq57.syncAllianceMembership = reqSyncAllianceMembership1;
                        continue;
                    }
                case 132:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq59 = value;
                        SubItemToken token30 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqContributeToAllianceProject reqContributeToAllianceProject1 = Read(value.contributeToAllianceProject, source);
                        ProtoReader.EndSubItem(token30, source);
                        if (reqContributeToAllianceProject1 != null)
                            wolfServiceReq59.contributeToAllianceProject = reqContributeToAllianceProject1;
                        continue;
                    }
                case 133:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq61 = value;
                        SubItemToken token31 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqGetAllianceProjects reqGetAllianceProjects1 = Read(value.getAllianceProjects, source);
                        ProtoReader.EndSubItem(token31, source);
                        if (reqGetAllianceProjects1 != null)
                            wolfServiceReq61.getAllianceProjects = reqGetAllianceProjects1;
                        continue;
                    }
                case 134:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq63 = value;
                        SubItemToken token32 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStartContest reqStartContest1 = Read(value.startContest, source);
                        ProtoReader.EndSubItem(token32, source);
                        if (reqStartContest1 != null)
                            wolfServiceReq63.startContest = reqStartContest1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built ReqNudgeContest is a raksha item, not a protobuf-net type
                case 135:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq65 = value;
                        SubItemToken token33 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqNudgeContest reqNudgeContest1 = Read(value.nudgeContest, source);
                        ProtoReader.EndSubItem(token33, source);
                        if (reqNudgeContest1 != null)
                            wolfServiceReq65.nudgeContest = reqNudgeContest1;
                        continue;
                    }
#endif
                case 136:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq67 = value;
                        SubItemToken token34 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqGetWarProgress reqGetWarProgress1 = Read(value.getWarProgress, source);
                        ProtoReader.EndSubItem(token34, source);
                        if (reqGetWarProgress1 != null)
                            wolfServiceReq67.getWarProgress = reqGetWarProgress1;
                        continue;
                    }
                case 137:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq69 = value;
                        SubItemToken token35 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqAttackContestNode reqAttackContestNode1 = Read(value.attackContestNode, source);
                        ProtoReader.EndSubItem(token35, source);
                        if (reqAttackContestNode1 != null)
                            wolfServiceReq69.attackContestNode = reqAttackContestNode1;
                        continue;
                    }
                // Field 138 has no case, so it is kept as extension data.
                case 139:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq71 = value;
                        SubItemToken token36 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqChallengeToContest reqChallengeToContest1 = Read(value.challengeToContest, source);
                        ProtoReader.EndSubItem(token36, source);
                        if (reqChallengeToContest1 != null)
                            wolfServiceReq71.challengeToContest = reqChallengeToContest1;
                        continue;
                    }
                case 140:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq73 = value;
                        SubItemToken token37 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqClaimChest reqClaimChest1 = Read(value.claimChest, source);
                        ProtoReader.EndSubItem(token37, source);
                        if (reqClaimChest1 != null)
                            wolfServiceReq73.claimChest = reqClaimChest1;
                        continue;
                    }
                case 141:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq75 = value;
                        SubItemToken token38 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqLeaderboardDashboard reqLeaderboardDashboard1 = Read(value.leaderboardDashboard, source);
                        ProtoReader.EndSubItem(token38, source);
                        if (reqLeaderboardDashboard1 != null)
                            wolfServiceReq75.leaderboardDashboard = reqLeaderboardDashboard1;
                        continue;
                    }
                case 142:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq77 = value;
                        SubItemToken token39 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqReplay reqReplay1 = Read(value.replay, source);
                        ProtoReader.EndSubItem(token39, source);
                        if (reqReplay1 != null)
                            wolfServiceReq77.replay = reqReplay1;
                        continue;
                    }
                case 143:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq79 = value;
                        SubItemToken token40 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqLeaderboard reqLeaderboard1 = Read(value.leaderboard, source);
                        ProtoReader.EndSubItem(token40, source);
                        if (reqLeaderboard1 != null)
                            wolfServiceReq79.leaderboard = reqLeaderboard1;
                        continue;
                    }
                case 144:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq81 = value;
                        SubItemToken token41 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSetPersonalFlag reqSetPersonalFlag1 = Read(value.setPersonalFlag, source);
                        ProtoReader.EndSubItem(token41, source);
                        if (reqSetPersonalFlag1 != null)
                            wolfServiceReq81.setPersonalFlag = reqSetPersonalFlag1;
                        continue;
                    }
                case 145:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq83 = value;
                        SubItemToken token42 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSetAllianceFlag reqSetAllianceFlag1 = Read(value.setAllianceFlag, source);
                        ProtoReader.EndSubItem(token42, source);
                        if (reqSetAllianceFlag1 != null)
                            wolfServiceReq83.setAllianceFlag = reqSetAllianceFlag1;
                        continue;
                    }
                case 146:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq85 = value;
                        SubItemToken token43 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqVisitPlayer reqVisitPlayer1 = Read(value.visitPlayer, source);
                        ProtoReader.EndSubItem(token43, source);
                        if (reqVisitPlayer1 != null)
                            wolfServiceReq85.visitPlayer = reqVisitPlayer1;
                        continue;
                    }
                case 147:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq87 = value;
                        SubItemToken token44 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqGetAllianceContestHistory reqGetAllianceContestHistory1 = Read(value.allianceContestHistory, source);
                        ProtoReader.EndSubItem(token44, source);
                        if (reqGetAllianceContestHistory1 != null)
                            wolfServiceReq87.allianceContestHistory = reqGetAllianceContestHistory1;
                        continue;
                    }
                case 148:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq89 = value;
                        SubItemToken token45 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqNameVillage reqNameVillage1 = Read(value.reqNameVillage, source);
                        ProtoReader.EndSubItem(token45, source);
                        if (reqNameVillage1 != null)
                            wolfServiceReq89.reqNameVillage = reqNameVillage1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built ReqPayToSkipContest is a raksha item, not a protobuf-net type
                case 149:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq91 = value;
                        SubItemToken token46 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqPayToSkipContest reqPayToSkipContest1 = Read(value.payToSkipContest, source);
                        ProtoReader.EndSubItem(token46, source);
                        if (reqPayToSkipContest1 != null)
                            wolfServiceReq91.payToSkipContest = reqPayToSkipContest1;
                        continue;
                    }
#endif
                case 150:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq93 = value;
                        SubItemToken token47 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSelectAdvisor reqSelectAdvisor1 = Read(value.selectAdvisor, source);
                        ProtoReader.EndSubItem(token47, source);
                        if (reqSelectAdvisor1 != null)
                            wolfServiceReq93.selectAdvisor = reqSelectAdvisor1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built ReqOnlineStatus is a raksha item, not a protobuf-net type
                case 151:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq95 = value;
                        SubItemToken token48 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqOnlineStatus reqOnlineStatus1 = Read(value.onlineStatus, source);
                        ProtoReader.EndSubItem(token48, source);
                        if (reqOnlineStatus1 != null)
                            wolfServiceReq95.onlineStatus = reqOnlineStatus1;
                        continue;
                    }
#endif
                case 152:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq97 = value;
                        SubItemToken token49 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqCompleteQuest reqCompleteQuest1 = Read(value.completeQuest, source);
                        ProtoReader.EndSubItem(token49, source);
                        if (reqCompleteQuest1 != null)
                            wolfServiceReq97.completeQuest = reqCompleteQuest1;
                        continue;
                    }
                case 153:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq99 = value;
                        SubItemToken token50 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqRegisterDevice reqRegisterDevice1 = Read(value.registerDevice, source);
                        ProtoReader.EndSubItem(token50, source);
                        if (reqRegisterDevice1 != null)
                            wolfServiceReq99.registerDevice = reqRegisterDevice1;
                        continue;
                    }
                case 154:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq101 = value;
                        SubItemToken token51 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateAllianceSettings reqUpdateAllianceSettings1 = Read(value.updateAllianceSettings, source);
                        ProtoReader.EndSubItem(token51, source);
                        if (reqUpdateAllianceSettings1 != null)
                            wolfServiceReq101.updateAllianceSettings = reqUpdateAllianceSettings1;
                        continue;
                    }
                case 155:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq103 = value;
                        SubItemToken token52 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqRequestMembership reqRequestMembership1 = Read(value.requestMembership, source);
                        ProtoReader.EndSubItem(token52, source);
                        if (reqRequestMembership1 != null)
                            wolfServiceReq103.requestMembership = reqRequestMembership1;
                        continue;
                    }
                case 156:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq105 = value;
                        SubItemToken token53 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqClaimMembership reqClaimMembership1 = Read(value.claimMembership, source);
                        ProtoReader.EndSubItem(token53, source);
                        if (reqClaimMembership1 != null)
                            wolfServiceReq105.claimMembership = reqClaimMembership1;
                        continue;
                    }
                case 157:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq107 = value;
                        SubItemToken token54 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqApproveMembership reqApproveMembership1 = Read(value.approveMembership, source);
                        ProtoReader.EndSubItem(token54, source);
                        if (reqApproveMembership1 != null)
                            wolfServiceReq107.approveMembership = reqApproveMembership1;
                        continue;
                    }
                case 158:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq109 = value;
                        SubItemToken token55 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqBuyChest reqBuyChest1 = Read(value.buyChest, source);
                        ProtoReader.EndSubItem(token55, source);
                        if (reqBuyChest1 != null)
                            wolfServiceReq109.buyChest = reqBuyChest1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built ReqPayForBattle is a raksha item, not a protobuf-net type
                case 159:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq111 = value;
                        SubItemToken token56 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqPayForBattle reqPayForBattle1 = Read(value.payForBattle, source);
                        ProtoReader.EndSubItem(token56, source);
                        if (reqPayForBattle1 != null)
                            wolfServiceReq111.payForBattle = reqPayForBattle1;
                        continue;
                    }
#endif
                case 160:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq113 = value;
                        SubItemToken token57 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqCancelWaitingContest reqCancelWaitingContest1 = Read(value.cancelWaitingContest, source);
                        ProtoReader.EndSubItem(token57, source);
                        if (reqCancelWaitingContest1 != null)
                            wolfServiceReq113.cancelWaitingContest = reqCancelWaitingContest1;
                        continue;
                    }
                case 161:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq115 = value;
                        SubItemToken token58 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqChargeBuilding reqChargeBuilding1 = Read(value.chargeBuilding, source);
                        ProtoReader.EndSubItem(token58, source);
                        if (reqChargeBuilding1 != null)
                            wolfServiceReq115.chargeBuilding = reqChargeBuilding1;
                        continue;
                    }
                case 162:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq117 = value;
                        SubItemToken token59 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSetAllianceName reqSetAllianceName1 = Read(value.setAllianceName, source);
                        ProtoReader.EndSubItem(token59, source);
                        if (reqSetAllianceName1 != null)
                            wolfServiceReq117.setAllianceName = reqSetAllianceName1;
                        continue;
                    }
                case 163:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq119 = value;
                        SubItemToken token60 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqReconcileEliteStage reqReconcileEliteStage1 = Read(value.reconcileEliteStage, source);
                        ProtoReader.EndSubItem(token60, source);
                        if (reqReconcileEliteStage1 != null)
                            wolfServiceReq119.reconcileEliteStage = reqReconcileEliteStage1;
                        continue;
                    }
                case 164:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq121 = value;
                        SubItemToken token61 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqChangeBuilding reqChangeBuilding1 = Read(value.changeBuilding, source);
                        ProtoReader.EndSubItem(token61, source);
                        if (reqChangeBuilding1 != null)
                            wolfServiceReq121.changeBuilding = reqChangeBuilding1;
                        continue;
                    }
                case 165:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq123 = value;
                        SubItemToken token62 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpgradeTroop reqUpgradeTroop1 = Read(value.upgradeTroop, source);
                        ProtoReader.EndSubItem(token62, source);
                        if (reqUpgradeTroop1 != null)
                            wolfServiceReq123.upgradeTroop = reqUpgradeTroop1;
                        continue;
                    }
                case 166:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq125 = value;
                        SubItemToken token63 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStartPurchase reqStartPurchase1 = Read(value.startPurchase, source);
                        ProtoReader.EndSubItem(token63, source);
                        if (reqStartPurchase1 != null)
                            wolfServiceReq125.startPurchase = reqStartPurchase1;
                        continue;
                    }
                case 167:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq127 = value;
                        SubItemToken token64 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqConsumePurchase reqConsumePurchase1 = Read(value.consumePurchase, source);
                        ProtoReader.EndSubItem(token64, source);
                        if (reqConsumePurchase1 != null)
                            wolfServiceReq127.consumePurchase = reqConsumePurchase1;
                        continue;
                    }
                case 168:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq129 = value;
                        SubItemToken token65 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqFreeTopup reqFreeTopup1 = Read(value.freeTopup, source);
                        ProtoReader.EndSubItem(token65, source);
                        if (reqFreeTopup1 != null)
                            wolfServiceReq129.freeTopup = reqFreeTopup1;
                        continue;
                    }
                case 169:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq131 = value;
                        SubItemToken token66 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqFinishTroop reqFinishTroop1 = Read(value.finishTroop, source);
                        ProtoReader.EndSubItem(token66, source);
                        if (reqFinishTroop1 != null)
                            wolfServiceReq131.finishTroop = reqFinishTroop1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built ReqPayToSkipTroop is a raksha item, not a protobuf-net type
                case 170:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq133 = value;
                        SubItemToken token67 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqPayToSkipTroop reqPayToSkipTroop1 = Read(value.payToSkipTroop, source);
                        ProtoReader.EndSubItem(token67, source);
                        if (reqPayToSkipTroop1 != null)
                            wolfServiceReq133.payToSkipTroop = reqPayToSkipTroop1;
                        continue;
                    }
#endif
                case 171:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq135 = value;
                        SubItemToken token68 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStartCampaignBattle reqStartCampaignBattle1 = Read(value.startCampaignBattle, source);
                        ProtoReader.EndSubItem(token68, source);
                        if (reqStartCampaignBattle1 != null)
                            wolfServiceReq135.startCampaignBattle = reqStartCampaignBattle1;
                        continue;
                    }
                case 172:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq137 = value;
                        SubItemToken token69 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSaveCampaignBattle reqSaveCampaignBattle1 = Read(value.saveCampaignBattle, source);
                        ProtoReader.EndSubItem(token69, source);
                        if (reqSaveCampaignBattle1 != null)
                            wolfServiceReq137.saveCampaignBattle = reqSaveCampaignBattle1;
                        continue;
                    }
                case 173:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq139 = value;
                        SubItemToken token70 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines reqSetInAppPurchaseTimelines1 = Read(value.setInAppPurchaseTimelines, source);
                        ProtoReader.EndSubItem(token70, source);
                        if (reqSetInAppPurchaseTimelines1 != null)
                            wolfServiceReq139.setInAppPurchaseTimelines = reqSetInAppPurchaseTimelines1;
                        continue;
                    }
                case 174:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq141 = value;
                        SubItemToken token71 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStashReward reqStashReward1 = Read(value.stashReward, source);
                        ProtoReader.EndSubItem(token71, source);
                        if (reqStashReward1 != null)
                            wolfServiceReq141.stashReward = reqStashReward1;
                        continue;
                    }
                case 175:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq143 = value;
                        SubItemToken token72 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqConsumeInventory reqConsumeInventory1 = Read(value.consumeInventory, source);
                        ProtoReader.EndSubItem(token72, source);
                        if (reqConsumeInventory1 != null)
                            wolfServiceReq143.consumeInventory = reqConsumeInventory1;
                        continue;
                    }
#if SERIALIZER_011_SHAPES // built ReqPayToSkipProjectDonation is a raksha item, not a protobuf-net type
                case 176:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq145 = value;
                        SubItemToken token73 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqPayToSkipProjectDonation reqPayToSkipProjectDonation1 = Read(value.payToSkipProjectDonation, source);
                        ProtoReader.EndSubItem(token73, source);
                        if (reqPayToSkipProjectDonation1 != null)
                            wolfServiceReq145.payToSkipProjectDonation = reqPayToSkipProjectDonation1;
                        continue;
                    }
#endif
                case 177:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq147 = value;
                        SubItemToken token74 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqEnhanceTitan reqEnhanceTitan1 = Read(value.enhanceTitan, source);
                        ProtoReader.EndSubItem(token74, source);
                        if (reqEnhanceTitan1 != null)
                            wolfServiceReq147.enhanceTitan = reqEnhanceTitan1;
                        continue;
                    }
                case 178:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq149 = value;
                        SubItemToken token75 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateRoosters reqUpdateRoosters1 = Read(value.updateRoosters, source);
                        ProtoReader.EndSubItem(token75, source);
                        if (reqUpdateRoosters1 != null)
                            wolfServiceReq149.updateRoosters = reqUpdateRoosters1;
                        continue;
                    }
                case 179:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq151 = value;
                        SubItemToken token76 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqReportOffence reqReportOffence1 = Read(value.reportOffence, source);
                        ProtoReader.EndSubItem(token76, source);
                        if (reqReportOffence1 != null)
                            wolfServiceReq151.reportOffence = reqReportOffence1;
                        continue;
                    }
                case 180:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq153 = value;
                        SubItemToken token77 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqGetAllianceRecommendations reqGetAllianceRecommendations1 = Read(value.getAllianceRecommendations, source);
                        ProtoReader.EndSubItem(token77, source);
                        if (reqGetAllianceRecommendations1 != null)
                            wolfServiceReq153.getAllianceRecommendations = reqGetAllianceRecommendations1;
                        continue;
                    }
                case 181:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq155 = value;
                        SubItemToken token78 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqRecordOngoingBattleStart reqRecordOngoingBattleStart1 = Read(value.recordOngoingBattleStart, source);
                        ProtoReader.EndSubItem(token78, source);
                        if (reqRecordOngoingBattleStart1 != null)
                            wolfServiceReq155.recordOngoingBattleStart = reqRecordOngoingBattleStart1;
                        continue;
                    }
                case 182:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq157 = value;
                        SubItemToken token79 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqRecordOngoingBattleInput reqRecordOngoingBattleInput1 = Read(value.recordOngoingBattleInput, source);
                        ProtoReader.EndSubItem(token79, source);
                        if (reqRecordOngoingBattleInput1 != null)
                            wolfServiceReq157.recordOngoingBattleInput = reqRecordOngoingBattleInput1;
                        continue;
                    }
                case 183:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq159 = value;
                        SubItemToken token80 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqRequestTroopDonation reqRequestTroopDonation1 = Read(value.requestTroopDonation, source);
                        ProtoReader.EndSubItem(token80, source);
                        if (reqRequestTroopDonation1 != null)
                            wolfServiceReq159.requestTroopDonation = reqRequestTroopDonation1;
                        continue;
                    }
                case 184:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq161 = value;
                        SubItemToken token81 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqDonateTroop reqDonateTroop1 = Read(value.donateTroop, source);
                        ProtoReader.EndSubItem(token81, source);
                        if (reqDonateTroop1 != null)
                            wolfServiceReq161.donateTroop = reqDonateTroop1;
                        continue;
                    }
                case 185:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq163 = value;
                        SubItemToken token82 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqRedeemPromoCode reqRedeemPromoCode1 = Read(value.redeemPromoCode, source);
                        ProtoReader.EndSubItem(token82, source);
                        if (reqRedeemPromoCode1 != null)
                            wolfServiceReq163.redeemPromoCode = reqRedeemPromoCode1;
                        continue;
                    }
                case 186:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq165 = value;
                        SubItemToken token83 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateAdviserTitan reqUpdateAdviserTitan1 = Read(value.updateAdviserTitan, source);
                        ProtoReader.EndSubItem(token83, source);
                        if (reqUpdateAdviserTitan1 != null)
                            wolfServiceReq165.updateAdviserTitan = reqUpdateAdviserTitan1;
                        continue;
                    }
                case 187:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq167 = value;
                        SubItemToken token84 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup reqUpdatePreviousBattleSetup1 = Read(value.updatePreviousBattleSetup, source);
                        ProtoReader.EndSubItem(token84, source);
                        if (reqUpdatePreviousBattleSetup1 != null)
                            wolfServiceReq167.updatePreviousBattleSetup = reqUpdatePreviousBattleSetup1;
                        continue;
                    }
                case 188:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq169 = value;
                        SubItemToken token85 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateDisabledNotifications reqUpdateDisabledNotifications1 = Read(value.updateDisabledNotifications, source);
                        ProtoReader.EndSubItem(token85, source);
                        if (reqUpdateDisabledNotifications1 != null)
                            wolfServiceReq169.updateDisabledNotifications = reqUpdateDisabledNotifications1;
                        continue;
                    }
                case 189:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq171 = value;
                        SubItemToken token86 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateSwitches reqUpdateSwitches1 = Read(value.updateSwitches, source);
                        ProtoReader.EndSubItem(token86, source);
                        if (reqUpdateSwitches1 != null)
                            wolfServiceReq171.updateSwitches = reqUpdateSwitches1;
                        continue;
                    }
                case 190:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq173 = value;
                        SubItemToken token87 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes reqUpdatePushNotificationTimes1 = Read(value.updatePushNotificationTimes, source);
                        ProtoReader.EndSubItem(token87, source);
                        if (reqUpdatePushNotificationTimes1 != null)
                            wolfServiceReq173.updatePushNotificationTimes = reqUpdatePushNotificationTimes1;
                        continue;
                    }
                case 191:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq175 = value;
                        SubItemToken token88 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqUpdateRateGame reqUpdateRateGame1 = Read(value.updateRateGame, source);
                        ProtoReader.EndSubItem(token88, source);
                        if (reqUpdateRateGame1 != null)
                            wolfServiceReq175.updateRateGame = reqUpdateRateGame1;
                        continue;
                    }
                case 192:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq177 = value;
                        SubItemToken token89 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStartKingdomLeague reqStartKingdomLeague1 = Read(value.startKingdomLeague, source);
                        ProtoReader.EndSubItem(token89, source);
                        if (reqStartKingdomLeague1 != null)
                            wolfServiceReq177.startKingdomLeague = reqStartKingdomLeague1;
                        continue;
                    }
                case 193:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq179 = value;
                        SubItemToken token90 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStartPersonalTournament reqStartPersonalTournament1 = Read(value.startPersonalTournament, source);
                        ProtoReader.EndSubItem(token90, source);
                        if (reqStartPersonalTournament1 != null)
                            wolfServiceReq179.startPersonalTournament = reqStartPersonalTournament1;
                        continue;
                    }
                case 194:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq181 = value;
                        SubItemToken token91 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqStartEliteMode reqStartEliteMode1 = Read(value.startEliteMode, source);
                        ProtoReader.EndSubItem(token91, source);
                        if (reqStartEliteMode1 != null)
                            wolfServiceReq181.startEliteMode = reqStartEliteMode1;
                        continue;
                    }
                case 195:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        com.torvinex.wolf.commands.WolfServiceReq wolfServiceReq183 = value;
                        SubItemToken token92 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.commands.ReqClaimLoginReward reqClaimLoginReward1 = Read(value.claimLoginReward, source);
                        ProtoReader.EndSubItem(token92, source);
                        if (reqClaimLoginReward1 != null)
                            wolfServiceReq183.claimLoginReward = reqClaimLoginReward1;
                        continue;
                    }
                default:
                    {
                        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
                        // Unknown fields are stored on the object rather than skipped. This is why
                        // the object must exist before this call, and it lets fields from newer
                        // senders be kept instead of lost.
#if SERIALIZER_011_SHAPES // built WolfServiceReq is a raksha item, not IExtensible: it holds no extension data
                        source.AppendExtensionData(value);
#else
                        source.SkipField();
#endif
                        continue;
                    }
            }
        // This covers a message with no fields at all. The caller still gets a registered,
        // default-valued instance instead of null.
        if (value == null) { value = new com.torvinex.wolf.commands.WolfServiceReq(); ProtoReader.NoteObject(value, source); }
        return value;
    }


}
