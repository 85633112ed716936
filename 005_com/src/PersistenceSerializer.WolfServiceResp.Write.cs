using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Writes one WolfServiceResp as a protobuf message. Scalars go first (fields 1 to 5), then
    /// each non-null result payload as a nested message in ascending field-number order, then any
    /// extension data. Every field is written with an explicit header, so the reader relies on
    /// these field numbers and not on the C# member order.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.WolfServiceResp obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact WolfServiceResp type is accepted, and the check runs before any byte is
        // written. A subclass would carry members this method never writes, so it is rejected
        // instead of being serialized without them. The brace block after this statement is not
        // governed by the if; it always runs once the check has passed.
        if((object)obj.GetType() != (object)typeof(com.torvinex.wolf.commands.WolfServiceResp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.WolfServiceResp), obj.GetType()); {
            // The id is written unconditionally, even when it is 0. A reader therefore always
            // finds field 1, unlike the optional fields below that are skipped at their default.
            int num = (int)obj.id;
            // Field 1 is a plain varint. A negative id written through WriteInt32 takes ten bytes
            // on the wire, because the value is sign-extended to 64 bits.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // The request type is also written unconditionally. Its wire number comes from the
            // case table below, not from the enum's own integer value. Renumbering or reordering
            // enum members leaves the wire unchanged, but every new member needs a case here.
            com.torvinex.wolf.commands.ReqRepType type = (com.torvinex.wolf.commands.ReqRepType)obj.type;
            // The header is written before the switch. If the value is unknown, the exception
            // leaves a header with no value in the output, so the writer's buffer must be
            // discarded.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // Wire numbers are sparse. For example, 6, 13, 20, 21, 28, 32, 42 and 62 to 66 are
            // never produced, so no member maps to them. When adding a type, pick a number the
            // peer decodes to the same meaning and never reuse one of these gaps for something
            // else.
            switch(type) {
            // USER_REGISTER maps to 0, the varint default. It is still written, because field 2 is
            // never skipped.
            case com.torvinex.wolf.commands.ReqRepType.UnknownReqRepType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            // GET_ALLIANCE_FLAG is 1 on the wire. Each case writes exactly one varint and breaks,
            // so exactly one value follows the header.
            case com.torvinex.wolf.commands.ReqRepType.Batch:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.Sync:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.FindPlayerToAttack:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.GetCMS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.EditVillage:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                break;
            // GET_CMS is 7. The number 6 is skipped, so the table is not a simple running index.
#if SERIALIZER_011_SHAPES // ReqRepType.GetCMS repeats label value 4 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.GetCMS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer);
                break;
#endif
#if SERIALIZER_011_SHAPES // ReqRepType.Sync repeats label value 2 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.Sync:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                break;
#endif
#if SERIALIZER_011_SHAPES // ReqRepType.FindPlayerToAttack repeats label value 3 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.FindPlayerToAttack:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer);
                break;
#endif
#if SERIALIZER_011_SHAPES // ReqRepType.EditVillage repeats label value 5 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.EditVillage:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
#endif
            case com.torvinex.wolf.commands.ReqRepType.SaveBattle:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.AttackMe:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer);
                break;
            // BUY_BUILDING is 14, after ATTACK_ME at 12. The number 13 is left unused.
            case com.torvinex.wolf.commands.ReqRepType.BuyBuilding:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)14, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpgradeBuilding:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)15, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.FinishBuilding:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)16, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SendChat:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)17, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.PayToSkipBuilding:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)18, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.BuyResource:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)19, writer);
                break;
            // HARVEST_RESOURCE is 22, after BUY_RESOURCE at 19. Numbers 20 and 21 are left unused.
            case com.torvinex.wolf.commands.ReqRepType.HarvestResource:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)22, writer);
                break;
#if SERIALIZER_011_SHAPES // ReqRepType.SendChat repeats label value 17 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.SendChat:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)23, writer);
                break;
