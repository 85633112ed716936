/*
 * Converts values of the AdminReqRepType enumeration to and from their protobuf wire form as part
 * of the PersistenceSerializer type model. Write emits one complete field, numbered 1 with varint
 * wire type, that holds the member's integer value. Read turns the varint of the current field
 * back into the matching member. Both methods go through explicit switches over the same seventy
 * members, so only listed values pass in either direction, and anything else ends in the library's
 * enum exception. The methods share no state, but they are not symmetric: Write produces its own
 * field header, while Read expects the caller to have consumed the header already and left the
 * reader positioned on the value.
 */
#region Designer generated code

using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a single enum value as a whole field, header included. A caller embedding this
    /// value in a larger message must therefore not write a header of its own first, or the stream
    /// would carry two headers for one value. Nothing is returned; the outcome is the bytes added
    /// to the writer, or an exception from the default branch.
    /// </summary>
    static void Write(com.torvinex.wolf.admin.AdminReqRepType obj, ProtoBuf.ProtoWriter writer) {
        // The header packs field number 1 with the varint wire type, whose code is 0, so it
        // encodes as the single byte (1 << 3) | 0 = 0x08. It is written before the switch runs, so
        // it is already in the output by the time any case, including the default, is reached.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Switching on the value, rather than casting it straight to int, means only the members
        // listed below write anything. An enum variable can hold any integer cast into it, and
        // such a value matches no case and falls through to the default branch instead of being
        // written.
        switch (obj) {
            // Each case writes the member's own underlying value, so the number on the wire is
            // exactly the enum's numeric value. For example, a member whose value is 5 produces
            // the bytes 0x08 0x05 once the header is included. A value of 300 needs two varint
            // bytes, 0xAC 0x02: the low seven bits 0x2C are written with the continuation bit set,
            // and then 300 >> 7 = 2 follows.
            case com.torvinex.wolf.admin.AdminReqRepType.UnknownAdminReqRepType:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.UnknownAdminReqRepType, writer);
                break;
            // These numbers are stored by a persistence serializer, so they must stay stable.
            // Renumbering a member makes data already written read back as a different member, or
            // fail in Read's default branch if the old number no longer matches any member.
            case com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.MatchingStats:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.MatchingStats, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CreateBackup:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.CreateBackup, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup, writer);
                break;
            // Because the integer is written with the varint wire type, a negative value would be
            // sign-extended and take ten bytes on the wire. Small non-negative values take one
            // byte each, up to 127.
            case com.torvinex.wolf.admin.AdminReqRepType.FindBackups:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.FindBackups, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetJobs:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetJobs, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.StartJob:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.StartJob, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ErrorReport:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ErrorReport, writer);
                break;
            // A member added to the enumeration needs a case both here and in Read. If the case is
            // missing here, writing that member throws. If it is missing from Read, the member is
            // written without complaint but throws when the stored data is read back.
            case com.torvinex.wolf.admin.AdminReqRepType.BattleInfo:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.BattleInfo, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CmsVersion:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.CmsVersion, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GiveReward:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GiveReward, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetVersions:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetVersions, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetVersions:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SetVersions, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AddPerks:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.AddPerks, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RemovePerk:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.RemovePerk, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle, writer);
                break;
            // The order of the cases has no effect on the output, because the switch selects a
            // case by value and not by position. Cases can be rearranged freely as long as each
            // member keeps exactly one case.
            case com.torvinex.wolf.admin.AdminReqRepType.SendMessage:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SendMessage, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetContest:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetContest, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AbortContest:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.AbortContest, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.NudgeContest:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.NudgeContest, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ChangeStat:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ChangeStat, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetLeague:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SetLeague, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ClaimReward:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ClaimReward, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DeleteReward:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.DeleteReward, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AbortJob:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.AbortJob, writer);
                break;
            // C# rejects two case labels with the same constant value. This switch therefore
            // compiles only while every listed member has a distinct underlying value, which
            // guarantees that each written number identifies a single member when it is read back.
            case com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetAudits:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetAudits, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.StashReward:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.StashReward, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.CompleteProject:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.CompleteProject, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DeleteReports:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.DeleteReports, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp, writer);
                break;
            // Each case must end with break, because C# does not allow control to fall from one
            // non-empty case into the next. Without the break, a case would not compile rather
            // than write two values.
            case com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.ShareMessage:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.ShareMessage, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance, writer);
                break;
            // Any value not listed above reaches this branch, and ThrowEnumException raises an
            // exception naming the enum value. By this point the field header from the start of
            // the method is already in the output with no value after it, so a caller that catches
            // the exception cannot treat the bytes written so far as a complete field.
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads one integer from the current field and returns the member with that value. It does not
    /// read a field header itself. The caller must already have read the header that Write emitted
    /// for field 1, so that the reader knows the wire type and is positioned on the value.
    /// </summary>
    static com.torvinex.wolf.admin.AdminReqRepType Read(com.torvinex.wolf.admin.AdminReqRepType obj, ProtoBuf.ProtoReader reader) {
        // The result is given the default value up front so that the compiler sees it as assigned
        // on every path, including the default branch. The compiler cannot tell that the call in
        // that branch always throws.
        com.torvinex.wolf.admin.AdminReqRepType result = default(com.torvinex.wolf.admin.AdminReqRepType);
        // ReadInt32 decodes the value according to the wire type of the header already read. For
        // the varint field that Write produces, the byte 0x05 decodes to 5, and the pair 0xAC 0x02
        // decodes to 0x2C + (2 << 7) = 300.
        int value = reader.ReadInt32();
        // The decoded integer is compared against each member's value cast to int. The first and
        // only matching case assigns that member, since the labels are distinct constants.
        switch (value) {
            // The labels are taken from the enumeration itself, so renumbering a member changes
            // what this switch accepts without any edit here. Stored data still carries the old
            // numbers, though, which is why renumbering breaks reading of existing data.
            case (int) com.torvinex.wolf.admin.AdminReqRepType.UnknownAdminReqRepType: result = com.torvinex.wolf.admin.AdminReqRepType.UnknownAdminReqRepType; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer: result = com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.MatchingStats: result = com.torvinex.wolf.admin.AdminReqRepType.MatchingStats; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS: result = com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers: result = com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.CreateBackup: result = com.torvinex.wolf.admin.AdminReqRepType.CreateBackup; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup: result = com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.FindBackups: result = com.torvinex.wolf.admin.AdminReqRepType.FindBackups; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail: result = com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetJobs: result = com.torvinex.wolf.admin.AdminReqRepType.GetJobs; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.StartJob: result = com.torvinex.wolf.admin.AdminReqRepType.StartJob; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ErrorReport: result = com.torvinex.wolf.admin.AdminReqRepType.ErrorReport; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.BattleInfo: result = com.torvinex.wolf.admin.AdminReqRepType.BattleInfo; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.CmsVersion: result = com.torvinex.wolf.admin.AdminReqRepType.CmsVersion; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack: result = com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack: result = com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GiveReward: result = com.torvinex.wolf.admin.AdminReqRepType.GiveReward; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetVersions: result = com.torvinex.wolf.admin.AdminReqRepType.GetVersions; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SetVersions: result = com.torvinex.wolf.admin.AdminReqRepType.SetVersions; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail: result = com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.AddPerks: result = com.torvinex.wolf.admin.AdminReqRepType.AddPerks; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.RemovePerk: result = com.torvinex.wolf.admin.AdminReqRepType.RemovePerk; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks: result = com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage: result = com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime: result = com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle: result = com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle: result = com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SendMessage: result = com.torvinex.wolf.admin.AdminReqRepType.SendMessage; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance: result = com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance: result = com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting: result = com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetContest: result = com.torvinex.wolf.admin.AdminReqRepType.GetContest; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests: result = com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests; break;
            // This list has the same seventy members as the switch in Write. Keeping the two lists
            // equal is what makes every value that Write accepts readable here.
            case (int) com.torvinex.wolf.admin.AdminReqRepType.AbortContest: result = com.torvinex.wolf.admin.AdminReqRepType.AbortContest; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer: result = com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance: result = com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.NudgeContest: result = com.torvinex.wolf.admin.AdminReqRepType.NudgeContest; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo: result = com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues: result = com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan: result = com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ChangeStat: result = com.torvinex.wolf.admin.AdminReqRepType.ChangeStat; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase: result = com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SetLeague: result = com.torvinex.wolf.admin.AdminReqRepType.SetLeague; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ClaimReward: result = com.torvinex.wolf.admin.AdminReqRepType.ClaimReward; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.DeleteReward: result = com.torvinex.wolf.admin.AdminReqRepType.DeleteReward; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.AbortJob: result = com.torvinex.wolf.admin.AdminReqRepType.AbortJob; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory: result = com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague: result = com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetAudits: result = com.torvinex.wolf.admin.AdminReqRepType.GetAudits; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.StashReward: result = com.torvinex.wolf.admin.AdminReqRepType.StashReward; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.CompleteProject: result = com.torvinex.wolf.admin.AdminReqRepType.CompleteProject; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport: result = com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.DeleteReports: result = com.torvinex.wolf.admin.AdminReqRepType.DeleteReports; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo: result = com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo; break;
            // As in Write, the order of these cases does not matter. Each label is compared only
            // for equality with the decoded integer.
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry: result = com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole: result = com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue: result = com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues: result = com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue: result = com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer: result = com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill: result = com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp: result = com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode: result = com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance: result = com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode: result = com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles: result = com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes: result = com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes: result = com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.ShareMessage: result = com.torvinex.wolf.admin.AdminReqRepType.ShareMessage; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance: result = com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance; break;
            // An integer that equals no listed member's value lands here, and the reader's
            // ThrowEnumException raises an exception carrying the enum type and the offending
            // number. Because of this, the default-initialized result is never returned for
            // unmatched input.
            default: reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.AdminReqRepType), value); break;
        }
        // The return is reached only after a case has matched, so the value returned is always one
        // of the seventy listed members.
        return result;
    }
}
#endregion
