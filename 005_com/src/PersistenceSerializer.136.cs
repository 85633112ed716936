using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes one object through the Write overload that matches its numeric model key. Keys run
    /// without gaps from 0 to 822, which makes 823 types in all. Each key is a position in one
    /// fixed order: namespace first, then type name compared without regard to case, with a nested
    /// type placed right after its parent. Whatever hands out keys must use this same order. If one
    /// entry moves, every later case selects a different type. This method adds nothing of its own
    /// around the payload, so dest receives exactly what the chosen Write emits.
    /// </summary>
    protected internal override void Serialize(int modelKey, object value, ProtoBuf.ProtoWriter dest) {
        switch (modelKey) {
            // A key outside 0 to 822, negative ones included, matches no case and lands here. The
            // method then returns without writing to dest and without throwing, so the caller gets
            // no sign that nothing was serialized. Putting default first does not change which
            // case matches a key, because C# tests every case label before falling back to
            // default.
            default: return;
            // Keys 0 to 168 belong to the admin namespace. Every case casts value to one exact
            // type, so the compiler binds this.Write to the overload for that type. Without the
            // cast, the object-typed argument would not select a type-specific overload. If
            // value's runtime type does not fit the cast, the cast throws InvalidCastException
            // before Write runs, and dest is left untouched. A null value passes a cast to a class
            // type and reaches Write as null. A cast that unboxes to a value type, such as an
            // enum, throws NullReferenceException on null instead.
            case 0: this.Write((com.torvinex.wolf.admin.AdminReq)value, dest); return;
            case 1: this.Write((com.torvinex.wolf.admin.AdminReqRepType)value, dest); return;
            case 2: this.Write((com.torvinex.wolf.admin.AdminResp)value, dest); return;
            case 3: this.Write((com.torvinex.wolf.admin.AdminRespStatus)value, dest); return;
            case 4: this.Write((com.torvinex.wolf.admin.AllianceOffenceTO)value, dest); return;
            case 5: this.Write((com.torvinex.wolf.admin.AllianceProjectStatusDetailTO)value, dest); return;
            case 6: this.Write((com.torvinex.wolf.admin.AuditTO)value, dest); return;
            case 7: this.Write((com.torvinex.wolf.admin.BackupAllianceTO)value, dest); return;
            case 8: this.Write((com.torvinex.wolf.admin.BackupPayload)value, dest); return;
            case 9: this.Write((com.torvinex.wolf.admin.BackupTO)value, dest); return;
            // BackupType sits between BackupTO and BattleInfoTO because names are compared without
            // regard to case: "BackupTO" comes before "BackupType" since 'O' sorts before 'y' once
            // case is ignored.
            case 10: this.Write((com.torvinex.wolf.admin.BackupType)value, dest); return;
            case 11: this.Write((com.torvinex.wolf.admin.BattleInfoTO)value, dest); return;
            case 12: this.Write((com.torvinex.wolf.admin.ErrorItemTO)value, dest); return;
            case 13: this.Write((com.torvinex.wolf.admin.JobParamsCollectionTO)value, dest); return;
            case 14: this.Write((com.torvinex.wolf.admin.JobParamTO)value, dest); return;
            case 15: this.Write((com.torvinex.wolf.admin.JobTO)value, dest); return;
            case 16: this.Write((com.torvinex.wolf.admin.MatchingDiagnostic)value, dest); return;
            case 17: this.Write((com.torvinex.wolf.admin.MatchingQueueTO)value, dest); return;
            case 18: this.Write((com.torvinex.wolf.admin.MatchingRoomTO)value, dest); return;
            case 19: this.Write((com.torvinex.wolf.admin.MatchingStatTO)value, dest); return;
            case 20: this.Write((com.torvinex.wolf.admin.PaymentRecordTO)value, dest); return;
            case 21: this.Write((com.torvinex.wolf.admin.PlayerOffenceTO)value, dest); return;
            case 22: this.Write((com.torvinex.wolf.admin.PlayerSearchTO)value, dest); return;
            case 23: this.Write((com.torvinex.wolf.admin.PromoCodeFileInfoTO)value, dest); return;
            case 24: this.Write((com.torvinex.wolf.admin.PromoCodeTO)value, dest); return;
            // A nested type takes the key right after its parent. Here PromoCodeTO is 24 and
            // PromoCodeTO.RedemptionType is 25. That holds even though the next top-level name,
            // RedeemedPromoCodeTO, would otherwise have come next.
            case 25: this.Write((com.torvinex.wolf.admin.PromoCodeTO.RedemptionType)value, dest); return;
            case 26: this.Write((com.torvinex.wolf.admin.RedeemedPromoCodeTO)value, dest); return;
            case 27: this.Write((com.torvinex.wolf.admin.ReqAbortContest)value, dest); return;
            case 28: this.Write((com.torvinex.wolf.admin.ReqAbortJob)value, dest); return;
            case 29: this.Write((com.torvinex.wolf.admin.ReqAddPerks)value, dest); return;
            case 30: this.Write((com.torvinex.wolf.admin.ReqAdjustServerTime)value, dest); return;
            case 31: this.Write((com.torvinex.wolf.admin.ReqAdminChangeRole)value, dest); return;
            case 32: this.Write((com.torvinex.wolf.admin.ReqAdminStartKingdomLeague)value, dest); return;
            case 33: this.Write((com.torvinex.wolf.admin.ReqCancelWaiting)value, dest); return;
            case 34: this.Write((com.torvinex.wolf.admin.ReqChangeStat)value, dest); return;
            case 35: this.Write((com.torvinex.wolf.admin.ReqChangeTitan)value, dest); return;
            // A type with the same short name exists in the commands namespace at key 197. The
            // fully qualified cast is what keeps this key bound to the admin type. A bare
            // ReqClaimReward here would be ambiguous or would pick the other one, depending on the
            // usings in scope.
            case 36: this.Write((com.torvinex.wolf.admin.ReqClaimReward)value, dest); return;
            case 37: this.Write((com.torvinex.wolf.admin.ReqCompleteProject)value, dest); return;
            case 38: this.Write((com.torvinex.wolf.admin.ReqCreateBackup)value, dest); return;
            case 39: this.Write((com.torvinex.wolf.admin.ReqCreateFakePlayer)value, dest); return;
            case 40: this.Write((com.torvinex.wolf.admin.ReqCreatePromoCode)value, dest); return;
            case 41: this.Write((com.torvinex.wolf.admin.ReqDebugConsumePurchase)value, dest); return;
            case 42: this.Write((com.torvinex.wolf.admin.ReqDeleteAlliance)value, dest); return;
            case 43: this.Write((com.torvinex.wolf.admin.ReqDeleteReports)value, dest); return;
            case 44: this.Write((com.torvinex.wolf.admin.ReqDeleteReward)value, dest); return;
            case 45: this.Write((com.torvinex.wolf.admin.ReqEditAllianceInfo)value, dest); return;
            case 46: this.Write((com.torvinex.wolf.admin.ReqEditPlayerInfo)value, dest); return;
            case 47: this.Write((com.torvinex.wolf.admin.ReqExpirePromoCodes)value, dest); return;
            case 48: this.Write((com.torvinex.wolf.admin.ReqFindBackups)value, dest); return;
            case 49: this.Write((com.torvinex.wolf.admin.ReqFindMatchingQueues)value, dest); return;
            case 50: this.Write((com.torvinex.wolf.admin.ReqGetAllianceDetail)value, dest); return;
            case 51: this.Write((com.torvinex.wolf.admin.ReqGetAllPerks)value, dest); return;
            case 52: this.Write((com.torvinex.wolf.admin.ReqGetAudits)value, dest); return;
            case 53: this.Write((com.torvinex.wolf.admin.ReqGetBattleInfo)value, dest); return;
            case 54: this.Write((com.torvinex.wolf.admin.ReqGetCMSVersion)value, dest); return;
            case 55: this.Write((com.torvinex.wolf.admin.ReqGetContest)value, dest); return;
            case 56: this.Write((com.torvinex.wolf.admin.ReqGetErrorReport)value, dest); return;
            case 57: this.Write((com.torvinex.wolf.admin.ReqGetJobs)value, dest); return;
            case 58: this.Write((com.torvinex.wolf.admin.ReqGetMaintenance)value, dest); return;
            case 59: this.Write((com.torvinex.wolf.admin.ReqGetOffenceReport)value, dest); return;
            // The nested OffenceReportType follows its parent ReqGetOffenceReport (59) directly,
            // before ReqGetPaymentHistory at 61.
            case 60: this.Write((com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType)value, dest); return;
            case 61: this.Write((com.torvinex.wolf.admin.ReqGetPaymentHistory)value, dest); return;
            case 62: this.Write((com.torvinex.wolf.admin.ReqGetPlayerDetail)value, dest); return;
            case 63: this.Write((com.torvinex.wolf.admin.ReqGetRecentContests)value, dest); return;
            case 64: this.Write((com.torvinex.wolf.admin.ReqGetVersions)value, dest); return;
            case 65: this.Write((com.torvinex.wolf.admin.ReqGiveReward)value, dest); return;
            case 66: this.Write((com.torvinex.wolf.admin.ReqListPromoCodeFiles)value, dest); return;
            case 67: this.Write((com.torvinex.wolf.admin.ReqListPromoCodes)value, dest); return;
            case 68: this.Write((com.torvinex.wolf.admin.ReqLoadTestBattle)value, dest); return;
            case 69: this.Write((com.torvinex.wolf.admin.ReqLookupPlayers)value, dest); return;
            case 70: this.Write((com.torvinex.wolf.admin.ReqMatchingStats)value, dest); return;
            case 71: this.Write((com.torvinex.wolf.admin.ReqMergeMatchingQueueUp)value, dest); return;
            // The commands namespace has its own ReqNudgeContest at key 227. Only the namespace in
            // the cast tells the two apart.
            case 72: this.Write((com.torvinex.wolf.admin.ReqNudgeContest)value, dest); return;
            case 73: this.Write((com.torvinex.wolf.admin.ReqPeekMatchingQueue)value, dest); return;
            case 74: this.Write((com.torvinex.wolf.admin.ReqPublishDebugCMS)value, dest); return;
            case 75: this.Write((com.torvinex.wolf.admin.ReqReconfigureMatchingQueues)value, dest); return;
            case 76: this.Write((com.torvinex.wolf.admin.ReqReindexPlayer)value, dest); return;
            case 77: this.Write((com.torvinex.wolf.admin.ReqRemovePerk)value, dest); return;
            case 78: this.Write((com.torvinex.wolf.admin.ReqRenameAlliance)value, dest); return;
            case 79: this.Write((com.torvinex.wolf.admin.ReqRenamePlayer)value, dest); return;
            case 80: this.Write((com.torvinex.wolf.admin.ReqResetPlayerSkill)value, dest); return;
            case 81: this.Write((com.torvinex.wolf.admin.ReqRestoreBackup)value, dest); return;
            case 82: this.Write((com.torvinex.wolf.admin.ReqSaveTestBattle)value, dest); return;
            case 83: this.Write((com.torvinex.wolf.admin.ReqScheduleDebugAttack)value, dest); return;
            case 84: this.Write((com.torvinex.wolf.admin.ReqSearchPromoCode)value, dest); return;
            case 85: this.Write((com.torvinex.wolf.admin.ReqSendMessage)value, dest); return;
            case 86: this.Write((com.torvinex.wolf.admin.ReqSetLeague)value, dest); return;
            case 87: this.Write((com.torvinex.wolf.admin.ReqSetMaintenance)value, dest); return;
            case 88: this.Write((com.torvinex.wolf.admin.ReqSetTimelineStepExpiry)value, dest); return;
            case 89: this.Write((com.torvinex.wolf.admin.ReqSetVersions)value, dest); return;
            case 90: this.Write((com.torvinex.wolf.admin.ReqShareMessage)value, dest); return;
            case 91: this.Write((com.torvinex.wolf.admin.ReqShiftContestStage)value, dest); return;
            case 92: this.Write((com.torvinex.wolf.admin.ReqSimulateAttack)value, dest); return;
            case 93: this.Write((com.torvinex.wolf.admin.ReqSplitMatchingQueue)value, dest); return;
            case 94: this.Write((com.torvinex.wolf.admin.ReqStartJob)value, dest); return;
            // The commands namespace has its own ReqStashReward at key 260. Only the namespace in
            // the cast tells the two apart.
            case 95: this.Write((com.torvinex.wolf.admin.ReqStashReward)value, dest); return;
            case 96: this.Write((com.torvinex.wolf.admin.ReqVerifyAlliance)value, dest); return;
            case 97: this.Write((com.torvinex.wolf.admin.RespAbortContest)value, dest); return;
            case 98: this.Write((com.torvinex.wolf.admin.RespAbortJob)value, dest); return;
            case 99: this.Write((com.torvinex.wolf.admin.RespAddPerks)value, dest); return;
            case 100: this.Write((com.torvinex.wolf.admin.RespAdjustServerTime)value, dest); return;
            case 101: this.Write((com.torvinex.wolf.admin.RespAdminChangeRole)value, dest); return;
            case 102: this.Write((com.torvinex.wolf.admin.RespAdminStartKingdomLeague)value, dest); return;
            case 103: this.Write((com.torvinex.wolf.admin.RespCancelWaiting)value, dest); return;
            case 104: this.Write((com.torvinex.wolf.admin.RespChangeStat)value, dest); return;
            case 105: this.Write((com.torvinex.wolf.admin.RespChangeTitan)value, dest); return;
            // The commands namespace has its own RespClaimReward at key 293. Only the namespace in
            // the cast tells the two apart.
            case 106: this.Write((com.torvinex.wolf.admin.RespClaimReward)value, dest); return;
            case 107: this.Write((com.torvinex.wolf.admin.RespCompleteProject)value, dest); return;
            case 108: this.Write((com.torvinex.wolf.admin.RespCreateBackup)value, dest); return;
            case 109: this.Write((com.torvinex.wolf.admin.RespCreateFakePlayer)value, dest); return;
            case 110: this.Write((com.torvinex.wolf.admin.RespCreatePromoCode)value, dest); return;
            // The nested CreatePromoCodeResult follows its parent RespCreatePromoCode (110)
            // directly.
            case 111: this.Write((com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult)value, dest); return;
            case 112: this.Write((com.torvinex.wolf.admin.RespDeleteAlliance)value, dest); return;
            case 113: this.Write((com.torvinex.wolf.admin.RespDeleteReports)value, dest); return;
            case 114: this.Write((com.torvinex.wolf.admin.RespDeleteReward)value, dest); return;
            case 115: this.Write((com.torvinex.wolf.admin.RespEditAllianceInfo)value, dest); return;
            case 116: this.Write((com.torvinex.wolf.admin.RespEditPlayerInfo)value, dest); return;
            case 117: this.Write((com.torvinex.wolf.admin.RespExpirePromoCodes)value, dest); return;
            case 118: this.Write((com.torvinex.wolf.admin.RespFindBackups)value, dest); return;
            case 119: this.Write((com.torvinex.wolf.admin.RespFindMatchingQueues)value, dest); return;
            case 120: this.Write((com.torvinex.wolf.admin.RespGetAllianceDetail)value, dest); return;
            case 121: this.Write((com.torvinex.wolf.admin.RespGetAllPerks)value, dest); return;
            case 122: this.Write((com.torvinex.wolf.admin.RespGetAudits)value, dest); return;
            case 123: this.Write((com.torvinex.wolf.admin.RespGetBattleInfo)value, dest); return;
            case 124: this.Write((com.torvinex.wolf.admin.RespGetCMSVersion)value, dest); return;
            case 125: this.Write((com.torvinex.wolf.admin.RespGetContest)value, dest); return;
            case 126: this.Write((com.torvinex.wolf.admin.RespGetErrorReport)value, dest); return;
            case 127: this.Write((com.torvinex.wolf.admin.RespGetJobs)value, dest); return;
            case 128: this.Write((com.torvinex.wolf.admin.RespGetMaintenance)value, dest); return;
            case 129: this.Write((com.torvinex.wolf.admin.RespGetOffenceReport)value, dest); return;
            case 130: this.Write((com.torvinex.wolf.admin.RespGetPaymentHistory)value, dest); return;
            case 131: this.Write((com.torvinex.wolf.admin.RespGetPlayerDetail)value, dest); return;
            case 132: this.Write((com.torvinex.wolf.admin.RespGetRecentContests)value, dest); return;
            case 133: this.Write((com.torvinex.wolf.admin.RespGetVersions)value, dest); return;
            case 134: this.Write((com.torvinex.wolf.admin.RespGiveReward)value, dest); return;
            case 135: this.Write((com.torvinex.wolf.admin.RespListPromoCodeFiles)value, dest); return;
            case 136: this.Write((com.torvinex.wolf.admin.RespListPromoCodes)value, dest); return;
            case 137: this.Write((com.torvinex.wolf.admin.RespLoadTestBattle)value, dest); return;
            case 138: this.Write((com.torvinex.wolf.admin.RespLookupPlayers)value, dest); return;
            case 139: this.Write((com.torvinex.wolf.admin.RespMatchingStats)value, dest); return;
            case 140: this.Write((com.torvinex.wolf.admin.RespMergeMatchingQueueUp)value, dest); return;
            // The commands namespace has its own RespNudgeContest at key 325. Only the namespace
            // in the cast tells the two apart.
            case 141: this.Write((com.torvinex.wolf.admin.RespNudgeContest)value, dest); return;
            case 142: this.Write((com.torvinex.wolf.admin.RespPeekMatchingQueue)value, dest); return;
            case 143: this.Write((com.torvinex.wolf.admin.RespPublishDebugCMS)value, dest); return;
            case 144: this.Write((com.torvinex.wolf.admin.RespReconfigureMatchingQueues)value, dest); return;
            case 145: this.Write((com.torvinex.wolf.admin.RespReindexPlayer)value, dest); return;
            case 146: this.Write((com.torvinex.wolf.admin.RespRemovePerk)value, dest); return;
            case 147: this.Write((com.torvinex.wolf.admin.RespRenameAlliance)value, dest); return;
            case 148: this.Write((com.torvinex.wolf.admin.RespRenamePlayer)value, dest); return;
            case 149: this.Write((com.torvinex.wolf.admin.RespResetPlayerSkill)value, dest); return;
            case 150: this.Write((com.torvinex.wolf.admin.RespRestoreBackup)value, dest); return;
            case 151: this.Write((com.torvinex.wolf.admin.RespSaveTestBattle)value, dest); return;
            case 152: this.Write((com.torvinex.wolf.admin.RespScheduleDebugAttack)value, dest); return;
            case 153: this.Write((com.torvinex.wolf.admin.RespSearchPromoCode)value, dest); return;
            case 154: this.Write((com.torvinex.wolf.admin.RespSendMessage)value, dest); return;
            case 155: this.Write((com.torvinex.wolf.admin.RespSetLeague)value, dest); return;
            case 156: this.Write((com.torvinex.wolf.admin.RespSetMaintenance)value, dest); return;
            case 157: this.Write((com.torvinex.wolf.admin.RespSetTimelineStepExpiry)value, dest); return;
            case 158: this.Write((com.torvinex.wolf.admin.RespSetVersions)value, dest); return;
            case 159: this.Write((com.torvinex.wolf.admin.RespShareMessage)value, dest); return;
            case 160: this.Write((com.torvinex.wolf.admin.RespShiftContestStage)value, dest); return;
            case 161: this.Write((com.torvinex.wolf.admin.RespSimulateAttack)value, dest); return;
            case 162: this.Write((com.torvinex.wolf.admin.RespSplitMatchingQueue)value, dest); return;
            case 163: this.Write((com.torvinex.wolf.admin.RespStartJob)value, dest); return;
            // The commands namespace has its own RespStashReward at key 359. Only the namespace in
            // the cast tells the two apart.
            case 164: this.Write((com.torvinex.wolf.admin.RespStashReward)value, dest); return;
            case 165: this.Write((com.torvinex.wolf.admin.RespVerifyAlliance)value, dest); return;
            case 166: this.Write((com.torvinex.wolf.admin.RestoreReportTO)value, dest); return;
            // This is the admin namespace's own TimeSpan, not System.TimeSpan. Because the file
            // has using System, a bare TimeSpan would bind to the wrong type, so the fully
            // qualified name must stay.
            case 167: this.Write((com.torvinex.wolf.admin.TimeSpan)value, dest); return;
            case 168: this.Write((com.torvinex.wolf.admin.VillageAttributesTO)value, dest); return;
            // Keys 169 to 387 belong to the commands namespace, 219 keys in all. The first
            // commands key is one past the last admin key, 168, so the count of admin types fixes
            // where this block starts.
            case 169: this.Write((com.torvinex.wolf.commands.AllianceLeagueChangeTO)value, dest); return;
            case 170: this.Write((com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO)value, dest); return;
            case 171: this.Write((com.torvinex.wolf.commands.BatchReq)value, dest); return;
            case 172: this.Write((com.torvinex.wolf.commands.BatchResp)value, dest); return;
            case 173: this.Write((com.torvinex.wolf.commands.ChangeBuildingTO)value, dest); return;
            case 174: this.Write((com.torvinex.wolf.commands.EliteChangeTO)value, dest); return;
            case 175: this.Write((com.torvinex.wolf.commands.MatchMakingPickStats)value, dest); return;
            case 176: this.Write((com.torvinex.wolf.commands.NotificationHandshakesTO)value, dest); return;
            case 177: this.Write((com.torvinex.wolf.commands.NotificationTO)value, dest); return;
            case 178: this.Write((com.torvinex.wolf.commands.NotificationType)value, dest); return;
            case 179: this.Write((com.torvinex.wolf.commands.PlayerOnlineTO)value, dest); return;
            case 180: this.Write((com.torvinex.wolf.commands.PlayerToAttackTO)value, dest); return;
            case 181: this.Write((com.torvinex.wolf.commands.PurchaseResult)value, dest); return;
            case 182: this.Write((com.torvinex.wolf.commands.ReportReason)value, dest); return;
            case 183: this.Write((com.torvinex.wolf.commands.ReqApproveMembership)value, dest); return;
            case 184: this.Write((com.torvinex.wolf.commands.ReqAttackContestNode)value, dest); return;
            case 185: this.Write((com.torvinex.wolf.commands.ReqAttackMe)value, dest); return;
            case 186: this.Write((com.torvinex.wolf.commands.ReqBuyBuilding)value, dest); return;
            case 187: this.Write((com.torvinex.wolf.commands.ReqBuyChest)value, dest); return;
            case 188: this.Write((com.torvinex.wolf.commands.ReqBuyResource)value, dest); return;
            case 189: this.Write((com.torvinex.wolf.commands.ReqCancelWaitingContest)value, dest); return;
            case 190: this.Write((com.torvinex.wolf.commands.ReqChallengeToContest)value, dest); return;
            case 191: this.Write((com.torvinex.wolf.commands.ReqChangeBuilding)value, dest); return;
            case 192: this.Write((com.torvinex.wolf.commands.ReqChangeRole)value, dest); return;
            case 193: this.Write((com.torvinex.wolf.commands.ReqChargeBuilding)value, dest); return;
            case 194: this.Write((com.torvinex.wolf.commands.ReqClaimChest)value, dest); return;
            case 195: this.Write((com.torvinex.wolf.commands.ReqClaimLoginReward)value, dest); return;
            case 196: this.Write((com.torvinex.wolf.commands.ReqClaimMembership)value, dest); return;
            case 197: this.Write((com.torvinex.wolf.commands.ReqClaimReward)value, dest); return;
            case 198: this.Write((com.torvinex.wolf.commands.ReqCompleteQuest)value, dest); return;
            case 199: this.Write((com.torvinex.wolf.commands.ReqConsumeInventory)value, dest); return;
            case 200: this.Write((com.torvinex.wolf.commands.ReqConsumePurchase)value, dest); return;
            case 201: this.Write((com.torvinex.wolf.commands.ReqContributeToAllianceProject)value, dest); return;
            case 202: this.Write((com.torvinex.wolf.commands.ReqCreateAlliance)value, dest); return;
            case 203: this.Write((com.torvinex.wolf.commands.ReqDonateTroop)value, dest); return;
            case 204: this.Write((com.torvinex.wolf.commands.ReqEditVillage)value, dest); return;
            case 205: this.Write((com.torvinex.wolf.commands.ReqEnhanceTitan)value, dest); return;
            case 206: this.Write((com.torvinex.wolf.commands.ReqFetchVillageLayout)value, dest); return;
            case 207: this.Write((com.torvinex.wolf.commands.ReqFindAlliance)value, dest); return;
            case 208: this.Write((com.torvinex.wolf.commands.ReqFindPlayerToAttack)value, dest); return;
            case 209: this.Write((com.torvinex.wolf.commands.ReqFinishBuilding)value, dest); return;
            case 210: this.Write((com.torvinex.wolf.commands.ReqFinishTroop)value, dest); return;
            case 211: this.Write((com.torvinex.wolf.commands.ReqFreeTopup)value, dest); return;
            case 212: this.Write((com.torvinex.wolf.commands.ReqGetAllianceContestHistory)value, dest); return;
            case 213: this.Write((com.torvinex.wolf.commands.ReqGetAllianceMembers)value, dest); return;
            case 214: this.Write((com.torvinex.wolf.commands.ReqGetAllianceProjects)value, dest); return;
            case 215: this.Write((com.torvinex.wolf.commands.ReqGetAllianceRecommendations)value, dest); return;
            case 216: this.Write((com.torvinex.wolf.commands.ReqGetChat)value, dest); return;
            case 217: this.Write((com.torvinex.wolf.commands.ReqGetCMS)value, dest); return;
            case 218: this.Write((com.torvinex.wolf.commands.ReqGetWarProgress)value, dest); return;
            case 219: this.Write((com.torvinex.wolf.commands.ReqHarvestResource)value, dest); return;
            case 220: this.Write((com.torvinex.wolf.commands.ReqHarvestStones)value, dest); return;
            case 221: this.Write((com.torvinex.wolf.commands.ReqKickMember)value, dest); return;
            case 222: this.Write((com.torvinex.wolf.commands.ReqLeaderboard)value, dest); return;
            case 223: this.Write((com.torvinex.wolf.commands.ReqLeaderboardDashboard)value, dest); return;
            case 224: this.Write((com.torvinex.wolf.commands.ReqLeaveAlliance)value, dest); return;
            case 225: this.Write((com.torvinex.wolf.commands.ReqNameVillage)value, dest); return;
            case 226: this.Write((com.torvinex.wolf.commands.ReqNewPlayer)value, dest); return;
            case 227: this.Write((com.torvinex.wolf.commands.ReqNudgeContest)value, dest); return;
            case 228: this.Write((com.torvinex.wolf.commands.ReqOnlineStatus)value, dest); return;
            case 229: this.Write((com.torvinex.wolf.commands.ReqPayForBattle)value, dest); return;
            case 230: this.Write((com.torvinex.wolf.commands.ReqPayToSkipBuilding)value, dest); return;
            case 231: this.Write((com.torvinex.wolf.commands.ReqPayToSkipContest)value, dest); return;
            case 232: this.Write((com.torvinex.wolf.commands.ReqPayToSkipProjectDonation)value, dest); return;
            case 233: this.Write((com.torvinex.wolf.commands.ReqPayToSkipTroop)value, dest); return;
            case 234: this.Write((com.torvinex.wolf.commands.ReqPoll)value, dest); return;
            case 235: this.Write((com.torvinex.wolf.commands.ReqReconcileAttacks)value, dest); return;
            case 236: this.Write((com.torvinex.wolf.commands.ReqReconcileEliteStage)value, dest); return;
            case 237: this.Write((com.torvinex.wolf.commands.ReqRecordOngoingBattleInput)value, dest); return;
            case 238: this.Write((com.torvinex.wolf.commands.ReqRecordOngoingBattleStart)value, dest); return;
            case 239: this.Write((com.torvinex.wolf.commands.ReqRedeemPromoCode)value, dest); return;
            case 240: this.Write((com.torvinex.wolf.commands.ReqRegisterDevice)value, dest); return;
            case 241: this.Write((com.torvinex.wolf.commands.ReqReplay)value, dest); return;
            case 242: this.Write((com.torvinex.wolf.commands.ReqReportOffence)value, dest); return;
            case 243: this.Write((com.torvinex.wolf.commands.ReqRepType)value, dest); return;
            case 244: this.Write((com.torvinex.wolf.commands.ReqRequestMembership)value, dest); return;
            case 245: this.Write((com.torvinex.wolf.commands.ReqRequestTroopDonation)value, dest); return;
            case 246: this.Write((com.torvinex.wolf.commands.ReqSaveBattle)value, dest); return;
            case 247: this.Write((com.torvinex.wolf.commands.ReqSaveCampaignBattle)value, dest); return;
            case 248: this.Write((com.torvinex.wolf.commands.ReqSelectAdvisor)value, dest); return;
            case 249: this.Write((com.torvinex.wolf.commands.ReqSendChat)value, dest); return;
            case 250: this.Write((com.torvinex.wolf.commands.ReqSetAllianceFlag)value, dest); return;
            case 251: this.Write((com.torvinex.wolf.commands.ReqSetAllianceName)value, dest); return;
            case 252: this.Write((com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines)value, dest); return;
            case 253: this.Write((com.torvinex.wolf.commands.ReqSetPersonalFlag)value, dest); return;
            case 254: this.Write((com.torvinex.wolf.commands.ReqStartCampaignBattle)value, dest); return;
            case 255: this.Write((com.torvinex.wolf.commands.ReqStartContest)value, dest); return;
            case 256: this.Write((com.torvinex.wolf.commands.ReqStartEliteMode)value, dest); return;
            case 257: this.Write((com.torvinex.wolf.commands.ReqStartKingdomLeague)value, dest); return;
            case 258: this.Write((com.torvinex.wolf.commands.ReqStartPersonalTournament)value, dest); return;
            case 259: this.Write((com.torvinex.wolf.commands.ReqStartPurchase)value, dest); return;
            case 260: this.Write((com.torvinex.wolf.commands.ReqStashReward)value, dest); return;
            case 261: this.Write((com.torvinex.wolf.commands.ReqSync)value, dest); return;
            case 262: this.Write((com.torvinex.wolf.commands.ReqSyncAllianceMembership)value, dest); return;
            case 263: this.Write((com.torvinex.wolf.commands.ReqUpdateAdviserTitan)value, dest); return;
            case 264: this.Write((com.torvinex.wolf.commands.ReqUpdateAllianceSettings)value, dest); return;
            case 265: this.Write((com.torvinex.wolf.commands.ReqUpdateDisabledNotifications)value, dest); return;
            case 266: this.Write((com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup)value, dest); return;
            case 267: this.Write((com.torvinex.wolf.commands.ReqUpdateProfileExtra)value, dest); return;
            case 268: this.Write((com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes)value, dest); return;
            case 269: this.Write((com.torvinex.wolf.commands.ReqUpdateRateGame)value, dest); return;
            case 270: this.Write((com.torvinex.wolf.commands.ReqUpdateRoosters)value, dest); return;
            case 271: this.Write((com.torvinex.wolf.commands.ReqUpdateSwitches)value, dest); return;
            case 272: this.Write((com.torvinex.wolf.commands.ReqUpgradeBuilding)value, dest); return;
            case 273: this.Write((com.torvinex.wolf.commands.ReqUpgradeTitan)value, dest); return;
            case 274: this.Write((com.torvinex.wolf.commands.ReqUpgradeTroop)value, dest); return;
            case 275: this.Write((com.torvinex.wolf.commands.ReqVisitPlayer)value, dest); return;
            case 276: this.Write((com.torvinex.wolf.commands.RespApproveMembership)value, dest); return;
            // The nested ApproveMembershipStatus follows its parent RespApproveMembership (276)
            // directly.
            case 277: this.Write((com.torvinex.wolf.commands.RespApproveMembership.ApproveMembershipStatus)value, dest); return;
            case 278: this.Write((com.torvinex.wolf.commands.RespAttackContestNode)value, dest); return;
            case 279: this.Write((com.torvinex.wolf.commands.RespAttackMe)value, dest); return;
            case 280: this.Write((com.torvinex.wolf.commands.RespBuyBuilding)value, dest); return;
            case 281: this.Write((com.torvinex.wolf.commands.RespBuyChest)value, dest); return;
            case 282: this.Write((com.torvinex.wolf.commands.RespBuyResource)value, dest); return;
            case 283: this.Write((com.torvinex.wolf.commands.RespCancelWaitingContest)value, dest); return;
            case 284: this.Write((com.torvinex.wolf.commands.RespChallengeToContest)value, dest); return;
            // The nested ChallengeStatus follows its parent RespChallengeToContest (284) directly.
            case 285: this.Write((com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus)value, dest); return;
            case 286: this.Write((com.torvinex.wolf.commands.RespChangeBuilding)value, dest); return;
            case 287: this.Write((com.torvinex.wolf.commands.RespChangeRole)value, dest); return;
            // The nested ChangeStatus follows its parent RespChangeRole (287) directly.
            case 288: this.Write((com.torvinex.wolf.commands.RespChangeRole.ChangeStatus)value, dest); return;
            case 289: this.Write((com.torvinex.wolf.commands.RespChargeBuilding)value, dest); return;
            case 290: this.Write((com.torvinex.wolf.commands.RespClaimChest)value, dest); return;
            case 291: this.Write((com.torvinex.wolf.commands.RespClaimLoginReward)value, dest); return;
            case 292: this.Write((com.torvinex.wolf.commands.RespClaimMembership)value, dest); return;
            case 293: this.Write((com.torvinex.wolf.commands.RespClaimReward)value, dest); return;
            case 294: this.Write((com.torvinex.wolf.commands.RespCompleteQuest)value, dest); return;
            case 295: this.Write((com.torvinex.wolf.commands.RespConsumeInventory)value, dest); return;
            case 296: this.Write((com.torvinex.wolf.commands.RespConsumePurchase)value, dest); return;
            case 297: this.Write((com.torvinex.wolf.commands.RespContributeToAllianceProject)value, dest); return;
            case 298: this.Write((com.torvinex.wolf.commands.RespCreateAlliance)value, dest); return;
            case 299: this.Write((com.torvinex.wolf.commands.RespDonateTroop)value, dest); return;
            // The nested DonateStatus follows its parent RespDonateTroop (299) directly.
            case 300: this.Write((com.torvinex.wolf.commands.RespDonateTroop.DonateStatus)value, dest); return;
            case 301: this.Write((com.torvinex.wolf.commands.RespEditVillage)value, dest); return;
            case 302: this.Write((com.torvinex.wolf.commands.RespEnhanceTitan)value, dest); return;
            case 303: this.Write((com.torvinex.wolf.commands.RespFetchVillageLayout)value, dest); return;
            case 304: this.Write((com.torvinex.wolf.commands.RespFindAlliance)value, dest); return;
            case 305: this.Write((com.torvinex.wolf.commands.RespFindPlayerToAttack)value, dest); return;
            // The nested KickStatus follows its parent RespKickMember (318) directly.
            case 306: this.Write((com.torvinex.wolf.commands.RespFinishBuilding)value, dest); return;
            case 307: this.Write((com.torvinex.wolf.commands.RespFinishTroop)value, dest); return;
            case 308: this.Write((com.torvinex.wolf.commands.RespFreeTopup)value, dest); return;
            case 309: this.Write((com.torvinex.wolf.commands.RespGetAllianceMembers)value, dest); return;
            case 310: this.Write((com.torvinex.wolf.commands.RespGetAllianceProjects)value, dest); return;
            case 311: this.Write((com.torvinex.wolf.commands.RespGetAllianceRecommendations)value, dest); return;
            case 312: this.Write((com.torvinex.wolf.commands.RespGetAlllianceContestHistory)value, dest); return;
            case 313: this.Write((com.torvinex.wolf.commands.RespGetChat)value, dest); return;
            case 314: this.Write((com.torvinex.wolf.commands.RespGetCMS)value, dest); return;
            case 315: this.Write((com.torvinex.wolf.commands.RespGetWarProgress)value, dest); return;
            case 316: this.Write((com.torvinex.wolf.commands.RespHarvestResource)value, dest); return;
            case 317: this.Write((com.torvinex.wolf.commands.RespHarvestStones)value, dest); return;
            case 318: this.Write((com.torvinex.wolf.commands.RespKickMember)value, dest); return;
            case 319: this.Write((com.torvinex.wolf.commands.RespKickMember.KickStatus)value, dest); return;
            case 320: this.Write((com.torvinex.wolf.commands.RespLeaderboard)value, dest); return;
            case 321: this.Write((com.torvinex.wolf.commands.RespLeaderboardDashboard)value, dest); return;
            case 322: this.Write((com.torvinex.wolf.commands.RespLeaveAlliance)value, dest); return;
            case 323: this.Write((com.torvinex.wolf.commands.RespNameVillage)value, dest); return;
            case 324: this.Write((com.torvinex.wolf.commands.RespNewPlayer)value, dest); return;
            case 325: this.Write((com.torvinex.wolf.commands.RespNudgeContest)value, dest); return;
            case 326: this.Write((com.torvinex.wolf.commands.RespOnlineStatus)value, dest); return;
            case 327: this.Write((com.torvinex.wolf.commands.RespPayForBattle)value, dest); return;
            case 328: this.Write((com.torvinex.wolf.commands.RespPayToSkipBuilding)value, dest); return;
            case 329: this.Write((com.torvinex.wolf.commands.RespPayToSkipContest)value, dest); return;
            case 330: this.Write((com.torvinex.wolf.commands.RespPayToSkipProjectDonation)value, dest); return;
            case 331: this.Write((com.torvinex.wolf.commands.RespPayToSkipTroop)value, dest); return;
            case 332: this.Write((com.torvinex.wolf.commands.RespPoll)value, dest); return;
            case 333: this.Write((com.torvinex.wolf.commands.RespReconcileAttacks)value, dest); return;
            case 334: this.Write((com.torvinex.wolf.commands.RespReconcileEliteStage)value, dest); return;
            case 335: this.Write((com.torvinex.wolf.commands.RespRecordOngoingBattleInput)value, dest); return;
            case 336: this.Write((com.torvinex.wolf.commands.RespRecordOngoingBattleStart)value, dest); return;
            case 337: this.Write((com.torvinex.wolf.commands.RespRedeemPromoCode)value, dest); return;
            // The nested RedeemPromoCodeResult follows its parent RespRedeemPromoCode (337)
            // directly.
            case 338: this.Write((com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult)value, dest); return;
            case 339: this.Write((com.torvinex.wolf.commands.RespRegisterDevice)value, dest); return;
            case 340: this.Write((com.torvinex.wolf.commands.RespReplay)value, dest); return;
            case 341: this.Write((com.torvinex.wolf.commands.RespReportOffence)value, dest); return;
            case 342: this.Write((com.torvinex.wolf.commands.RespRequestMembership)value, dest); return;
            // The nested RequestMembershipStatus follows its parent RespRequestMembership (342)
            // directly.
            case 343: this.Write((com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus)value, dest); return;
            case 344: this.Write((com.torvinex.wolf.commands.RespRequestTroopDonation)value, dest); return;
            case 345: this.Write((com.torvinex.wolf.commands.RespSaveBattle)value, dest); return;
            case 346: this.Write((com.torvinex.wolf.commands.RespSaveCampaignBattle)value, dest); return;
            case 347: this.Write((com.torvinex.wolf.commands.RespSelectAdvisor)value, dest); return;
            case 348: this.Write((com.torvinex.wolf.commands.RespSendChat)value, dest); return;
            case 349: this.Write((com.torvinex.wolf.commands.RespSetAllianceFlag)value, dest); return;
            case 350: this.Write((com.torvinex.wolf.commands.RespSetAllianceName)value, dest); return;
            case 351: this.Write((com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines)value, dest); return;
            case 352: this.Write((com.torvinex.wolf.commands.RespSetPersonalFlag)value, dest); return;
            case 353: this.Write((com.torvinex.wolf.commands.RespStartCampaignBattle)value, dest); return;
            case 354: this.Write((com.torvinex.wolf.commands.RespStartContest)value, dest); return;
            case 355: this.Write((com.torvinex.wolf.commands.RespStartEliteMode)value, dest); return;
            case 356: this.Write((com.torvinex.wolf.commands.RespStartKingdomLeague)value, dest); return;
            case 357: this.Write((com.torvinex.wolf.commands.RespStartPersonalTournament)value, dest); return;
            case 358: this.Write((com.torvinex.wolf.commands.RespStartPurchase)value, dest); return;
            case 359: this.Write((com.torvinex.wolf.commands.RespStashReward)value, dest); return;
            case 360: this.Write((com.torvinex.wolf.commands.RespStatus)value, dest); return;
            case 361: this.Write((com.torvinex.wolf.commands.RespSync)value, dest); return;
            case 362: this.Write((com.torvinex.wolf.commands.RespSyncAllianceMembership)value, dest); return;
            case 363: this.Write((com.torvinex.wolf.commands.RespUpdateAdviserTitan)value, dest); return;
            case 364: this.Write((com.torvinex.wolf.commands.RespUpdateAllianceSettings)value, dest); return;
            case 365: this.Write((com.torvinex.wolf.commands.RespUpdateDisabledNotifications)value, dest); return;
            case 366: this.Write((com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup)value, dest); return;
            case 367: this.Write((com.torvinex.wolf.commands.RespUpdateProfileExtra)value, dest); return;
            case 368: this.Write((com.torvinex.wolf.commands.RespUpdatePushNotificationTimes)value, dest); return;
            case 369: this.Write((com.torvinex.wolf.commands.RespUpdateRateGame)value, dest); return;
            case 370: this.Write((com.torvinex.wolf.commands.RespUpdateRoosters)value, dest); return;
            case 371: this.Write((com.torvinex.wolf.commands.RespUpdateSwitches)value, dest); return;
            case 372: this.Write((com.torvinex.wolf.commands.RespUpgradeBuilding)value, dest); return;
            case 373: this.Write((com.torvinex.wolf.commands.RespUpgradeTitan)value, dest); return;
            case 374: this.Write((com.torvinex.wolf.commands.RespUpgradeTroop)value, dest); return;
            case 375: this.Write((com.torvinex.wolf.commands.RespVisitPlayer)value, dest); return;
            case 376: this.Write((com.torvinex.wolf.commands.RewardClaimDataTO)value, dest); return;
            case 377: this.Write((com.torvinex.wolf.commands.RewardTO)value, dest); return;
            case 378: this.Write((com.torvinex.wolf.commands.SetNameResult)value, dest); return;
            case 379: this.Write((com.torvinex.wolf.commands.ShieldChangeTO)value, dest); return;
            case 380: this.Write((com.torvinex.wolf.commands.StartStatus)value, dest); return;
            case 381: this.Write((com.torvinex.wolf.commands.StoreType)value, dest); return;
            case 382: this.Write((com.torvinex.wolf.commands.SystemMessageTO)value, dest); return;
            // SystemMessageTO.Scope shares its short name with ChatTO.Scope at key 717. The parent
            // type in the cast is what separates them.
            case 383: this.Write((com.torvinex.wolf.commands.SystemMessageTO.Scope)value, dest); return;
            case 384: this.Write((com.torvinex.wolf.commands.TroopDonationNotificationTO)value, dest); return;
            case 385: this.Write((com.torvinex.wolf.commands.TroopDonationReqNotificationTO)value, dest); return;
            case 386: this.Write((com.torvinex.wolf.commands.WolfServiceReq)value, dest); return;
            case 387: this.Write((com.torvinex.wolf.commands.WolfServiceResp)value, dest); return;
            // Keys 388 to 691 belong to the config namespace, 304 keys in all, the largest block.
            // It starts one past the last commands key, 387.
            case 388: this.Write((com.torvinex.wolf.config.AbilityAnimationType)value, dest); return;
            case 389: this.Write((com.torvinex.wolf.config.AbilityOnDestroyEffectTO)value, dest); return;
            case 390: this.Write((com.torvinex.wolf.config.AbilityOnHealthEffectTO)value, dest); return;
            case 391: this.Write((com.torvinex.wolf.config.AbilityTag)value, dest); return;
            case 392: this.Write((com.torvinex.wolf.config.AbilityTargets)value, dest); return;
            case 393: this.Write((com.torvinex.wolf.config.AbilityTemplateTO)value, dest); return;
            case 394: this.Write((com.torvinex.wolf.config.AbsorbSpellCastEffectTO)value, dest); return;
            case 395: this.Write((com.torvinex.wolf.config.ActionGroupTO)value, dest); return;
            case 396: this.Write((com.torvinex.wolf.config.ActionItemTO)value, dest); return;
            case 397: this.Write((com.torvinex.wolf.config.ActivateUiActionTO)value, dest); return;
            case 398: this.Write((com.torvinex.wolf.config.AddUiPrefabActionTO)value, dest); return;
            case 399: this.Write((com.torvinex.wolf.config.AdjustEventTemplateTO)value, dest); return;
            case 400: this.Write((com.torvinex.wolf.config.AllianceFlagTO)value, dest); return;
            case 401: this.Write((com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO)value, dest); return;
            case 402: this.Write((com.torvinex.wolf.config.AllianceLevelRequirementTO)value, dest); return;
            case 403: this.Write((com.torvinex.wolf.config.AllianceMapContextTO)value, dest); return;
            case 404: this.Write((com.torvinex.wolf.config.AllianceMembersRequirementTO)value, dest); return;
            case 405: this.Write((com.torvinex.wolf.config.AlliancePortalTemplateTO)value, dest); return;
            case 406: this.Write((com.torvinex.wolf.config.AllianceProjectRequirementTO)value, dest); return;
            case 407: this.Write((com.torvinex.wolf.config.AllianceProjectTemplateTO)value, dest); return;
            case 408: this.Write((com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)value, dest); return;
            case 409: this.Write((com.torvinex.wolf.config.AllianceRoleRequirementTO)value, dest); return;
            case 410: this.Write((com.torvinex.wolf.config.AllianceRoleRewardTO)value, dest); return;
            case 411: this.Write((com.torvinex.wolf.config.AllianceRoleTO)value, dest); return;
            case 412: this.Write((com.torvinex.wolf.config.AllianceWarConfigTO)value, dest); return;
            case 413: this.Write((com.torvinex.wolf.config.AnalyticActionTO)value, dest); return;
            case 414: this.Write((com.torvinex.wolf.config.AnimationTransitionTO)value, dest); return;
            case 415: this.Write((com.torvinex.wolf.config.AreaEffectTO)value, dest); return;
            case 416: this.Write((com.torvinex.wolf.config.AskForPushPermissionActionTO)value, dest); return;
            case 417: this.Write((com.torvinex.wolf.config.AssetPoolConfigTO)value, dest); return;
            case 418: this.Write((com.torvinex.wolf.config.AvatarTemplateTO)value, dest); return;
            case 419: this.Write((com.torvinex.wolf.config.BannerTemplateTO)value, dest); return;
            case 420: this.Write((com.torvinex.wolf.config.BaseActionTO)value, dest); return;
            case 421: this.Write((com.torvinex.wolf.config.BaseBoostTO)value, dest); return;
            case 422: this.Write((com.torvinex.wolf.config.BaseRewardTO)value, dest); return;
            // BattleBoosterRewardTO (423) sorts before BattleBoostRequirementTO (424) because the
            // comparison ignores case: 'e' comes before 'r'. A case-sensitive ordinal comparison
            // would put 'R' (0x52) before 'e' (0x65) and swap these two keys.
            case 423: this.Write((com.torvinex.wolf.config.BattleBoosterRewardTO)value, dest); return;
            case 424: this.Write((com.torvinex.wolf.config.BattleBoostRequirementTO)value, dest); return;
            case 425: this.Write((com.torvinex.wolf.config.BattleBoostTO)value, dest); return;
            case 426: this.Write((com.torvinex.wolf.config.BattleConfigTO)value, dest); return;
            case 427: this.Write((com.torvinex.wolf.config.BattleDirectorStage)value, dest); return;
            case 428: this.Write((com.torvinex.wolf.config.BattleDraggingState)value, dest); return;
            case 429: this.Write((com.torvinex.wolf.config.BattleInactiveRequirementTO)value, dest); return;
            case 430: this.Write((com.torvinex.wolf.config.BattleSetupBoostTO)value, dest); return;
            case 431: this.Write((com.torvinex.wolf.config.BattleStageConfigTO)value, dest); return;
            case 432: this.Write((com.torvinex.wolf.config.BattleType)value, dest); return;
            case 433: this.Write((com.torvinex.wolf.config.BombRunnerEffectTO)value, dest); return;
            case 434: this.Write((com.torvinex.wolf.config.BonusHealthEffectTO)value, dest); return;
            case 435: this.Write((com.torvinex.wolf.config.BooleanOrDontCare)value, dest); return;
            case 436: this.Write((com.torvinex.wolf.config.BoundsTO)value, dest); return;
            case 437: this.Write((com.torvinex.wolf.config.BuildingBaseplateTO)value, dest); return;
            case 438: this.Write((com.torvinex.wolf.config.BuildingBoostTO)value, dest); return;
            case 439: this.Write((com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO)value, dest); return;
            case 440: this.Write((com.torvinex.wolf.config.BuildingChargeTO)value, dest); return;
            case 441: this.Write((com.torvinex.wolf.config.BuildingFxGroupTO)value, dest); return;
            case 442: this.Write((com.torvinex.wolf.config.BuildingInfoTemplateTO)value, dest); return;
            case 443: this.Write((com.torvinex.wolf.config.BuildingRequirementTO)value, dest); return;
            case 444: this.Write((com.torvinex.wolf.config.BuildingRewardTO)value, dest); return;
            case 445: this.Write((com.torvinex.wolf.config.BuildingSelectorTO)value, dest); return;
            case 446: this.Write((com.torvinex.wolf.config.BuildingStateTO)value, dest); return;
            case 447: this.Write((com.torvinex.wolf.config.BuildingTemplateTO)value, dest); return;
            case 448: this.Write((com.torvinex.wolf.config.BuildingType)value, dest); return;
            case 449: this.Write((com.torvinex.wolf.config.CampaignGroupTO)value, dest); return;
            case 450: this.Write((com.torvinex.wolf.config.CampaignLevelTO)value, dest); return;
            case 451: this.Write((com.torvinex.wolf.config.CampaignMapContextTO)value, dest); return;
            case 452: this.Write((com.torvinex.wolf.config.CampaignNodeTO)value, dest); return;
            case 453: this.Write((com.torvinex.wolf.config.CampaignNodeType)value, dest); return;
            case 454: this.Write((com.torvinex.wolf.config.CanvasConfigTO)value, dest); return;
            case 455: this.Write((com.torvinex.wolf.config.CanvasHudConfigTO)value, dest); return;
            // CastleLevelRequirementTO (456) sorts before CastModifierTO (457) because 'l' comes
            // before 'm' once case is ignored. An ordinal comparison would put 'M' (0x4D) ahead of
            // 'l' (0x6C) and reverse them.
            case 456: this.Write((com.torvinex.wolf.config.CastleLevelRequirementTO)value, dest); return;
            case 457: this.Write((com.torvinex.wolf.config.CastModifierTO)value, dest); return;
            case 458: this.Write((com.torvinex.wolf.config.ChestContentConfigTO)value, dest); return;
            case 459: this.Write((com.torvinex.wolf.config.ChestFrequency)value, dest); return;
            case 460: this.Write((com.torvinex.wolf.config.ChestRewardTO)value, dest); return;
            case 461: this.Write((com.torvinex.wolf.config.ChooseAdvisorActionTO)value, dest); return;
            case 462: this.Write((com.torvinex.wolf.config.ClientChestTemplateTO)value, dest); return;
            case 463: this.Write((com.torvinex.wolf.config.ClientContextTO)value, dest); return;
            case 464: this.Write((com.torvinex.wolf.config.CloseDialogActionTO)value, dest); return;
            case 465: this.Write((com.torvinex.wolf.config.ContestConfigTemplateTO)value, dest); return;
            case 466: this.Write((com.torvinex.wolf.config.ContestRequirementTO)value, dest); return;
            case 467: this.Write((com.torvinex.wolf.config.ContestStageTO)value, dest); return;
            case 468: this.Write((com.torvinex.wolf.config.ContestStageType)value, dest); return;
            case 469: this.Write((com.torvinex.wolf.config.ContestTemplateTO)value, dest); return;
            case 470: this.Write((com.torvinex.wolf.config.ContestType)value, dest); return;
            case 471: this.Write((com.torvinex.wolf.config.ContextRequirementTO)value, dest); return;
            case 472: this.Write((com.torvinex.wolf.config.CurrencyRewardTO)value, dest); return;
            case 473: this.Write((com.torvinex.wolf.config.DailyRewardScheduleTO)value, dest); return;
            case 474: this.Write((com.torvinex.wolf.config.DamageInfoTO)value, dest); return;
            case 475: this.Write((com.torvinex.wolf.config.DamageModifierDirection)value, dest); return;
            case 476: this.Write((com.torvinex.wolf.config.DamageModifierEffectTO)value, dest); return;
            case 477: this.Write((com.torvinex.wolf.config.DateTimeRequirementTO)value, dest); return;
            case 478: this.Write((com.torvinex.wolf.config.DefaultNotificationTO)value, dest); return;
            case 479: this.Write((com.torvinex.wolf.config.DefensiveAbilityTemplateTO)value, dest); return;
            case 480: this.Write((com.torvinex.wolf.config.DemonstrateDragActionTO)value, dest); return;
            case 481: this.Write((com.torvinex.wolf.config.DevicePlatform)value, dest); return;
            case 482: this.Write((com.torvinex.wolf.config.DialogChoice)value, dest); return;
            case 483: this.Write((com.torvinex.wolf.config.DialogTemplateTO)value, dest); return;
            case 484: this.Write((com.torvinex.wolf.config.DialogTypeContextTO)value, dest); return;
            case 485: this.Write((com.torvinex.wolf.config.DisruptEffectTO)value, dest); return;
            case 486: this.Write((com.torvinex.wolf.config.DragPointTO)value, dest); return;
            case 487: this.Write((com.torvinex.wolf.config.EffectTemplateTO)value, dest); return;
            case 488: this.Write((com.torvinex.wolf.config.ElementalEffectTO)value, dest); return;
            case 489: this.Write((com.torvinex.wolf.config.ElementSpriteByTypeTO)value, dest); return;
            case 490: this.Write((com.torvinex.wolf.config.EliteModeConfigTO)value, dest); return;
            case 491: this.Write((com.torvinex.wolf.config.EmblemLayerTO)value, dest); return;
            case 492: this.Write((com.torvinex.wolf.config.EndBattleActionTO)value, dest); return;
            case 493: this.Write((com.torvinex.wolf.config.EnhanceMaterialTemplateTO)value, dest); return;
            case 494: this.Write((com.torvinex.wolf.config.EnhanceTitanContextTO)value, dest); return;
            case 495: this.Write((com.torvinex.wolf.config.EntityEventType)value, dest); return;
            case 496: this.Write((com.torvinex.wolf.config.EntitySelectorTO)value, dest); return;
            case 497: this.Write((com.torvinex.wolf.config.EntityStatTO)value, dest); return;
            case 498: this.Write((com.torvinex.wolf.config.EntityStatType)value, dest); return;
            case 499: this.Write((com.torvinex.wolf.config.EntityTemplateTO)value, dest); return;
            case 500: this.Write((com.torvinex.wolf.config.EnvironmentalEffectTemplateTO)value, dest); return;
            // A different EnvironmentBoolTO lives in the serverconfig namespace at key 797. The
            // namespace in the cast decides which Write overload runs.
            case 501: this.Write((com.torvinex.wolf.config.EnvironmentBoolTO)value, dest); return;
            case 502: this.Write((com.torvinex.wolf.config.EnvironmentIntTO)value, dest); return;
            case 503: this.Write((com.torvinex.wolf.config.EnvironmentLongTO)value, dest); return;
            case 504: this.Write((com.torvinex.wolf.config.EnvironmentSecondsTO)value, dest); return;
            case 505: this.Write((com.torvinex.wolf.config.EnvironmentStringTO)value, dest); return;
            case 506: this.Write((com.torvinex.wolf.config.EvaluateContextEventTO)value, dest); return;
            case 507: this.Write((com.torvinex.wolf.config.FakeBattleTimeActionTO)value, dest); return;
            case 508: this.Write((com.torvinex.wolf.config.FaqCategoryTO)value, dest); return;
            case 509: this.Write((com.torvinex.wolf.config.FaqItemTO)value, dest); return;
            case 510: this.Write((com.torvinex.wolf.config.FeatureConfigTO)value, dest); return;
            case 511: this.Write((com.torvinex.wolf.config.FeedbackGroupTO)value, dest); return;
            case 512: this.Write((com.torvinex.wolf.config.FeedbackItemTO)value, dest); return;
            case 513: this.Write((com.torvinex.wolf.config.FeedbackLayerTO)value, dest); return;
            case 514: this.Write((com.torvinex.wolf.config.FlagColourTO)value, dest); return;
            case 515: this.Write((com.torvinex.wolf.config.FloatRangeTO)value, dest); return;
            case 516: this.Write((com.torvinex.wolf.config.FontConfigTO)value, dest); return;
            case 517: this.Write((com.torvinex.wolf.config.FormationPositionTO)value, dest); return;
            case 518: this.Write((com.torvinex.wolf.config.FormationTO)value, dest); return;
            case 519: this.Write((com.torvinex.wolf.config.FreeBuilderRequirementTO)value, dest); return;
            case 520: this.Write((com.torvinex.wolf.config.GameConfigTO)value, dest); return;
            case 521: this.Write((com.torvinex.wolf.config.GiveSquadsActionTO)value, dest); return;
            case 522: this.Write((com.torvinex.wolf.config.GlobalRequirementTO)value, dest); return;
            case 523: this.Write((com.torvinex.wolf.config.GlobalsTO)value, dest); return;
            case 524: this.Write((com.torvinex.wolf.config.GotoCampaignActionTO)value, dest); return;
            case 525: this.Write((com.torvinex.wolf.config.GotoHomeworldActionTO)value, dest); return;
            case 526: this.Write((com.torvinex.wolf.config.GotoShopActionTO)value, dest); return;
            case 527: this.Write((com.torvinex.wolf.config.GotoURLActionTO)value, dest); return;
            case 528: this.Write((com.torvinex.wolf.config.GotoWorldMapActionTO)value, dest); return;
            case 529: this.Write((com.torvinex.wolf.config.HighlightBuildingActionTO)value, dest); return;
            case 530: this.Write((com.torvinex.wolf.config.HighlightUiActionTO)value, dest); return;
            case 531: this.Write((com.torvinex.wolf.config.HighlightWorldActionTO)value, dest); return;
            case 532: this.Write((com.torvinex.wolf.config.HudType)value, dest); return;
            case 533: this.Write((com.torvinex.wolf.config.InAppPurchaseBundleItemTO)value, dest); return;
            case 534: this.Write((com.torvinex.wolf.config.InAppPurchaseBundleTO)value, dest); return;
            case 535: this.Write((com.torvinex.wolf.config.InAppPurchaseSkuTO)value, dest); return;
            case 536: this.Write((com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO)value, dest); return;
            case 537: this.Write((com.torvinex.wolf.config.InAppPurchaseTimelineStepTO)value, dest); return;
            case 538: this.Write((com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO)value, dest); return;
            case 539: this.Write((com.torvinex.wolf.config.InAppPurchaseTimelineTO)value, dest); return;
            case 540: this.Write((com.torvinex.wolf.config.InBattleContextTO)value, dest); return;
            case 541: this.Write((com.torvinex.wolf.config.InShopContextTO)value, dest); return;
            // A different IntRangeTO lives in the serverconfig namespace at key 800. The namespace
            // in the cast decides which Write overload runs.
            case 542: this.Write((com.torvinex.wolf.config.IntRangeTO)value, dest); return;
            case 543: this.Write((com.torvinex.wolf.config.InvalidateContextActionTO)value, dest); return;
            case 544: this.Write((com.torvinex.wolf.config.KeyValuePairTO)value, dest); return;
            case 545: this.Write((com.torvinex.wolf.config.KingdomLeagueConfigTO)value, dest); return;
            case 546: this.Write((com.torvinex.wolf.config.LanguageAssetTO)value, dest); return;
            case 547: this.Write((com.torvinex.wolf.config.LayoutEntityTO)value, dest); return;
            case 548: this.Write((com.torvinex.wolf.config.LayoutEntityType)value, dest); return;
            case 549: this.Write((com.torvinex.wolf.config.LeaderboardDashboardConfigTO)value, dest); return;
            case 550: this.Write((com.torvinex.wolf.config.LeaderboardsDashboardConfigTO)value, dest); return;
            case 551: this.Write((com.torvinex.wolf.config.LeaderboardType)value, dest); return;
            case 552: this.Write((com.torvinex.wolf.config.LeagueLevelRewardTO)value, dest); return;
            case 553: this.Write((com.torvinex.wolf.config.LockCameraActionTO)value, dest); return;
            case 554: this.Write((com.torvinex.wolf.config.ManaActionTO)value, dest); return;
            case 555: this.Write((com.torvinex.wolf.config.ManaBarMode)value, dest); return;
            case 556: this.Write((com.torvinex.wolf.config.ManaRequirementTO)value, dest); return;
            case 557: this.Write((com.torvinex.wolf.config.MapNodeTO)value, dest); return;
            case 558: this.Write((com.torvinex.wolf.config.MaterialRequirementTO)value, dest); return;
            case 559: this.Write((com.torvinex.wolf.config.MaterialRewardTO)value, dest); return;
            case 560: this.Write((com.torvinex.wolf.config.ModifyTagEffectTO)value, dest); return;
            case 561: this.Write((com.torvinex.wolf.config.MyCanvasContextTO)value, dest); return;
            case 562: this.Write((com.torvinex.wolf.config.NewsFeedTemplateTO)value, dest); return;
            case 563: this.Write((com.torvinex.wolf.config.NotificationActionTO)value, dest); return;
            case 564: this.Write((com.torvinex.wolf.config.NotificationGroup)value, dest); return;
            case 565: this.Write((com.torvinex.wolf.config.NotificationParameterTO)value, dest); return;
            case 566: this.Write((com.torvinex.wolf.config.NotificationPref)value, dest); return;
            case 567: this.Write((com.torvinex.wolf.config.NotificationTemplateTO)value, dest); return;
            case 568: this.Write((com.torvinex.wolf.config.OpenDialogActionTO)value, dest); return;
            case 569: this.Write((com.torvinex.wolf.config.PanCameraActionTO)value, dest); return;
            case 570: this.Write((com.torvinex.wolf.config.PatternLayerTO)value, dest); return;
            case 571: this.Write((com.torvinex.wolf.config.PerkModifierRequirementTO)value, dest); return;
            case 572: this.Write((com.torvinex.wolf.config.PerkModifierType)value, dest); return;
            case 573: this.Write((com.torvinex.wolf.config.PerkTemplateTO)value, dest); return;
            case 574: this.Write((com.torvinex.wolf.config.PersonalFlagTO)value, dest); return;
            case 575: this.Write((com.torvinex.wolf.config.PersonalTournamentConfigTO)value, dest); return;
            case 576: this.Write((com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO)value, dest); return;
            case 577: this.Write((com.torvinex.wolf.config.PlayerNameChangeRewardTO)value, dest); return;
            case 578: this.Write((com.torvinex.wolf.config.PlayerStatTO)value, dest); return;
            case 579: this.Write((com.torvinex.wolf.config.PlayerSwitchTO)value, dest); return;
            case 580: this.Write((com.torvinex.wolf.config.PositionTO)value, dest); return;
            case 581: this.Write((com.torvinex.wolf.config.PreferenceEffectTO)value, dest); return;
            case 582: this.Write((com.torvinex.wolf.config.PreWorldLoadContextTO)value, dest); return;
            case 583: this.Write((com.torvinex.wolf.config.ProfileRequirementTO)value, dest); return;
            case 584: this.Write((com.torvinex.wolf.config.ProjectileChainingTO)value, dest); return;
            case 585: this.Write((com.torvinex.wolf.config.ProjectileTemplateTO)value, dest); return;
            case 586: this.Write((com.torvinex.wolf.config.ProjectileType)value, dest); return;
            case 587: this.Write((com.torvinex.wolf.config.PromptActionTO)value, dest); return;
            // PVPBattleConfigTO (588) follows PromptActionTO (587) because 'r' comes before 'v'
            // once case is ignored. Under an ordinal comparison, 'V' (0x56) would sort ahead of
            // 'r' (0x72).
            case 588: this.Write((com.torvinex.wolf.config.PVPBattleConfigTO)value, dest); return;
            case 589: this.Write((com.torvinex.wolf.config.QuestStateRequirementTO)value, dest); return;
            case 590: this.Write((com.torvinex.wolf.config.QuestStates)value, dest); return;
            case 591: this.Write((com.torvinex.wolf.config.QuestTemplateTO)value, dest); return;
            case 592: this.Write((com.torvinex.wolf.config.RandomNameActionTO)value, dest); return;
            case 593: this.Write((com.torvinex.wolf.config.RarityTO)value, dest); return;
            case 594: this.Write((com.torvinex.wolf.config.ReflectDmgEffectTO)value, dest); return;
            case 595: this.Write((com.torvinex.wolf.config.RemoveUiPrefabActionTO)value, dest); return;
            case 596: this.Write((com.torvinex.wolf.config.RequirementCombinatorTO)value, dest); return;
            case 597: this.Write((com.torvinex.wolf.config.RequirementOperator)value, dest); return;
            case 598: this.Write((com.torvinex.wolf.config.RequirementQuestTO)value, dest); return;
            case 599: this.Write((com.torvinex.wolf.config.RequirementTemplateTO)value, dest); return;
            case 600: this.Write((com.torvinex.wolf.config.ResBarVisibilityTO)value, dest); return;
            case 601: this.Write((com.torvinex.wolf.config.ResistEffectTO)value, dest); return;
            case 602: this.Write((com.torvinex.wolf.config.ResourceAssetTO)value, dest); return;
            case 603: this.Write((com.torvinex.wolf.config.ResourceBundleTO)value, dest); return;
            case 604: this.Write((com.torvinex.wolf.config.ResourceRequirementTO)value, dest); return;
            case 605: this.Write((com.torvinex.wolf.config.ResourceTO)value, dest); return;
            case 606: this.Write((com.torvinex.wolf.config.ResourceType)value, dest); return;
            case 607: this.Write((com.torvinex.wolf.config.RewardDialogByTypeTO)value, dest); return;
            case 608: this.Write((com.torvinex.wolf.config.RewardSourceType)value, dest); return;
            case 609: this.Write((com.torvinex.wolf.config.RewardsPerResourceTO)value, dest); return;
            case 610: this.Write((com.torvinex.wolf.config.ScalingSpriteTO)value, dest); return;
            case 611: this.Write((com.torvinex.wolf.config.ScreenShakeScale)value, dest); return;
            case 612: this.Write((com.torvinex.wolf.config.SecondRangeTO)value, dest); return;
            case 613: this.Write((com.torvinex.wolf.config.SetDeployZoneTO)value, dest); return;
            case 614: this.Write((com.torvinex.wolf.config.SetHudActionTO)value, dest); return;
            case 615: this.Write((com.torvinex.wolf.config.SetSwitchActionTO)value, dest); return;
            case 616: this.Write((com.torvinex.wolf.config.SetTitanGivenActionTO)value, dest); return;
            case 617: this.Write((com.torvinex.wolf.config.ShakeCameraActionTO)value, dest); return;
            case 618: this.Write((com.torvinex.wolf.config.ShopCategoryItemTO)value, dest); return;
            case 619: this.Write((com.torvinex.wolf.config.ShopCategoryTO)value, dest); return;
            case 620: this.Write((com.torvinex.wolf.config.ShopChestItemTO)value, dest); return;
            case 621: this.Write((com.torvinex.wolf.config.ShowNewsFeedStoryActionTO)value, dest); return;
            case 622: this.Write((com.torvinex.wolf.config.ShowReplayActionTO)value, dest); return;
            case 623: this.Write((com.torvinex.wolf.config.SleepingGuardEffectTO)value, dest); return;
            case 624: this.Write((com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO)value, dest); return;
            case 625: this.Write((com.torvinex.wolf.config.SpeedEffectTO)value, dest); return;
            case 626: this.Write((com.torvinex.wolf.config.SpellLevelTO)value, dest); return;
            case 627: this.Write((com.torvinex.wolf.config.SpellTemplateTO)value, dest); return;
            case 628: this.Write((com.torvinex.wolf.config.SquadPathfinderMode)value, dest); return;
            case 629: this.Write((com.torvinex.wolf.config.SquadPositionMode)value, dest); return;
            case 630: this.Write((com.torvinex.wolf.config.SquadSelectedRequirementTO)value, dest); return;
            case 631: this.Write((com.torvinex.wolf.config.StatRangeNameTO)value, dest); return;
            case 632: this.Write((com.torvinex.wolf.config.StatRequirementTO)value, dest); return;
            case 633: this.Write((com.torvinex.wolf.config.StoreDirectionActionTO)value, dest); return;
            // StringKeyStringValuePair exists in four namespaces here: config (634), langconfig
            // (695), newsconfig (785) and serverconfig (813). Each key binds only to the one named
            // in its cast.
            case 634: this.Write((com.torvinex.wolf.config.StringKeyStringValuePair)value, dest); return;
            case 635: this.Write((com.torvinex.wolf.config.StunEffectTO)value, dest); return;
            case 636: this.Write((com.torvinex.wolf.config.SwitchOwnerEffectTO)value, dest); return;
            case 637: this.Write((com.torvinex.wolf.config.SwitchRequirementTO)value, dest); return;
            case 638: this.Write((com.torvinex.wolf.config.SwitchRewardTO)value, dest); return;
            case 639: this.Write((com.torvinex.wolf.config.TickingEffectTO)value, dest); return;
            case 640: this.Write((com.torvinex.wolf.config.TimedAbilityEffectTimingTO)value, dest); return;
            case 641: this.Write((com.torvinex.wolf.config.TimedAbilityEffectTO)value, dest); return;
            case 642: this.Write((com.torvinex.wolf.config.TimeReverserEffectTO)value, dest); return;
            case 643: this.Write((com.torvinex.wolf.config.TitanElementType)value, dest); return;
            case 644: this.Write((com.torvinex.wolf.config.TitanLevelRewardTO)value, dest); return;
            case 645: this.Write((com.torvinex.wolf.config.TitanMasteryPathTO)value, dest); return;
            case 646: this.Write((com.torvinex.wolf.config.TitanRequirementTO)value, dest); return;
            case 647: this.Write((com.torvinex.wolf.config.TitanSelectedRequirementTO)value, dest); return;
            case 648: this.Write((com.torvinex.wolf.config.TitanStarTemplateTO)value, dest); return;
            case 649: this.Write((com.torvinex.wolf.config.TitanTemplateTO)value, dest); return;
            case 650: this.Write((com.torvinex.wolf.config.TitanUpgradePathLevelTO)value, dest); return;
            case 651: this.Write((com.torvinex.wolf.config.TitanUpgradePathTO)value, dest); return;
            case 652: this.Write((com.torvinex.wolf.config.TooltipConfigTO)value, dest); return;
            case 653: this.Write((com.torvinex.wolf.config.TroopDonationTemplateTO)value, dest); return;
            case 654: this.Write((com.torvinex.wolf.config.TroopTemplateTO)value, dest); return;
            case 655: this.Write((com.torvinex.wolf.config.TroopViewTO)value, dest); return;
            case 656: this.Write((com.torvinex.wolf.config.TutorialGroupRequirementTO)value, dest); return;
            case 657: this.Write((com.torvinex.wolf.config.TutorialSlideItemTO)value, dest); return;
            case 658: this.Write((com.torvinex.wolf.config.TutorialSlideTO)value, dest); return;
            case 659: this.Write((com.torvinex.wolf.config.UIConfigTO)value, dest); return;
            case 660: this.Write((com.torvinex.wolf.config.UIHighlightDragPointTO)value, dest); return;
            case 661: this.Write((com.torvinex.wolf.config.UnityAssetBundleTO)value, dest); return;
            case 662: this.Write((com.torvinex.wolf.config.UnityAssetTO)value, dest); return;
            case 663: this.Write((com.torvinex.wolf.config.UpgradePathTO)value, dest); return;
            case 664: this.Write((com.torvinex.wolf.config.UseBoostActionTO)value, dest); return;
            case 665: this.Write((com.torvinex.wolf.config.ValueModifierPerkTO)value, dest); return;
            case 666: this.Write((com.torvinex.wolf.config.Vector2fTO)value, dest); return;
            case 667: this.Write((com.torvinex.wolf.config.VillageLayoutTO)value, dest); return;
            case 668: this.Write((com.torvinex.wolf.config.VillagerConfigTO)value, dest); return;
            case 669: this.Write((com.torvinex.wolf.config.VillagerPathNodeTO)value, dest); return;
            case 670: this.Write((com.torvinex.wolf.config.WaitActionTO)value, dest); return;
            case 671: this.Write((com.torvinex.wolf.config.WarMapContextTO)value, dest); return;
            case 672: this.Write((com.torvinex.wolf.config.WorldAbilityActionTO)value, dest); return;
            case 673: this.Write((com.torvinex.wolf.config.WorldAbsoluteDragPointTO)value, dest); return;
            case 674: this.Write((com.torvinex.wolf.config.WorldBattleParamsActionTO)value, dest); return;
            case 675: this.Write((com.torvinex.wolf.config.WorldBuildingDragPointTO)value, dest); return;
            case 676: this.Write((com.torvinex.wolf.config.WorldDeployEventTO)value, dest); return;
            case 677: this.Write((com.torvinex.wolf.config.WorldEntityEventTO)value, dest); return;
            case 678: this.Write((com.torvinex.wolf.config.WorldEventTO)value, dest); return;
            case 679: this.Write((com.torvinex.wolf.config.WorldGameEventActionTO)value, dest); return;
            case 680: this.Write((com.torvinex.wolf.config.WorldGameEventTO)value, dest); return;
            case 681: this.Write((com.torvinex.wolf.config.WorldGameEventType)value, dest); return;
            case 682: this.Write((com.torvinex.wolf.config.WorldManaChangeEventTO)value, dest); return;
            case 683: this.Write((com.torvinex.wolf.config.WorldMapContextTO)value, dest); return;
            case 684: this.Write((com.torvinex.wolf.config.WorldPauseActionTO)value, dest); return;
            case 685: this.Write((com.torvinex.wolf.config.WorldTriggerTO)value, dest); return;
            case 686: this.Write((com.torvinex.wolf.config.WorldType)value, dest); return;
            case 687: this.Write((com.torvinex.wolf.config.WorldVariableActionTO)value, dest); return;
            case 688: this.Write((com.torvinex.wolf.config.WorldVariableMode)value, dest); return;
            case 689: this.Write((com.torvinex.wolf.config.WorldVariableRequirementTO)value, dest); return;
            case 690: this.Write((com.torvinex.wolf.config.WorldWaitActionTO)value, dest); return;
            case 691: this.Write((com.torvinex.wolf.config.ZoomCameraActionTO)value, dest); return;
            // Keys 692 to 696 belong to the langconfig namespace. It starts one past the last
            // config key, 691.
            case 692: this.Write((com.torvinex.wolf.langconfig.LangConfigTO)value, dest); return;
            case 693: this.Write((com.torvinex.wolf.langconfig.LangSettingsTO)value, dest); return;
            case 694: this.Write((com.torvinex.wolf.langconfig.LanguageConfigTO)value, dest); return;
            // The langconfig StringKeyStringValuePair is a separate type from the config one at
            // 634.
            case 695: this.Write((com.torvinex.wolf.langconfig.StringKeyStringValuePair)value, dest); return;
            case 696: this.Write((com.torvinex.wolf.langconfig.TranslationTO)value, dest); return;
            // Keys 697 to 780 belong to the model namespace. It starts one past the last
            // langconfig key, 696.
            case 697: this.Write((com.torvinex.wolf.model.AllianceMembershipRequestTO)value, dest); return;
            // The nested AllianceMembershipStatus follows its parent AllianceMembershipRequestTO
            // (697), so AllianceMemberTO lands on 699 rather than 698.
            case 698: this.Write((com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus)value, dest); return;
            case 699: this.Write((com.torvinex.wolf.model.AllianceMemberTO)value, dest); return;
            case 700: this.Write((com.torvinex.wolf.model.AllianceProjectDonationTO)value, dest); return;
            case 701: this.Write((com.torvinex.wolf.model.AllianceProjectStatusTO)value, dest); return;
            case 702: this.Write((com.torvinex.wolf.model.AllianceSearchTO)value, dest); return;
            case 703: this.Write((com.torvinex.wolf.model.AllianceTO)value, dest); return;
            // The nested AllianceType follows its parent AllianceTO (703) directly.
            case 704: this.Write((com.torvinex.wolf.model.AllianceTO.AllianceType)value, dest); return;
            case 705: this.Write((com.torvinex.wolf.model.AuthenticationSettingsTO)value, dest); return;
            case 706: this.Write((com.torvinex.wolf.model.BattleBannerSetupTO)value, dest); return;
            case 707: this.Write((com.torvinex.wolf.model.BattleBoostCollectionTO)value, dest); return;
            case 708: this.Write((com.torvinex.wolf.model.BattleExtraTO)value, dest); return;
            case 709: this.Write((com.torvinex.wolf.model.BattleReplayTO)value, dest); return;
            case 710: this.Write((com.torvinex.wolf.model.BattleResultTO)value, dest); return;
            case 711: this.Write((com.torvinex.wolf.model.BattleSetupTO)value, dest); return;
            case 712: this.Write((com.torvinex.wolf.model.BattleSquadTO)value, dest); return;
            // The nested DeployType follows its parent BattleSquadTO (712) directly.
            case 713: this.Write((com.torvinex.wolf.model.BattleSquadTO.DeployType)value, dest); return;
            case 714: this.Write((com.torvinex.wolf.model.CampaignBattleInfoTO)value, dest); return;
            case 715: this.Write((com.torvinex.wolf.model.CampaignInfoTO)value, dest); return;
            case 716: this.Write((com.torvinex.wolf.model.ChatTO)value, dest); return;
            // ChatTO.Scope shares its short name with SystemMessageTO.Scope at key 383. The parent
            // type in the cast is what separates them.
            case 717: this.Write((com.torvinex.wolf.model.ChatTO.Scope)value, dest); return;
            case 718: this.Write((com.torvinex.wolf.model.CompletedQuestCollectionTO)value, dest); return;
            case 719: this.Write((com.torvinex.wolf.model.CompletedQuestTO)value, dest); return;
            case 720: this.Write((com.torvinex.wolf.model.ContestHistoryTO)value, dest); return;
            case 721: this.Write((com.torvinex.wolf.model.ContestParticipantUpdateTO)value, dest); return;
            case 722: this.Write((com.torvinex.wolf.model.ContestTO)value, dest); return;
            case 723: this.Write((com.torvinex.wolf.model.EliteProgressTO)value, dest); return;
            case 724: this.Write((com.torvinex.wolf.model.FixtureListTO)value, dest); return;
            case 725: this.Write((com.torvinex.wolf.model.FixturesTO)value, dest); return;
            case 726: this.Write((com.torvinex.wolf.model.FixtureTO)value, dest); return;
            case 727: this.Write((com.torvinex.wolf.model.FullReplayTO)value, dest); return;
            case 728: this.Write((com.torvinex.wolf.model.InventoryCollectionTO)value, dest); return;
            case 729: this.Write((com.torvinex.wolf.model.InventoryItemTO)value, dest); return;
            case 730: this.Write((com.torvinex.wolf.model.KLProgressItemTO)value, dest); return;
            case 731: this.Write((com.torvinex.wolf.model.KLProgressTO)value, dest); return;
            case 732: this.Write((com.torvinex.wolf.model.LeaderboardDataTO)value, dest); return;
            case 733: this.Write((com.torvinex.wolf.model.LogLevel)value, dest); return;
            case 734: this.Write((com.torvinex.wolf.model.MoveBuildingTO)value, dest); return;
            case 735: this.Write((com.torvinex.wolf.model.NotificationPrefCollectionTO)value, dest); return;
            case 736: this.Write((com.torvinex.wolf.model.OwnedBoostTO)value, dest); return;
            case 737: this.Write((com.torvinex.wolf.model.PlayedCampaignGroupTO)value, dest); return;
            case 738: this.Write((com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO)value, dest); return;
            case 739: this.Write((com.torvinex.wolf.model.PlayedCampaignNodeTO)value, dest); return;
            case 740: this.Write((com.torvinex.wolf.model.PlayerInputCameraTO)value, dest); return;
            case 741: this.Write((com.torvinex.wolf.model.PlayerInputCastSpellTO)value, dest); return;
            case 742: this.Write((com.torvinex.wolf.model.PlayerInputCommandUnitTO)value, dest); return;
            case 743: this.Write((com.torvinex.wolf.model.PlayerInputDeployBuildingTO)value, dest); return;
            case 744: this.Write((com.torvinex.wolf.model.PlayerInputDeploySquadTO)value, dest); return;
            case 745: this.Write((com.torvinex.wolf.model.PlayerInputTO)value, dest); return;
            // The nested PlayerInputTO.Type follows its parent PlayerInputTO (745) directly.
            case 746: this.Write((com.torvinex.wolf.model.PlayerInputTO.Type)value, dest); return;
            case 747: this.Write((com.torvinex.wolf.model.PlayerLeaderBoardItemTO)value, dest); return;
            case 748: this.Write((com.torvinex.wolf.model.PlayerTO)value, dest); return;
            case 749: this.Write((com.torvinex.wolf.model.ProfileExtraTO)value, dest); return;
            case 750: this.Write((com.torvinex.wolf.model.ProfileTO)value, dest); return;
            case 751: this.Write((com.torvinex.wolf.model.PTProgressItemTO)value, dest); return;
            case 752: this.Write((com.torvinex.wolf.model.PTProgressTO)value, dest); return;
            case 753: this.Write((com.torvinex.wolf.model.RaidableBuildingTO)value, dest); return;
            // The nested RaidableBuildingType follows its parent RaidableBuildingTO (753)
            // directly.
            case 754: this.Write((com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType)value, dest); return;
            case 755: this.Write((com.torvinex.wolf.model.RaidableTO)value, dest); return;
            case 756: this.Write((com.torvinex.wolf.model.RoosterCollectionTO)value, dest); return;
            case 757: this.Write((com.torvinex.wolf.model.RoosterDataTO)value, dest); return;
            case 758: this.Write((com.torvinex.wolf.model.StatCollectionTO)value, dest); return;
            case 759: this.Write((com.torvinex.wolf.model.StatsByTimeCollectionTO)value, dest); return;
            case 760: this.Write((com.torvinex.wolf.model.StatsByTimeTO)value, dest); return;
            case 761: this.Write((com.torvinex.wolf.model.StatTO)value, dest); return;
            case 762: this.Write((com.torvinex.wolf.model.SurvivingBuildingTO)value, dest); return;
            case 763: this.Write((com.torvinex.wolf.model.TimelineStatusesTO)value, dest); return;
            case 764: this.Write((com.torvinex.wolf.model.TimelineStatusTO)value, dest); return;
            // The nested TimelineStatusTO.Status follows its parent TimelineStatusTO (764)
            // directly.
            case 765: this.Write((com.torvinex.wolf.model.TimelineStatusTO.Status)value, dest); return;
            case 766: this.Write((com.torvinex.wolf.model.TitanLevelsTO)value, dest); return;
            case 767: this.Write((com.torvinex.wolf.model.TitanLevelTO)value, dest); return;
            case 768: this.Write((com.torvinex.wolf.model.TroopDonationCollectionTO)value, dest); return;
            case 769: this.Write((com.torvinex.wolf.model.TroopDonationTO)value, dest); return;
            case 770: this.Write((com.torvinex.wolf.model.TroopLevelsTO)value, dest); return;
            case 771: this.Write((com.torvinex.wolf.model.TroopLevelTO)value, dest); return;
            case 772: this.Write((com.torvinex.wolf.model.VerificationType)value, dest); return;
            case 773: this.Write((com.torvinex.wolf.model.VillageSnapshotTO)value, dest); return;
            case 774: this.Write((com.torvinex.wolf.model.WarNodeProgressTO)value, dest); return;
            case 775: this.Write((com.torvinex.wolf.model.WarNodeState)value, dest); return;
            case 776: this.Write((com.torvinex.wolf.model.WarNodeTO)value, dest); return;
            case 777: this.Write((com.torvinex.wolf.model.WarPlayerProgressTO)value, dest); return;
            case 778: this.Write((com.torvinex.wolf.model.WarPlayerProgressUpdateTO)value, dest); return;
            case 779: this.Write((com.torvinex.wolf.model.WarProgressItemTO)value, dest); return;
            case 780: this.Write((com.torvinex.wolf.model.WarProgressTO)value, dest); return;
            // Keys 781 to 785 belong to the newsconfig namespace. It starts one past the last
            // model key, 780.
            case 781: this.Write((com.torvinex.wolf.newsconfig.NewsConfigTO)value, dest); return;
            case 782: this.Write((com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO)value, dest); return;
            case 783: this.Write((com.torvinex.wolf.newsconfig.NewsFeedStoryStatus)value, dest); return;
            case 784: this.Write((com.torvinex.wolf.newsconfig.NewsFeedStoryTO)value, dest); return;
            // The newsconfig StringKeyStringValuePair is a separate type from the config,
            // langconfig and serverconfig ones.
            case 785: this.Write((com.torvinex.wolf.newsconfig.StringKeyStringValuePair)value, dest); return;
            // Keys 786 to 817 belong to the serverconfig namespace. It starts one past the last
            // newsconfig key, 785.
            case 786: this.Write((com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO)value, dest); return;
            case 787: this.Write((com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO)value, dest); return;
            case 788: this.Write((com.torvinex.wolf.serverconfig.BattleRewardChestTO)value, dest); return;
            case 789: this.Write((com.torvinex.wolf.serverconfig.BattleValidatorConfigTO)value, dest); return;
            case 790: this.Write((com.torvinex.wolf.serverconfig.BuildingMigrationTO)value, dest); return;
            case 791: this.Write((com.torvinex.wolf.serverconfig.CacheConfigTO)value, dest); return;
            case 792: this.Write((com.torvinex.wolf.serverconfig.ChestConfigTO)value, dest); return;
            case 793: this.Write((com.torvinex.wolf.serverconfig.ChestSetConfigTO)value, dest); return;
            case 794: this.Write((com.torvinex.wolf.serverconfig.ClientFeatureTO)value, dest); return;
            case 795: this.Write((com.torvinex.wolf.serverconfig.CrmConfigTO)value, dest); return;
            case 796: this.Write((com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO)value, dest); return;
            // This EnvironmentBoolTO is the serverconfig one, separate from the config type at
            // 501.
            case 797: this.Write((com.torvinex.wolf.serverconfig.EnvironmentBoolTO)value, dest); return;
            case 798: this.Write((com.torvinex.wolf.serverconfig.FeaturesTO)value, dest); return;
            case 799: this.Write((com.torvinex.wolf.serverconfig.HonourLookupTO)value, dest); return;
            // This IntRangeTO is the serverconfig one, separate from the config type at 542.
            case 800: this.Write((com.torvinex.wolf.serverconfig.IntRangeTO)value, dest); return;
            case 801: this.Write((com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)value, dest); return;
            case 802: this.Write((com.torvinex.wolf.serverconfig.MatchingLookupTO)value, dest); return;
            case 803: this.Write((com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO)value, dest); return;
            case 804: this.Write((com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO)value, dest); return;
            case 805: this.Write((com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO)value, dest); return;
            case 806: this.Write((com.torvinex.wolf.serverconfig.MatchMakingConfigTO)value, dest); return;
            case 807: this.Write((com.torvinex.wolf.serverconfig.MatchMakingType)value, dest); return;
            case 808: this.Write((com.torvinex.wolf.serverconfig.PromoCodeRewardTO)value, dest); return;
            case 809: this.Write((com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO)value, dest); return;
            case 810: this.Write((com.torvinex.wolf.serverconfig.RewardSetTO)value, dest); return;
            case 811: this.Write((com.torvinex.wolf.serverconfig.ServerConfigTO)value, dest); return;
            case 812: this.Write((com.torvinex.wolf.serverconfig.ShardConfigTO)value, dest); return;
            // This StringKeyStringValuePair is the serverconfig one, the fourth type with that
            // short name.
            case 813: this.Write((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)value, dest); return;
            case 814: this.Write((com.torvinex.wolf.serverconfig.SystemConfigTO)value, dest); return;
            case 815: this.Write((com.torvinex.wolf.serverconfig.TroopMigrationTO)value, dest); return;
            case 816: this.Write((com.torvinex.wolf.serverconfig.ValidationConfigTO)value, dest); return;
            case 817: this.Write((com.torvinex.wolf.serverconfig.WarConfigTO)value, dest); return;
            // Keys 818 to 822 belong to the validator namespace. Key 822 is the highest one
            // handled, so any key from 823 up falls to default and writes nothing.
            case 818: this.Write((com.torvinex.wolf.validator.ReqValidateBattle)value, dest); return;
            case 819: this.Write((com.torvinex.wolf.validator.RespValidateBattle)value, dest); return;
            case 820: this.Write((com.torvinex.wolf.validator.ValidatorReqRepType)value, dest); return;
            case 821: this.Write((com.torvinex.wolf.validator.ValidatorRequest)value, dest); return;
            case 822: this.Write((com.torvinex.wolf.validator.ValidatorResponse)value, dest); return;
        }
    }
}
