using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.admin;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.model;
using com.torvinex.wolf.newsconfig;
using com.torvinex.wolf.serverconfig;
using com.torvinex.wolf.validator;





public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps a numeric type key to the reader for one message type and returns the object it reads.
    /// Keys run from 0 to 822 with no gaps. They are grouped by namespace: admin, commands, config,
    /// langconfig, model, newsconfig, serverconfig, then validator. Within each namespace they
    /// follow type name order, ignoring case. For example, PVPBattleConfigTO (588) comes after
    /// PromptActionTO (587).
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
            {
                // The key is only a position in this list, not a value carried by the type.
                // Inserting, removing or renaming a type shifts every key after it. Any caller or
                // stored data that passes keys must then agree with the new numbering.
                switch(key)
                {
                    // Each direct case casts the object before reading. A null value passes the
                    // cast, but a non-null value of another type throws InvalidCastException here,
                    // before anything is read from the source.
                    case 0: return Read((com.torvinex.wolf.admin.AdminReq)value, source);
                    // Keys sent to an _N helper pass the value uncast. Any type check happens
                    // inside that helper, not in this switch.
                    case 1: return _1(value, source);
                    case 2: return Read((com.torvinex.wolf.admin.AdminResp)value, source);
                    case 3: return _3(value, source);
                    case 4: return Read((com.torvinex.wolf.admin.AllianceOffenceTO)value, source);
                    case 5: return Read((com.torvinex.wolf.admin.AllianceProjectStatusDetailTO)value, source);
                    case 6: return Read((com.torvinex.wolf.admin.AuditTO)value, source);
                    case 7: return Read((com.torvinex.wolf.admin.BackupAllianceTO)value, source);
                    case 8: return Read((com.torvinex.wolf.admin.BackupPayload)value, source);
                    case 9: return Read((com.torvinex.wolf.admin.BackupTO)value, source);
                    case 10: return _10(value, source);
                    case 11: return Read((com.torvinex.wolf.admin.BattleInfoTO)value, source);
                    case 12: return Read((com.torvinex.wolf.admin.ErrorItemTO)value, source);
                    case 13: return Read((com.torvinex.wolf.admin.JobParamsCollectionTO)value, source);
                    case 14: return Read((com.torvinex.wolf.admin.JobParamTO)value, source);
                    case 15: return Read((com.torvinex.wolf.admin.JobTO)value, source);
                    case 16: return Read((com.torvinex.wolf.admin.MatchingDiagnostic)value, source);
                    case 17: return Read((com.torvinex.wolf.admin.MatchingQueueTO)value, source);
                    case 18: return Read((com.torvinex.wolf.admin.MatchingRoomTO)value, source);
                    case 19: return Read((com.torvinex.wolf.admin.MatchingStatTO)value, source);
                    case 20: return Read((com.torvinex.wolf.admin.PaymentRecordTO)value, source);
                    case 21: return Read((com.torvinex.wolf.admin.PlayerOffenceTO)value, source);
                    case 22: return Read((com.torvinex.wolf.admin.PlayerSearchTO)value, source);
                    case 23: return Read((com.torvinex.wolf.admin.PromoCodeFileInfoTO)value, source);
                    case 24: return Read((com.torvinex.wolf.admin.PromoCodeTO)value, source);
                    case 25: return _25(value, source);
                    // Several short type names exist in more than one namespace, and only the key
                    // tells them apart. admin.RedeemedPromoCodeTO is not involved, but
                    // admin.ReqClaimReward (36) and commands.ReqClaimReward (197) are distinct
                    // types with distinct keys.
                    case 26: return Read((com.torvinex.wolf.admin.RedeemedPromoCodeTO)value, source);
                    case 27: return Read((com.torvinex.wolf.admin.ReqAbortContest)value, source);
                    case 28: return Read((com.torvinex.wolf.admin.ReqAbortJob)value, source);
                    case 29: return Read((com.torvinex.wolf.admin.ReqAddPerks)value, source);
                    case 30: return Read((com.torvinex.wolf.admin.ReqAdjustServerTime)value, source);
                    case 31: return Read((com.torvinex.wolf.admin.ReqAdminChangeRole)value, source);
                    case 32: return Read((com.torvinex.wolf.admin.ReqAdminStartKingdomLeague)value, source);
                    case 33: return Read((com.torvinex.wolf.admin.ReqCancelWaiting)value, source);
                    case 34: return Read((com.torvinex.wolf.admin.ReqChangeStat)value, source);
                    case 35: return Read((com.torvinex.wolf.admin.ReqChangeTitan)value, source);
                    case 36: return Read((com.torvinex.wolf.admin.ReqClaimReward)value, source);
                    case 37: return Read((com.torvinex.wolf.admin.ReqCompleteProject)value, source);
                    case 38: return Read((com.torvinex.wolf.admin.ReqCreateBackup)value, source);
                    case 39: return Read((com.torvinex.wolf.admin.ReqCreateFakePlayer)value, source);
                    case 40: return Read((com.torvinex.wolf.admin.ReqCreatePromoCode)value, source);
                    case 41: return Read((com.torvinex.wolf.admin.ReqDebugConsumePurchase)value, source);
                    case 42: return Read((com.torvinex.wolf.admin.ReqDeleteAlliance)value, source);
                    case 43: return Read((com.torvinex.wolf.admin.ReqDeleteReports)value, source);
                    case 44: return Read((com.torvinex.wolf.admin.ReqDeleteReward)value, source);
                    case 45: return Read((com.torvinex.wolf.admin.ReqEditAllianceInfo)value, source);
                    case 46: return Read((com.torvinex.wolf.admin.ReqEditPlayerInfo)value, source);
                    case 47: return Read((com.torvinex.wolf.admin.ReqExpirePromoCodes)value, source);
                    case 48: return Read((com.torvinex.wolf.admin.ReqFindBackups)value, source);
                    case 49: return Read((com.torvinex.wolf.admin.ReqFindMatchingQueues)value, source);
                    case 50: return Read((com.torvinex.wolf.admin.ReqGetAllianceDetail)value, source);
                    case 51: return Read((com.torvinex.wolf.admin.ReqGetAllPerks)value, source);
                    case 52: return Read((com.torvinex.wolf.admin.ReqGetAudits)value, source);
                    case 53: return Read((com.torvinex.wolf.admin.ReqGetBattleInfo)value, source);
                    case 54: return Read((com.torvinex.wolf.admin.ReqGetCMSVersion)value, source);
                    case 55: return Read((com.torvinex.wolf.admin.ReqGetContest)value, source);
                    case 56: return Read((com.torvinex.wolf.admin.ReqGetErrorReport)value, source);
                    case 57: return Read((com.torvinex.wolf.admin.ReqGetJobs)value, source);
                    case 58: return Read((com.torvinex.wolf.admin.ReqGetMaintenance)value, source);
                    case 59: return Read((com.torvinex.wolf.admin.ReqGetOffenceReport)value, source);
                    case 60: return _60(value, source);
                    case 61: return Read((com.torvinex.wolf.admin.ReqGetPaymentHistory)value, source);
                    case 62: return Read((com.torvinex.wolf.admin.ReqGetPlayerDetail)value, source);
                    case 63: return Read((com.torvinex.wolf.admin.ReqGetRecentContests)value, source);
                    case 64: return Read((com.torvinex.wolf.admin.ReqGetVersions)value, source);
                    case 65: return Read((com.torvinex.wolf.admin.ReqGiveReward)value, source);
                    case 66: return Read((com.torvinex.wolf.admin.ReqListPromoCodeFiles)value, source);
                    case 67: return Read((com.torvinex.wolf.admin.ReqListPromoCodes)value, source);
                    case 68: return Read((com.torvinex.wolf.admin.ReqLoadTestBattle)value, source);
                    case 69: return Read((com.torvinex.wolf.admin.ReqLookupPlayers)value, source);
                    case 70: return Read((com.torvinex.wolf.admin.ReqMatchingStats)value, source);
                    case 71: return Read((com.torvinex.wolf.admin.ReqMergeMatchingQueueUp)value, source);
                    // The admin Resp types mirror the admin Req types in the same name order. For
                    // example, ReqAbortContest is 27 and RespAbortContest is 97.
                    case 72: return Read((com.torvinex.wolf.admin.ReqNudgeContest)value, source);
                    case 73: return Read((com.torvinex.wolf.admin.ReqPeekMatchingQueue)value, source);
                    case 74: return Read((com.torvinex.wolf.admin.ReqPublishDebugCMS)value, source);
                    case 75: return Read((com.torvinex.wolf.admin.ReqReconfigureMatchingQueues)value, source);
                    case 76: return Read((com.torvinex.wolf.admin.ReqReindexPlayer)value, source);
                    case 77: return Read((com.torvinex.wolf.admin.ReqRemovePerk)value, source);
                    case 78: return Read((com.torvinex.wolf.admin.ReqRenameAlliance)value, source);
                    case 79: return Read((com.torvinex.wolf.admin.ReqRenamePlayer)value, source);
                    case 80: return Read((com.torvinex.wolf.admin.ReqResetPlayerSkill)value, source);
                    case 81: return Read((com.torvinex.wolf.admin.ReqRestoreBackup)value, source);
                    case 82: return Read((com.torvinex.wolf.admin.ReqSaveTestBattle)value, source);
                    case 83: return Read((com.torvinex.wolf.admin.ReqScheduleDebugAttack)value, source);
                    case 84: return Read((com.torvinex.wolf.admin.ReqSearchPromoCode)value, source);
                    case 85: return Read((com.torvinex.wolf.admin.ReqSendMessage)value, source);
                    case 86: return Read((com.torvinex.wolf.admin.ReqSetLeague)value, source);
                    case 87: return Read((com.torvinex.wolf.admin.ReqSetMaintenance)value, source);
                    case 88: return Read((com.torvinex.wolf.admin.ReqSetTimelineStepExpiry)value, source);
                    case 89: return Read((com.torvinex.wolf.admin.ReqSetVersions)value, source);
                    case 90: return Read((com.torvinex.wolf.admin.ReqShareMessage)value, source);
                    case 91: return Read((com.torvinex.wolf.admin.ReqShiftContestStage)value, source);
                    case 92: return Read((com.torvinex.wolf.admin.ReqSimulateAttack)value, source);
                    case 93: return Read((com.torvinex.wolf.admin.ReqSplitMatchingQueue)value, source);
                    case 94: return Read((com.torvinex.wolf.admin.ReqStartJob)value, source);
                    case 95: return Read((com.torvinex.wolf.admin.ReqStashReward)value, source);
                    case 96: return Read((com.torvinex.wolf.admin.ReqVerifyAlliance)value, source);
                    case 97: return Read((com.torvinex.wolf.admin.RespAbortContest)value, source);
                    case 98: return Read((com.torvinex.wolf.admin.RespAbortJob)value, source);
                    case 99: return Read((com.torvinex.wolf.admin.RespAddPerks)value, source);
                    case 100: return Read((com.torvinex.wolf.admin.RespAdjustServerTime)value, source);
                    case 101: return Read((com.torvinex.wolf.admin.RespAdminChangeRole)value, source);
                    case 102: return Read((com.torvinex.wolf.admin.RespAdminStartKingdomLeague)value, source);
                    case 103: return Read((com.torvinex.wolf.admin.RespCancelWaiting)value, source);
                    case 104: return Read((com.torvinex.wolf.admin.RespChangeStat)value, source);
                    case 105: return Read((com.torvinex.wolf.admin.RespChangeTitan)value, source);
                    case 106: return Read((com.torvinex.wolf.admin.RespClaimReward)value, source);
                    case 107: return Read((com.torvinex.wolf.admin.RespCompleteProject)value, source);
                    case 108: return Read((com.torvinex.wolf.admin.RespCreateBackup)value, source);
                    case 109: return Read((com.torvinex.wolf.admin.RespCreateFakePlayer)value, source);
                    case 110: return Read((com.torvinex.wolf.admin.RespCreatePromoCode)value, source);
                    case 111: return _111(value, source);
                    case 112: return Read((com.torvinex.wolf.admin.RespDeleteAlliance)value, source);
                    case 113: return Read((com.torvinex.wolf.admin.RespDeleteReports)value, source);
                    case 114: return Read((com.torvinex.wolf.admin.RespDeleteReward)value, source);
                    case 115: return Read((com.torvinex.wolf.admin.RespEditAllianceInfo)value, source);
                    case 116: return Read((com.torvinex.wolf.admin.RespEditPlayerInfo)value, source);
                    case 117: return Read((com.torvinex.wolf.admin.RespExpirePromoCodes)value, source);
                    case 118: return Read((com.torvinex.wolf.admin.RespFindBackups)value, source);
                    case 119: return Read((com.torvinex.wolf.admin.RespFindMatchingQueues)value, source);
                    case 120: return Read((com.torvinex.wolf.admin.RespGetAllianceDetail)value, source);
                    case 121: return Read((com.torvinex.wolf.admin.RespGetAllPerks)value, source);
                    case 122: return Read((com.torvinex.wolf.admin.RespGetAudits)value, source);
                    case 123: return Read((com.torvinex.wolf.admin.RespGetBattleInfo)value, source);
                    case 124: return Read((com.torvinex.wolf.admin.RespGetCMSVersion)value, source);
                    case 125: return Read((com.torvinex.wolf.admin.RespGetContest)value, source);
                    case 126: return Read((com.torvinex.wolf.admin.RespGetErrorReport)value, source);
                    case 127: return Read((com.torvinex.wolf.admin.RespGetJobs)value, source);
                    case 128: return Read((com.torvinex.wolf.admin.RespGetMaintenance)value, source);
                    case 129: return Read((com.torvinex.wolf.admin.RespGetOffenceReport)value, source);
                    case 130: return Read((com.torvinex.wolf.admin.RespGetPaymentHistory)value, source);
                    case 131: return Read((com.torvinex.wolf.admin.RespGetPlayerDetail)value, source);
                    case 132: return Read((com.torvinex.wolf.admin.RespGetRecentContests)value, source);
                    case 133: return Read((com.torvinex.wolf.admin.RespGetVersions)value, source);
                    case 134: return Read((com.torvinex.wolf.admin.RespGiveReward)value, source);
                    case 135: return Read((com.torvinex.wolf.admin.RespListPromoCodeFiles)value, source);
                    case 136: return Read((com.torvinex.wolf.admin.RespListPromoCodes)value, source);
                    case 137: return Read((com.torvinex.wolf.admin.RespLoadTestBattle)value, source);
                    case 138: return Read((com.torvinex.wolf.admin.RespLookupPlayers)value, source);
                    case 139: return Read((com.torvinex.wolf.admin.RespMatchingStats)value, source);
                    case 140: return Read((com.torvinex.wolf.admin.RespMergeMatchingQueueUp)value, source);
                    case 141: return Read((com.torvinex.wolf.admin.RespNudgeContest)value, source);
                    case 142: return Read((com.torvinex.wolf.admin.RespPeekMatchingQueue)value, source);
                    case 143: return Read((com.torvinex.wolf.admin.RespPublishDebugCMS)value, source);
                    case 144: return Read((com.torvinex.wolf.admin.RespReconfigureMatchingQueues)value, source);
                    case 145: return Read((com.torvinex.wolf.admin.RespReindexPlayer)value, source);
                    case 146: return Read((com.torvinex.wolf.admin.RespRemovePerk)value, source);
                    case 147: return Read((com.torvinex.wolf.admin.RespRenameAlliance)value, source);
                    case 148: return Read((com.torvinex.wolf.admin.RespRenamePlayer)value, source);
                    case 149: return Read((com.torvinex.wolf.admin.RespResetPlayerSkill)value, source);
                    case 150: return Read((com.torvinex.wolf.admin.RespRestoreBackup)value, source);
                    case 151: return Read((com.torvinex.wolf.admin.RespSaveTestBattle)value, source);
                    case 152: return Read((com.torvinex.wolf.admin.RespScheduleDebugAttack)value, source);
                    case 153: return Read((com.torvinex.wolf.admin.RespSearchPromoCode)value, source);
                    case 154: return Read((com.torvinex.wolf.admin.RespSendMessage)value, source);
                    case 155: return Read((com.torvinex.wolf.admin.RespSetLeague)value, source);
                    case 156: return Read((com.torvinex.wolf.admin.RespSetMaintenance)value, source);
                    case 157: return Read((com.torvinex.wolf.admin.RespSetTimelineStepExpiry)value, source);
                    case 158: return Read((com.torvinex.wolf.admin.RespSetVersions)value, source);
                    case 159: return Read((com.torvinex.wolf.admin.RespShareMessage)value, source);
                    case 160: return Read((com.torvinex.wolf.admin.RespShiftContestStage)value, source);
                    case 161: return Read((com.torvinex.wolf.admin.RespSimulateAttack)value, source);
                    case 162: return Read((com.torvinex.wolf.admin.RespSplitMatchingQueue)value, source);
                    case 163: return Read((com.torvinex.wolf.admin.RespStartJob)value, source);
                    case 164: return Read((com.torvinex.wolf.admin.RespStashReward)value, source);
                    case 165: return Read((com.torvinex.wolf.admin.RespVerifyAlliance)value, source);
                    case 166: return Read((com.torvinex.wolf.admin.RestoreReportTO)value, source);
                    case 167: return _167(value, source);
                    case 168: return Read((com.torvinex.wolf.admin.VillageAttributesTO)value, source);
                    case 169: return Read((com.torvinex.wolf.commands.AllianceLeagueChangeTO)value, source);
                    case 170: return Read((com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO)value, source);
                    case 171: return Read((com.torvinex.wolf.commands.BatchReq)value, source);
                    case 172: return Read((com.torvinex.wolf.commands.BatchResp)value, source);
                    case 173: return Read((com.torvinex.wolf.commands.ChangeBuildingTO)value, source);
                    case 174: return Read((com.torvinex.wolf.commands.EliteChangeTO)value, source);
                    case 175: return Read((com.torvinex.wolf.commands.MatchMakingPickStats)value, source);
                    case 176: return Read((com.torvinex.wolf.commands.NotificationHandshakesTO)value, source);
                    case 177: return Read((com.torvinex.wolf.commands.NotificationTO)value, source);
                    case 178: return _178(value, source);
                    case 179: return Read((com.torvinex.wolf.commands.PlayerOnlineTO)value, source);
                    case 180: return Read((com.torvinex.wolf.commands.PlayerToAttackTO)value, source);
                    case 181: return _181(value, source);
                    case 182: return _182(value, source);
                    case 183: return Read((com.torvinex.wolf.commands.ReqApproveMembership)value, source);
                    case 184: return Read((com.torvinex.wolf.commands.ReqAttackContestNode)value, source);
                    case 185: return Read((com.torvinex.wolf.commands.ReqAttackMe)value, source);
                    case 186: return Read((com.torvinex.wolf.commands.ReqBuyBuilding)value, source);
                    case 187: return Read((com.torvinex.wolf.commands.ReqBuyChest)value, source);
                    case 188: return Read((com.torvinex.wolf.commands.ReqBuyResource)value, source);
                    case 189: return Read((com.torvinex.wolf.commands.ReqCancelWaitingContest)value, source);
                    case 190: return Read((com.torvinex.wolf.commands.ReqChallengeToContest)value, source);
                    case 191: return Read((com.torvinex.wolf.commands.ReqChangeBuilding)value, source);
                    case 192: return Read((com.torvinex.wolf.commands.ReqChangeRole)value, source);
                    case 193: return Read((com.torvinex.wolf.commands.ReqChargeBuilding)value, source);
                    case 194: return Read((com.torvinex.wolf.commands.ReqClaimChest)value, source);
                    case 195: return Read((com.torvinex.wolf.commands.ReqClaimLoginReward)value, source);
                    case 196: return Read((com.torvinex.wolf.commands.ReqClaimMembership)value, source);
                    // commands.ReqClaimReward is a different type from admin.ReqClaimReward at key
                    // 36.
                    case 197: return Read((com.torvinex.wolf.commands.ReqClaimReward)value, source);
                    case 198: return Read((com.torvinex.wolf.commands.ReqCompleteQuest)value, source);
                    case 199: return Read((com.torvinex.wolf.commands.ReqConsumeInventory)value, source);
                    case 200: return Read((com.torvinex.wolf.commands.ReqConsumePurchase)value, source);
                    case 201: return Read((com.torvinex.wolf.commands.ReqContributeToAllianceProject)value, source);
                    case 202: return Read((com.torvinex.wolf.commands.ReqCreateAlliance)value, source);
                    case 203: return Read((com.torvinex.wolf.commands.ReqDonateTroop)value, source);
                    case 204: return Read((com.torvinex.wolf.commands.ReqEditVillage)value, source);
                    case 205: return Read((com.torvinex.wolf.commands.ReqEnhanceTitan)value, source);
                    case 206: return Read((com.torvinex.wolf.commands.ReqFetchVillageLayout)value, source);
                    case 207: return Read((com.torvinex.wolf.commands.ReqFindAlliance)value, source);
                    case 208: return Read((com.torvinex.wolf.commands.ReqFindPlayerToAttack)value, source);
                    case 209: return Read((com.torvinex.wolf.commands.ReqFinishBuilding)value, source);
                    case 210: return Read((com.torvinex.wolf.commands.ReqFinishTroop)value, source);
                    case 211: return Read((com.torvinex.wolf.commands.ReqFreeTopup)value, source);
                    case 212: return Read((com.torvinex.wolf.commands.ReqGetAllianceContestHistory)value, source);
                    case 213: return Read((com.torvinex.wolf.commands.ReqGetAllianceMembers)value, source);
                    case 214: return Read((com.torvinex.wolf.commands.ReqGetAllianceProjects)value, source);
                    case 215: return Read((com.torvinex.wolf.commands.ReqGetAllianceRecommendations)value, source);
                    case 216: return Read((com.torvinex.wolf.commands.ReqGetChat)value, source);
                    case 217: return Read((com.torvinex.wolf.commands.ReqGetCMS)value, source);
                    case 218: return Read((com.torvinex.wolf.commands.ReqGetWarProgress)value, source);
                    case 219: return Read((com.torvinex.wolf.commands.ReqHarvestResource)value, source);
                    case 220: return Read((com.torvinex.wolf.commands.ReqHarvestStones)value, source);
                    case 221: return Read((com.torvinex.wolf.commands.ReqKickMember)value, source);
                    case 222: return Read((com.torvinex.wolf.commands.ReqLeaderboard)value, source);
                    case 223: return Read((com.torvinex.wolf.commands.ReqLeaderboardDashboard)value, source);
                    case 224: return Read((com.torvinex.wolf.commands.ReqLeaveAlliance)value, source);
                    case 225: return Read((com.torvinex.wolf.commands.ReqNameVillage)value, source);
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqNewPlayer
                    case 226: return Read((com.torvinex.wolf.commands.ReqNewPlayer)value, source);
#endif
                    // commands.ReqNudgeContest (227) and admin.ReqNudgeContest (72) share a short
                    // name but not a key.
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqNudgeContest
                    case 227: return Read((com.torvinex.wolf.commands.ReqNudgeContest)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqOnlineStatus
                    case 228: return Read((com.torvinex.wolf.commands.ReqOnlineStatus)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayForBattle
                    case 229: return Read((com.torvinex.wolf.commands.ReqPayForBattle)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipBuilding
                    case 230: return Read((com.torvinex.wolf.commands.ReqPayToSkipBuilding)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipContest
                    case 231: return Read((com.torvinex.wolf.commands.ReqPayToSkipContest)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipProjectDonation
                    case 232: return Read((com.torvinex.wolf.commands.ReqPayToSkipProjectDonation)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.ReqPayToSkipTroop
                    case 233: return Read((com.torvinex.wolf.commands.ReqPayToSkipTroop)value, source);
#endif
                    case 234: return Read((com.torvinex.wolf.commands.ReqPoll)value, source);
                    case 235: return Read((com.torvinex.wolf.commands.ReqReconcileAttacks)value, source);
                    case 236: return Read((com.torvinex.wolf.commands.ReqReconcileEliteStage)value, source);
                    case 237: return Read((com.torvinex.wolf.commands.ReqRecordOngoingBattleInput)value, source);
                    case 238: return Read((com.torvinex.wolf.commands.ReqRecordOngoingBattleStart)value, source);
                    case 239: return Read((com.torvinex.wolf.commands.ReqRedeemPromoCode)value, source);
                    case 240: return Read((com.torvinex.wolf.commands.ReqRegisterDevice)value, source);
                    case 241: return Read((com.torvinex.wolf.commands.ReqReplay)value, source);
                    case 242: return Read((com.torvinex.wolf.commands.ReqReportOffence)value, source);
                    case 243: return _243(value, source);
                    case 244: return Read((com.torvinex.wolf.commands.ReqRequestMembership)value, source);
                    case 245: return Read((com.torvinex.wolf.commands.ReqRequestTroopDonation)value, source);
                    case 246: return Read((com.torvinex.wolf.commands.ReqSaveBattle)value, source);
                    case 247: return Read((com.torvinex.wolf.commands.ReqSaveCampaignBattle)value, source);
                    case 248: return Read((com.torvinex.wolf.commands.ReqSelectAdvisor)value, source);
                    case 249: return Read((com.torvinex.wolf.commands.ReqSendChat)value, source);
                    case 250: return Read((com.torvinex.wolf.commands.ReqSetAllianceFlag)value, source);
                    case 251: return Read((com.torvinex.wolf.commands.ReqSetAllianceName)value, source);
                    case 252: return Read((com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines)value, source);
                    case 253: return Read((com.torvinex.wolf.commands.ReqSetPersonalFlag)value, source);
                    case 254: return Read((com.torvinex.wolf.commands.ReqStartCampaignBattle)value, source);
                    case 255: return Read((com.torvinex.wolf.commands.ReqStartContest)value, source);
                    case 256: return Read((com.torvinex.wolf.commands.ReqStartEliteMode)value, source);
                    case 257: return Read((com.torvinex.wolf.commands.ReqStartKingdomLeague)value, source);
                    case 258: return Read((com.torvinex.wolf.commands.ReqStartPersonalTournament)value, source);
                    case 259: return Read((com.torvinex.wolf.commands.ReqStartPurchase)value, source);
                    // commands.ReqStashReward (260) and admin.ReqStashReward (95) share a short
                    // name but not a key.
                    case 260: return Read((com.torvinex.wolf.commands.ReqStashReward)value, source);
                    case 261: return Read((com.torvinex.wolf.commands.ReqSync)value, source);
                    case 262: return Read((com.torvinex.wolf.commands.ReqSyncAllianceMembership)value, source);
                    case 263: return Read((com.torvinex.wolf.commands.ReqUpdateAdviserTitan)value, source);
                    case 264: return Read((com.torvinex.wolf.commands.ReqUpdateAllianceSettings)value, source);
                    case 265: return Read((com.torvinex.wolf.commands.ReqUpdateDisabledNotifications)value, source);
                    case 266: return Read((com.torvinex.wolf.commands.ReqUpdatePreviousBattleSetup)value, source);
                    case 267: return Read((com.torvinex.wolf.commands.ReqUpdateProfileExtra)value, source);
                    case 268: return Read((com.torvinex.wolf.commands.ReqUpdatePushNotificationTimes)value, source);
                    case 269: return Read((com.torvinex.wolf.commands.ReqUpdateRateGame)value, source);
                    case 270: return Read((com.torvinex.wolf.commands.ReqUpdateRoosters)value, source);
                    case 271: return Read((com.torvinex.wolf.commands.ReqUpdateSwitches)value, source);
                    case 272: return Read((com.torvinex.wolf.commands.ReqUpgradeBuilding)value, source);
                    case 273: return Read((com.torvinex.wolf.commands.ReqUpgradeTitan)value, source);
                    case 274: return Read((com.torvinex.wolf.commands.ReqUpgradeTroop)value, source);
                    case 275: return Read((com.torvinex.wolf.commands.ReqVisitPlayer)value, source);
                    case 276: return Read((com.torvinex.wolf.commands.RespApproveMembership)value, source);
                    case 277: return _277(value, source);
                    case 278: return Read((com.torvinex.wolf.commands.RespAttackContestNode)value, source);
                    case 279: return Read((com.torvinex.wolf.commands.RespAttackMe)value, source);
                    case 280: return Read((com.torvinex.wolf.commands.RespBuyBuilding)value, source);
                    case 281: return Read((com.torvinex.wolf.commands.RespBuyChest)value, source);
                    case 282: return Read((com.torvinex.wolf.commands.RespBuyResource)value, source);
                    case 283: return Read((com.torvinex.wolf.commands.RespCancelWaitingContest)value, source);
                    case 284: return Read((com.torvinex.wolf.commands.RespChallengeToContest)value, source);
                    case 285: return _285(value, source);
                    case 286: return Read((com.torvinex.wolf.commands.RespChangeBuilding)value, source);
                    case 287: return Read((com.torvinex.wolf.commands.RespChangeRole)value, source);
                    case 288: return _288(value, source);
                    case 289: return Read((com.torvinex.wolf.commands.RespChargeBuilding)value, source);
                    case 290: return Read((com.torvinex.wolf.commands.RespClaimChest)value, source);
                    case 291: return Read((com.torvinex.wolf.commands.RespClaimLoginReward)value, source);
                    case 292: return Read((com.torvinex.wolf.commands.RespClaimMembership)value, source);
                    case 293: return Read((com.torvinex.wolf.commands.RespClaimReward)value, source);
                    case 294: return Read((com.torvinex.wolf.commands.RespCompleteQuest)value, source);
                    case 295: return Read((com.torvinex.wolf.commands.RespConsumeInventory)value, source);
                    case 296: return Read((com.torvinex.wolf.commands.RespConsumePurchase)value, source);
                    case 297: return Read((com.torvinex.wolf.commands.RespContributeToAllianceProject)value, source);
                    case 298: return Read((com.torvinex.wolf.commands.RespCreateAlliance)value, source);
                    case 299: return Read((com.torvinex.wolf.commands.RespDonateTroop)value, source);
                    case 300: return _300(value, source);
                    case 301: return Read((com.torvinex.wolf.commands.RespEditVillage)value, source);
                    case 302: return Read((com.torvinex.wolf.commands.RespEnhanceTitan)value, source);
                    case 303: return Read((com.torvinex.wolf.commands.RespFetchVillageLayout)value, source);
                    case 304: return Read((com.torvinex.wolf.commands.RespFindAlliance)value, source);
#if SERIALIZER_011_SHAPES // no piece holds a Read for commands.RespFindPlayerToAttack
                    case 305: return Read((com.torvinex.wolf.commands.RespFindPlayerToAttack)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespFinishBuilding
                    case 306: return Read((com.torvinex.wolf.commands.RespFinishBuilding)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespFinishTroop
                    case 307: return Read((com.torvinex.wolf.commands.RespFinishTroop)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespFreeTopup
                    case 308: return Read((com.torvinex.wolf.commands.RespFreeTopup)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAllianceMembers
                    case 309: return Read((com.torvinex.wolf.commands.RespGetAllianceMembers)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAllianceProjects
                    case 310: return Read((com.torvinex.wolf.commands.RespGetAllianceProjects)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAllianceRecommendations
                    case 311: return Read((com.torvinex.wolf.commands.RespGetAllianceRecommendations)value, source);
#endif
                    // The type name RespGetAlllianceContestHistory is spelled with three l's and
                    // must stay as written. Sorted by that spelling, it lands after
                    // RespGetAllianceRecommendations rather than next to its request at 212.
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetAlllianceContestHistory
                    case 312: return Read((com.torvinex.wolf.commands.RespGetAlllianceContestHistory)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetChat
                    case 313: return Read((com.torvinex.wolf.commands.RespGetChat)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetCMS
                    case 314: return Read((com.torvinex.wolf.commands.RespGetCMS)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespGetWarProgress
                    case 315: return Read((com.torvinex.wolf.commands.RespGetWarProgress)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespHarvestResource
                    case 316: return Read((com.torvinex.wolf.commands.RespHarvestResource)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for commands.RespHarvestStones
                    case 317: return Read((com.torvinex.wolf.commands.RespHarvestStones)value, source);
#endif
                    case 318: return Read((com.torvinex.wolf.commands.RespKickMember)value, source);
                    case 319: return _319(value, source);
                    case 320: return Read((com.torvinex.wolf.commands.RespLeaderboard)value, source);
                    case 321: return Read((com.torvinex.wolf.commands.RespLeaderboardDashboard)value, source);
                    case 322: return Read((com.torvinex.wolf.commands.RespLeaveAlliance)value, source);
                    case 323: return Read((com.torvinex.wolf.commands.RespNameVillage)value, source);
                    case 324: return Read((com.torvinex.wolf.commands.RespNewPlayer)value, source);
                    case 325: return Read((com.torvinex.wolf.commands.RespNudgeContest)value, source);
                    case 326: return Read((com.torvinex.wolf.commands.RespOnlineStatus)value, source);
                    case 327: return Read((com.torvinex.wolf.commands.RespPayForBattle)value, source);
                    case 328: return Read((com.torvinex.wolf.commands.RespPayToSkipBuilding)value, source);
                    case 329: return Read((com.torvinex.wolf.commands.RespPayToSkipContest)value, source);
                    case 330: return Read((com.torvinex.wolf.commands.RespPayToSkipProjectDonation)value, source);
                    case 331: return Read((com.torvinex.wolf.commands.RespPayToSkipTroop)value, source);
                    case 332: return Read((com.torvinex.wolf.commands.RespPoll)value, source);
                    case 333: return Read((com.torvinex.wolf.commands.RespReconcileAttacks)value, source);
                    case 334: return Read((com.torvinex.wolf.commands.RespReconcileEliteStage)value, source);
                    case 335: return Read((com.torvinex.wolf.commands.RespRecordOngoingBattleInput)value, source);
                    case 336: return Read((com.torvinex.wolf.commands.RespRecordOngoingBattleStart)value, source);
                    case 337: return Read((com.torvinex.wolf.commands.RespRedeemPromoCode)value, source);
                    case 338: return _338(value, source);
                    case 339: return Read((com.torvinex.wolf.commands.RespRegisterDevice)value, source);
                    case 340: return Read((com.torvinex.wolf.commands.RespReplay)value, source);
                    case 341: return Read((com.torvinex.wolf.commands.RespReportOffence)value, source);
                    case 342: return Read((com.torvinex.wolf.commands.RespRequestMembership)value, source);
                    case 343: return _343(value, source);
                    case 344: return Read((com.torvinex.wolf.commands.RespRequestTroopDonation)value, source);
                    case 345: return Read((com.torvinex.wolf.commands.RespSaveBattle)value, source);
                    case 346: return Read((com.torvinex.wolf.commands.RespSaveCampaignBattle)value, source);
                    case 347: return Read((com.torvinex.wolf.commands.RespSelectAdvisor)value, source);
                    case 348: return Read((com.torvinex.wolf.commands.RespSendChat)value, source);
                    case 349: return Read((com.torvinex.wolf.commands.RespSetAllianceFlag)value, source);
                    case 350: return Read((com.torvinex.wolf.commands.RespSetAllianceName)value, source);
                    case 351: return Read((com.torvinex.wolf.commands.RespSetInAppPurchaseTimelines)value, source);
                    case 352: return Read((com.torvinex.wolf.commands.RespSetPersonalFlag)value, source);
                    case 353: return Read((com.torvinex.wolf.commands.RespStartCampaignBattle)value, source);
                    case 354: return Read((com.torvinex.wolf.commands.RespStartContest)value, source);
                    case 355: return Read((com.torvinex.wolf.commands.RespStartEliteMode)value, source);
                    case 356: return Read((com.torvinex.wolf.commands.RespStartKingdomLeague)value, source);
                    case 357: return Read((com.torvinex.wolf.commands.RespStartPersonalTournament)value, source);
                    case 358: return Read((com.torvinex.wolf.commands.RespStartPurchase)value, source);
                    case 359: return Read((com.torvinex.wolf.commands.RespStashReward)value, source);
                    case 360: return _360(value, source);
                    case 361: return Read((com.torvinex.wolf.commands.RespSync)value, source);
                    case 362: return Read((com.torvinex.wolf.commands.RespSyncAllianceMembership)value, source);
                    case 363: return Read((com.torvinex.wolf.commands.RespUpdateAdviserTitan)value, source);
                    case 364: return Read((com.torvinex.wolf.commands.RespUpdateAllianceSettings)value, source);
                    case 365: return Read((com.torvinex.wolf.commands.RespUpdateDisabledNotifications)value, source);
                    case 366: return Read((com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup)value, source);
                    case 367: return Read((com.torvinex.wolf.commands.RespUpdateProfileExtra)value, source);
                    case 368: return Read((com.torvinex.wolf.commands.RespUpdatePushNotificationTimes)value, source);
                    case 369: return Read((com.torvinex.wolf.commands.RespUpdateRateGame)value, source);
                    case 370: return Read((com.torvinex.wolf.commands.RespUpdateRoosters)value, source);
                    case 371: return Read((com.torvinex.wolf.commands.RespUpdateSwitches)value, source);
                    case 372: return Read((com.torvinex.wolf.commands.RespUpgradeBuilding)value, source);
                    case 373: return Read((com.torvinex.wolf.commands.RespUpgradeTitan)value, source);
                    case 374: return Read((com.torvinex.wolf.commands.RespUpgradeTroop)value, source);
                    case 375: return Read((com.torvinex.wolf.commands.RespVisitPlayer)value, source);
                    case 376: return Read((com.torvinex.wolf.commands.RewardClaimDataTO)value, source);
                    case 377: return Read((com.torvinex.wolf.commands.RewardTO)value, source);
                    case 378: return _378(value, source);
                    case 379: return Read((com.torvinex.wolf.commands.ShieldChangeTO)value, source);
                    case 380: return _380(value, source);
                    case 381: return _381(value, source);
                    case 382: return Read((com.torvinex.wolf.commands.SystemMessageTO)value, source);
                    case 383: return _383(value, source);
                    case 384: return Read((com.torvinex.wolf.commands.TroopDonationNotificationTO)value, source);
                    case 385: return Read((com.torvinex.wolf.commands.TroopDonationReqNotificationTO)value, source);
                    case 386: return Read((com.torvinex.wolf.commands.WolfServiceReq)value, source);
                    case 387: return Read((com.torvinex.wolf.commands.WolfServiceResp)value, source);
                    case 388: return _388(value, source);
                    case 389: return Read((com.torvinex.wolf.config.AbilityOnDestroyEffectTO)value, source);
                    case 390: return Read((com.torvinex.wolf.config.AbilityOnHealthEffectTO)value, source);
                    case 391: return _391(value, source);
                    case 392: return _392(value, source);
                    case 393: return Read((com.torvinex.wolf.config.AbilityTemplateTO)value, source);
                    case 394: return Read((com.torvinex.wolf.config.AbsorbSpellCastEffectTO)value, source);
                    case 395: return Read((com.torvinex.wolf.config.ActionGroupTO)value, source);
                    case 396: return Read((com.torvinex.wolf.config.ActionItemTO)value, source);
                    case 397: return Read((com.torvinex.wolf.config.ActivateUiActionTO)value, source);
                    case 398: return Read((com.torvinex.wolf.config.AddUiPrefabActionTO)value, source);
                    case 399: return Read((com.torvinex.wolf.config.AdjustEventTemplateTO)value, source);
                    case 400: return Read((com.torvinex.wolf.config.AllianceFlagTO)value, source);
                    case 401: return Read((com.torvinex.wolf.config.AllianceLeagueLevelRequirementTO)value, source);
                    case 402: return Read((com.torvinex.wolf.config.AllianceLevelRequirementTO)value, source);
                    case 403: return Read((com.torvinex.wolf.config.AllianceMapContextTO)value, source);
                    case 404: return Read((com.torvinex.wolf.config.AllianceMembersRequirementTO)value, source);
                    case 405: return Read((com.torvinex.wolf.config.AlliancePortalTemplateTO)value, source);
                    case 406: return Read((com.torvinex.wolf.config.AllianceProjectRequirementTO)value, source);
                    case 407: return Read((com.torvinex.wolf.config.AllianceProjectTemplateTO)value, source);
                    case 408: return _408(value, source);
                    case 409: return Read((com.torvinex.wolf.config.AllianceRoleRequirementTO)value, source);
                    case 410: return Read((com.torvinex.wolf.config.AllianceRoleRewardTO)value, source);
                    case 411: return Read((com.torvinex.wolf.config.AllianceRoleTO)value, source);
                    case 412: return Read((com.torvinex.wolf.config.AllianceWarConfigTO)value, source);
                    case 413: return Read((com.torvinex.wolf.config.AnalyticActionTO)value, source);
                    case 414: return Read((com.torvinex.wolf.config.AnimationTransitionTO)value, source);
                    case 415: return Read((com.torvinex.wolf.config.AreaEffectTO)value, source);
                    case 416: return Read((com.torvinex.wolf.config.AskForPushPermissionActionTO)value, source);
                    case 417: return Read((com.torvinex.wolf.config.AssetPoolConfigTO)value, source);
                    case 418: return Read((com.torvinex.wolf.config.AvatarTemplateTO)value, source);
                    case 419: return Read((com.torvinex.wolf.config.BannerTemplateTO)value, source);
                    case 420: return Read((com.torvinex.wolf.config.BaseActionTO)value, source);
                    case 421: return Read((com.torvinex.wolf.config.BaseBoostTO)value, source);
                    case 422: return Read((com.torvinex.wolf.config.BaseRewardTO)value, source);
                    case 423: return Read((com.torvinex.wolf.config.BattleBoosterRewardTO)value, source);
                    case 424: return Read((com.torvinex.wolf.config.BattleBoostRequirementTO)value, source);
                    case 425: return Read((com.torvinex.wolf.config.BattleBoostTO)value, source);
                    case 426: return Read((com.torvinex.wolf.config.BattleConfigTO)value, source);
                    case 427: return _427(value, source);
                    case 428: return _428(value, source);
                    case 429: return Read((com.torvinex.wolf.config.BattleInactiveRequirementTO)value, source);
                    case 430: return Read((com.torvinex.wolf.config.BattleSetupBoostTO)value, source);
                    case 431: return Read((com.torvinex.wolf.config.BattleStageConfigTO)value, source);
                    case 432: return _432(value, source);
                    case 433: return Read((com.torvinex.wolf.config.BombRunnerEffectTO)value, source);
                    case 434: return Read((com.torvinex.wolf.config.BonusHealthEffectTO)value, source);
                    case 435: return _435(value, source);
                    case 436: return Read((com.torvinex.wolf.config.BoundsTO)value, source);
                    case 437: return Read((com.torvinex.wolf.config.BuildingBaseplateTO)value, source);
                    case 438: return Read((com.torvinex.wolf.config.BuildingBoostTO)value, source);
                    case 439: return Read((com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO)value, source);
                    case 440: return Read((com.torvinex.wolf.config.BuildingChargeTO)value, source);
                    case 441: return Read((com.torvinex.wolf.config.BuildingFxGroupTO)value, source);
                    case 442: return Read((com.torvinex.wolf.config.BuildingInfoTemplateTO)value, source);
                    case 443: return Read((com.torvinex.wolf.config.BuildingRequirementTO)value, source);
                    case 444: return Read((com.torvinex.wolf.config.BuildingRewardTO)value, source);
                    case 445: return Read((com.torvinex.wolf.config.BuildingSelectorTO)value, source);
                    case 446: return Read((com.torvinex.wolf.config.BuildingStateTO)value, source);
                    case 447: return Read((com.torvinex.wolf.config.BuildingTemplateTO)value, source);
                    case 448: return _448(value, source);
                    case 449: return Read((com.torvinex.wolf.config.CampaignGroupTO)value, source);
                    case 450: return Read((com.torvinex.wolf.config.CampaignLevelTO)value, source);
                    case 451: return Read((com.torvinex.wolf.config.CampaignMapContextTO)value, source);
                    case 452: return Read((com.torvinex.wolf.config.CampaignNodeTO)value, source);
                    case 453: return _453(value, source);
                    case 454: return Read((com.torvinex.wolf.config.CanvasConfigTO)value, source);
                    case 455: return Read((com.torvinex.wolf.config.CanvasHudConfigTO)value, source);
                    case 456: return Read((com.torvinex.wolf.config.CastleLevelRequirementTO)value, source);
                    case 457: return Read((com.torvinex.wolf.config.CastModifierTO)value, source);
                    case 458: return Read((com.torvinex.wolf.config.ChestContentConfigTO)value, source);
                    case 459: return _459(value, source);
                    case 460: return Read((com.torvinex.wolf.config.ChestRewardTO)value, source);
                    case 461: return Read((com.torvinex.wolf.config.ChooseAdvisorActionTO)value, source);
                    case 462: return Read((com.torvinex.wolf.config.ClientChestTemplateTO)value, source);
                    case 463: return Read((com.torvinex.wolf.config.ClientContextTO)value, source);
                    case 464: return Read((com.torvinex.wolf.config.CloseDialogActionTO)value, source);
                    case 465: return Read((com.torvinex.wolf.config.ContestConfigTemplateTO)value, source);
                    case 466: return Read((com.torvinex.wolf.config.ContestRequirementTO)value, source);
                    case 467: return Read((com.torvinex.wolf.config.ContestStageTO)value, source);
                    case 468: return _468(value, source);
                    case 469: return Read((com.torvinex.wolf.config.ContestTemplateTO)value, source);
                    case 470: return _470(value, source);
                    case 471: return Read((com.torvinex.wolf.config.ContextRequirementTO)value, source);
                    case 472: return Read((com.torvinex.wolf.config.CurrencyRewardTO)value, source);
                    case 473: return Read((com.torvinex.wolf.config.DailyRewardScheduleTO)value, source);
                    case 474: return Read((com.torvinex.wolf.config.DamageInfoTO)value, source);
                    case 475: return _475(value, source);
                    case 476: return Read((com.torvinex.wolf.config.DamageModifierEffectTO)value, source);
                    case 477: return Read((com.torvinex.wolf.config.DateTimeRequirementTO)value, source);
                    case 478: return Read((com.torvinex.wolf.config.DefaultNotificationTO)value, source);
                    case 479: return Read((com.torvinex.wolf.config.DefensiveAbilityTemplateTO)value, source);
                    case 480: return Read((com.torvinex.wolf.config.DemonstrateDragActionTO)value, source);
                    case 481: return _481(value, source);
                    case 482: return _482(value, source);
                    case 483: return Read((com.torvinex.wolf.config.DialogTemplateTO)value, source);
                    case 484: return Read((com.torvinex.wolf.config.DialogTypeContextTO)value, source);
                    case 485: return Read((com.torvinex.wolf.config.DisruptEffectTO)value, source);
                    case 486: return Read((com.torvinex.wolf.config.DragPointTO)value, source);
                    case 487: return Read((com.torvinex.wolf.config.EffectTemplateTO)value, source);
                    case 488: return Read((com.torvinex.wolf.config.ElementalEffectTO)value, source);
                    case 489: return Read((com.torvinex.wolf.config.ElementSpriteByTypeTO)value, source);
                    case 490: return Read((com.torvinex.wolf.config.EliteModeConfigTO)value, source);
                    case 491: return Read((com.torvinex.wolf.config.EmblemLayerTO)value, source);
                    case 492: return Read((com.torvinex.wolf.config.EndBattleActionTO)value, source);
                    case 493: return Read((com.torvinex.wolf.config.EnhanceMaterialTemplateTO)value, source);
                    case 494: return Read((com.torvinex.wolf.config.EnhanceTitanContextTO)value, source);
                    case 495: return _495(value, source);
                    case 496: return Read((com.torvinex.wolf.config.EntitySelectorTO)value, source);
                    case 497: return Read((com.torvinex.wolf.config.EntityStatTO)value, source);
                    case 498: return _498(value, source);
                    case 499: return Read((com.torvinex.wolf.config.EntityTemplateTO)value, source);
                    case 500: return Read((com.torvinex.wolf.config.EnvironmentalEffectTemplateTO)value, source);
                    // config.EnvironmentBoolTO (501) and serverconfig.EnvironmentBoolTO (797) are
                    // separate types. The key decides which one is read.
                    case 501: return Read((com.torvinex.wolf.config.EnvironmentBoolTO)value, source);
                    case 502: return Read((com.torvinex.wolf.config.EnvironmentIntTO)value, source);
                    case 503: return Read((com.torvinex.wolf.config.EnvironmentLongTO)value, source);
                    case 504: return Read((com.torvinex.wolf.config.EnvironmentSecondsTO)value, source);
                    case 505: return Read((com.torvinex.wolf.config.EnvironmentStringTO)value, source);
                    case 506: return Read((com.torvinex.wolf.config.EvaluateContextEventTO)value, source);
                    case 507: return Read((com.torvinex.wolf.config.FakeBattleTimeActionTO)value, source);
                    case 508: return Read((com.torvinex.wolf.config.FaqCategoryTO)value, source);
                    case 509: return Read((com.torvinex.wolf.config.FaqItemTO)value, source);
                    case 510: return Read((com.torvinex.wolf.config.FeatureConfigTO)value, source);
                    case 511: return Read((com.torvinex.wolf.config.FeedbackGroupTO)value, source);
                    case 512: return Read((com.torvinex.wolf.config.FeedbackItemTO)value, source);
                    case 513: return Read((com.torvinex.wolf.config.FeedbackLayerTO)value, source);
                    case 514: return Read((com.torvinex.wolf.config.FlagColourTO)value, source);
                    case 515: return Read((com.torvinex.wolf.config.FloatRangeTO)value, source);
                    case 516: return Read((com.torvinex.wolf.config.FontConfigTO)value, source);
                    case 517: return Read((com.torvinex.wolf.config.FormationPositionTO)value, source);
                    case 518: return Read((com.torvinex.wolf.config.FormationTO)value, source);
                    case 519: return Read((com.torvinex.wolf.config.FreeBuilderRequirementTO)value, source);
                    case 520: return Read((com.torvinex.wolf.config.GameConfigTO)value, source);
                    case 521: return Read((com.torvinex.wolf.config.GiveSquadsActionTO)value, source);
                    case 522: return Read((com.torvinex.wolf.config.GlobalRequirementTO)value, source);
                    case 523: return Read((com.torvinex.wolf.config.GlobalsTO)value, source);
                    case 524: return Read((com.torvinex.wolf.config.GotoCampaignActionTO)value, source);
                    case 525: return Read((com.torvinex.wolf.config.GotoHomeworldActionTO)value, source);
                    case 526: return Read((com.torvinex.wolf.config.GotoShopActionTO)value, source);
                    case 527: return Read((com.torvinex.wolf.config.GotoURLActionTO)value, source);
                    case 528: return Read((com.torvinex.wolf.config.GotoWorldMapActionTO)value, source);
                    case 529: return Read((com.torvinex.wolf.config.HighlightBuildingActionTO)value, source);
                    case 530: return Read((com.torvinex.wolf.config.HighlightUiActionTO)value, source);
                    case 531: return Read((com.torvinex.wolf.config.HighlightWorldActionTO)value, source);
                    case 532: return _532(value, source);
                    case 533: return Read((com.torvinex.wolf.config.InAppPurchaseBundleItemTO)value, source);
                    case 534: return Read((com.torvinex.wolf.config.InAppPurchaseBundleTO)value, source);
                    case 535: return Read((com.torvinex.wolf.config.InAppPurchaseSkuTO)value, source);
                    case 536: return Read((com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO)value, source);
                    case 537: return Read((com.torvinex.wolf.config.InAppPurchaseTimelineStepTO)value, source);
                    case 538: return Read((com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO)value, source);
                    case 539: return Read((com.torvinex.wolf.config.InAppPurchaseTimelineTO)value, source);
                    case 540: return Read((com.torvinex.wolf.config.InBattleContextTO)value, source);
                    case 541: return Read((com.torvinex.wolf.config.InShopContextTO)value, source);
                    // config.IntRangeTO (542) and serverconfig.IntRangeTO (800) are separate types
                    // with separate keys.
                    case 542: return Read((com.torvinex.wolf.config.IntRangeTO)value, source);
                    case 543: return Read((com.torvinex.wolf.config.InvalidateContextActionTO)value, source);
                    case 544: return Read((com.torvinex.wolf.config.KeyValuePairTO)value, source);
                    case 545: return Read((com.torvinex.wolf.config.KingdomLeagueConfigTO)value, source);
                    case 546: return Read((com.torvinex.wolf.config.LanguageAssetTO)value, source);
                    case 547: return Read((com.torvinex.wolf.config.LayoutEntityTO)value, source);
                    case 548: return _548(value, source);
                    case 549: return Read((com.torvinex.wolf.config.LeaderboardDashboardConfigTO)value, source);
                    case 550: return Read((com.torvinex.wolf.config.LeaderboardsDashboardConfigTO)value, source);
                    case 551: return _551(value, source);
                    case 552: return Read((com.torvinex.wolf.config.LeagueLevelRewardTO)value, source);
                    case 553: return Read((com.torvinex.wolf.config.LockCameraActionTO)value, source);
                    case 554: return Read((com.torvinex.wolf.config.ManaActionTO)value, source);
                    case 555: return _555(value, source);
                    case 556: return Read((com.torvinex.wolf.config.ManaRequirementTO)value, source);
                    case 557: return Read((com.torvinex.wolf.config.MapNodeTO)value, source);
                    case 558: return Read((com.torvinex.wolf.config.MaterialRequirementTO)value, source);
                    case 559: return Read((com.torvinex.wolf.config.MaterialRewardTO)value, source);
                    case 560: return Read((com.torvinex.wolf.config.ModifyTagEffectTO)value, source);
                    case 561: return Read((com.torvinex.wolf.config.MyCanvasContextTO)value, source);
                    case 562: return Read((com.torvinex.wolf.config.NewsFeedTemplateTO)value, source);
                    case 563: return Read((com.torvinex.wolf.config.NotificationActionTO)value, source);
                    case 564: return _564(value, source);
                    case 565: return Read((com.torvinex.wolf.config.NotificationParameterTO)value, source);
                    case 566: return _566(value, source);
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for config.NotificationTemplateTO
                    case 567: return Read((com.torvinex.wolf.config.NotificationTemplateTO)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for config.OpenDialogActionTO
                    case 568: return Read((com.torvinex.wolf.config.OpenDialogActionTO)value, source);
#endif
                    case 569: return Read((com.torvinex.wolf.config.PanCameraActionTO)value, source);
                    case 570: return Read((com.torvinex.wolf.config.PatternLayerTO)value, source);
                    case 571: return Read((com.torvinex.wolf.config.PerkModifierRequirementTO)value, source);
                    case 572: return _572(value, source);
                    case 573: return Read((com.torvinex.wolf.config.PerkTemplateTO)value, source);
                    case 574: return Read((com.torvinex.wolf.config.PersonalFlagTO)value, source);
                    case 575: return Read((com.torvinex.wolf.config.PersonalTournamentConfigTO)value, source);
                    case 576: return Read((com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO)value, source);
                    case 577: return Read((com.torvinex.wolf.config.PlayerNameChangeRewardTO)value, source);
                    case 578: return Read((com.torvinex.wolf.config.PlayerStatTO)value, source);
                    case 579: return Read((com.torvinex.wolf.config.PlayerSwitchTO)value, source);
                    case 580: return Read((com.torvinex.wolf.config.PositionTO)value, source);
                    case 581: return Read((com.torvinex.wolf.config.PreferenceEffectTO)value, source);
                    case 582: return Read((com.torvinex.wolf.config.PreWorldLoadContextTO)value, source);
                    case 583: return Read((com.torvinex.wolf.config.ProfileRequirementTO)value, source);
                    case 584: return Read((com.torvinex.wolf.config.ProjectileChainingTO)value, source);
                    case 585: return Read((com.torvinex.wolf.config.ProjectileTemplateTO)value, source);
                    case 586: return _586(value, source);
                    case 587: return Read((com.torvinex.wolf.config.PromptActionTO)value, source);
                    case 588: return Read((com.torvinex.wolf.config.PVPBattleConfigTO)value, source);
                    case 589: return Read((com.torvinex.wolf.config.QuestStateRequirementTO)value, source);
                    case 590: return _590(value, source);
                    case 591: return Read((com.torvinex.wolf.config.QuestTemplateTO)value, source);
                    case 592: return Read((com.torvinex.wolf.config.RandomNameActionTO)value, source);
                    case 593: return Read((com.torvinex.wolf.config.RarityTO)value, source);
                    case 594: return Read((com.torvinex.wolf.config.ReflectDmgEffectTO)value, source);
                    case 595: return Read((com.torvinex.wolf.config.RemoveUiPrefabActionTO)value, source);
                    case 596: return Read((com.torvinex.wolf.config.RequirementCombinatorTO)value, source);
                    case 597: return _597(value, source);
                    case 598: return Read((com.torvinex.wolf.config.RequirementQuestTO)value, source);
                    case 599: return Read((com.torvinex.wolf.config.RequirementTemplateTO)value, source);
                    case 600: return Read((com.torvinex.wolf.config.ResBarVisibilityTO)value, source);
                    case 601: return Read((com.torvinex.wolf.config.ResistEffectTO)value, source);
                    case 602: return Read((com.torvinex.wolf.config.ResourceAssetTO)value, source);
                    case 603: return Read((com.torvinex.wolf.config.ResourceBundleTO)value, source);
                    case 604: return Read((com.torvinex.wolf.config.ResourceRequirementTO)value, source);
                    case 605: return Read((com.torvinex.wolf.config.ResourceTO)value, source);
                    case 606: return _606(value, source);
                    case 607: return Read((com.torvinex.wolf.config.RewardDialogByTypeTO)value, source);
                    case 608: return _608(value, source);
                    case 609: return Read((com.torvinex.wolf.config.RewardsPerResourceTO)value, source);
                    case 610: return Read((com.torvinex.wolf.config.ScalingSpriteTO)value, source);
                    case 611: return _611(value, source);
                    case 612: return Read((com.torvinex.wolf.config.SecondRangeTO)value, source);
                    case 613: return Read((com.torvinex.wolf.config.SetDeployZoneTO)value, source);
                    case 614: return Read((com.torvinex.wolf.config.SetHudActionTO)value, source);
                    case 615: return Read((com.torvinex.wolf.config.SetSwitchActionTO)value, source);
                    case 616: return Read((com.torvinex.wolf.config.SetTitanGivenActionTO)value, source);
                    case 617: return Read((com.torvinex.wolf.config.ShakeCameraActionTO)value, source);
                    case 618: return Read((com.torvinex.wolf.config.ShopCategoryItemTO)value, source);
                    case 619: return Read((com.torvinex.wolf.config.ShopCategoryTO)value, source);
                    case 620: return Read((com.torvinex.wolf.config.ShopChestItemTO)value, source);
                    case 621: return Read((com.torvinex.wolf.config.ShowNewsFeedStoryActionTO)value, source);
                    case 622: return Read((com.torvinex.wolf.config.ShowReplayActionTO)value, source);
                    case 623: return Read((com.torvinex.wolf.config.SleepingGuardEffectTO)value, source);
                    case 624: return Read((com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO)value, source);
                    case 625: return Read((com.torvinex.wolf.config.SpeedEffectTO)value, source);
                    case 626: return Read((com.torvinex.wolf.config.SpellLevelTO)value, source);
                    case 627: return Read((com.torvinex.wolf.config.SpellTemplateTO)value, source);
                    case 628: return _628(value, source);
                    case 629: return _629(value, source);
                    case 630: return Read((com.torvinex.wolf.config.SquadSelectedRequirementTO)value, source);
                    case 631: return Read((com.torvinex.wolf.config.StatRangeNameTO)value, source);
                    case 632: return Read((com.torvinex.wolf.config.StatRequirementTO)value, source);
                    case 633: return Read((com.torvinex.wolf.config.StoreDirectionActionTO)value, source);
                    // StringKeyStringValuePair appears four times: config (634), langconfig (695),
                    // newsconfig (785) and serverconfig (813). Passing the wrong one of these keys
                    // fails on the cast, or reads the wrong type if the value is null.
                    case 634: return Read((com.torvinex.wolf.config.StringKeyStringValuePair)value, source);
                    case 635: return Read((com.torvinex.wolf.config.StunEffectTO)value, source);
                    case 636: return Read((com.torvinex.wolf.config.SwitchOwnerEffectTO)value, source);
                    case 637: return Read((com.torvinex.wolf.config.SwitchRequirementTO)value, source);
                    case 638: return Read((com.torvinex.wolf.config.SwitchRewardTO)value, source);
                    case 639: return Read((com.torvinex.wolf.config.TickingEffectTO)value, source);
                    case 640: return Read((com.torvinex.wolf.config.TimedAbilityEffectTimingTO)value, source);
                    case 641: return Read((com.torvinex.wolf.config.TimedAbilityEffectTO)value, source);
                    case 642: return Read((com.torvinex.wolf.config.TimeReverserEffectTO)value, source);
                    case 643: return _643(value, source);
                    case 644: return Read((com.torvinex.wolf.config.TitanLevelRewardTO)value, source);
                    case 645: return Read((com.torvinex.wolf.config.TitanMasteryPathTO)value, source);
                    case 646: return Read((com.torvinex.wolf.config.TitanRequirementTO)value, source);
                    case 647: return Read((com.torvinex.wolf.config.TitanSelectedRequirementTO)value, source);
                    case 648: return Read((com.torvinex.wolf.config.TitanStarTemplateTO)value, source);
                    case 649: return Read((com.torvinex.wolf.config.TitanTemplateTO)value, source);
                    case 650: return Read((com.torvinex.wolf.config.TitanUpgradePathLevelTO)value, source);
                    case 651: return Read((com.torvinex.wolf.config.TitanUpgradePathTO)value, source);
                    case 652: return Read((com.torvinex.wolf.config.TooltipConfigTO)value, source);
                    case 653: return Read((com.torvinex.wolf.config.TroopDonationTemplateTO)value, source);
                    case 654: return Read((com.torvinex.wolf.config.TroopTemplateTO)value, source);
                    case 655: return Read((com.torvinex.wolf.config.TroopViewTO)value, source);
                    case 656: return Read((com.torvinex.wolf.config.TutorialGroupRequirementTO)value, source);
                    case 657: return Read((com.torvinex.wolf.config.TutorialSlideItemTO)value, source);
                    case 658: return Read((com.torvinex.wolf.config.TutorialSlideTO)value, source);
                    case 659: return Read((com.torvinex.wolf.config.UIConfigTO)value, source);
                    case 660: return Read((com.torvinex.wolf.config.UIHighlightDragPointTO)value, source);
                    case 661: return Read((com.torvinex.wolf.config.UnityAssetBundleTO)value, source);
                    case 662: return Read((com.torvinex.wolf.config.UnityAssetTO)value, source);
                    case 663: return Read((com.torvinex.wolf.config.UpgradePathTO)value, source);
                    case 664: return Read((com.torvinex.wolf.config.UseBoostActionTO)value, source);
                    case 665: return Read((com.torvinex.wolf.config.ValueModifierPerkTO)value, source);
                    case 666: return Read((com.torvinex.wolf.config.Vector2fTO)value, source);
                    case 667: return Read((com.torvinex.wolf.config.VillageLayoutTO)value, source);
                    case 668: return Read((com.torvinex.wolf.config.VillagerConfigTO)value, source);
                    case 669: return Read((com.torvinex.wolf.config.VillagerPathNodeTO)value, source);
                    case 670: return Read((com.torvinex.wolf.config.WaitActionTO)value, source);
                    case 671: return Read((com.torvinex.wolf.config.WarMapContextTO)value, source);
                    case 672: return Read((com.torvinex.wolf.config.WorldAbilityActionTO)value, source);
                    case 673: return Read((com.torvinex.wolf.config.WorldAbsoluteDragPointTO)value, source);
                    case 674: return Read((com.torvinex.wolf.config.WorldBattleParamsActionTO)value, source);
                    case 675: return Read((com.torvinex.wolf.config.WorldBuildingDragPointTO)value, source);
                    case 676: return Read((com.torvinex.wolf.config.WorldDeployEventTO)value, source);
                    case 677: return Read((com.torvinex.wolf.config.WorldEntityEventTO)value, source);
                    case 678: return Read((com.torvinex.wolf.config.WorldEventTO)value, source);
                    case 679: return Read((com.torvinex.wolf.config.WorldGameEventActionTO)value, source);
                    case 680: return Read((com.torvinex.wolf.config.WorldGameEventTO)value, source);
                    case 681: return _681(value, source);
                    case 682: return Read((com.torvinex.wolf.config.WorldManaChangeEventTO)value, source);
                    case 683: return Read((com.torvinex.wolf.config.WorldMapContextTO)value, source);
                    case 684: return Read((com.torvinex.wolf.config.WorldPauseActionTO)value, source);
                    case 685: return Read((com.torvinex.wolf.config.WorldTriggerTO)value, source);
                    case 686: return _686(value, source);
                    case 687: return Read((com.torvinex.wolf.config.WorldVariableActionTO)value, source);
                    case 688: return _688(value, source);
                    case 689: return Read((com.torvinex.wolf.config.WorldVariableRequirementTO)value, source);
                    case 690: return Read((com.torvinex.wolf.config.WorldWaitActionTO)value, source);
                    case 691: return Read((com.torvinex.wolf.config.ZoomCameraActionTO)value, source);
                    case 692: return Read((com.torvinex.wolf.langconfig.LangConfigTO)value, source);
                    case 693: return Read((com.torvinex.wolf.langconfig.LangSettingsTO)value, source);
                    case 694: return Read((com.torvinex.wolf.langconfig.LanguageConfigTO)value, source);
                    case 695: return Read((com.torvinex.wolf.langconfig.StringKeyStringValuePair)value, source);
                    case 696: return Read((com.torvinex.wolf.langconfig.TranslationTO)value, source);
                    case 697: return Read((com.torvinex.wolf.model.AllianceMembershipRequestTO)value, source);
                    case 698: return _698(value, source);
                    case 699: return Read((com.torvinex.wolf.model.AllianceMemberTO)value, source);
                    case 700: return Read((com.torvinex.wolf.model.AllianceProjectDonationTO)value, source);
                    case 701: return Read((com.torvinex.wolf.model.AllianceProjectStatusTO)value, source);
                    case 702: return Read((com.torvinex.wolf.model.AllianceSearchTO)value, source);
                    case 703: return Read((com.torvinex.wolf.model.AllianceTO)value, source);
                    case 704: return _704(value, source);
                    case 705: return Read((com.torvinex.wolf.model.AuthenticationSettingsTO)value, source);
                    case 706: return Read((com.torvinex.wolf.model.BattleBannerSetupTO)value, source);
                    case 707: return Read((com.torvinex.wolf.model.BattleBoostCollectionTO)value, source);
                    case 708: return Read((com.torvinex.wolf.model.BattleExtraTO)value, source);
                    case 709: return Read((com.torvinex.wolf.model.BattleReplayTO)value, source);
                    case 710: return Read((com.torvinex.wolf.model.BattleResultTO)value, source);
                    case 711: return Read((com.torvinex.wolf.model.BattleSetupTO)value, source);
#if SERIALIZER_011_SHAPES // no piece holds a Read for model.BattleSquadTO
                    case 712: return Read((com.torvinex.wolf.model.BattleSquadTO)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece reads BattleSquadTO.DeployType (its reader _713 is kept out)
                    case 713: return _713(value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.CampaignBattleInfoTO
                    case 714: return Read((com.torvinex.wolf.model.CampaignBattleInfoTO)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.CampaignInfoTO
                    case 715: return Read((com.torvinex.wolf.model.CampaignInfoTO)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for model.ChatTO
                    case 716: return Read((com.torvinex.wolf.model.ChatTO)value, source);
#endif
                    case 717: return _717(value, source);
                    case 718: return Read((com.torvinex.wolf.model.CompletedQuestCollectionTO)value, source);
                    case 719: return Read((com.torvinex.wolf.model.CompletedQuestTO)value, source);
                    case 720: return Read((com.torvinex.wolf.model.ContestHistoryTO)value, source);
                    case 721: return Read((com.torvinex.wolf.model.ContestParticipantUpdateTO)value, source);
                    case 722: return Read((com.torvinex.wolf.model.ContestTO)value, source);
                    case 723: return Read((com.torvinex.wolf.model.EliteProgressTO)value, source);
                    case 724: return Read((com.torvinex.wolf.model.FixtureListTO)value, source);
                    case 725: return Read((com.torvinex.wolf.model.FixturesTO)value, source);
                    case 726: return Read((com.torvinex.wolf.model.FixtureTO)value, source);
                    case 727: return Read((com.torvinex.wolf.model.FullReplayTO)value, source);
                    case 728: return Read((com.torvinex.wolf.model.InventoryCollectionTO)value, source);
                    case 729: return Read((com.torvinex.wolf.model.InventoryItemTO)value, source);
                    case 730: return Read((com.torvinex.wolf.model.KLProgressItemTO)value, source);
                    case 731: return Read((com.torvinex.wolf.model.KLProgressTO)value, source);
                    case 732: return Read((com.torvinex.wolf.model.LeaderboardDataTO)value, source);
                    case 733: return _733(value, source);
                    case 734: return Read((com.torvinex.wolf.model.MoveBuildingTO)value, source);
                    case 735: return Read((com.torvinex.wolf.model.NotificationPrefCollectionTO)value, source);
                    case 736: return Read((com.torvinex.wolf.model.OwnedBoostTO)value, source);
                    case 737: return Read((com.torvinex.wolf.model.PlayedCampaignGroupTO)value, source);
                    case 738: return Read((com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO)value, source);
                    case 739: return Read((com.torvinex.wolf.model.PlayedCampaignNodeTO)value, source);
                    case 740: return Read((com.torvinex.wolf.model.PlayerInputCameraTO)value, source);
                    case 741: return Read((com.torvinex.wolf.model.PlayerInputCastSpellTO)value, source);
                    case 742: return Read((com.torvinex.wolf.model.PlayerInputCommandUnitTO)value, source);
                    case 743: return Read((com.torvinex.wolf.model.PlayerInputDeployBuildingTO)value, source);
                    case 744: return Read((com.torvinex.wolf.model.PlayerInputDeploySquadTO)value, source);
                    case 745: return Read((com.torvinex.wolf.model.PlayerInputTO)value, source);
                    case 746: return _746(value, source);
                    case 747: return Read((com.torvinex.wolf.model.PlayerLeaderBoardItemTO)value, source);
                    case 748: return Read((com.torvinex.wolf.model.PlayerTO)value, source);
                    case 749: return Read((com.torvinex.wolf.model.ProfileExtraTO)value, source);
                    case 750: return Read((com.torvinex.wolf.model.ProfileTO)value, source);
                    case 751: return Read((com.torvinex.wolf.model.PTProgressItemTO)value, source);
                    case 752: return Read((com.torvinex.wolf.model.PTProgressTO)value, source);
                    case 753: return Read((com.torvinex.wolf.model.RaidableBuildingTO)value, source);
                    case 754: return _754(value, source);
                    case 755: return Read((com.torvinex.wolf.model.RaidableTO)value, source);
                    case 756: return Read((com.torvinex.wolf.model.RoosterCollectionTO)value, source);
                    case 757: return Read((com.torvinex.wolf.model.RoosterDataTO)value, source);
                    case 758: return Read((com.torvinex.wolf.model.StatCollectionTO)value, source);
                    case 759: return Read((com.torvinex.wolf.model.StatsByTimeCollectionTO)value, source);
                    case 760: return Read((com.torvinex.wolf.model.StatsByTimeTO)value, source);
                    case 761: return Read((com.torvinex.wolf.model.StatTO)value, source);
                    case 762: return Read((com.torvinex.wolf.model.SurvivingBuildingTO)value, source);
                    case 763: return Read((com.torvinex.wolf.model.TimelineStatusesTO)value, source);
                    case 764: return Read((com.torvinex.wolf.model.TimelineStatusTO)value, source);
                    case 765: return _765(value, source);
                    case 766: return Read((com.torvinex.wolf.model.TitanLevelsTO)value, source);
                    case 767: return Read((com.torvinex.wolf.model.TitanLevelTO)value, source);
                    case 768: return Read((com.torvinex.wolf.model.TroopDonationCollectionTO)value, source);
                    case 769: return Read((com.torvinex.wolf.model.TroopDonationTO)value, source);
                    case 770: return Read((com.torvinex.wolf.model.TroopLevelsTO)value, source);
                    case 771: return Read((com.torvinex.wolf.model.TroopLevelTO)value, source);
                    case 772: return _772(value, source);
                    case 773: return Read((com.torvinex.wolf.model.VillageSnapshotTO)value, source);
                    case 774: return Read((com.torvinex.wolf.model.WarNodeProgressTO)value, source);
                    case 775: return _775(value, source);
                    case 776: return Read((com.torvinex.wolf.model.WarNodeTO)value, source);
                    case 777: return Read((com.torvinex.wolf.model.WarPlayerProgressTO)value, source);
                    case 778: return Read((com.torvinex.wolf.model.WarPlayerProgressUpdateTO)value, source);
                    case 779: return Read((com.torvinex.wolf.model.WarProgressItemTO)value, source);
                    case 780: return Read((com.torvinex.wolf.model.WarProgressTO)value, source);
                    case 781: return Read((com.torvinex.wolf.newsconfig.NewsConfigTO)value, source);
                    case 782: return Read((com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO)value, source);
                    case 783: return _783(value, source);
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for newsconfig.NewsFeedStoryTO
                    case 784: return Read((com.torvinex.wolf.newsconfig.NewsFeedStoryTO)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for newsconfig.StringKeyStringValuePair
                    case 785: return Read((com.torvinex.wolf.newsconfig.StringKeyStringValuePair)value, source);
#endif
                    case 786: return Read((com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO)value, source);
                    case 787: return Read((com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO)value, source);
                    case 788: return Read((com.torvinex.wolf.serverconfig.BattleRewardChestTO)value, source);
                    case 789: return Read((com.torvinex.wolf.serverconfig.BattleValidatorConfigTO)value, source);
                    case 790: return Read((com.torvinex.wolf.serverconfig.BuildingMigrationTO)value, source);
                    case 791: return Read((com.torvinex.wolf.serverconfig.CacheConfigTO)value, source);
                    case 792: return Read((com.torvinex.wolf.serverconfig.ChestConfigTO)value, source);
                    case 793: return Read((com.torvinex.wolf.serverconfig.ChestSetConfigTO)value, source);
                    case 794: return Read((com.torvinex.wolf.serverconfig.ClientFeatureTO)value, source);
                    case 795: return Read((com.torvinex.wolf.serverconfig.CrmConfigTO)value, source);
                    case 796: return Read((com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO)value, source);
                    case 797: return Read((com.torvinex.wolf.serverconfig.EnvironmentBoolTO)value, source);
                    case 798: return Read((com.torvinex.wolf.serverconfig.FeaturesTO)value, source);
                    case 799: return Read((com.torvinex.wolf.serverconfig.HonourLookupTO)value, source);
                    case 800: return Read((com.torvinex.wolf.serverconfig.IntRangeTO)value, source);
                    case 801: return Read((com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)value, source);
                    case 802: return Read((com.torvinex.wolf.serverconfig.MatchingLookupTO)value, source);
                    case 803: return Read((com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO)value, source);
                    case 804: return Read((com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO)value, source);
                    case 805: return Read((com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO)value, source);
                    case 806: return Read((com.torvinex.wolf.serverconfig.MatchMakingConfigTO)value, source);
                    case 807: return _807(value, source);
                    case 808: return Read((com.torvinex.wolf.serverconfig.PromoCodeRewardTO)value, source);
                    case 809: return Read((com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO)value, source);
                    case 810: return Read((com.torvinex.wolf.serverconfig.RewardSetTO)value, source);
                    case 811: return Read((com.torvinex.wolf.serverconfig.ServerConfigTO)value, source);
                    case 812: return Read((com.torvinex.wolf.serverconfig.ShardConfigTO)value, source);
                    case 813: return Read((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)value, source);
                    case 814: return Read((com.torvinex.wolf.serverconfig.SystemConfigTO)value, source);
                    case 815: return Read((com.torvinex.wolf.serverconfig.TroopMigrationTO)value, source);
#if SERIALIZER_011_SHAPES // no piece holds a Read for serverconfig.ValidationConfigTO
                    case 816: return Read((com.torvinex.wolf.serverconfig.ValidationConfigTO)value, source);
#endif
#if SERIALIZER_011_SHAPES // no piece holds a Read or Write for serverconfig.WarConfigTO
                    case 817: return Read((com.torvinex.wolf.serverconfig.WarConfigTO)value, source);
#endif
                    case 818: return Read((com.torvinex.wolf.validator.ReqValidateBattle)value, source);
                    case 819: return Read((com.torvinex.wolf.validator.RespValidateBattle)value, source);
                    case 820: return _820(value, source);
                    case 821: return Read((com.torvinex.wolf.validator.ValidatorRequest)value, source);
                    case 822: return Read((com.torvinex.wolf.validator.ValidatorResponse)value, source);
                    // An unknown or negative key reads nothing and returns null rather than
                    // throwing. The caller cannot tell an unknown key apart from a reader that
                    // itself returned null.
                    default: return null;
                }
            }
}