#endif
            case com.torvinex.wolf.commands.ReqRepType.GetChat:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)24, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.Poll:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)25, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.HarvestStones:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)26, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpgradeTitan:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)27, writer);
                break;
            // RECONCILE_ATTACKS is 29. The number 28 is left unused.
            case com.torvinex.wolf.commands.ReqRepType.ReconcileAttacks:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)29, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.FetchVillageLayout:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ClaimReward:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)31, writer);
                break;
            // CREATE_ALLIANCE is 33. The number 32 is left unused.
            case com.torvinex.wolf.commands.ReqRepType.CreateAlliance:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)33, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.LeaveAlliance:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)34, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.GetAllianceMembers:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)35, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.FindAlliance:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)36, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ChangeRole:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)37, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.KickMember:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)38, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SyncAllianceMembership:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)39, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ContributeToAllianceProject:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.GetAllianceProjects:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)41, writer);
                break;
            // START_CONTEST is 43. The number 42 is left unused.
            case com.torvinex.wolf.commands.ReqRepType.StartContest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)43, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.NudgeContest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)44, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.GetWarProgress:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)45, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.AttackContestNode:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)46, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ChallengeToContest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)47, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ClaimChest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)48, writer);
                break;
            // The member name LEADERBOARD_DASHBAORD is used as declared. Renaming it changes only
            // source code, not the wire value 49.
            case com.torvinex.wolf.commands.ReqRepType.SetAllianceFlag:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)49, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.Replay:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)50, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.Leaderboard:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)51, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SetPersonalFlag:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)52, writer);
                break;
#if SERIALIZER_011_SHAPES // ReqRepType.SetAllianceFlag repeats label value 49 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.SetAllianceFlag:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)53, writer);
                break;
#endif
            case com.torvinex.wolf.commands.ReqRepType.VisitPlayer:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)54, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.OnlineStatus:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)55, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.NameVillage:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)56, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.PayToSkipContest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)57, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SelectAdvisor:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)58, writer);
                break;
#if SERIALIZER_011_SHAPES // ReqRepType.OnlineStatus repeats label value 55 after the enum remap; the first case is kept
            case com.torvinex.wolf.commands.ReqRepType.OnlineStatus:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)59, writer);
                break;
