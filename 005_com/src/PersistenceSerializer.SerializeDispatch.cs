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
    protected override void Serialize(int modelKey, object value, ProtoBuf.ProtoWriter dest) {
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
            case 0: Write((com.torvinex.wolf.admin.AdminReq)value, dest); return;
            case 1: Write((com.torvinex.wolf.admin.AdminReqRepType)value, dest); return;
            case 2: Write((com.torvinex.wolf.admin.AdminResp)value, dest); return;
            case 3: Write((com.torvinex.wolf.admin.AdminRespStatus)value, dest); return;
            case 4: Write((com.torvinex.wolf.admin.AllianceOffenceTO)value, dest); return;
            case 5: Write((com.torvinex.wolf.admin.AllianceProjectStatusDetailTO)value, dest); return;
            case 6: Write((com.torvinex.wolf.admin.AuditTO)value, dest); return;
            case 7: Write((com.torvinex.wolf.admin.BackupAllianceTO)value, dest); return;
            case 8: Write((com.torvinex.wolf.admin.BackupPayload)value, dest); return;
            case 9: Write((com.torvinex.wolf.admin.BackupTO)value, dest); return;
            // BackupType sits between BackupTO and BattleInfoTO because names are compared without
            // regard to case: "BackupTO" comes before "BackupType" since 'O' sorts before 'y' once
            // case is ignored.
            case 10: Write((com.torvinex.wolf.admin.BackupType)value, dest); return;
            case 11: Write((com.torvinex.wolf.admin.BattleInfoTO)value, dest); return;
            case 12: Write((com.torvinex.wolf.admin.ErrorItemTO)value, dest); return;
            case 13: Write((com.torvinex.wolf.admin.JobParamsCollectionTO)value, dest); return;
            case 14: Write((com.torvinex.wolf.admin.JobParamTO)value, dest); return;
            case 15: Write((com.torvinex.wolf.admin.JobTO)value, dest); return;
            case 16: Write((com.torvinex.wolf.admin.MatchingDiagnostic)value, dest); return;
            case 17: Write((com.torvinex.wolf.admin.MatchingQueueTO)value, dest); return;
            case 18: Write((com.torvinex.wolf.admin.MatchingRoomTO)value, dest); return;
            case 19: Write((com.torvinex.wolf.admin.MatchingStatTO)value, dest); return;
            case 20: Write((com.torvinex.wolf.admin.PaymentRecordTO)value, dest); return;
            case 21: Write((com.torvinex.wolf.admin.PlayerOffenceTO)value, dest); return;
            case 22: Write((com.torvinex.wolf.admin.PlayerSearchTO)value, dest); return;
            case 23: Write((com.torvinex.wolf.admin.PromoCodeFileInfoTO)value, dest); return;
            case 24: Write((com.torvinex.wolf.admin.PromoCodeTO)value, dest); return;
            // A nested type takes the key right after its parent. Here PromoCodeTO is 24 and
            // PromoCodeTO.RedemptionType is 25. That holds even though the next top-level name,
            // RedeemedPromoCodeTO, would otherwise have come next.
            case 25: Write((com.torvinex.wolf.admin.PromoCodeTO.RedemptionType)value, dest); return;
            case 26: Write((com.torvinex.wolf.admin.RedeemedPromoCodeTO)value, dest); return;
            case 27: Write((com.torvinex.wolf.admin.ReqAbortContest)value, dest); return;
            case 28: Write((com.torvinex.wolf.admin.ReqAbortJob)value, dest); return;
            case 29: Write((com.torvinex.wolf.admin.ReqAddPerks)value, dest); return;
            case 30: Write((com.torvinex.wolf.admin.ReqAdjustServerTime)value, dest); return;
            case 31: Write((com.torvinex.wolf.admin.ReqAdminChangeRole)value, dest); return;
            case 32: Write((com.torvinex.wolf.admin.ReqAdminStartKingdomLeague)value, dest); return;
            case 33: Write((com.torvinex.wolf.admin.ReqCancelWaiting)value, dest); return;
            case 34: Write((com.torvinex.wolf.admin.ReqChangeStat)value, dest); return;
            case 35: Write((com.torvinex.wolf.admin.ReqChangeTitan)value, dest); return;
            // A type with the same short name exists in the commands namespace at key 197. The
            // fully qualified cast is what keeps this key bound to the admin type. A bare
            // ReqClaimReward here would be ambiguous or would pick the other one, depending on the
            // usings in scope.
            case 36: Write((com.torvinex.wolf.admin.ReqClaimReward)value, dest); return;
            case 37: Write((com.torvinex.wolf.admin.ReqCompleteProject)value, dest); return;
            case 38: Write((com.torvinex.wolf.admin.ReqCreateBackup)value, dest); return;
            case 39: Write((com.torvinex.wolf.admin.ReqCreateFakePlayer)value, dest); return;
            case 40: Write((com.torvinex.wolf.admin.ReqCreatePromoCode)value, dest); return;
            case 41: Write((com.torvinex.wolf.admin.ReqDebugConsumePurchase)value, dest); return;
            case 42: Write((com.torvinex.wolf.admin.ReqDeleteAlliance)value, dest); return;
            case 43: Write((com.torvinex.wolf.admin.ReqDeleteReports)value, dest); return;
            case 44: Write((com.torvinex.wolf.admin.ReqDeleteReward)value, dest); return;
            case 45: Write((com.torvinex.wolf.admin.ReqEditAllianceInfo)value, dest); return;
            case 46: Write((com.torvinex.wolf.admin.ReqEditPlayerInfo)value, dest); return;
            case 47: Write((com.torvinex.wolf.admin.ReqExpirePromoCodes)value, dest); return;
            case 48: Write((com.torvinex.wolf.admin.ReqFindBackups)value, dest); return;
            case 49: Write((com.torvinex.wolf.admin.ReqFindMatchingQueues)value, dest); return;
            case 50: Write((com.torvinex.wolf.admin.ReqGetAllianceDetail)value, dest); return;
            case 51: Write((com.torvinex.wolf.admin.ReqGetAllPerks)value, dest); return;
            case 52: Write((com.torvinex.wolf.admin.ReqGetAudits)value, dest); return;
            case 53: Write((com.torvinex.wolf.admin.ReqGetBattleInfo)value, dest); return;
            case 54: Write((com.torvinex.wolf.admin.ReqGetCMSVersion)value, dest); return;
            case 55: Write((com.torvinex.wolf.admin.ReqGetContest)value, dest); return;
            case 56: Write((com.torvinex.wolf.admin.ReqGetErrorReport)value, dest); return;
            case 57: Write((com.torvinex.wolf.admin.ReqGetJobs)value, dest); return;
            case 58: Write((com.torvinex.wolf.admin.ReqGetMaintenance)value, dest); return;
            case 59: Write((com.torvinex.wolf.admin.ReqGetOffenceReport)value, dest); return;
            // The nested OffenceReportType follows its parent ReqGetOffenceReport (59) directly,
            // before ReqGetPaymentHistory at 61.
            case 60: Write((com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType)value, dest); return;
            case 61: Write((com.torvinex.wolf.admin.ReqGetPaymentHistory)value, dest); return;
            case 62: Write((com.torvinex.wolf.admin.ReqGetPlayerDetail)value, dest); return;
            case 63: Write((com.torvinex.wolf.admin.ReqGetRecentContests)value, dest); return;
            case 64: Write((com.torvinex.wolf.admin.ReqGetVersions)value, dest); return;
            case 65: Write((com.torvinex.wolf.admin.ReqGiveReward)value, dest); return;
            case 66: Write((com.torvinex.wolf.admin.ReqListPromoCodeFiles)value, dest); return;
            case 67: Write((com.torvinex.wolf.admin.ReqListPromoCodes)value, dest); return;
            case 68: Write((com.torvinex.wolf.admin.ReqLoadTestBattle)value, dest); return;
            case 69: Write((com.torvinex.wolf.admin.ReqLookupPlayers)value, dest); return;
            case 70: Write((com.torvinex.wolf.admin.ReqMatchingStats)value, dest); return;
            case 71: Write((com.torvinex.wolf.admin.ReqMergeMatchingQueueUp)value, dest); return;
            // The commands namespace has its own ReqNudgeContest at key 227. Only the namespace in
            // the cast tells the two apart.
            case 72: Write((com.torvinex.wolf.admin.ReqNudgeContest)value, dest); return;
            case 73: Write((com.torvinex.wolf.admin.ReqPeekMatchingQueue)value, dest); return;
            case 74: Write((com.torvinex.wolf.admin.ReqPublishDebugCMS)value, dest); return;
            case 75: Write((com.torvinex.wolf.admin.ReqReconfigureMatchingQueues)value, dest); return;
            case 76: Write((com.torvinex.wolf.admin.ReqReindexPlayer)value, dest); return;
            case 77: Write((com.torvinex.wolf.admin.ReqRemovePerk)value, dest); return;
            case 78: Write((com.torvinex.wolf.admin.ReqRenameAlliance)value, dest); return;
            case 79: Write((com.torvinex.wolf.admin.ReqRenamePlayer)value, dest); return;
            case 80: Write((com.torvinex.wolf.admin.ReqResetPlayerSkill)value, dest); return;
            case 81: Write((com.torvinex.wolf.admin.ReqRestoreBackup)value, dest); return;
            case 82: Write((com.torvinex.wolf.admin.ReqSaveTestBattle)value, dest); return;
            case 83: Write((com.torvinex.wolf.admin.ReqScheduleDebugAttack)value, dest); return;
            case 84: Write((com.torvinex.wolf.admin.ReqSearchPromoCode)value, dest); return;
            case 85: Write((com.torvinex.wolf.admin.ReqSendMessage)value, dest); return;
            case 86: Write((com.torvinex.wolf.admin.ReqSetLeague)value, dest); return;
            case 87: Write((com.torvinex.wolf.admin.ReqSetMaintenance)value, dest); return;
            case 88: Write((com.torvinex.wolf.admin.ReqSetTimelineStepExpiry)value, dest); return;
            case 89: Write((com.torvinex.wolf.admin.ReqSetVersions)value, dest); return;
            case 90: Write((com.torvinex.wolf.admin.ReqShareMessage)value, dest); return;
            case 91: Write((com.torvinex.wolf.admin.ReqShiftContestStage)value, dest); return;
            case 92: Write((com.torvinex.wolf.admin.ReqSimulateAttack)value, dest); return;
            case 93: Write((com.torvinex.wolf.admin.ReqSplitMatchingQueue)value, dest); return;
            case 94: Write((com.torvinex.wolf.admin.ReqStartJob)value, dest); return;
            // The commands namespace has its own ReqStashReward at key 260. Only the namespace in
            // the cast tells the two apart.
            case 95: Write((com.torvinex.wolf.admin.ReqStashReward)value, dest); return;
            case 96: Write((com.torvinex.wolf.admin.ReqVerifyAlliance)value, dest); return;
            case 97: Write((com.torvinex.wolf.admin.RespAbortContest)value, dest); return;
            case 98: Write((com.torvinex.wolf.admin.RespAbortJob)value, dest); return;
            case 99: Write((com.torvinex.wolf.admin.RespAddPerks)value, dest); return;
            case 100: Write((com.torvinex.wolf.admin.RespAdjustServerTime)value, dest); return;
            case 101: Write((com.torvinex.wolf.admin.RespAdminChangeRole)value, dest); return;
            case 102: Write((com.torvinex.wolf.admin.RespAdminStartKingdomLeague)value, dest); return;
            case 103: Write((com.torvinex.wolf.admin.RespCancelWaiting)value, dest); return;
            case 104: Write((com.torvinex.wolf.admin.RespChangeStat)value, dest); return;
            case 105: Write((com.torvinex.wolf.admin.RespChangeTitan)value, dest); return;
            // The commands namespace has its own RespClaimReward at key 293. Only the namespace in
            // the cast tells the two apart.
            case 106: Write((com.torvinex.wolf.admin.RespClaimReward)value, dest); return;
            case 107: Write((com.torvinex.wolf.admin.RespCompleteProject)value, dest); return;
            case 108: Write((com.torvinex.wolf.admin.RespCreateBackup)value, dest); return;
            case 109: Write((com.torvinex.wolf.admin.RespCreateFakePlayer)value, dest); return;
            case 110: Write((com.torvinex.wolf.admin.RespCreatePromoCode)value, dest); return;
            // The nested CreatePromoCodeResult follows its parent RespCreatePromoCode (110)
            // directly.
            case 111: Write((com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult)value, dest); return;
            case 112: Write((com.torvinex.wolf.admin.RespDeleteAlliance)value, dest); return;
            case 113: Write((com.torvinex.wolf.admin.RespDeleteReports)value, dest); return;
            case 114: Write((com.torvinex.wolf.admin.RespDeleteReward)value, dest); return;
            case 115: Write((com.torvinex.wolf.admin.RespEditAllianceInfo)value, dest); return;
            case 116: Write((com.torvinex.wolf.admin.RespEditPlayerInfo)value, dest); return;
            case 117: Write((com.torvinex.wolf.admin.RespExpirePromoCodes)value, dest); return;
            case 118: Write((com.torvinex.wolf.admin.RespFindBackups)value, dest); return;
            case 119: Write((com.torvinex.wolf.admin.RespFindMatchingQueues)value, dest); return;
            case 120: Write((com.torvinex.wolf.admin.RespGetAllianceDetail)value, dest); return;
            case 121: Write((com.torvinex.wolf.admin.RespGetAllPerks)value, dest); return;
            case 122: Write((com.torvinex.wolf.admin.RespGetAudits)value, dest); return;
            case 123: Write((com.torvinex.wolf.admin.RespGetBattleInfo)value, dest); return;
            case 124: Write((com.torvinex.wolf.admin.RespGetCMSVersion)value, dest); return;
            case 125: Write((com.torvinex.wolf.admin.RespGetContest)value, dest); return;
            case 126: Write((com.torvinex.wolf.admin.RespGetErrorReport)value, dest); return;
            case 127: Write((com.torvinex.wolf.admin.RespGetJobs)value, dest); return;
            case 128: Write((com.torvinex.wolf.admin.RespGetMaintenance)value, dest); return;
            case 129: Write((com.torvinex.wolf.admin.RespGetOffenceReport)value, dest); return;
            case 130: Write((com.torvinex.wolf.admin.RespGetPaymentHistory)value, dest); return;
            case 131: Write((com.torvinex.wolf.admin.RespGetPlayerDetail)value, dest); return;
            case 132: Write((com.torvinex.wolf.admin.RespGetRecentContests)value, dest); return;
            case 133: Write((com.torvinex.wolf.admin.RespGetVersions)value, dest); return;
            case 134: Write((com.torvinex.wolf.admin.RespGiveReward)value, dest); return;
            case 135: Write((com.torvinex.wolf.admin.RespListPromoCodeFiles)value, dest); return;
            case 136: Write((com.torvinex.wolf.admin.RespListPromoCodes)value, dest); return;
            case 137: Write((com.torvinex.wolf.admin.RespLoadTestBattle)value, dest); return;
            case 138: Write((com.torvinex.wolf.admin.RespLookupPlayers)value, dest); return;
            case 139: Write((com.torvinex.wolf.admin.RespMatchingStats)value, dest); return;
            case 140: Write((com.torvinex.wolf.admin.RespMergeMatchingQueueUp)value, dest); return;
            // The commands namespace has its own RespNudgeContest at key 325. Only the namespace
            // in the cast tells the two apart.
            case 141: Write((com.torvinex.wolf.admin.RespNudgeContest)value, dest); return;
            case 142: Write((com.torvinex.wolf.admin.RespPeekMatchingQueue)value, dest); return;
            case 143: Write((com.torvinex.wolf.admin.RespPublishDebugCMS)value, dest); return;
            case 144: Write((com.torvinex.wolf.admin.RespReconfigureMatchingQueues)value, dest); return;
            case 145: Write((com.torvinex.wolf.admin.RespReindexPlayer)value, dest); return;
            case 146: Write((com.torvinex.wolf.admin.RespRemovePerk)value, dest); return;
            case 147: Write((com.torvinex.wolf.admin.RespRenameAlliance)value, dest); return;
            case 148: Write((com.torvinex.wolf.admin.RespRenamePlayer)value, dest); return;
            case 149: Write((com.torvinex.wolf.admin.RespResetPlayerSkill)value, dest); return;
            case 150: Write((com.torvinex.wolf.admin.RespRestoreBackup)value, dest); return;
            case 151: Write((com.torvinex.wolf.admin.RespSaveTestBattle)value, dest); return;
            case 152: Write((com.torvinex.wolf.admin.RespScheduleDebugAttack)value, dest); return;
            case 153: Write((com.torvinex.wolf.admin.RespSearchPromoCode)value, dest); return;
            case 154: Write((com.torvinex.wolf.admin.RespSendMessage)value, dest); return;
            case 155: Write((com.torvinex.wolf.admin.RespSetLeague)value, dest); return;
            case 156: Write((com.torvinex.wolf.admin.RespSetMaintenance)value, dest); return;
            case 157: Write((com.torvinex.wolf.admin.RespSetTimelineStepExpiry)value, dest); return;
            case 158: Write((com.torvinex.wolf.admin.RespSetVersions)value, dest); return;
            case 159: Write((com.torvinex.wolf.admin.RespShareMessage)value, dest); return;
            case 160: Write((com.torvinex.wolf.admin.RespShiftContestStage)value, dest); return;
            case 161: Write((com.torvinex.wolf.admin.RespSimulateAttack)value, dest); return;
            case 162: Write((com.torvinex.wolf.admin.RespSplitMatchingQueue)value, dest); return;
            case 163: Write((com.torvinex.wolf.admin.RespStartJob)value, dest); return;
            // The commands namespace has its own RespStashReward at key 359. Only the namespace in
            // the cast tells the two apart.
            case 164: Write((com.torvinex.wolf.admin.RespStashReward)value, dest); return;
            case 165: Write((com.torvinex.wolf.admin.RespVerifyAlliance)value, dest); return;
            case 166: Write((com.torvinex.wolf.admin.RestoreReportTO)value, dest); return;
            // This is the admin namespace's own TimeSpan, not System.TimeSpan. Because the file
            // has using System, a bare TimeSpan would bind to the wrong type, so the fully
            // qualified name must stay.
            case 167: Write((com.torvinex.wolf.admin.TimeSpan)value, dest); return;
            case 168: Write((com.torvinex.wolf.admin.VillageAttributesTO)value, dest); return;
            // Keys 169 to 387 belong to the commands namespace, 219 keys in all. The first
            // commands key is one past the last admin key, 168, so the count of admin types fixes
            // where this block starts.
            case 169: Write((com.torvinex.wolf.commands.AllianceLeagueChangeTO)value, dest); return;
            case 170: Write((com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO)value, dest); return;
            case 171: Write((com.torvinex.wolf.commands.BatchReq)value, dest); return;
            case 172: Write((com.torvinex.wolf.commands.BatchResp)value, dest); return;
            case 173: Write((com.torvinex.wolf.commands.ChangeBuildingTO)value, dest); return;
            case 174: Write((com.torvinex.wolf.commands.EliteChangeTO)value, dest); return;
            case 175: Write((com.torvinex.wolf.commands.MatchMakingPickStats)value, dest); return;
            case 176: Write((com.torvinex.wolf.commands.NotificationHandshakesTO)value, dest); return;
            case 177: Write((com.torvinex.wolf.commands.NotificationTO)value, dest); return;
            case 178: Write((com.torvinex.wolf.commands.NotificationType)value, dest); return;
            case 179: Write((com.torvinex.wolf.commands.PlayerOnlineTO)value, dest); return;
            case 180: Write((com.torvinex.wolf.commands.PlayerToAttackTO)value, dest); return;
            case 181: Write((com.torvinex.wolf.commands.PurchaseResult)value, dest); return;
            case 182: Write((com.torvinex.wolf.commands.ReportReason)value, dest); return;
            case 183: Write((com.torvinex.wolf.commands.ReqApproveMembership)value, dest); return;
            case 184: Write((com.torvinex.wolf.commands.ReqAttackContestNode)value, dest); return;
            case 185: Write((com.torvinex.wolf.commands.ReqAttackMe)value, dest); return;
            case 186: Write((com.torvinex.wolf.commands.ReqBuyBuilding)value, dest); return;
            case 187: Write((com.torvinex.wolf.commands.ReqBuyChest)value, dest); return;
            case 188: Write((com.torvinex.wolf.commands.ReqBuyResource)value, dest); return;
            case 189: Write((com.torvinex.wolf.commands.ReqCancelWaitingContest)value, dest); return;
            case 190: Write((com.torvinex.wolf.commands.ReqChallengeToContest)value, dest); return;
            case 191: Write((com.torvinex.wolf.commands.ReqChangeBuilding)value, dest); return;
            case 192: Write((com.torvinex.wolf.commands.ReqChangeRole)value, dest); return;
            case 193: Write((com.torvinex.wolf.commands.ReqChargeBuilding)value, dest); return;
            case 194: Write((com.torvinex.wolf.commands.ReqClaimChest)value, dest); return;
            case 195: Write((com.torvinex.wolf.commands.ReqClaimLoginReward)value, dest); return;
            case 196: Write((com.torvinex.wolf.commands.ReqClaimMembership)value, dest); return;
            case 197: Write((com.torvinex.wolf.commands.ReqClaimReward)value, dest); return;
            case 198: Write((com.torvinex.wolf.commands.ReqCompleteQuest)value, dest); return;
            case 199: Write((com.torvinex.wolf.commands.ReqConsumeInventory)value, dest); return;
            case 200: Write((com.torvinex.wolf.commands.ReqConsumePurchase)value, dest); return;
            case 201: Write((com.torvinex.wolf.commands.ReqContributeToAllianceProject)value, dest); return;
            case 202: Write((com.torvinex.wolf.commands.ReqCreateAlliance)value, dest); return;
            case 203: Write((com.torvinex.wolf.commands.ReqDonateTroop)value, dest); return;
            case 204: Write((com.torvinex.wolf.commands.ReqEditVillage)value, dest); return;
            case 205: Write((com.torvinex.wolf.commands.ReqEnhanceTitan)value, dest); return;
            case 206: Write((com.torvinex.wolf.commands.ReqFetchVillageLayout)value, dest); return;
            case 207: Write((com.torvinex.wolf.commands.ReqFindAlliance)value, dest); return;
            case 208: Write((com.torvinex.wolf.commands.ReqFindPlayerToAttack)value, dest); return;
            case 209: Write((com.torvinex.wolf.commands.ReqFinishBuilding)value, dest); return;
            case 210: Write((com.torvinex.wolf.commands.ReqFinishTroop)value, dest); return;
            case 211: Write((com.torvinex.wolf.commands.ReqFreeTopup)value, dest); return;
            case 212: Write((com.torvinex.wolf.commands.ReqGetAllianceContestHistory)value, dest); return;
            case 213: Write((com.torvinex.wolf.commands.ReqGetAllianceMembers)value, dest); return;
            case 214: Write((com.torvinex.wolf.commands.ReqGetAllianceProjects)value, dest); return;
            case 215: Write((com.torvinex.wolf.commands.ReqGetAllianceRecommendations)value, dest); return;
            case 216: Write((com.torvinex.wolf.commands.ReqGetChat)value, dest); return;
            case 217: Write((com.torvinex.wolf.commands.ReqGetCMS)value, dest); return;
            case 218: Write((com.torvinex.wolf.commands.ReqGetWarProgress)value, dest); return;
            case 219: Write((com.torvinex.wolf.commands.ReqHarvestResource)value, dest); return;
            case 220: Write((com.torvinex.wolf.commands.ReqHarvestStones)value, dest); return;
            case 221: Write((com.torvinex.wolf.commands.ReqKickMember)value, dest); return;
            case 222: Write((com.torvinex.wolf.commands.ReqLeaderboard)value, dest); return;
            case 223: Write((com.torvinex.wolf.commands.ReqLeaderboardDashboard)value, dest); return;
            case 224: Write((com.torvinex.wolf.commands.ReqLeaveAlliance)value, dest); return;
            case 225: Write((com.torvinex.wolf.commands.ReqNameVillage)value, dest); return;
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqNewPlayer
            case 226: Write((com.torvinex.wolf.commands.ReqNewPlayer)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqNudgeContest
            case 227: Write((com.torvinex.wolf.commands.ReqNudgeContest)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqOnlineStatus
            case 228: Write((com.torvinex.wolf.commands.ReqOnlineStatus)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayForBattle
            case 229: Write((com.torvinex.wolf.commands.ReqPayForBattle)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipBuilding
            case 230: Write((com.torvinex.wolf.commands.ReqPayToSkipBuilding)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipContest
            case 231: Write((com.torvinex.wolf.commands.ReqPayToSkipContest)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipProjectDonation
            case 232: Write((com.torvinex.wolf.commands.ReqPayToSkipProjectDonation)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipTroop
            case 233: Write((com.torvinex.wolf.commands.ReqPayToSkipTroop)value, dest); return;
#endif
            case 234: Write((com.torvinex.wolf.commands.ReqPoll)value, dest); return;
            case 235: Write((com.torvinex.wolf.commands.ReqReconcileAttacks)value, dest); return;
            case 236: Write((com.torvinex.wolf.commands.ReqReconcileEliteStage)value, dest); return;
            case 237: Write((com.torvinex.wolf.commands.ReqRecordOngoingBattleInput)value, dest); return;
            case 238: Write((com.torvinex.wolf.commands.ReqRecordOngoingBattleStart)value, dest); return;
            case 239: Write((com.torvinex.wolf.commands.ReqRedeemPromoCode)value, dest); return;
            case 240: Write((com.torvinex.wolf.commands.ReqRegisterDevice)value, dest); return;
            case 241: Write((com.torvinex.wolf.commands.ReqReplay)value, dest); return;
            case 242: Write((com.torvinex.wolf.commands.ReqReportOffence)value, dest); return;
            case 243: Write((com.torvinex.wolf.commands.ReqRepType)value, dest); return;
            case 244: Write((com.torvinex.wolf.commands.ReqRequestMembership)value, dest); return;
            case 245: Write((com.torvinex.wolf.commands.ReqRequestTroopDonation)value, dest); return;
            case 246: Write((com.torvinex.wolf.commands.ReqSaveBattle)value, dest); return;
            case 247: Write((com.torvinex.wolf.commands.ReqSaveCampaignBattle)value, dest); return;
            case 248: Write((com.torvinex.wolf.commands.ReqSelectAdvisor)value, dest); return;
            case 249: Write((com.torvinex.wolf.commands.ReqSendChat)value, dest); return;
            case 250: Write((com.torvinex.wolf.commands.ReqSetAllianceFlag)value, dest); return;
            case 251: Write((com.torvinex.wolf.commands.ReqSetAllianceName)value, dest); return;
            case 252: Write((com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines)value, dest); return;
            case 253: Write((com.torvinex.wolf.commands.ReqSetPersonalFlag)value, dest); return;
            case 254: Write((com.torvinex.wolf.commands.ReqStartCampaignBattle)value, dest); return;
            case 255: Write((com.torvinex.wolf.commands.ReqStartContest)value, dest); return;
            case 256: Write((com.torvinex.wolf.commands.ReqStartEliteMode)value, dest); return;
            case 257: Write((com.torvinex.wolf.commands.ReqStartKingdomLeague)value, dest); return;
            case 258: Write((com.torvinex.wolf.commands.ReqStartPersonalTournament)value, dest); return;
            case 259: Write((com.torvinex.wolf.commands.ReqStartPurchase)value, dest); return;
            case 260: Write((com.torvinex.wolf.commands.ReqStashReward)value, dest); return;
            case 261: Write((com.torvinex.wolf.commands.ReqSync)value, dest); return;
            case 262: Write((com.torvinex.wolf.commands.ReqSyncAllianceMembership)value, dest); return;
            case 263: Write((com.torvinex.wolf.commands.ReqUpdateAdviserTitan)value, dest); return;
            case 264: Write((com.torvinex.wolf.commands.ReqUpdateAllianceSettings)value, dest); return;
            case 265: Write((com.torvinex.wolf.commands.ReqUpdateDisabledNotifications)value, dest); return;
            case 266: Write((com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup)value, dest); return;
            case 267: Write((com.torvinex.wolf.commands.ReqUpdateProfileExtra)value, dest); return;
            case 268: Write((com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes)value, dest); return;
            case 269: Write((com.torvinex.wolf.commands.ReqUpdateRateGame)value, dest); return;
            case 270: Write((com.torvinex.wolf.commands.ReqUpdateRoosters)value, dest); return;
            case 271: Write((com.torvinex.wolf.commands.ReqUpdateSwitches)value, dest); return;
            case 272: Write((com.torvinex.wolf.commands.ReqUpgradeBuilding)value, dest); return;
            case 273: Write((com.torvinex.wolf.commands.ReqUpgradeTitan)value, dest); return;
            case 274: Write((com.torvinex.wolf.commands.ReqUpgradeTroop)value, dest); return;
            case 275: Write((com.torvinex.wolf.commands.ReqVisitPlayer)value, dest); return;
            case 276: Write((com.torvinex.wolf.commands.RespApproveMembership)value, dest); return;
            // The nested ApproveMembershipStatus follows its parent RespApproveMembership (276)
            // directly.
            case 277: Write((com.torvinex.wolf.commands.RespApproveMembership.ApproveMembershipStatus)value, dest); return;
            case 278: Write((com.torvinex.wolf.commands.RespAttackContestNode)value, dest); return;
            case 279: Write((com.torvinex.wolf.commands.RespAttackMe)value, dest); return;
            case 280: Write((com.torvinex.wolf.commands.RespBuyBuilding)value, dest); return;
            case 281: Write((com.torvinex.wolf.commands.RespBuyChest)value, dest); return;
            case 282: Write((com.torvinex.wolf.commands.RespBuyResource)value, dest); return;
            case 283: Write((com.torvinex.wolf.commands.RespCancelWaitingContest)value, dest); return;
            case 284: Write((com.torvinex.wolf.commands.RespChallengeToContest)value, dest); return;
            // The nested ChallengeStatus follows its parent RespChallengeToContest (284) directly.
            case 285: Write((com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus)value, dest); return;
            case 286: Write((com.torvinex.wolf.commands.RespChangeBuilding)value, dest); return;
            case 287: Write((com.torvinex.wolf.commands.RespChangeRole)value, dest); return;
            // The nested ChangeStatus follows its parent RespChangeRole (287) directly.
            case 288: Write((com.torvinex.wolf.commands.RespChangeRole.ChangeStatus)value, dest); return;
            case 289: Write((com.torvinex.wolf.commands.RespChargeBuilding)value, dest); return;
            case 290: Write((com.torvinex.wolf.commands.RespClaimChest)value, dest); return;
            case 291: Write((com.torvinex.wolf.commands.RespClaimLoginReward)value, dest); return;
            case 292: Write((com.torvinex.wolf.commands.RespClaimMembership)value, dest); return;
            case 293: Write((com.torvinex.wolf.commands.RespClaimReward)value, dest); return;
            case 294: Write((com.torvinex.wolf.commands.RespCompleteQuest)value, dest); return;
            case 295: Write((com.torvinex.wolf.commands.RespConsumeInventory)value, dest); return;
            case 296: Write((com.torvinex.wolf.commands.RespConsumePurchase)value, dest); return;
            case 297: Write((com.torvinex.wolf.commands.RespContributeToAllianceProject)value, dest); return;
            case 298: Write((com.torvinex.wolf.commands.RespCreateAlliance)value, dest); return;
            case 299: Write((com.torvinex.wolf.commands.RespDonateTroop)value, dest); return;
            // The nested DonateStatus follows its parent RespDonateTroop (299) directly.
            case 300: Write((com.torvinex.wolf.commands.RespDonateTroop.DonateStatus)value, dest); return;
            case 301: Write((com.torvinex.wolf.commands.RespEditVillage)value, dest); return;
            case 302: Write((com.torvinex.wolf.commands.RespEnhanceTitan)value, dest); return;
            case 303: Write((com.torvinex.wolf.commands.RespFetchVillageLayout)value, dest); return;
            case 304: Write((com.torvinex.wolf.commands.RespFindAlliance)value, dest); return;
            case 305: Write((com.torvinex.wolf.commands.RespFindPlayerToAttack)value, dest); return;
            // The nested KickStatus follows its parent RespKickMember (318) directly.
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespFinishBuilding
            case 306: Write((com.torvinex.wolf.commands.RespFinishBuilding)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespFinishTroop
            case 307: Write((com.torvinex.wolf.commands.RespFinishTroop)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespFreeTopup
            case 308: Write((com.torvinex.wolf.commands.RespFreeTopup)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAllianceMembers
            case 309: Write((com.torvinex.wolf.commands.RespGetAllianceMembers)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAllianceProjects
            case 310: Write((com.torvinex.wolf.commands.RespGetAllianceProjects)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAllianceRecommendations
            case 311: Write((com.torvinex.wolf.commands.RespGetAllianceRecommendations)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAlllianceContestHistory
            case 312: Write((com.torvinex.wolf.commands.RespGetAlllianceContestHistory)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetChat
            case 313: Write((com.torvinex.wolf.commands.RespGetChat)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetCMS
            case 314: Write((com.torvinex.wolf.commands.RespGetCMS)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetWarProgress
            case 315: Write((com.torvinex.wolf.commands.RespGetWarProgress)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespHarvestResource
            case 316: Write((com.torvinex.wolf.commands.RespHarvestResource)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespHarvestStones
            case 317: Write((com.torvinex.wolf.commands.RespHarvestStones)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Write for commands.RespKickMember
            case 318: Write((com.torvinex.wolf.commands.RespKickMember)value, dest); return;
#endif
            case 319: Write((com.torvinex.wolf.commands.RespKickMember.KickStatus)value, dest); return;
            case 320: Write((com.torvinex.wolf.commands.RespLeaderboard)value, dest); return;
            case 321: Write((com.torvinex.wolf.commands.RespLeaderboardDashboard)value, dest); return;
            case 322: Write((com.torvinex.wolf.commands.RespLeaveAlliance)value, dest); return;
            case 323: Write((com.torvinex.wolf.commands.RespNameVillage)value, dest); return;
            case 324: Write((com.torvinex.wolf.commands.RespNewPlayer)value, dest); return;
            case 325: Write((com.torvinex.wolf.commands.RespNudgeContest)value, dest); return;
            case 326: Write((com.torvinex.wolf.commands.RespOnlineStatus)value, dest); return;
            case 327: Write((com.torvinex.wolf.commands.RespPayForBattle)value, dest); return;
            case 328: Write((com.torvinex.wolf.commands.RespPayToSkipBuilding)value, dest); return;
            case 329: Write((com.torvinex.wolf.commands.RespPayToSkipContest)value, dest); return;
            case 330: Write((com.torvinex.wolf.commands.RespPayToSkipProjectDonation)value, dest); return;
            case 331: Write((com.torvinex.wolf.commands.RespPayToSkipTroop)value, dest); return;
            case 332: Write((com.torvinex.wolf.commands.RespPoll)value, dest); return;
            case 333: Write((com.torvinex.wolf.commands.RespReconcileAttacks)value, dest); return;
            case 334: Write((com.torvinex.wolf.commands.RespReconcileEliteStage)value, dest); return;
            case 335: Write((com.torvinex.wolf.commands.RespRecordOngoingBattleInput)value, dest); return;
            case 336: Write((com.torvinex.wolf.commands.RespRecordOngoingBattleStart)value, dest); return;
            case 337: Write((com.torvinex.wolf.commands.RespRedeemPromoCode)value, dest); return;
            // The nested RedeemPromoCodeResult follows its parent RespRedeemPromoCode (337)
            // directly.
            case 338: Write((com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult)value, dest); return;
            case 339: Write((com.torvinex.wolf.commands.RespRegisterDevice)value, dest); return;
            case 340: Write((com.torvinex.wolf.commands.RespReplay)value, dest); return;
            case 341: Write((com.torvinex.wolf.commands.RespReportOffence)value, dest); return;
            case 342: Write((com.torvinex.wolf.commands.RespRequestMembership)value, dest); return;
            // The nested RequestMembershipStatus follows its parent RespRequestMembership (342)
            // directly.
            case 343: Write((com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus)value, dest); return;
            case 344: Write((com.torvinex.wolf.commands.RespRequestTroopDonation)value, dest); return;
            case 345: Write((com.torvinex.wolf.commands.RespSaveBattle)value, dest); return;
            case 346: Write((com.torvinex.wolf.commands.RespSaveCampaignBattle)value, dest); return;
            case 347: Write((com.torvinex.wolf.commands.RespSelectAdvisor)value, dest); return;
            case 348: Write((com.torvinex.wolf.commands.RespSendChat)value, dest); return;
            case 349: Write((com.torvinex.wolf.commands.RespSetAllianceFlag)value, dest); return;
            case 350: Write((com.torvinex.wolf.commands.RespSetAllianceName)value, dest); return;
            case 351: Write((com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines)value, dest); return;
            case 352: Write((com.torvinex.wolf.commands.RespSetPersonalFlag)value, dest); return;
            case 353: Write((com.torvinex.wolf.commands.RespStartCampaignBattle)value, dest); return;
            case 354: Write((com.torvinex.wolf.commands.RespStartContest)value, dest); return;
            case 355: Write((com.torvinex.wolf.commands.RespStartEliteMode)value, dest); return;
            case 356: Write((com.torvinex.wolf.commands.RespStartKingdomLeague)value, dest); return;
            case 357: Write((com.torvinex.wolf.commands.RespStartPersonalTournament)value, dest); return;
            case 358: Write((com.torvinex.wolf.commands.RespStartPurchase)value, dest); return;
            case 359: Write((com.torvinex.wolf.commands.RespStashReward)value, dest); return;
            case 360: Write((com.torvinex.wolf.commands.RespStatus)value, dest); return;
            case 361: Write((com.torvinex.wolf.commands.RespSync)value, dest); return;
            case 362: Write((com.torvinex.wolf.commands.RespSyncAllianceMembership)value, dest); return;
            case 363: Write((com.torvinex.wolf.commands.RespUpdateAdviserTitan)value, dest); return;
            case 364: Write((com.torvinex.wolf.commands.RespUpdateAllianceSettings)value, dest); return;
            case 365: Write((com.torvinex.wolf.commands.RespUpdateDisabledNotifications)value, dest); return;
            case 366: Write((com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup)value, dest); return;
            case 367: Write((com.torvinex.wolf.commands.RespUpdateProfileExtra)value, dest); return;
            case 368: Write((com.torvinex.wolf.commands.RespUpdatePushNotificationTimes)value, dest); return;
            case 369: Write((com.torvinex.wolf.commands.RespUpdateRateGame)value, dest); return;
            case 370: Write((com.torvinex.wolf.commands.RespUpdateRoosters)value, dest); return;
            case 371: Write((com.torvinex.wolf.commands.RespUpdateSwitches)value, dest); return;
            case 372: Write((com.torvinex.wolf.commands.RespUpgradeBuilding)value, dest); return;
            case 373: Write((com.torvinex.wolf.commands.RespUpgradeTitan)value, dest); return;
            case 374: Write((com.torvinex.wolf.commands.RespUpgradeTroop)value, dest); return;
            case 375: Write((com.torvinex.wolf.commands.RespVisitPlayer)value, dest); return;
            case 376: Write((com.torvinex.wolf.commands.RewardClaimDataTO)value, dest); return;
            case 377: Write((com.torvinex.wolf.commands.RewardTO)value, dest); return;
            case 378: Write((com.torvinex.wolf.commands.SetNameResult)value, dest); return;
            case 379: Write((com.torvinex.wolf.commands.ShieldChangeTO)value, dest); return;
            case 380: Write((com.torvinex.wolf.commands.StartStatus)value, dest); return;
            case 381: Write((com.torvinex.wolf.commands.StoreType)value, dest); return;
            case 382: Write((com.torvinex.wolf.commands.SystemMessageTO)value, dest); return;
            // SystemMessageTO.Scope shares its short name with ChatTO.Scope at key 717. The parent
            // type in the cast is what separates them.
            case 383: Write((com.torvinex.wolf.commands.SystemMessageTO.Scope)value, dest); return;
            case 384: Write((com.torvinex.wolf.commands.TroopDonationNotificationTO)value, dest); return;
            case 385: Write((com.torvinex.wolf.commands.TroopDonationReqNotificationTO)value, dest); return;
            case 386: Write((com.torvinex.wolf.commands.WolfServiceReq)value, dest); return;
            case 387: Write((com.torvinex.wolf.commands.WolfServiceResp)value, dest); return;
            // Keys 388 to 691 belong to the config namespace, 304 keys in all, the largest block.
            // It starts one past the last commands key, 387.
            case 388: Write((com.torvinex.wolf.config.AbilityAnimationType)value, dest); return;
            case 389: Write((com.torvinex.wolf.config.AbilityOnDestroyEffectTO)value, dest); return;
            case 390: Write((com.torvinex.wolf.config.AbilityOnHealthEffectTO)value, dest); return;
            case 391: Write((com.torvinex.wolf.config.AbilityTag)value, dest); return;
            case 392: Write((com.torvinex.wolf.config.AbilityTargets)value, dest); return;
            case 393: Write((com.torvinex.wolf.config.AbilityTemplateTO)value, dest); return;
            case 394: Write((com.torvinex.wolf.config.AbsorbSpellCastEffectTO)value, dest); return;
            case 395: Write((com.torvinex.wolf.config.ActionGroupTO)value, dest); return;
            case 396: Write((com.torvinex.wolf.config.ActionItemTO)value, dest); return;
            case 397: Write((com.torvinex.wolf.config.ActivateUiActionTO)value, dest); return;
            case 398: Write((com.torvinex.wolf.config.AddUiPrefabActionTO)value, dest); return;
            case 399: Write((com.torvinex.wolf.config.AdjustEventTemplateTO)value, dest); return;
            case 400: Write((com.torvinex.wolf.config.AllianceFlagTO)value, dest); return;
            case 401: Write((com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO)value, dest); return;
            case 402: Write((com.torvinex.wolf.config.AllianceLevelRequirementTO)value, dest); return;
            case 403: Write((com.torvinex.wolf.config.AllianceMapContextTO)value, dest); return;
            case 404: Write((com.torvinex.wolf.config.AllianceMembersRequirementTO)value, dest); return;
            case 405: Write((com.torvinex.wolf.config.AlliancePortalTemplateTO)value, dest); return;
            case 406: Write((com.torvinex.wolf.config.AllianceProjectRequirementTO)value, dest); return;
            case 407: Write((com.torvinex.wolf.config.AllianceProjectTemplateTO)value, dest); return;
            case 408: Write((com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)value, dest); return;
            case 409: Write((com.torvinex.wolf.config.AllianceRoleRequirementTO)value, dest); return;
            case 410: Write((com.torvinex.wolf.config.AllianceRoleRewardTO)value, dest); return;
            case 411: Write((com.torvinex.wolf.config.AllianceRoleTO)value, dest); return;
            case 412: Write((com.torvinex.wolf.config.AllianceWarConfigTO)value, dest); return;
            case 413: Write((com.torvinex.wolf.config.AnalyticActionTO)value, dest); return;
            case 414: Write((com.torvinex.wolf.config.AnimationTransitionTO)value, dest); return;
            case 415: Write((com.torvinex.wolf.config.AreaEffectTO)value, dest); return;
            case 416: Write((com.torvinex.wolf.config.AskForPushPermissionActionTO)value, dest); return;
            case 417: Write((com.torvinex.wolf.config.AssetPoolConfigTO)value, dest); return;
            case 418: Write((com.torvinex.wolf.config.AvatarTemplateTO)value, dest); return;
            case 419: Write((com.torvinex.wolf.config.BannerTemplateTO)value, dest); return;
            case 420: Write((com.torvinex.wolf.config.BaseActionTO)value, dest); return;
            case 421: Write((com.torvinex.wolf.config.BaseBoostTO)value, dest); return;
            case 422: Write((com.torvinex.wolf.config.BaseRewardTO)value, dest); return;
            // BattleBoosterRewardTO (423) sorts before BattleBoostRequirementTO (424) because the
            // comparison ignores case: 'e' comes before 'r'. A case-sensitive ordinal comparison
            // would put 'R' (0x52) before 'e' (0x65) and swap these two keys.
            case 423: Write((com.torvinex.wolf.config.BattleBoosterRewardTO)value, dest); return;
            case 424: Write((com.torvinex.wolf.config.BattleBoostRequirementTO)value, dest); return;
            case 425: Write((com.torvinex.wolf.config.BattleBoostTO)value, dest); return;
            case 426: Write((com.torvinex.wolf.config.BattleConfigTO)value, dest); return;
            case 427: Write((com.torvinex.wolf.config.BattleDirectorStage)value, dest); return;
            case 428: Write((com.torvinex.wolf.config.BattleDraggingState)value, dest); return;
            case 429: Write((com.torvinex.wolf.config.BattleInactiveRequirementTO)value, dest); return;
            case 430: Write((com.torvinex.wolf.config.BattleSetupBoostTO)value, dest); return;
            case 431: Write((com.torvinex.wolf.config.BattleStageConfigTO)value, dest); return;
            case 432: Write((com.torvinex.wolf.config.BattleType)value, dest); return;
            case 433: Write((com.torvinex.wolf.config.BombRunnerEffectTO)value, dest); return;
            case 434: Write((com.torvinex.wolf.config.BonusHealthEffectTO)value, dest); return;
            case 435: Write((com.torvinex.wolf.config.BooleanOrDontCare)value, dest); return;
            case 436: Write((com.torvinex.wolf.config.BoundsTO)value, dest); return;
            case 437: Write((com.torvinex.wolf.config.BuildingBaseplateTO)value, dest); return;
            case 438: Write((com.torvinex.wolf.config.BuildingBoostTO)value, dest); return;
            case 439: Write((com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO)value, dest); return;
            case 440: Write((com.torvinex.wolf.config.BuildingChargeTO)value, dest); return;
            case 441: Write((com.torvinex.wolf.config.BuildingFxGroupTO)value, dest); return;
            case 442: Write((com.torvinex.wolf.config.BuildingInfoTemplateTO)value, dest); return;
            case 443: Write((com.torvinex.wolf.config.BuildingRequirementTO)value, dest); return;
            case 444: Write((com.torvinex.wolf.config.BuildingRewardTO)value, dest); return;
            case 445: Write((com.torvinex.wolf.config.BuildingSelectorTO)value, dest); return;
            case 446: Write((com.torvinex.wolf.config.BuildingStateTO)value, dest); return;
            case 447: Write((com.torvinex.wolf.config.BuildingTemplateTO)value, dest); return;
            case 448: Write((com.torvinex.wolf.config.BuildingType)value, dest); return;
            case 449: Write((com.torvinex.wolf.config.CampaignGroupTO)value, dest); return;
            case 450: Write((com.torvinex.wolf.config.CampaignLevelTO)value, dest); return;
            case 451: Write((com.torvinex.wolf.config.CampaignMapContextTO)value, dest); return;
            case 452: Write((com.torvinex.wolf.config.CampaignNodeTO)value, dest); return;
            case 453: Write((com.torvinex.wolf.config.CampaignNodeType)value, dest); return;
            case 454: Write((com.torvinex.wolf.config.CanvasConfigTO)value, dest); return;
            case 455: Write((com.torvinex.wolf.config.CanvasHudConfigTO)value, dest); return;
            // CastleLevelRequirementTO (456) sorts before CastModifierTO (457) because 'l' comes
            // before 'm' once case is ignored. An ordinal comparison would put 'M' (0x4D) ahead of
            // 'l' (0x6C) and reverse them.
            case 456: Write((com.torvinex.wolf.config.CastleLevelRequirementTO)value, dest); return;
            case 457: Write((com.torvinex.wolf.config.CastModifierTO)value, dest); return;
            case 458: Write((com.torvinex.wolf.config.ChestContentConfigTO)value, dest); return;
            case 459: Write((com.torvinex.wolf.config.ChestFrequency)value, dest); return;
            case 460: Write((com.torvinex.wolf.config.ChestRewardTO)value, dest); return;
            case 461: Write((com.torvinex.wolf.config.ChooseAdvisorActionTO)value, dest); return;
            case 462: Write((com.torvinex.wolf.config.ClientChestTemplateTO)value, dest); return;
            case 463: Write((com.torvinex.wolf.config.ClientContextTO)value, dest); return;
            case 464: Write((com.torvinex.wolf.config.CloseDialogActionTO)value, dest); return;
            case 465: Write((com.torvinex.wolf.config.ContestConfigTemplateTO)value, dest); return;
            case 466: Write((com.torvinex.wolf.config.ContestRequirementTO)value, dest); return;
            case 467: Write((com.torvinex.wolf.config.ContestStageTO)value, dest); return;
            case 468: Write((com.torvinex.wolf.config.ContestStageType)value, dest); return;
            case 469: Write((com.torvinex.wolf.config.ContestTemplateTO)value, dest); return;
            case 470: Write((com.torvinex.wolf.config.ContestType)value, dest); return;
            case 471: Write((com.torvinex.wolf.config.ContextRequirementTO)value, dest); return;
            case 472: Write((com.torvinex.wolf.config.CurrencyRewardTO)value, dest); return;
            case 473: Write((com.torvinex.wolf.config.DailyRewardScheduleTO)value, dest); return;
            case 474: Write((com.torvinex.wolf.config.DamageInfoTO)value, dest); return;
            case 475: Write((com.torvinex.wolf.config.DamageModifierDirection)value, dest); return;
            case 476: Write((com.torvinex.wolf.config.DamageModifierEffectTO)value, dest); return;
            case 477: Write((com.torvinex.wolf.config.DateTimeRequirementTO)value, dest); return;
            case 478: Write((com.torvinex.wolf.config.DefaultNotificationTO)value, dest); return;
            case 479: Write((com.torvinex.wolf.config.DefensiveAbilityTemplateTO)value, dest); return;
            case 480: Write((com.torvinex.wolf.config.DemonstrateDragActionTO)value, dest); return;
            case 481: Write((com.torvinex.wolf.config.DevicePlatform)value, dest); return;
            case 482: Write((com.torvinex.wolf.config.DialogChoice)value, dest); return;
            case 483: Write((com.torvinex.wolf.config.DialogTemplateTO)value, dest); return;
            case 484: Write((com.torvinex.wolf.config.DialogTypeContextTO)value, dest); return;
            case 485: Write((com.torvinex.wolf.config.DisruptEffectTO)value, dest); return;
            case 486: Write((com.torvinex.wolf.config.DragPointTO)value, dest); return;
            case 487: Write((com.torvinex.wolf.config.EffectTemplateTO)value, dest); return;
            case 488: Write((com.torvinex.wolf.config.ElementalEffectTO)value, dest); return;
            case 489: Write((com.torvinex.wolf.config.ElementSpriteByTypeTO)value, dest); return;
            case 490: Write((com.torvinex.wolf.config.EliteModeConfigTO)value, dest); return;
            case 491: Write((com.torvinex.wolf.config.EmblemLayerTO)value, dest); return;
            case 492: Write((com.torvinex.wolf.config.EndBattleActionTO)value, dest); return;
            case 493: Write((com.torvinex.wolf.config.EnhanceMaterialTemplateTO)value, dest); return;
            case 494: Write((com.torvinex.wolf.config.EnhanceTitanContextTO)value, dest); return;
            case 495: Write((com.torvinex.wolf.config.EntityEventType)value, dest); return;
            case 496: Write((com.torvinex.wolf.config.EntitySelectorTO)value, dest); return;
            case 497: Write((com.torvinex.wolf.config.EntityStatTO)value, dest); return;
            case 498: Write((com.torvinex.wolf.config.EntityStatType)value, dest); return;
            case 499: Write((com.torvinex.wolf.config.EntityTemplateTO)value, dest); return;
            case 500: Write((com.torvinex.wolf.config.EnvironmentalEffectTemplateTO)value, dest); return;
            // A different EnvironmentBoolTO lives in the serverconfig namespace at key 797. The
            // namespace in the cast decides which Write overload runs.
            case 501: Write((com.torvinex.wolf.config.EnvironmentBoolTO)value, dest); return;
            case 502: Write((com.torvinex.wolf.config.EnvironmentIntTO)value, dest); return;
            case 503: Write((com.torvinex.wolf.config.EnvironmentLongTO)value, dest); return;
            case 504: Write((com.torvinex.wolf.config.EnvironmentSecondsTO)value, dest); return;
            case 505: Write((com.torvinex.wolf.config.EnvironmentStringTO)value, dest); return;
            case 506: Write((com.torvinex.wolf.config.EvaluateContextEventTO)value, dest); return;
            case 507: Write((com.torvinex.wolf.config.FakeBattleTimeActionTO)value, dest); return;
            case 508: Write((com.torvinex.wolf.config.FaqCategoryTO)value, dest); return;
            case 509: Write((com.torvinex.wolf.config.FaqItemTO)value, dest); return;
            case 510: Write((com.torvinex.wolf.config.FeatureConfigTO)value, dest); return;
            case 511: Write((com.torvinex.wolf.config.FeedbackGroupTO)value, dest); return;
            case 512: Write((com.torvinex.wolf.config.FeedbackItemTO)value, dest); return;
            case 513: Write((com.torvinex.wolf.config.FeedbackLayerTO)value, dest); return;
            case 514: Write((com.torvinex.wolf.config.FlagColourTO)value, dest); return;
            case 515: Write((com.torvinex.wolf.config.FloatRangeTO)value, dest); return;
            case 516: Write((com.torvinex.wolf.config.FontConfigTO)value, dest); return;
            case 517: Write((com.torvinex.wolf.config.FormationPositionTO)value, dest); return;
            case 518: Write((com.torvinex.wolf.config.FormationTO)value, dest); return;
            case 519: Write((com.torvinex.wolf.config.FreeBuilderRequirementTO)value, dest); return;
            case 520: Write((com.torvinex.wolf.config.GameConfigTO)value, dest); return;
            case 521: Write((com.torvinex.wolf.config.GiveSquadsActionTO)value, dest); return;
            case 522: Write((com.torvinex.wolf.config.GlobalRequirementTO)value, dest); return;
#if SERIALIZER_011_SHAPES // no piece holds a Write for config.GlobalsTO
            case 523: Write((com.torvinex.wolf.config.GlobalsTO)value, dest); return;
#endif
            case 524: Write((com.torvinex.wolf.config.GotoCampaignActionTO)value, dest); return;
            case 525: Write((com.torvinex.wolf.config.GotoHomeworldActionTO)value, dest); return;
            case 526: Write((com.torvinex.wolf.config.GotoShopActionTO)value, dest); return;
            case 527: Write((com.torvinex.wolf.config.GotoURLActionTO)value, dest); return;
            case 528: Write((com.torvinex.wolf.config.GotoWorldMapActionTO)value, dest); return;
            case 529: Write((com.torvinex.wolf.config.HighlightBuildingActionTO)value, dest); return;
            case 530: Write((com.torvinex.wolf.config.HighlightUiActionTO)value, dest); return;
            case 531: Write((com.torvinex.wolf.config.HighlightWorldActionTO)value, dest); return;
            case 532: Write((com.torvinex.wolf.config.HudType)value, dest); return;
            case 533: Write((com.torvinex.wolf.config.InAppPurchaseBundleItemTO)value, dest); return;
            case 534: Write((com.torvinex.wolf.config.InAppPurchaseBundleTO)value, dest); return;
            case 535: Write((com.torvinex.wolf.config.InAppPurchaseSkuTO)value, dest); return;
            case 536: Write((com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO)value, dest); return;
            case 537: Write((com.torvinex.wolf.config.InAppPurchaseTimelineStepTO)value, dest); return;
            case 538: Write((com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO)value, dest); return;
            case 539: Write((com.torvinex.wolf.config.InAppPurchaseTimelineTO)value, dest); return;
            case 540: Write((com.torvinex.wolf.config.InBattleContextTO)value, dest); return;
            case 541: Write((com.torvinex.wolf.config.InShopContextTO)value, dest); return;
            // A different IntRangeTO lives in the serverconfig namespace at key 800. The namespace
            // in the cast decides which Write overload runs.
            case 542: Write((com.torvinex.wolf.config.IntRangeTO)value, dest); return;
            case 543: Write((com.torvinex.wolf.config.InvalidateContextActionTO)value, dest); return;
            case 544: Write((com.torvinex.wolf.config.KeyValuePairTO)value, dest); return;
            case 545: Write((com.torvinex.wolf.config.KingdomLeagueConfigTO)value, dest); return;
            case 546: Write((com.torvinex.wolf.config.LanguageAssetTO)value, dest); return;
            case 547: Write((com.torvinex.wolf.config.LayoutEntityTO)value, dest); return;
            case 548: Write((com.torvinex.wolf.config.LayoutEntityType)value, dest); return;
            case 549: Write((com.torvinex.wolf.config.LeaderboardDashboardConfigTO)value, dest); return;
            case 550: Write((com.torvinex.wolf.config.LeaderboardsDashboardConfigTO)value, dest); return;
            case 551: Write((com.torvinex.wolf.config.LeaderboardType)value, dest); return;
            case 552: Write((com.torvinex.wolf.config.LeagueLevelRewardTO)value, dest); return;
            case 553: Write((com.torvinex.wolf.config.LockCameraActionTO)value, dest); return;
            case 554: Write((com.torvinex.wolf.config.ManaActionTO)value, dest); return;
            case 555: Write((com.torvinex.wolf.config.ManaBarMode)value, dest); return;
            case 556: Write((com.torvinex.wolf.config.ManaRequirementTO)value, dest); return;
            case 557: Write((com.torvinex.wolf.config.MapNodeTO)value, dest); return;
            case 558: Write((com.torvinex.wolf.config.MaterialRequirementTO)value, dest); return;
            case 559: Write((com.torvinex.wolf.config.MaterialRewardTO)value, dest); return;
            case 560: Write((com.torvinex.wolf.config.ModifyTagEffectTO)value, dest); return;
            case 561: Write((com.torvinex.wolf.config.MyCanvasContextTO)value, dest); return;
            case 562: Write((com.torvinex.wolf.config.NewsFeedTemplateTO)value, dest); return;
            case 563: Write((com.torvinex.wolf.config.NotificationActionTO)value, dest); return;
            case 564: Write((com.torvinex.wolf.config.NotificationGroup)value, dest); return;
            case 565: Write((com.torvinex.wolf.config.NotificationParameterTO)value, dest); return;
            case 566: Write((com.torvinex.wolf.config.NotificationPref)value, dest); return;
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for config.NotificationTemplateTO
            case 567: Write((com.torvinex.wolf.config.NotificationTemplateTO)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for config.OpenDialogActionTO
            case 568: Write((com.torvinex.wolf.config.OpenDialogActionTO)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Write for config.PanCameraActionTO
            case 569: Write((com.torvinex.wolf.config.PanCameraActionTO)value, dest); return;
#endif
            case 570: Write((com.torvinex.wolf.config.PatternLayerTO)value, dest); return;
            case 571: Write((com.torvinex.wolf.config.PerkModifierRequirementTO)value, dest); return;
            case 572: Write((com.torvinex.wolf.config.PerkModifierType)value, dest); return;
            case 573: Write((com.torvinex.wolf.config.PerkTemplateTO)value, dest); return;
            case 574: Write((com.torvinex.wolf.config.PersonalFlagTO)value, dest); return;
            case 575: Write((com.torvinex.wolf.config.PersonalTournamentConfigTO)value, dest); return;
            case 576: Write((com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO)value, dest); return;
            case 577: Write((com.torvinex.wolf.config.PlayerNameChangeRewardTO)value, dest); return;
            case 578: Write((com.torvinex.wolf.config.PlayerStatTO)value, dest); return;
            case 579: Write((com.torvinex.wolf.config.PlayerSwitchTO)value, dest); return;
            case 580: Write((com.torvinex.wolf.config.PositionTO)value, dest); return;
            case 581: Write((com.torvinex.wolf.config.PreferenceEffectTO)value, dest); return;
            case 582: Write((com.torvinex.wolf.config.PreWorldLoadContextTO)value, dest); return;
            case 583: Write((com.torvinex.wolf.config.ProfileRequirementTO)value, dest); return;
            case 584: Write((com.torvinex.wolf.config.ProjectileChainingTO)value, dest); return;
            case 585: Write((com.torvinex.wolf.config.ProjectileTemplateTO)value, dest); return;
            case 586: Write((com.torvinex.wolf.config.ProjectileType)value, dest); return;
            case 587: Write((com.torvinex.wolf.config.PromptActionTO)value, dest); return;
            // PVPBattleConfigTO (588) follows PromptActionTO (587) because 'r' comes before 'v'
            // once case is ignored. Under an ordinal comparison, 'V' (0x56) would sort ahead of
            // 'r' (0x72).
            case 588: Write((com.torvinex.wolf.config.PVPBattleConfigTO)value, dest); return;
            case 589: Write((com.torvinex.wolf.config.QuestStateRequirementTO)value, dest); return;
            case 590: Write((com.torvinex.wolf.config.QuestStates)value, dest); return;
            case 591: Write((com.torvinex.wolf.config.QuestTemplateTO)value, dest); return;
            case 592: Write((com.torvinex.wolf.config.RandomNameActionTO)value, dest); return;
            case 593: Write((com.torvinex.wolf.config.RarityTO)value, dest); return;
            case 594: Write((com.torvinex.wolf.config.ReflectDmgEffectTO)value, dest); return;
            case 595: Write((com.torvinex.wolf.config.RemoveUiPrefabActionTO)value, dest); return;
            case 596: Write((com.torvinex.wolf.config.RequirementCombinatorTO)value, dest); return;
            case 597: Write((com.torvinex.wolf.config.RequirementOperator)value, dest); return;
            case 598: Write((com.torvinex.wolf.config.RequirementQuestTO)value, dest); return;
            case 599: Write((com.torvinex.wolf.config.RequirementTemplateTO)value, dest); return;
            case 600: Write((com.torvinex.wolf.config.ResBarVisibilityTO)value, dest); return;
            case 601: Write((com.torvinex.wolf.config.ResistEffectTO)value, dest); return;
            case 602: Write((com.torvinex.wolf.config.ResourceAssetTO)value, dest); return;
            case 603: Write((com.torvinex.wolf.config.ResourceBundleTO)value, dest); return;
            case 604: Write((com.torvinex.wolf.config.ResourceRequirementTO)value, dest); return;
            case 605: Write((com.torvinex.wolf.config.ResourceTO)value, dest); return;
            case 606: Write((com.torvinex.wolf.config.ResourceType)value, dest); return;
            case 607: Write((com.torvinex.wolf.config.RewardDialogByTypeTO)value, dest); return;
            case 608: Write((com.torvinex.wolf.config.RewardSourceType)value, dest); return;
            case 609: Write((com.torvinex.wolf.config.RewardsPerResourceTO)value, dest); return;
            case 610: Write((com.torvinex.wolf.config.ScalingSpriteTO)value, dest); return;
            case 611: Write((com.torvinex.wolf.config.ScreenShakeScale)value, dest); return;
            case 612: Write((com.torvinex.wolf.config.SecondRangeTO)value, dest); return;
            case 613: Write((com.torvinex.wolf.config.SetDeployZoneTO)value, dest); return;
            case 614: Write((com.torvinex.wolf.config.SetHudActionTO)value, dest); return;
            case 615: Write((com.torvinex.wolf.config.SetSwitchActionTO)value, dest); return;
            case 616: Write((com.torvinex.wolf.config.SetTitanGivenActionTO)value, dest); return;
            case 617: Write((com.torvinex.wolf.config.ShakeCameraActionTO)value, dest); return;
            case 618: Write((com.torvinex.wolf.config.ShopCategoryItemTO)value, dest); return;
            case 619: Write((com.torvinex.wolf.config.ShopCategoryTO)value, dest); return;
            case 620: Write((com.torvinex.wolf.config.ShopChestItemTO)value, dest); return;
            case 621: Write((com.torvinex.wolf.config.ShowNewsFeedStoryActionTO)value, dest); return;
            case 622: Write((com.torvinex.wolf.config.ShowReplayActionTO)value, dest); return;
            case 623: Write((com.torvinex.wolf.config.SleepingGuardEffectTO)value, dest); return;
            case 624: Write((com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO)value, dest); return;
            case 625: Write((com.torvinex.wolf.config.SpeedEffectTO)value, dest); return;
            case 626: Write((com.torvinex.wolf.config.SpellLevelTO)value, dest); return;
            case 627: Write((com.torvinex.wolf.config.SpellTemplateTO)value, dest); return;
            case 628: Write((com.torvinex.wolf.config.SquadPathfinderMode)value, dest); return;
            case 629: Write((com.torvinex.wolf.config.SquadPositionMode)value, dest); return;
            case 630: Write((com.torvinex.wolf.config.SquadSelectedRequirementTO)value, dest); return;
            case 631: Write((com.torvinex.wolf.config.StatRangeNameTO)value, dest); return;
            case 632: Write((com.torvinex.wolf.config.StatRequirementTO)value, dest); return;
            case 633: Write((com.torvinex.wolf.config.StoreDirectionActionTO)value, dest); return;
            // StringKeyStringValuePair exists in four namespaces here: config (634), langconfig
            // (695), newsconfig (785) and serverconfig (813). Each key binds only to the one named
            // in its cast.
            case 634: Write((com.torvinex.wolf.config.StringKeyStringValuePair)value, dest); return;
            case 635: Write((com.torvinex.wolf.config.StunEffectTO)value, dest); return;
            case 636: Write((com.torvinex.wolf.config.SwitchOwnerEffectTO)value, dest); return;
            case 637: Write((com.torvinex.wolf.config.SwitchRequirementTO)value, dest); return;
            case 638: Write((com.torvinex.wolf.config.SwitchRewardTO)value, dest); return;
            case 639: Write((com.torvinex.wolf.config.TickingEffectTO)value, dest); return;
            case 640: Write((com.torvinex.wolf.config.TimedAbilityEffectTimingTO)value, dest); return;
            case 641: Write((com.torvinex.wolf.config.TimedAbilityEffectTO)value, dest); return;
            case 642: Write((com.torvinex.wolf.config.TimeReverserEffectTO)value, dest); return;
            case 643: Write((com.torvinex.wolf.config.TitanElementType)value, dest); return;
            case 644: Write((com.torvinex.wolf.config.TitanLevelRewardTO)value, dest); return;
            case 645: Write((com.torvinex.wolf.config.TitanMasteryPathTO)value, dest); return;
            case 646: Write((com.torvinex.wolf.config.TitanRequirementTO)value, dest); return;
            case 647: Write((com.torvinex.wolf.config.TitanSelectedRequirementTO)value, dest); return;
            case 648: Write((com.torvinex.wolf.config.TitanStarTemplateTO)value, dest); return;
            case 649: Write((com.torvinex.wolf.config.TitanTemplateTO)value, dest); return;
            case 650: Write((com.torvinex.wolf.config.TitanUpgradePathLevelTO)value, dest); return;
            case 651: Write((com.torvinex.wolf.config.TitanUpgradePathTO)value, dest); return;
            case 652: Write((com.torvinex.wolf.config.TooltipConfigTO)value, dest); return;
            case 653: Write((com.torvinex.wolf.config.TroopDonationTemplateTO)value, dest); return;
            case 654: Write((com.torvinex.wolf.config.TroopTemplateTO)value, dest); return;
            case 655: Write((com.torvinex.wolf.config.TroopViewTO)value, dest); return;
            case 656: Write((com.torvinex.wolf.config.TutorialGroupRequirementTO)value, dest); return;
            case 657: Write((com.torvinex.wolf.config.TutorialSlideItemTO)value, dest); return;
            case 658: Write((com.torvinex.wolf.config.TutorialSlideTO)value, dest); return;
            case 659: Write((com.torvinex.wolf.config.UIConfigTO)value, dest); return;
            case 660: Write((com.torvinex.wolf.config.UIHighlightDragPointTO)value, dest); return;
            case 661: Write((com.torvinex.wolf.config.UnityAssetBundleTO)value, dest); return;
            case 662: Write((com.torvinex.wolf.config.UnityAssetTO)value, dest); return;
            case 663: Write((com.torvinex.wolf.config.UpgradePathTO)value, dest); return;
            case 664: Write((com.torvinex.wolf.config.UseBoostActionTO)value, dest); return;
            case 665: Write((com.torvinex.wolf.config.ValueModifierPerkTO)value, dest); return;
            case 666: Write((com.torvinex.wolf.config.Vector2fTO)value, dest); return;
            case 667: Write((com.torvinex.wolf.config.VillageLayoutTO)value, dest); return;
            case 668: Write((com.torvinex.wolf.config.VillagerConfigTO)value, dest); return;
            case 669: Write((com.torvinex.wolf.config.VillagerPathNodeTO)value, dest); return;
            case 670: Write((com.torvinex.wolf.config.WaitActionTO)value, dest); return;
            case 671: Write((com.torvinex.wolf.config.WarMapContextTO)value, dest); return;
            case 672: Write((com.torvinex.wolf.config.WorldAbilityActionTO)value, dest); return;
            case 673: Write((com.torvinex.wolf.config.WorldAbsoluteDragPointTO)value, dest); return;
            case 674: Write((com.torvinex.wolf.config.WorldBattleParamsActionTO)value, dest); return;
            case 675: Write((com.torvinex.wolf.config.WorldBuildingDragPointTO)value, dest); return;
            case 676: Write((com.torvinex.wolf.config.WorldDeployEventTO)value, dest); return;
            case 677: Write((com.torvinex.wolf.config.WorldEntityEventTO)value, dest); return;
            case 678: Write((com.torvinex.wolf.config.WorldEventTO)value, dest); return;
            case 679: Write((com.torvinex.wolf.config.WorldGameEventActionTO)value, dest); return;
            case 680: Write((com.torvinex.wolf.config.WorldGameEventTO)value, dest); return;
            case 681: Write((com.torvinex.wolf.config.WorldGameEventType)value, dest); return;
            case 682: Write((com.torvinex.wolf.config.WorldManaChangeEventTO)value, dest); return;
            case 683: Write((com.torvinex.wolf.config.WorldMapContextTO)value, dest); return;
            case 684: Write((com.torvinex.wolf.config.WorldPauseActionTO)value, dest); return;
            case 685: Write((com.torvinex.wolf.config.WorldTriggerTO)value, dest); return;
            case 686: Write((com.torvinex.wolf.config.WorldType)value, dest); return;
            case 687: Write((com.torvinex.wolf.config.WorldVariableActionTO)value, dest); return;
            case 688: Write((com.torvinex.wolf.config.WorldVariableMode)value, dest); return;
            case 689: Write((com.torvinex.wolf.config.WorldVariableRequirementTO)value, dest); return;
            case 690: Write((com.torvinex.wolf.config.WorldWaitActionTO)value, dest); return;
            case 691: Write((com.torvinex.wolf.config.ZoomCameraActionTO)value, dest); return;
            // Keys 692 to 696 belong to the langconfig namespace. It starts one past the last
            // config key, 691.
            case 692: Write((com.torvinex.wolf.langconfig.LangConfigTO)value, dest); return;
            case 693: Write((com.torvinex.wolf.langconfig.LangSettingsTO)value, dest); return;
            case 694: Write((com.torvinex.wolf.langconfig.LanguageConfigTO)value, dest); return;
            // The langconfig StringKeyStringValuePair is a separate type from the config one at
            // 634.
            case 695: Write((com.torvinex.wolf.langconfig.StringKeyStringValuePair)value, dest); return;
            case 696: Write((com.torvinex.wolf.langconfig.TranslationTO)value, dest); return;
            // Keys 697 to 780 belong to the model namespace. It starts one past the last
            // langconfig key, 696.
            case 697: Write((com.torvinex.wolf.model.AllianceMembershipRequestTO)value, dest); return;
            // The nested AllianceMembershipStatus follows its parent AllianceMembershipRequestTO
            // (697), so AllianceMemberTO lands on 699 rather than 698.
            case 698: Write((com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus)value, dest); return;
            case 699: Write((com.torvinex.wolf.model.AllianceMemberTO)value, dest); return;
            case 700: Write((com.torvinex.wolf.model.AllianceProjectDonationTO)value, dest); return;
            case 701: Write((com.torvinex.wolf.model.AllianceProjectStatusTO)value, dest); return;
            case 702: Write((com.torvinex.wolf.model.AllianceSearchTO)value, dest); return;
            case 703: Write((com.torvinex.wolf.model.AllianceTO)value, dest); return;
            // The nested AllianceType follows its parent AllianceTO (703) directly.
            case 704: Write((com.torvinex.wolf.model.AllianceTO.AllianceType)value, dest); return;
            case 705: Write((com.torvinex.wolf.model.AuthenticationSettingsTO)value, dest); return;
            case 706: Write((com.torvinex.wolf.model.BattleBannerSetupTO)value, dest); return;
            case 707: Write((com.torvinex.wolf.model.BattleBoostCollectionTO)value, dest); return;
            case 708: Write((com.torvinex.wolf.model.BattleExtraTO)value, dest); return;
            case 709: Write((com.torvinex.wolf.model.BattleReplayTO)value, dest); return;
            case 710: Write((com.torvinex.wolf.model.BattleResultTO)value, dest); return;
            case 711: Write((com.torvinex.wolf.model.BattleSetupTO)value, dest); return;
            case 712: Write((com.torvinex.wolf.model.BattleSquadTO)value, dest); return;
            // The nested DeployType follows its parent BattleSquadTO (712) directly.
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.BattleSquadTO.DeployType
            case 713: Write((com.torvinex.wolf.model.BattleSquadTO.DeployType)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.CampaignBattleInfoTO
            case 714: Write((com.torvinex.wolf.model.CampaignBattleInfoTO)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.CampaignInfoTO
            case 715: Write((com.torvinex.wolf.model.CampaignInfoTO)value, dest); return;
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.ChatTO
            case 716: Write((com.torvinex.wolf.model.ChatTO)value, dest); return;
#endif
            // ChatTO.Scope shares its short name with SystemMessageTO.Scope at key 383. The parent
            // type in the cast is what separates them.
            case 717: Write((com.torvinex.wolf.model.ChatTO.Scope)value, dest); return;
            case 718: Write((com.torvinex.wolf.model.CompletedQuestCollectionTO)value, dest); return;
            case 719: Write((com.torvinex.wolf.model.CompletedQuestTO)value, dest); return;
            case 720: Write((com.torvinex.wolf.model.ContestHistoryTO)value, dest); return;
            case 721: Write((com.torvinex.wolf.model.ContestParticipantUpdateTO)value, dest); return;
            case 722: Write((com.torvinex.wolf.model.ContestTO)value, dest); return;
            case 723: Write((com.torvinex.wolf.model.EliteProgressTO)value, dest); return;
            case 724: Write((com.torvinex.wolf.model.FixtureListTO)value, dest); return;
            case 725: Write((com.torvinex.wolf.model.FixturesTO)value, dest); return;
            case 726: Write((com.torvinex.wolf.model.FixtureTO)value, dest); return;
            case 727: Write((com.torvinex.wolf.model.FullReplayTO)value, dest); return;
            case 728: Write((com.torvinex.wolf.model.InventoryCollectionTO)value, dest); return;
            case 729: Write((com.torvinex.wolf.model.InventoryItemTO)value, dest); return;
            case 730: Write((com.torvinex.wolf.model.KLProgressItemTO)value, dest); return;
            case 731: Write((com.torvinex.wolf.model.KLProgressTO)value, dest); return;
            case 732: Write((com.torvinex.wolf.model.LeaderboardDataTO)value, dest); return;
            case 733: Write((com.torvinex.wolf.model.LogLevel)value, dest); return;
            case 734: Write((com.torvinex.wolf.model.MoveBuildingTO)value, dest); return;
            case 735: Write((com.torvinex.wolf.model.NotificationPrefCollectionTO)value, dest); return;
            case 736: Write((com.torvinex.wolf.model.OwnedBoostTO)value, dest); return;
            case 737: Write((com.torvinex.wolf.model.PlayedCampaignGroupTO)value, dest); return;
            case 738: Write((com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO)value, dest); return;
            case 739: Write((com.torvinex.wolf.model.PlayedCampaignNodeTO)value, dest); return;
            case 740: Write((com.torvinex.wolf.model.PlayerInputCameraTO)value, dest); return;
            case 741: Write((com.torvinex.wolf.model.PlayerInputCastSpellTO)value, dest); return;
            case 742: Write((com.torvinex.wolf.model.PlayerInputCommandUnitTO)value, dest); return;
            case 743: Write((com.torvinex.wolf.model.PlayerInputDeployBuildingTO)value, dest); return;
            case 744: Write((com.torvinex.wolf.model.PlayerInputDeploySquadTO)value, dest); return;
            case 745: Write((com.torvinex.wolf.model.PlayerInputTO)value, dest); return;
            // The nested PlayerInputTO.Type follows its parent PlayerInputTO (745) directly.
            case 746: Write((com.torvinex.wolf.model.PlayerInputTO.Type)value, dest); return;
            case 747: Write((com.torvinex.wolf.model.PlayerLeaderBoardItemTO)value, dest); return;
            case 748: Write((com.torvinex.wolf.model.PlayerTO)value, dest); return;
            case 749: Write((com.torvinex.wolf.model.ProfileExtraTO)value, dest); return;
            case 750: Write((com.torvinex.wolf.model.ProfileTO)value, dest); return;
            case 751: Write((com.torvinex.wolf.model.PTProgressItemTO)value, dest); return;
            case 752: Write((com.torvinex.wolf.model.PTProgressTO)value, dest); return;
            case 753: Write((com.torvinex.wolf.model.RaidableBuildingTO)value, dest); return;
            // The nested RaidableBuildingType follows its parent RaidableBuildingTO (753)
            // directly.
            case 754: Write((com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType)value, dest); return;
            case 755: Write((com.torvinex.wolf.model.RaidableTO)value, dest); return;
            case 756: Write((com.torvinex.wolf.model.RoosterCollectionTO)value, dest); return;
            case 757: Write((com.torvinex.wolf.model.RoosterDataTO)value, dest); return;
            case 758: Write((com.torvinex.wolf.model.StatCollectionTO)value, dest); return;
            case 759: Write((com.torvinex.wolf.model.StatsByTimeCollectionTO)value, dest); return;
            case 760: Write((com.torvinex.wolf.model.StatsByTimeTO)value, dest); return;
            case 761: Write((com.torvinex.wolf.model.StatTO)value, dest); return;
            case 762: Write((com.torvinex.wolf.model.SurvivingBuildingTO)value, dest); return;
            case 763: Write((com.torvinex.wolf.model.TimelineStatusesTO)value, dest); return;
            case 764: Write((com.torvinex.wolf.model.TimelineStatusTO)value, dest); return;
            // The nested TimelineStatusTO.Status follows its parent TimelineStatusTO (764)
            // directly.
            case 765: Write((com.torvinex.wolf.model.TimelineStatusTO.Status)value, dest); return;
            case 766: Write((com.torvinex.wolf.model.TitanLevelsTO)value, dest); return;
            case 767: Write((com.torvinex.wolf.model.TitanLevelTO)value, dest); return;
            case 768: Write((com.torvinex.wolf.model.TroopDonationCollectionTO)value, dest); return;
            case 769: Write((com.torvinex.wolf.model.TroopDonationTO)value, dest); return;
            case 770: Write((com.torvinex.wolf.model.TroopLevelsTO)value, dest); return;
            case 771: Write((com.torvinex.wolf.model.TroopLevelTO)value, dest); return;
            case 772: Write((com.torvinex.wolf.model.VerificationType)value, dest); return;
            case 773: Write((com.torvinex.wolf.model.VillageSnapshotTO)value, dest); return;
            case 774: Write((com.torvinex.wolf.model.WarNodeProgressTO)value, dest); return;
            case 775: Write((com.torvinex.wolf.model.WarNodeState)value, dest); return;
            case 776: Write((com.torvinex.wolf.model.WarNodeTO)value, dest); return;
            case 777: Write((com.torvinex.wolf.model.WarPlayerProgressTO)value, dest); return;
            case 778: Write((com.torvinex.wolf.model.WarPlayerProgressUpdateTO)value, dest); return;
            case 779: Write((com.torvinex.wolf.model.WarProgressItemTO)value, dest); return;
            case 780: Write((com.torvinex.wolf.model.WarProgressTO)value, dest); return;
            // Keys 781 to 785 belong to the newsconfig namespace. It starts one past the last
            // model key, 780.
            case 781: Write((com.torvinex.wolf.newsconfig.NewsConfigTO)value, dest); return;
            case 782: Write((com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO)value, dest); return;
            case 783: Write((com.torvinex.wolf.newsconfig.NewsFeedStoryStatus)value, dest); return;
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for newsconfig.NewsFeedStoryTO
            case 784: Write((com.torvinex.wolf.newsconfig.NewsFeedStoryTO)value, dest); return;
#endif
            // The newsconfig StringKeyStringValuePair is a separate type from the config,
            // langconfig and serverconfig ones.
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for newsconfig.StringKeyStringValuePair
            case 785: Write((com.torvinex.wolf.newsconfig.StringKeyStringValuePair)value, dest); return;
#endif
            // Keys 786 to 817 belong to the serverconfig namespace. It starts one past the last
            // newsconfig key, 785.
#if SERIALIZER_011_SHAPES // no piece holds a Write for serverconfig.AllianceRecommendationConfigTO
            case 786: Write((com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO)value, dest); return;
#endif
            case 787: Write((com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO)value, dest); return;
            case 788: Write((com.torvinex.wolf.serverconfig.BattleRewardChestTO)value, dest); return;
            case 789: Write((com.torvinex.wolf.serverconfig.BattleValidatorConfigTO)value, dest); return;
            case 790: Write((com.torvinex.wolf.serverconfig.BuildingMigrationTO)value, dest); return;
            case 791: Write((com.torvinex.wolf.serverconfig.CacheConfigTO)value, dest); return;
            case 792: Write((com.torvinex.wolf.serverconfig.ChestConfigTO)value, dest); return;
            case 793: Write((com.torvinex.wolf.serverconfig.ChestSetConfigTO)value, dest); return;
            case 794: Write((com.torvinex.wolf.serverconfig.ClientFeatureTO)value, dest); return;
            case 795: Write((com.torvinex.wolf.serverconfig.CrmConfigTO)value, dest); return;
            case 796: Write((com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO)value, dest); return;
            // This EnvironmentBoolTO is the serverconfig one, separate from the config type at
            // 501.
            case 797: Write((com.torvinex.wolf.serverconfig.EnvironmentBoolTO)value, dest); return;
            case 798: Write((com.torvinex.wolf.serverconfig.FeaturesTO)value, dest); return;
            case 799: Write((com.torvinex.wolf.serverconfig.HonourLookupTO)value, dest); return;
            // This IntRangeTO is the serverconfig one, separate from the config type at 542.
            case 800: Write((com.torvinex.wolf.serverconfig.IntRangeTO)value, dest); return;
            case 801: Write((com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)value, dest); return;
            case 802: Write((com.torvinex.wolf.serverconfig.MatchingLookupTO)value, dest); return;
            case 803: Write((com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO)value, dest); return;
            case 804: Write((com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO)value, dest); return;
            case 805: Write((com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO)value, dest); return;
            case 806: Write((com.torvinex.wolf.serverconfig.MatchMakingConfigTO)value, dest); return;
            case 807: Write((com.torvinex.wolf.serverconfig.MatchMakingType)value, dest); return;
            case 808: Write((com.torvinex.wolf.serverconfig.PromoCodeRewardTO)value, dest); return;
            case 809: Write((com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO)value, dest); return;
            case 810: Write((com.torvinex.wolf.serverconfig.RewardSetTO)value, dest); return;
#if SERIALIZER_011_SHAPES // no piece holds a Write for serverconfig.ServerConfigTO
            case 811: Write((com.torvinex.wolf.serverconfig.ServerConfigTO)value, dest); return;
#endif
            case 812: Write((com.torvinex.wolf.serverconfig.ShardConfigTO)value, dest); return;
            // This StringKeyStringValuePair is the serverconfig one, the fourth type with that
            // short name.
            case 813: Write((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)value, dest); return;
            case 814: Write((com.torvinex.wolf.serverconfig.SystemConfigTO)value, dest); return;
            case 815: Write((com.torvinex.wolf.serverconfig.TroopMigrationTO)value, dest); return;
            case 816: Write((com.torvinex.wolf.serverconfig.ValidationConfigTO)value, dest); return;
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for serverconfig.WarConfigTO
            case 817: Write((com.torvinex.wolf.serverconfig.WarConfigTO)value, dest); return;
#endif
            // Keys 818 to 822 belong to the validator namespace. Key 822 is the highest one
            // handled, so any key from 823 up falls to default and writes nothing.
            case 818: Write((com.torvinex.wolf.validator.ReqValidateBattle)value, dest); return;
            case 819: Write((com.torvinex.wolf.validator.RespValidateBattle)value, dest); return;
            case 820: Write((com.torvinex.wolf.validator.ValidatorReqRepType)value, dest); return;
            case 821: Write((com.torvinex.wolf.validator.ValidatorRequest)value, dest); return;
            case 822: Write((com.torvinex.wolf.validator.ValidatorResponse)value, dest); return;
        }
    }
}
