#pragma warning disable CS1591, CS0612

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    // Writers:
    private static void Write(com.torvinex.wolf.admin.AdminResp obj, ProtoBuf.ProtoWriter dest)
    {
        // Only an exact AdminResp is accepted. A subclass instance throws here before any byte
        // reaches dest, because this writer knows only AdminResp's own members and would otherwise
        // write them and drop the rest without notice. The check calls obj.GetType(), so a null
        // obj fails here with a NullReferenceException.
        if(obj.GetType() != typeof(com.torvinex.wolf.admin.AdminResp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.AdminResp), obj.GetType());
        // Field 1, the id, is written even when it is zero. For id 0 the output is the tag byte
        // 0x08, which is (1 << 3) | 0 for the varint wire type, followed by the single byte 0x00.
        // Output from this method therefore always contains field 1.
        int tmp0 = default(int);
        tmp0 = obj.id;
        // Each value must be preceded by its field header. protobuf-net checks that the next value
        // call suits the wire type announced here and throws if it does not, so a header and its
        // value write have to stay together as a pair.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteInt32 under the Variant wire type encodes a base-128 varint. For example, 150
        // becomes the two bytes 0x96 0x01. A negative id is sign-extended to 64 bits, so it always
        // takes ten bytes.
        ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        // The request/response kind goes out as field 2, also unconditionally, so a zero-valued
        // type still produces the two bytes 0x10 0x00, where 0x10 is (2 << 3) | 0.
        com.torvinex.wolf.admin.AdminReqRepType tmp1 = default(com.torvinex.wolf.admin.AdminReqRepType);
        tmp1 = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // The switch runs on this copy, while the default branch reports tmp1. Both hold the same
        // value, so the exception names exactly what obj.type held.
        com.torvinex.wolf.admin.AdminReqRepType tmp2 = tmp1;
        // Each case writes the integer value of its own member, so the number on the wire always
        // equals the enum's underlying value and no mapping happens. The switch only validates: a
        // value passes if it is zero or a named member, and any other number cast into the enum
        // falls to the default branch.
        switch(tmp2)
        {
            // Zero is accepted through default(...) whether or not a member is named for it, so an
            // AdminResp whose type was never set still serializes. C# forbids two case labels with
            // the same constant, so no member listed below can equal zero or share a value with
            // another listed member. Adding an aliasing member breaks compilation here.
            case default(com.torvinex.wolf.admin.AdminReqRepType):
                ProtoBuf.ProtoWriter.WriteInt32((int)default(com.torvinex.wolf.admin.AdminReqRepType), dest);
                break;
            // From here down, each named member has its own case. A member added to
            // AdminReqRepType without a matching case here is not written; the default branch
            // rejects it at write time instead.
            case com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.MatchingStats:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.MatchingStats, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CreateBackup:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.CreateBackup, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.FindBackups:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.FindBackups, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetJobs:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetJobs, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.StartJob:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.StartJob, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ErrorReport:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ErrorReport, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.BattleInfo:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.BattleInfo, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CmsVersion:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.CmsVersion, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GiveReward:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GiveReward, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetVersions:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetVersions, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetVersions:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SetVersions, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AddPerks:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.AddPerks, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RemovePerk:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.RemovePerk, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SendMessage:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SendMessage, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetContest:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetContest, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AbortContest:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.AbortContest, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.NudgeContest:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.NudgeContest, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ChangeStat:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ChangeStat, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetLeague:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SetLeague, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ClaimReward:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ClaimReward, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DeleteReward:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.DeleteReward, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AbortJob:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.AbortJob, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetAudits:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetAudits, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.StashReward:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.StashReward, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CompleteProject:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.CompleteProject, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DeleteReports:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.DeleteReports, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ShareMessage:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.ShareMessage, dest);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance, dest);
                break;
            // Any value outside zero and the listed members, for example one produced by casting
            // an arbitrary integer to the enum, makes ThrowEnumException raise an error.
            // Serialization then stops part-way, with field 1 and the header of field 2 already in
            // dest.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp1);
                break;
        }
        // Status is field 3, written unconditionally like fields 1 and 2. Its tag byte is (3 << 3)
        // | 0 = 0x18, so a zero status becomes 0x18 0x00.
        com.torvinex.wolf.admin.AdminRespStatus tmp3 = default(com.torvinex.wolf.admin.AdminRespStatus);
        tmp3 = obj.status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        com.torvinex.wolf.admin.AdminRespStatus tmp4 = tmp3;
        // The status gets the same validation as the type. It passes only if it is zero or one of
        // OK, NOT_AUTHORIZED and SERVER_ERROR, and the number written is always that member's own
        // value.
        switch(tmp4)
        {
            // Zero passes here even if no status member has that value. The rule against duplicate
            // case labels keeps the three named statuses distinct from zero and from each other.
            case default(com.torvinex.wolf.admin.AdminRespStatus):
                ProtoBuf.ProtoWriter.WriteInt32((int)default(com.torvinex.wolf.admin.AdminRespStatus), dest);
                break;
            case com.torvinex.wolf.admin.AdminRespStatus.OK:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminRespStatus.OK, dest);
                break;
            case com.torvinex.wolf.admin.AdminRespStatus.NOT_AUTHORIZED:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminRespStatus.NOT_AUTHORIZED, dest);
                break;
            case com.torvinex.wolf.admin.AdminRespStatus.SERVER_ERROR:
                ProtoBuf.ProtoWriter.WriteInt32((int)com.torvinex.wolf.admin.AdminRespStatus.SERVER_ERROR, dest);
                break;
            // A status matching neither zero nor any of the three members throws here. By then
            // fields 1 and 2 and the header of field 3 are already in dest, so the output is left
            // incomplete.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp3);
                break;
        }
        // Field 4 is optional on the wire, unlike fields 1 to 3.
        int tmp5 = default(int);
        tmp5 = obj.errorCode;
        // An error code of 0 is skipped entirely, so a reader cannot tell 0 from an absent field.
        // Any non-zero code, negatives included, is written; -1 costs the tag byte 0x20 plus ten
        // varint bytes.
        if(tmp5 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        string tmp6 = default(string);
        tmp6 = obj.errorMessage;
        // The message is written only when it is neither null nor empty. Both cases leave field 5
        // out, so the difference between them does not survive serialization.
        if(tmp6 != null)
        {
            if(tmp6 != "")
            {
                // Field 5 uses the String wire type. WriteString emits a varint byte count
                // followed by the UTF-8 bytes, and the tag is (5 << 3) | 2 = 0x2A, so "oops"
                // becomes 0x2A 0x04 and then its four bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
            }
        }
        // Field 200 is the first nested payload and the only one outside the 20010 range. Its tag
        // is (200 << 3) | 2 = 1602, which encodes as the varint bytes 0xC2 0x0C. Nothing in this
        // method ties the type value written in field 2 to which payloads are set.
        com.torvinex.wolf.admin.RespCreateFakePlayer tmp7 = default(com.torvinex.wolf.admin.RespCreateFakePlayer);
        tmp7 = obj.createFakePlayer;
        // Each payload follows this null-guarded pattern: a null reference writes nothing at all.
        // A non-null instance always produces at least its header and a length prefix, even if its
        // own Write emits no bytes.
        if(tmp7 != null)
        {
            // The header has to come first. StartSubItem then opens a length-delimited scope, and
            // its byte count is filled in when the scope closes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(200, ProtoBuf.WireType.String, dest);
            // The returned token identifies this open scope and must be passed to the matching
            // EndSubItem. Scopes nest strictly, so each one is closed before the next field
            // begins. The instance is passed too, so protobuf-net can detect an object that
            // contains itself.
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
            // Overload resolution picks the Write overload for RespCreateFakePlayer from the
            // local's static type. That overload writes the payload's fields into the same dest,
            // inside the open scope.
            Write(tmp7, dest);
            // Closing the scope fixes the length prefix. For a payload whose fields take 5 bytes,
            // this field becomes 0xC2 0x0C 0x05 followed by those 5 bytes.
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        // obj.matchingStats goes out as field 20010. Its tag is 20010 * 8 + 2 = 160082, which
        // needs the three varint bytes 0xD2 0xE2 0x09. Several payloads may be non-null at once;
        // nothing here enforces a single one, and each is written in turn.
        com.torvinex.wolf.admin.RespMatchingStats tmp8 = default(com.torvinex.wolf.admin.RespMatchingStats);
        tmp8 = obj.matchingStats;
        if(tmp8 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20010, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
            Write(tmp8, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
        }
        // obj.publishDebugCMS is field 20011, with tag 160090. It is skipped when null, and
        // otherwise wrapped in its own length-prefixed scope.
        com.torvinex.wolf.admin.RespPublishDebugCMS tmp9 = default(com.torvinex.wolf.admin.RespPublishDebugCMS);
        tmp9 = obj.publishDebugCMS;
        if(tmp9 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20011, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(tmp9, dest);
            Write(tmp9, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        // obj.lookupPlayers is field 20012, with tag 160098, and follows the same null check and
        // Start/Write/End sequence.
        com.torvinex.wolf.admin.RespLookupPlayers tmp10 = default(com.torvinex.wolf.admin.RespLookupPlayers);
        tmp10 = obj.lookupPlayers;
        if(tmp10 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20012, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
            Write(tmp10, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }
        // obj.createBackup is field 20013, with tag 160106. Every tag from 20010 to 20077 lies
        // between 2^14 and 2^21, so each one encodes in three bytes.
        com.torvinex.wolf.admin.RespCreateBackup tmp11 = default(com.torvinex.wolf.admin.RespCreateBackup);
        tmp11 = obj.createBackup;
        if(tmp11 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20013, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(tmp11, dest);
            Write(tmp11, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
        }
        // obj.restoreBackup is field 20014, with tag 160114. It is omitted when null.
        com.torvinex.wolf.admin.RespRestoreBackup tmp12 = default(com.torvinex.wolf.admin.RespRestoreBackup);
        tmp12 = obj.restoreBackup;
        if(tmp12 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20014, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(tmp12, dest);
            Write(tmp12, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
        }
        // obj.findBackups is field 20015, with tag 160122. It is written with its own token, which
        // must not be mixed with another field's token.
        com.torvinex.wolf.admin.RespFindBackups tmp13 = default(com.torvinex.wolf.admin.RespFindBackups);
        tmp13 = obj.findBackups;
        if(tmp13 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20015, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(tmp13, dest);
            Write(tmp13, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
        }
        // obj.getPlayerDetail is field 20016, with tag 160130. This is the first tag whose low
        // seven bits wrap, giving the bytes 0x82 0xE3 0x09.
        com.torvinex.wolf.admin.RespGetPlayerDetail tmp14 = default(com.torvinex.wolf.admin.RespGetPlayerDetail);
        tmp14 = obj.getPlayerDetail;
        if(tmp14 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20016, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoWriter.StartSubItem(tmp14, dest);
            Write(tmp14, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
        }
        // obj.getJobs is field 20017, with tag 160138. It is omitted when null.
        com.torvinex.wolf.admin.RespGetJobs tmp15 = default(com.torvinex.wolf.admin.RespGetJobs);
        tmp15 = obj.getJobs;
        if(tmp15 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20017, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoWriter.StartSubItem(tmp15, dest);
            Write(tmp15, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
        }
        // obj.startJob is field 20018, with tag 160146, and is wrapped in a length-prefixed scope
        // when present.
        com.torvinex.wolf.admin.RespStartJob tmp16 = default(com.torvinex.wolf.admin.RespStartJob);
        tmp16 = obj.startJob;
        if(tmp16 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20018, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoWriter.StartSubItem(tmp16, dest);
            Write(tmp16, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token9, dest);
        }
        // obj.getErrorReport is field 20019, with tag 160154. The local's type RespGetErrorReport
        // selects which Write overload runs.
        com.torvinex.wolf.admin.RespGetErrorReport tmp17 = default(com.torvinex.wolf.admin.RespGetErrorReport);
        tmp17 = obj.getErrorReport;
        if(tmp17 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20019, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoWriter.StartSubItem(tmp17, dest);
            Write(tmp17, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token10, dest);
        }
        // obj.getBattleInfo is field 20020, with tag 160162. It is omitted when null.
        com.torvinex.wolf.admin.RespGetBattleInfo tmp18 = default(com.torvinex.wolf.admin.RespGetBattleInfo);
        tmp18 = obj.getBattleInfo;
        if(tmp18 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20020, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoWriter.StartSubItem(tmp18, dest);
            Write(tmp18, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token11, dest);
        }
        // obj.getCMSVersion is field 20021, with tag 160170. It is written only when non-null.
        com.torvinex.wolf.admin.RespGetCMSVersion tmp19 = default(com.torvinex.wolf.admin.RespGetCMSVersion);
        tmp19 = obj.getCMSVersion;
        if(tmp19 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20021, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoWriter.StartSubItem(tmp19, dest);
            Write(tmp19, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token12, dest);
        }
        // obj.simulateAttack is field 20022, with tag 160178. The nested Write runs between
        // StartSubItem and EndSubItem so that its bytes are counted in the prefix.
        com.torvinex.wolf.admin.RespSimulateAttack tmp20 = default(com.torvinex.wolf.admin.RespSimulateAttack);
        tmp20 = obj.simulateAttack;
        if(tmp20 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20022, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoWriter.StartSubItem(tmp20, dest);
            Write(tmp20, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
        }
        // obj.scheduleDebugAttack is field 20023, with tag 160186. It is omitted when null.
        com.torvinex.wolf.admin.RespScheduleDebugAttack tmp21 = default(com.torvinex.wolf.admin.RespScheduleDebugAttack);
        tmp21 = obj.scheduleDebugAttack;
        if(tmp21 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20023, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoWriter.StartSubItem(tmp21, dest);
            Write(tmp21, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token14, dest);
        }
        // obj.giveReward is field 20024, with tag 160194. It is written only when non-null.
        com.torvinex.wolf.admin.RespGiveReward tmp22 = default(com.torvinex.wolf.admin.RespGiveReward);
        tmp22 = obj.giveReward;
        if(tmp22 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20024, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token15 = ProtoBuf.ProtoWriter.StartSubItem(tmp22, dest);
            Write(tmp22, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token15, dest);
        }
        // obj.getVersions is field 20025, with tag 160202. It is skipped when null.
        com.torvinex.wolf.admin.RespGetVersions tmp23 = default(com.torvinex.wolf.admin.RespGetVersions);
        tmp23 = obj.getVersions;
        if(tmp23 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20025, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token16 = ProtoBuf.ProtoWriter.StartSubItem(tmp23, dest);
            Write(tmp23, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
        }
        // obj.setVersions is field 20026, with tag 160210. It is wrapped in its own scope when
        // present.
        com.torvinex.wolf.admin.RespSetVersions tmp24 = default(com.torvinex.wolf.admin.RespSetVersions);
        tmp24 = obj.setVersions;
        if(tmp24 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20026, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token17 = ProtoBuf.ProtoWriter.StartSubItem(tmp24, dest);
            Write(tmp24, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token17, dest);
        }
        // obj.getAllianceDetail is field 20027, with tag 160218. It is omitted when null.
        com.torvinex.wolf.admin.RespGetAllianceDetail tmp25 = default(com.torvinex.wolf.admin.RespGetAllianceDetail);
        tmp25 = obj.getAllianceDetail;
        if(tmp25 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20027, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token18 = ProtoBuf.ProtoWriter.StartSubItem(tmp25, dest);
            Write(tmp25, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token18, dest);
        }
        // obj.addPerks is field 20028, with tag 160226. It is written only when non-null.
        com.torvinex.wolf.admin.RespAddPerks tmp26 = default(com.torvinex.wolf.admin.RespAddPerks);
        tmp26 = obj.addPerks;
        if(tmp26 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20028, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token19 = ProtoBuf.ProtoWriter.StartSubItem(tmp26, dest);
            Write(tmp26, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token19, dest);
        }
        // obj.removePerk is field 20029, with tag 160234. It is skipped when null.
        com.torvinex.wolf.admin.RespRemovePerk tmp27 = default(com.torvinex.wolf.admin.RespRemovePerk);
        tmp27 = obj.removePerk;
        if(tmp27 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20029, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token20 = ProtoBuf.ProtoWriter.StartSubItem(tmp27, dest);
            Write(tmp27, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token20, dest);
        }
        // obj.getAllPerks is field 20030, with tag 160242. It is written inside a length-prefixed
        // scope when present.
        com.torvinex.wolf.admin.RespGetAllPerks tmp28 = default(com.torvinex.wolf.admin.RespGetAllPerks);
        tmp28 = obj.getAllPerks;
        if(tmp28 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20030, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token21 = ProtoBuf.ProtoWriter.StartSubItem(tmp28, dest);
            Write(tmp28, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token21, dest);
        }
        // obj.shiftContestStage is field 20031, with tag 160250. It is omitted when null.
        com.torvinex.wolf.admin.RespShiftContestStage tmp29 = default(com.torvinex.wolf.admin.RespShiftContestStage);
        tmp29 = obj.shiftContestStage;
        if(tmp29 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20031, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token22 = ProtoBuf.ProtoWriter.StartSubItem(tmp29, dest);
            Write(tmp29, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token22, dest);
        }
        // obj.adjustServerTime is field 20032, with tag 160258. This is the second wrap of the low
        // byte, giving 0x82 0xE4 0x09.
        com.torvinex.wolf.admin.RespAdjustServerTime tmp30 = default(com.torvinex.wolf.admin.RespAdjustServerTime);
        tmp30 = obj.adjustServerTime;
        if(tmp30 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20032, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token23 = ProtoBuf.ProtoWriter.StartSubItem(tmp30, dest);
            Write(tmp30, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token23, dest);
        }
        // obj.saveTestBattle is field 20033, with tag 160266. It is written only when non-null.
        com.torvinex.wolf.admin.RespSaveTestBattle tmp31 = default(com.torvinex.wolf.admin.RespSaveTestBattle);
        tmp31 = obj.saveTestBattle;
        if(tmp31 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20033, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token24 = ProtoBuf.ProtoWriter.StartSubItem(tmp31, dest);
            Write(tmp31, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token24, dest);
        }
        // obj.loadTestBattle is field 20034, with tag 160274. It is skipped when null.
        com.torvinex.wolf.admin.RespLoadTestBattle tmp32 = default(com.torvinex.wolf.admin.RespLoadTestBattle);
        tmp32 = obj.loadTestBattle;
        if(tmp32 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20034, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token25 = ProtoBuf.ProtoWriter.StartSubItem(tmp32, dest);
            Write(tmp32, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token25, dest);
        }
        // obj.sendMessage is field 20035, with tag 160282. It is wrapped in its own scope when
        // present.
        com.torvinex.wolf.admin.RespSendMessage tmp33 = default(com.torvinex.wolf.admin.RespSendMessage);
        tmp33 = obj.sendMessage;
        if(tmp33 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20035, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token26 = ProtoBuf.ProtoWriter.StartSubItem(tmp33, dest);
            Write(tmp33, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token26, dest);
        }
        // obj.setMaintenance is field 20036, with tag 160290. It is omitted when null.
        com.torvinex.wolf.admin.RespSetMaintenance tmp34 = default(com.torvinex.wolf.admin.RespSetMaintenance);
        tmp34 = obj.setMaintenance;
        if(tmp34 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20036, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token27 = ProtoBuf.ProtoWriter.StartSubItem(tmp34, dest);
            Write(tmp34, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token27, dest);
        }
        // obj.getMaintenance is field 20037, with tag 160298. It is written only when non-null.
        com.torvinex.wolf.admin.RespGetMaintenance tmp35 = default(com.torvinex.wolf.admin.RespGetMaintenance);
        tmp35 = obj.getMaintenance;
        if(tmp35 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20037, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token28 = ProtoBuf.ProtoWriter.StartSubItem(tmp35, dest);
            Write(tmp35, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token28, dest);
        }
        // obj.cancelWaiting is field 20038, with tag 160306. It is skipped when null.
        com.torvinex.wolf.admin.RespCancelWaiting tmp36 = default(com.torvinex.wolf.admin.RespCancelWaiting);
        tmp36 = obj.cancelWaiting;
        if(tmp36 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20038, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token29 = ProtoBuf.ProtoWriter.StartSubItem(tmp36, dest);
            Write(tmp36, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token29, dest);
        }
        // obj.getContest is field 20039, with tag 160314. It is omitted when null.
        com.torvinex.wolf.admin.RespGetContest tmp37 = default(com.torvinex.wolf.admin.RespGetContest);
        tmp37 = obj.getContest;
        if(tmp37 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20039, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token30 = ProtoBuf.ProtoWriter.StartSubItem(tmp37, dest);
            Write(tmp37, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token30, dest);
        }
        // obj.getRecentContests is field 20040, with tag 160322. It is written only when non-null.
        com.torvinex.wolf.admin.RespGetRecentContests tmp38 = default(com.torvinex.wolf.admin.RespGetRecentContests);
        tmp38 = obj.getRecentContests;
        if(tmp38 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20040, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token31 = ProtoBuf.ProtoWriter.StartSubItem(tmp38, dest);
            Write(tmp38, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token31, dest);
        }
        // obj.abortContest is field 20041, with tag 160330. It is skipped when null.
        com.torvinex.wolf.admin.RespAbortContest tmp39 = default(com.torvinex.wolf.admin.RespAbortContest);
        tmp39 = obj.abortContest;
        if(tmp39 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20041, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token32 = ProtoBuf.ProtoWriter.StartSubItem(tmp39, dest);
            Write(tmp39, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token32, dest);
        }
        // obj.renamePlayer is field 20042, with tag 160338. It is wrapped in its own scope when
        // present.
        com.torvinex.wolf.admin.RespRenamePlayer tmp40 = default(com.torvinex.wolf.admin.RespRenamePlayer);
        tmp40 = obj.renamePlayer;
        if(tmp40 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20042, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token33 = ProtoBuf.ProtoWriter.StartSubItem(tmp40, dest);
            Write(tmp40, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token33, dest);
        }
        // obj.renameAlliance is field 20043, with tag 160346. It is omitted when null.
        com.torvinex.wolf.admin.RespRenameAlliance tmp41 = default(com.torvinex.wolf.admin.RespRenameAlliance);
        tmp41 = obj.renameAlliance;
        if(tmp41 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20043, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token34 = ProtoBuf.ProtoWriter.StartSubItem(tmp41, dest);
            Write(tmp41, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token34, dest);
        }
        // obj.nudgeContest is field 20044, with tag 160354. It is written only when non-null.
        com.torvinex.wolf.admin.RespNudgeContest tmp42 = default(com.torvinex.wolf.admin.RespNudgeContest);
        tmp42 = obj.nudgeContest;
        if(tmp42 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20044, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token35 = ProtoBuf.ProtoWriter.StartSubItem(tmp42, dest);
            Write(tmp42, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token35, dest);
        }
        // obj.editPlayerInfo is field 20045, with tag 160362. It is skipped when null.
        com.torvinex.wolf.admin.RespEditPlayerInfo tmp43 = default(com.torvinex.wolf.admin.RespEditPlayerInfo);
        tmp43 = obj.editPlayerInfo;
        if(tmp43 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20045, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token36 = ProtoBuf.ProtoWriter.StartSubItem(tmp43, dest);
            Write(tmp43, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token36, dest);
        }
        // obj.findMatchingQueues is field 20046, with tag 160370. It is omitted when null.
        com.torvinex.wolf.admin.RespFindMatchingQueues tmp44 = default(com.torvinex.wolf.admin.RespFindMatchingQueues);
        tmp44 = obj.findMatchingQueues;
        if(tmp44 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20046, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token37 = ProtoBuf.ProtoWriter.StartSubItem(tmp44, dest);
            Write(tmp44, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token37, dest);
        }
        // obj.changeTitan is field 20047, with tag 160378. It is written only when non-null.
        com.torvinex.wolf.admin.RespChangeTitan tmp45 = default(com.torvinex.wolf.admin.RespChangeTitan);
        tmp45 = obj.changeTitan;
        if(tmp45 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20047, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token38 = ProtoBuf.ProtoWriter.StartSubItem(tmp45, dest);
            Write(tmp45, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token38, dest);
        }
        // obj.changeStat is field 20048, with tag 160386. It is skipped when null.
        com.torvinex.wolf.admin.RespChangeStat tmp46 = default(com.torvinex.wolf.admin.RespChangeStat);
        tmp46 = obj.changeStat;
        if(tmp46 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20048, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token39 = ProtoBuf.ProtoWriter.StartSubItem(tmp46, dest);
            Write(tmp46, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token39, dest);
        }
        // obj.debugConsumePurchase is field 20049, with tag 160394. Its type comes from the
        // commands namespace rather than admin, so the Write overload for that commands type
        // handles its body.
        com.torvinex.wolf.commands.RespConsumePurchase tmp47 = default(com.torvinex.wolf.commands.RespConsumePurchase);
        tmp47 = obj.debugConsumePurchase;
        if(tmp47 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20049, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token40 = ProtoBuf.ProtoWriter.StartSubItem(tmp47, dest);
            Write(tmp47, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token40, dest);
        }
        // obj.setLeague is field 20050, with tag 160402. It is omitted when null.
        com.torvinex.wolf.admin.RespSetLeague tmp48 = default(com.torvinex.wolf.admin.RespSetLeague);
        tmp48 = obj.setLeague;
        if(tmp48 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20050, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token41 = ProtoBuf.ProtoWriter.StartSubItem(tmp48, dest);
            Write(tmp48, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token41, dest);
        }
        // obj.claimReward is field 20051, with tag 160410. It is written only when non-null.
        com.torvinex.wolf.admin.RespClaimReward tmp49 = default(com.torvinex.wolf.admin.RespClaimReward);
        tmp49 = obj.claimReward;
        if(tmp49 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20051, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token42 = ProtoBuf.ProtoWriter.StartSubItem(tmp49, dest);
            Write(tmp49, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token42, dest);
        }
        // obj.deleteReward is field 20052, with tag 160418. The local's static type decides which
        // Write overload runs.
        com.torvinex.wolf.admin.RespClaimReward tmp50 = default(com.torvinex.wolf.admin.RespClaimReward);
        tmp50 = obj.deleteReward;
        if(tmp50 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20052, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token43 = ProtoBuf.ProtoWriter.StartSubItem(tmp50, dest);
            Write(tmp50, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token43, dest);
        }
        // obj.abortJob is field 20053, with tag 160426. It is skipped when null.
        com.torvinex.wolf.admin.RespAbortJob tmp51 = default(com.torvinex.wolf.admin.RespAbortJob);
        tmp51 = obj.abortJob;
        if(tmp51 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20053, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token44 = ProtoBuf.ProtoWriter.StartSubItem(tmp51, dest);
            Write(tmp51, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token44, dest);
        }
        // obj.getPaymentHistory is field 20054, with tag 160434. It is omitted when null.
        com.torvinex.wolf.admin.RespGetPaymentHistory tmp52 = default(com.torvinex.wolf.admin.RespGetPaymentHistory);
        tmp52 = obj.getPaymentHistory;
        if(tmp52 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20054, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token45 = ProtoBuf.ProtoWriter.StartSubItem(tmp52, dest);
            Write(tmp52, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token45, dest);
        }
        // obj.startKingdomLeague is field 20055, with tag 160442. It is written only when
        // non-null.
        com.torvinex.wolf.admin.RespAdminStartKingdomLeague tmp53 = default(com.torvinex.wolf.admin.RespAdminStartKingdomLeague);
        tmp53 = obj.startKingdomLeague;
        if(tmp53 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20055, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token46 = ProtoBuf.ProtoWriter.StartSubItem(tmp53, dest);
            Write(tmp53, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token46, dest);
        }
        // obj.getAudits is field 20056, with tag 160450. It is skipped when null.
        com.torvinex.wolf.admin.RespGetAudits tmp54 = default(com.torvinex.wolf.admin.RespGetAudits);
        tmp54 = obj.getAudits;
        if(tmp54 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20056, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token47 = ProtoBuf.ProtoWriter.StartSubItem(tmp54, dest);
            Write(tmp54, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token47, dest);
        }
        // obj.stashReward is field 20057, with tag 160458. It is wrapped in its own scope when
        // present.
        com.torvinex.wolf.admin.RespStashReward tmp55 = default(com.torvinex.wolf.admin.RespStashReward);
        tmp55 = obj.stashReward;
        if(tmp55 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20057, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token48 = ProtoBuf.ProtoWriter.StartSubItem(tmp55, dest);
            Write(tmp55, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token48, dest);
        }
        // obj.completeProject is field 20058, with tag 160466. It is omitted when null.
        com.torvinex.wolf.admin.RespCompleteProject tmp56 = default(com.torvinex.wolf.admin.RespCompleteProject);
        tmp56 = obj.completeProject;
        if(tmp56 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20058, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token49 = ProtoBuf.ProtoWriter.StartSubItem(tmp56, dest);
            Write(tmp56, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token49, dest);
        }
        // obj.getOffenceReport is field 20059, with tag 160474. It is written only when non-null.
        com.torvinex.wolf.admin.RespGetOffenceReport tmp57 = default(com.torvinex.wolf.admin.RespGetOffenceReport);
        tmp57 = obj.getOffenceReport;
        if(tmp57 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20059, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token50 = ProtoBuf.ProtoWriter.StartSubItem(tmp57, dest);
            Write(tmp57, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token50, dest);
        }
        // obj.deleteReports is field 20060, with tag 160482. It is skipped when null.
        com.torvinex.wolf.admin.RespDeleteReports tmp58 = default(com.torvinex.wolf.admin.RespDeleteReports);
        tmp58 = obj.deleteReports;
        if(tmp58 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20060, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token51 = ProtoBuf.ProtoWriter.StartSubItem(tmp58, dest);
            Write(tmp58, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token51, dest);
        }
        // obj.editAllianceInfo is field 20061, with tag 160490. It is omitted when null.
        com.torvinex.wolf.admin.RespEditAllianceInfo tmp59 = default(com.torvinex.wolf.admin.RespEditAllianceInfo);
        tmp59 = obj.editAllianceInfo;
        if(tmp59 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20061, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token52 = ProtoBuf.ProtoWriter.StartSubItem(tmp59, dest);
            Write(tmp59, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token52, dest);
        }
        // obj.setTimelineStepExpiry is field 20062, with tag 160498. It is written only when
        // non-null.
        com.torvinex.wolf.admin.RespSetTimelineStepExpiry tmp60 = default(com.torvinex.wolf.admin.RespSetTimelineStepExpiry);
        tmp60 = obj.setTimelineStepExpiry;
        if(tmp60 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20062, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token53 = ProtoBuf.ProtoWriter.StartSubItem(tmp60, dest);
            Write(tmp60, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token53, dest);
        }
        // obj.adminChangeRole is field 20063, with tag 160506. It is skipped when null.
        com.torvinex.wolf.admin.RespAdminChangeRole tmp61 = default(com.torvinex.wolf.admin.RespAdminChangeRole);
        tmp61 = obj.adminChangeRole;
        if(tmp61 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20063, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token54 = ProtoBuf.ProtoWriter.StartSubItem(tmp61, dest);
            Write(tmp61, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token54, dest);
        }
        // obj.peekMatchingQueue is field 20064, with tag 160514. The low seven bits wrap again
        // here, giving 0x82 0xE5 0x09.
        com.torvinex.wolf.admin.RespPeekMatchingQueue tmp62 = default(com.torvinex.wolf.admin.RespPeekMatchingQueue);
        tmp62 = obj.peekMatchingQueue;
        if(tmp62 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20064, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token55 = ProtoBuf.ProtoWriter.StartSubItem(tmp62, dest);
            Write(tmp62, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token55, dest);
        }
        // obj.reconfigureMatchingQueues is field 20065, with tag 160522. It is omitted when null.
        com.torvinex.wolf.admin.RespReconfigureMatchingQueues tmp63 = default(com.torvinex.wolf.admin.RespReconfigureMatchingQueues);
        tmp63 = obj.reconfigureMatchingQueues;
        if(tmp63 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20065, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token56 = ProtoBuf.ProtoWriter.StartSubItem(tmp63, dest);
            Write(tmp63, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token56, dest);
        }
        // obj.splitMatchingQueue is field 20066, with tag 160530. It is written only when
        // non-null.
        com.torvinex.wolf.admin.RespSplitMatchingQueue tmp64 = default(com.torvinex.wolf.admin.RespSplitMatchingQueue);
        tmp64 = obj.splitMatchingQueue;
        if(tmp64 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20066, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token57 = ProtoBuf.ProtoWriter.StartSubItem(tmp64, dest);
            Write(tmp64, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token57, dest);
        }
        // obj.reindexPlayer is field 20067, with tag 160538. It is skipped when null.
        com.torvinex.wolf.admin.RespReindexPlayer tmp65 = default(com.torvinex.wolf.admin.RespReindexPlayer);
        tmp65 = obj.reindexPlayer;
        if(tmp65 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20067, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token58 = ProtoBuf.ProtoWriter.StartSubItem(tmp65, dest);
            Write(tmp65, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token58, dest);
        }
        // obj.resetPlayerSkill is field 20068, with tag 160546. It is wrapped in its own scope
        // when present.
        com.torvinex.wolf.admin.RespResetPlayerSkill tmp66 = default(com.torvinex.wolf.admin.RespResetPlayerSkill);
        tmp66 = obj.resetPlayerSkill;
        if(tmp66 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20068, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token59 = ProtoBuf.ProtoWriter.StartSubItem(tmp66, dest);
            Write(tmp66, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token59, dest);
        }
        // obj.mergeMatchingQueueUp is field 20069, with tag 160554. It is omitted when null.
        com.torvinex.wolf.admin.RespMergeMatchingQueueUp tmp67 = default(com.torvinex.wolf.admin.RespMergeMatchingQueueUp);
        tmp67 = obj.mergeMatchingQueueUp;
        if(tmp67 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20069, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token60 = ProtoBuf.ProtoWriter.StartSubItem(tmp67, dest);
            Write(tmp67, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token60, dest);
        }
        // obj.createPromoCode is field 20070, with tag 160562. It is written only when non-null.
        com.torvinex.wolf.admin.RespCreatePromoCode tmp68 = default(com.torvinex.wolf.admin.RespCreatePromoCode);
        tmp68 = obj.createPromoCode;
        if(tmp68 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20070, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token61 = ProtoBuf.ProtoWriter.StartSubItem(tmp68, dest);
            Write(tmp68, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token61, dest);
        }
        // obj.verifyAlliance is field 20071, with tag 160570. It is skipped when null.
        com.torvinex.wolf.admin.RespVerifyAlliance tmp69 = default(com.torvinex.wolf.admin.RespVerifyAlliance);
        tmp69 = obj.verifyAlliance;
        if(tmp69 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20071, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token62 = ProtoBuf.ProtoWriter.StartSubItem(tmp69, dest);
            Write(tmp69, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token62, dest);
        }
        // obj.searchPromoCode is field 20072, with tag 160578. It is omitted when null.
        com.torvinex.wolf.admin.RespSearchPromoCode tmp70 = default(com.torvinex.wolf.admin.RespSearchPromoCode);
        tmp70 = obj.searchPromoCode;
        if(tmp70 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20072, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token63 = ProtoBuf.ProtoWriter.StartSubItem(tmp70, dest);
            Write(tmp70, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token63, dest);
        }
        // obj.listPromoCodeFiles is field 20073, with tag 160586. It is written only when
        // non-null.
        com.torvinex.wolf.admin.RespListPromoCodeFiles tmp71 = default(com.torvinex.wolf.admin.RespListPromoCodeFiles);
        tmp71 = obj.listPromoCodeFiles;
        if(tmp71 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20073, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token64 = ProtoBuf.ProtoWriter.StartSubItem(tmp71, dest);
            Write(tmp71, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token64, dest);
        }
        // obj.listPromoCodes is field 20074, with tag 160594. It is skipped when null.
        com.torvinex.wolf.admin.RespListPromoCodes tmp72 = default(com.torvinex.wolf.admin.RespListPromoCodes);
        tmp72 = obj.listPromoCodes;
        if(tmp72 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20074, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token65 = ProtoBuf.ProtoWriter.StartSubItem(tmp72, dest);
            Write(tmp72, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token65, dest);
        }
        // obj.expirePromoCodes is field 20075, with tag 160602. It is omitted when null.
        com.torvinex.wolf.admin.RespExpirePromoCodes tmp73 = default(com.torvinex.wolf.admin.RespExpirePromoCodes);
        tmp73 = obj.expirePromoCodes;
        if(tmp73 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20075, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token66 = ProtoBuf.ProtoWriter.StartSubItem(tmp73, dest);
            Write(tmp73, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token66, dest);
        }
        // obj.shareMessage is field 20076, with tag 160610. It is written only when non-null.
        com.torvinex.wolf.admin.RespShareMessage tmp74 = default(com.torvinex.wolf.admin.RespShareMessage);
        tmp74 = obj.shareMessage;
        if(tmp74 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20076, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token67 = ProtoBuf.ProtoWriter.StartSubItem(tmp74, dest);
            Write(tmp74, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token67, dest);
        }
        // obj.deleteAlliance is field 20077, with tag 160618, and is the last known field. Known
        // fields leave in ascending field-number order: 1 to 5, then 200, then 20010 to 20077.
        com.torvinex.wolf.admin.RespDeleteAlliance tmp75 = default(com.torvinex.wolf.admin.RespDeleteAlliance);
        tmp75 = obj.deleteAlliance;
        if(tmp75 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20077, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token68 = ProtoBuf.ProtoWriter.StartSubItem(tmp75, dest);
            Write(tmp75, dest);
            // Closing this scope ends the known fields. After it comes only the extension data obj
            // may carry through protobuf-net's IExtensible, appended after the known fields so
            // that unknown fields kept from an earlier read are written back out.
            ProtoBuf.ProtoWriter.EndSubItem(token68, dest);
        }
        // Extensible:
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