#endif
            case com.torvinex.wolf.commands.ReqRepType.CompleteQuest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.RegisterDevice:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)61, writer);
                break;
            // UPDATE_ALLIANCE_SETTINGS is 67, after REGISTER_DEVICE at 61. Numbers 62 to 66 are
            // left unused.
            case com.torvinex.wolf.commands.ReqRepType.UpdateAllianceSettings:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)67, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.RequestMembership:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)68, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ClaimMembership:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)69, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ApproveMembership:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.BuyChest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)71, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.PayForBattle:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)72, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.CancelWaitingContest:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)73, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ChargeBuilding:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)74, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SetAllianceName:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)75, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ReconcileEliteStage:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)76, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ChangeBuilding:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)77, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpgradeTroop:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)78, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.StartPurchase:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)79, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ConsumePurchase:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.FreeTopup:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)81, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.FinishTroop:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)82, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.PayToSkipTroop:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)83, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.StartCampaignBattle:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)84, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SaveCampaignBattle:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)85, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.SetInAppPurchaseTimelines:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)86, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.StashReward:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)87, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ConsumeInventory:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)88, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.PayToSkipProjectDonation:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)89, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.EnhanceTitan:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)90, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdateRoosters:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)91, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.ReportOffence:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)92, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.GetAllianceRecommendations:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)93, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.RecordOngoingBattleStart:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)94, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.RecordOngoingBattleInput:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)95, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.RequestTroopDonation:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)96, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.DonateTroop:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)97, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.RedeemPromoCode:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)98, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdateAdviserTitan:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)99, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdatePreviousBattleSetup:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdateDisabledNotifications:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)101, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdateSwitches:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)102, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdatePushNotificationTimes:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)103, writer);
                break;
            case com.torvinex.wolf.commands.ReqRepType.UpdateRateGame:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)104, writer);
                break;
            // Any value without a case, including an integer cast into the enum, aborts
            // serialization with an exception rather than writing a guessed number.
            default:
                // ThrowEnumException reports the offending value through the writer. Nothing after
                // this point runs for that message.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
                break;
            }

            // The status is cast from the object's member and then validated against the same kind
            // of mapping table as the type.
            com.torvinex.wolf.commands.RespStatus status = (com.torvinex.wolf.commands.RespStatus)obj.status;
            // FINE is treated as the default and omitted, so an absent field 3 means FINE. Any
            // other status gets its header and one varint value.
            if(status != com.torvinex.wolf.commands.RespStatus.UNKNOWN_RESP) {
                // Field 3 is written only for non-FINE statuses. Its header is emitted before the
                // value is validated, as with field 2.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                switch(status) {
                // This case maps FINE to 0. The enclosing condition already excludes FINE.
                case com.torvinex.wolf.commands.RespStatus.UNKNOWN_RESP:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                    break;
                // Statuses use three-digit wire numbers. For example, OK is 200 and UNAUTHORIZED
                // is 401. Each takes two varint bytes, since any value from 128 to 16383 needs two
                // bytes.
                case com.torvinex.wolf.commands.RespStatus.OK:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)200, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.NOT_AUTHORIZED:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)401, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.RELOAD:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)409, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.SERVER_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)500, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.SERVER_BUSY:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)502, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.PLAYING_ON_ANOTHER_DEVICE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)503, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.UNUSED1:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)504, writer);
                    break;
                // MAINTENANCE, EXPIRED and VALIDATION_ERROR continue the 50x series as 505, 506
                // and 507. Their meaning here comes from the enum names, not from any outside
                // numbering.
                case com.torvinex.wolf.commands.RespStatus.UNUSED2:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)505, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.UNUSED3:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)506, writer);
                    break;
                case com.torvinex.wolf.commands.RespStatus.UNUSED4:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)507, writer);
                    break;
                // An unmapped status throws just like an unmapped request type, after field 3's
                // header has been written.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
                }

            }
            // The error code is an integer with 0 as "no error code". Zero is omitted, so a reader
            // cannot tell 0 from absent.
            int num2 = (int)obj.errorCode;
            // A negative error code is non-zero and is written. Like the id, it takes ten bytes as
            // a varint.
            if(num2 != 0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            }
            // The error message is optional text.
            string text = obj.errorMessage;
            // Null and empty are both skipped, so the wire cannot distinguish an empty message
            // from no message. A message of whitespace only is still written.
            if(text != null && text != "") {
                // Wire type String is length-prefixed. WriteString encodes the text as UTF-8, and
                // the length prefix counts bytes, not characters.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            // From here on, each result payload follows the same pattern. If the member is null,
            // nothing is written. Otherwise a length-delimited header is written, then a sub-item
            // opened, the payload's own Write overload called, and the sub-item closed.
            com.torvinex.wolf.commands.RespGetCMS respGetCMS = obj.respGetCMS;
            // A null payload writes no bytes at all, not even a header. The reader therefore sees
            // the field as absent rather than empty.
#if SERIALIZER_011_SHAPES // built RespGetCMS is a raksha item, not a protobuf-net type
            if(respGetCMS != null) {
                // Field 50 sits apart from the 100+ block used by the other payloads. Fields are
                // still emitted in ascending number order, and any new field should keep that
                // order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the nested message's length. The returned token
                // must be handed to the matching EndSubItem, with nothing else written at this
                // level in between.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(respGetCMS, writer);
                // Overload resolution picks the Write for RespGetCMS by the static type of the
                // argument. Each nested Write performs its own exact-type check.
                Write(respGetCMS, writer);
                // EndSubItem fills in the length of everything written since StartSubItem.
                // Skipping it, or ending with the wrong token, corrupts the framing of every later
                // field.
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            // Field 100 starts the contiguous block of command results. Nothing here enforces that
            // only the payload matching `type` is set, so several payloads can appear in one
            // message.
            com.torvinex.wolf.commands.RespSync respSync = obj.respSync;
            if(respSync != null) {
                // Field numbers of 16 and above need a two-byte header. For example, field 100
                // with wire type 2 encodes the tag 802, which takes two varint bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
                // Each block declares its own `token` inside its braces, so the name does not
                // clash between blocks.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(respSync, writer);
                Write(respSync, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespFindPlayerToAttack findPlayerToAttack = obj.findPlayerToAttack;
            if(findPlayerToAttack != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(findPlayerToAttack, writer);
                Write(findPlayerToAttack, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespEditVillage editVillage = obj.editVillage;
            if(editVillage != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(editVillage, writer);
                Write(editVillage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSaveBattle respSaveBattle = obj.respSaveBattle;
            if(respSaveBattle != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(respSaveBattle, writer);
                Write(respSaveBattle, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespAttackMe attackMe = obj.attackMe;
            if(attackMe != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(attackMe, writer);
                Write(attackMe, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespBuyBuilding buyBuilding = obj.buyBuilding;
            if(buyBuilding != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(buyBuilding, writer);
                Write(buyBuilding, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpgradeBuilding upgradeBuilding = obj.upgradeBuilding;
            if(upgradeBuilding != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(106, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(upgradeBuilding, writer);
                Write(upgradeBuilding, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespFinishBuilding finishBuilding = obj.finishBuilding;
#if SERIALIZER_011_SHAPES // built RespFinishBuilding is a raksha item, not a protobuf-net type
            if(finishBuilding != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(107, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(finishBuilding, writer);
                Write(finishBuilding, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
#if SERIALIZER_011_SHAPES // built WolfServiceResp has no updateProfileExtra
            com.torvinex.wolf.commands.RespUpdateProfileExtra updateProfileExtra = obj.updateProfileExtra;
            if(updateProfileExtra != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(108, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateProfileExtra, writer);
                Write(updateProfileExtra, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            // Field 110 follows 108; field 109 is not written by this method.
            com.torvinex.wolf.commands.RespPayToSkipBuilding payToSkipBuilding = obj.payToSkipBuilding;
            if(payToSkipBuilding != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(110, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payToSkipBuilding, writer);
                Write(payToSkipBuilding, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespBuyResource buyResource = obj.buyResource;
            if(buyResource != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(111, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(buyResource, writer);
                Write(buyResource, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespHarvestResource harvestResource = obj.harvestResource;
#if SERIALIZER_011_SHAPES // built RespHarvestResource is a raksha item, not a protobuf-net type
            if(harvestResource != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(112, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(harvestResource, writer);
                Write(harvestResource, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespSendChat sendChat = obj.sendChat;
            if(sendChat != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(113, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sendChat, writer);
                Write(sendChat, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespGetChat getChat = obj.getChat;
#if SERIALIZER_011_SHAPES // built RespGetChat is a raksha item, not a protobuf-net type
            if(getChat != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(114, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(getChat, writer);
                Write(getChat, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespPoll poll = obj.poll;
            if(poll != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(115, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(poll, writer);
                Write(poll, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Field 118 follows 115; fields 116 and 117 are not written by this method.
            com.torvinex.wolf.commands.RespHarvestStones harvestStones = obj.harvestStones;
#if SERIALIZER_011_SHAPES // built RespHarvestStones is a raksha item, not a protobuf-net type
            if(harvestStones != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(118, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(harvestStones, writer);
                Write(harvestStones, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespUpgradeTitan upgradeTitan = obj.upgradeTitan;
            if(upgradeTitan != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(119, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(upgradeTitan, writer);
                Write(upgradeTitan, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespReconcileAttacks reconcileAttacks = obj.reconcileAttacks;
            if(reconcileAttacks != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(120, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reconcileAttacks, writer);
                Write(reconcileAttacks, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespFetchVillageLayout fetchVillageLayout = obj.fetchVillageLayout;
            if(fetchVillageLayout != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(121, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(fetchVillageLayout, writer);
                Write(fetchVillageLayout, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespClaimReward claimReward = obj.claimReward;
            if(claimReward != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(122, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(claimReward, writer);
                Write(claimReward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespCreateAlliance createAlliance = obj.createAlliance;
            if(createAlliance != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(123, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(createAlliance, writer);
                Write(createAlliance, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Field 125 follows 123; field 124 is not written by this method.
            com.torvinex.wolf.commands.RespLeaveAlliance leaveAlliance = obj.leaveAlliance;
            if(leaveAlliance != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(125, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(leaveAlliance, writer);
                Write(leaveAlliance, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespGetAllianceMembers getAllianceMembers = obj.getAllianceMembers;
#if SERIALIZER_011_SHAPES // built RespGetAllianceMembers is a raksha item, not a protobuf-net type
            if(getAllianceMembers != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(126, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(getAllianceMembers, writer);
                Write(getAllianceMembers, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespFindAlliance findAlliance = obj.findAlliance;
            if(findAlliance != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(127, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(findAlliance, writer);
                Write(findAlliance, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Field 129 follows 127; field 128 is not written by this method.
            com.torvinex.wolf.commands.RespChangeRole changeRole = obj.changeRole;
            if(changeRole != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(129, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(changeRole, writer);
                Write(changeRole, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespKickMember kickMember = obj.kickMember;
#if SERIALIZER_011_SHAPES // built RespKickMember is a raksha item, not a protobuf-net type
            if(kickMember != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(130, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(kickMember, writer);
                Write(kickMember, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespSyncAllianceMembership syncAllianceMembership = obj.syncAllianceMembership;
            if(syncAllianceMembership != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(131, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(syncAllianceMembership, writer);
                Write(syncAllianceMembership, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespContributeToAllianceProject contributeToAllianceProject = obj.contributeToAllianceProject;
            if(contributeToAllianceProject != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(132, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(contributeToAllianceProject, writer);
                Write(contributeToAllianceProject, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespGetAllianceProjects getAllianceProjects = obj.getAllianceProjects;
#if SERIALIZER_011_SHAPES // built RespGetAllianceProjects is a raksha item, not a protobuf-net type
            if(getAllianceProjects != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(133, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(getAllianceProjects, writer);
                Write(getAllianceProjects, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespStartContest startContest = obj.startContest;
            if(startContest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(134, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startContest, writer);
                Write(startContest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespNudgeContest nudgeContest = obj.nudgeContest;
            if(nudgeContest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(135, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(nudgeContest, writer);
                Write(nudgeContest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespGetWarProgress getWarProgress = obj.getWarProgress;
#if SERIALIZER_011_SHAPES // built RespGetWarProgress is a raksha item, not a protobuf-net type
            if(getWarProgress != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(136, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(getWarProgress, writer);
                Write(getWarProgress, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespAttackContestNode attackContestNode = obj.attackContestNode;
            if(attackContestNode != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(137, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(attackContestNode, writer);
                Write(attackContestNode, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Field 139 follows 137; field 138 is not written by this method.
            com.torvinex.wolf.commands.RespChallengeToContest challengeToContest = obj.challengeToContest;
            if(challengeToContest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(139, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(challengeToContest, writer);
                Write(challengeToContest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespClaimChest claimChest = obj.claimChest;
            if(claimChest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(140, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(claimChest, writer);
                Write(claimChest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespLeaderboardDashboard leaderboardDashboard = obj.leaderboardDashboard;
            if(leaderboardDashboard != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(141, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboardDashboard, writer);
                Write(leaderboardDashboard, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespReplay replay = obj.replay;
            if(replay != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(142, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(replay, writer);
                Write(replay, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespLeaderboard leaderboard = obj.leaderboard;
            if(leaderboard != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(143, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboard, writer);
                Write(leaderboard, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSetPersonalFlag setPersonalFlag = obj.setPersonalFlag;
            if(setPersonalFlag != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(144, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(setPersonalFlag, writer);
                Write(setPersonalFlag, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSetAllianceFlag setAllianceFlag = obj.setAllianceFlag;
            if(setAllianceFlag != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(145, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(setAllianceFlag, writer);
                Write(setAllianceFlag, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespVisitPlayer visitPlayer = obj.visitPlayer;
            if(visitPlayer != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(146, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(visitPlayer, writer);
                Write(visitPlayer, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The member type name RespGetAlllianceContestHistory is used exactly as declared.
            com.torvinex.wolf.commands.RespGetAlllianceContestHistory allianceContestHistory = obj.allianceContestHistory;
#if SERIALIZER_011_SHAPES // built RespGetAlllianceContestHistory is a raksha item, not a protobuf-net type
            if(allianceContestHistory != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(147, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(allianceContestHistory, writer);
                Write(allianceContestHistory, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespNameVillage respNameVillage = obj.respNameVillage;
            if(respNameVillage != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(148, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(respNameVillage, writer);
                Write(respNameVillage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespPayToSkipContest payToSkipContest = obj.payToSkipContest;
            if(payToSkipContest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(149, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payToSkipContest, writer);
                Write(payToSkipContest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSelectAdvisor selectAdvisor = obj.selectAdvisor;
            if(selectAdvisor != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(150, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(selectAdvisor, writer);
                Write(selectAdvisor, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespOnlineStatus onlineStatus = obj.onlineStatus;
            if(onlineStatus != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(151, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(onlineStatus, writer);
                Write(onlineStatus, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespCompleteQuest completeQuest = obj.completeQuest;
            if(completeQuest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(152, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(completeQuest, writer);
                Write(completeQuest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespRegisterDevice registerDevice = obj.registerDevice;
            if(registerDevice != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(153, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(registerDevice, writer);
                Write(registerDevice, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdateAllianceSettings updateAllianceSettings = obj.updateAllianceSettings;
            if(updateAllianceSettings != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(154, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateAllianceSettings, writer);
                Write(updateAllianceSettings, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespRequestMembership requestMembership = obj.requestMembership;
            if(requestMembership != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(155, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMembership, writer);
                Write(requestMembership, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespClaimMembership claimMembership = obj.claimMembership;
            if(claimMembership != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(156, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(claimMembership, writer);
                Write(claimMembership, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespApproveMembership approveMembership = obj.approveMembership;
            if(approveMembership != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(157, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(approveMembership, writer);
                Write(approveMembership, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespBuyChest buyChest = obj.buyChest;
            if(buyChest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(158, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(buyChest, writer);
                Write(buyChest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespPayForBattle payForBattle = obj.payForBattle;
            if(payForBattle != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(159, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payForBattle, writer);
                Write(payForBattle, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespCancelWaitingContest cancelWaitingContest = obj.cancelWaitingContest;
            if(cancelWaitingContest != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(160, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(cancelWaitingContest, writer);
                Write(cancelWaitingContest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespChargeBuilding chargeBuilding = obj.chargeBuilding;
            if(chargeBuilding != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(161, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(chargeBuilding, writer);
                Write(chargeBuilding, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSetAllianceName setAllianceName = obj.setAllianceName;
            if(setAllianceName != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(162, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(setAllianceName, writer);
                Write(setAllianceName, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespReconcileEliteStage reconcileEliteStage = obj.reconcileEliteStage;
            if(reconcileEliteStage != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(163, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reconcileEliteStage, writer);
                Write(reconcileEliteStage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespChangeBuilding changeBuilding = obj.changeBuilding;
            if(changeBuilding != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(164, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(changeBuilding, writer);
                Write(changeBuilding, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpgradeTroop upgradeTroop = obj.upgradeTroop;
            if(upgradeTroop != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(165, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(upgradeTroop, writer);
                Write(upgradeTroop, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespStartPurchase startPurchase = obj.startPurchase;
            if(startPurchase != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(166, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startPurchase, writer);
                Write(startPurchase, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespConsumePurchase consumePurchase = obj.consumePurchase;
            if(consumePurchase != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(167, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(consumePurchase, writer);
                Write(consumePurchase, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespFreeTopup freeTopup = obj.freeTopup;
#if SERIALIZER_011_SHAPES // built RespFreeTopup is a raksha item, not a protobuf-net type
            if(freeTopup != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(168, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(freeTopup, writer);
                Write(freeTopup, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespFinishTroop finishTroop = obj.finishTroop;
#if SERIALIZER_011_SHAPES // built RespFinishTroop is a raksha item, not a protobuf-net type
            if(finishTroop != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(169, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(finishTroop, writer);
                Write(finishTroop, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespPayToSkipTroop payToSkipTroop = obj.payToSkipTroop;
            if(payToSkipTroop != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(170, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payToSkipTroop, writer);
                Write(payToSkipTroop, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespStartCampaignBattle startCampaignBattle = obj.startCampaignBattle;
            if(startCampaignBattle != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(171, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startCampaignBattle, writer);
                Write(startCampaignBattle, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSaveCampaignBattle saveCampaignBattle = obj.saveCampaignBattle;
            if(saveCampaignBattle != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(172, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(saveCampaignBattle, writer);
                Write(saveCampaignBattle, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines setInAppPurchaseTimelines = obj.setInAppPurchaseTimelines;
            if(setInAppPurchaseTimelines != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(173, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(setInAppPurchaseTimelines, writer);
                Write(setInAppPurchaseTimelines, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespStashReward stashReward = obj.stashReward;
            if(stashReward != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(174, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(stashReward, writer);
                Write(stashReward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespConsumeInventory consumeInventory = obj.consumeInventory;
            if(consumeInventory != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(175, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(consumeInventory, writer);
                Write(consumeInventory, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespPayToSkipProjectDonation payToSkipProjectDonation = obj.payToSkipProjectDonation;
            if(payToSkipProjectDonation != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(176, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payToSkipProjectDonation, writer);
                Write(payToSkipProjectDonation, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespEnhanceTitan enhanceTitan = obj.enhanceTitan;
            if(enhanceTitan != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(177, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(enhanceTitan, writer);
                Write(enhanceTitan, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The member name updateRoosters is used as it stands. Its field number, 178, is what
            // the reader matches on.
            com.torvinex.wolf.commands.RespUpdateRoosters updateRoosters = obj.updateRoosters;
            if(updateRoosters != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(178, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateRoosters, writer);
                Write(updateRoosters, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespReportOffence reportOffence = obj.reportOffence;
            if(reportOffence != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(179, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reportOffence, writer);
                Write(reportOffence, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespGetAllianceRecommendations getAllianceRecommendations = obj.getAllianceRecommendations;
#if SERIALIZER_011_SHAPES // built RespGetAllianceRecommendations is a raksha item, not a protobuf-net type
            if(getAllianceRecommendations != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(180, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(getAllianceRecommendations, writer);
                Write(getAllianceRecommendations, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
#endif
            com.torvinex.wolf.commands.RespRecordOngoingBattleStart recordOngoingBattleStart = obj.recordOngoingBattleStart;
            if(recordOngoingBattleStart != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(181, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(recordOngoingBattleStart, writer);
                Write(recordOngoingBattleStart, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespRecordOngoingBattleInput recordOngoingBattleInput = obj.recordOngoingBattleInput;
            if(recordOngoingBattleInput != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(182, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(recordOngoingBattleInput, writer);
                Write(recordOngoingBattleInput, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespRequestTroopDonation requestTroopDonation = obj.requestTroopDonation;
            if(requestTroopDonation != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(183, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestTroopDonation, writer);
                Write(requestTroopDonation, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespDonateTroop donateTroop = obj.donateTroop;
            if(donateTroop != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(184, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(donateTroop, writer);
                Write(donateTroop, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespRedeemPromoCode redeemPromoCode = obj.redeemPromoCode;
            if(redeemPromoCode != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(185, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(redeemPromoCode, writer);
                Write(redeemPromoCode, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdateAdviserTitan updateAdviserTitan = obj.updateAdviserTitan;
            if(updateAdviserTitan != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(186, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateAdviserTitan, writer);
                Write(updateAdviserTitan, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup updatePreviousBattleSetup = obj.updatePreviousBattleSetup;
            if(updatePreviousBattleSetup != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(187, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updatePreviousBattleSetup, writer);
                Write(updatePreviousBattleSetup, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdateDisabledNotifications updateDisabledNotifications = obj.updateDisabledNotifications;
            if(updateDisabledNotifications != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(188, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateDisabledNotifications, writer);
                Write(updateDisabledNotifications, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdateSwitches updateSwitches = obj.updateSwitches;
            if(updateSwitches != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(189, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateSwitches, writer);
                Write(updateSwitches, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdatePushNotificationTimes updatePushNotificationTimes = obj.updatePushNotificationTimes;
            if(updatePushNotificationTimes != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(190, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updatePushNotificationTimes, writer);
                Write(updatePushNotificationTimes, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespUpdateRateGame updateRateGame = obj.updateRateGame;
            if(updateRateGame != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(191, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(updateRateGame, writer);
                Write(updateRateGame, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Fields 192 to 195 carry payloads with no corresponding case in the request-type
            // table above. They are written whenever they are non-null, independent of `type`.
            com.torvinex.wolf.commands.RespStartKingdomLeague startKingdomLeague = obj.startKingdomLeague;
            if(startKingdomLeague != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(192, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startKingdomLeague, writer);
                Write(startKingdomLeague, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespStartPersonalTournament startPersonalTournament = obj.startPersonalTournament;
            if(startPersonalTournament != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(193, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startPersonalTournament, writer);
                Write(startPersonalTournament, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            com.torvinex.wolf.commands.RespStartEliteMode startEliteMode = obj.startEliteMode;
            if(startEliteMode != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(194, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startEliteMode, writer);
                Write(startEliteMode, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Field 195 is the highest field number written by this method.
            com.torvinex.wolf.commands.RespClaimLoginReward claimLoginReward = obj.claimLoginReward;
            if(claimLoginReward != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(195, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(claimLoginReward, writer);
                Write(claimLoginReward, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Extension data is appended after all known fields, so unknown fields captured on
            // read are re-emitted unchanged. The cast requires WolfServiceResp to implement
            // IExtensible, or it throws at run time.
        }
    }
}
