/*
 * Wraps each service reply in one envelope: an id and a ReqRepType, a status with an error code
 * and message, then one nullable field for each reply kind. Status defaults to UNKNOWN_RESP,
 * errorCode to 0 and errorMessage to an empty string, so an unset error reads as no code and no
 * text rather than null. All per-kind fields start null, and nothing here ties type to the field
 * that is filled.
 */
namespace com.torvinex.wolf.commands {
    public class WolfServiceResp : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// No initializer, so it is 0 by default; it mirrors the int id field of WolfServiceReq.
        /// </summary>
        public int id;
        /// <summary>
        /// Has no initializer here, so an unset type is whatever ReqRepType value equals 0, whereas
        /// WolfServiceReq sets UnknownReqRepType explicitly.
        /// </summary>
        public ReqRepType type;
        /// <summary>
        /// Starts at UNKNOWN_RESP, so a reply whose status was never assigned reads as that value
        /// rather than as any other status.
        /// </summary>
        public com.torvinex.wolf.commands.RespStatus status = RespStatus.UNKNOWN_RESP;

        /// <summary>
        /// With errorCode at 0 and errorMessage empty by default, the object alone cannot show
        /// whether an error was left out or was sent as 0 and an empty string.
        /// </summary>
        public int errorCode = 0;

        public string errorMessage = "";

        /// <summary>
        /// From here on, each field holds the payload of one reply kind and defaults to null, so
        /// test the field that matches type for null before reading it.
        /// </summary>
        public RespGetCMS respGetCMS = null;

        /// <summary>
        /// respSync keeps the resp prefix, as respGetCMS, respSaveBattle and respNameVillage do,
        /// while the other payload fields do not; use these names as written.
        /// </summary>
        public RespSync respSync = null;

        public RespFindPlayerToAttack findPlayerToAttack = null;

        public RespEditVillage editVillage = null;

        public RespSaveBattle respSaveBattle = null;

        public RespAttackMe attackMe = null;

        public RespBuyBuilding buyBuilding = null;

        public RespUpgradeBuilding upgradeBuilding = null;

        public RespFinishBuilding finishBuilding = null;

        public RespPayToSkipBuilding payToSkipBuilding = null;

        public RespBuyResource buyResource = null;

        public RespHarvestResource harvestResource = null;

        public RespSendChat sendChat = null;

        public RespGetChat getChat = null;

        public RespPoll poll = null;

        public RespHarvestStones harvestStones = null;

        public RespUpgradeTitan upgradeTitan = null;

        public RespReconcileAttacks reconcileAttacks = null;

        public RespFetchVillageLayout fetchVillageLayout = null;

        public RespClaimReward claimReward = null;

        public RespCreateAlliance createAlliance = null;

        public RespLeaveAlliance leaveAlliance = null;

        public RespGetAllianceMembers getAllianceMembers = null;

        public RespFindAlliance findAlliance = null;

        public RespChangeRole changeRole = null;

        public RespKickMember kickMember = null;

        public RespSyncAllianceMembership syncAllianceMembership = null;

        public RespContributeToAllianceProject contributeToAllianceProject = null;

        public RespGetAllianceProjects getAllianceProjects = null;

        public RespStartContest startContest = null;

        public RespNudgeContest nudgeContest = null;

        public RespGetWarProgress getWarProgress = null;

        public RespAttackContestNode attackContestNode = null;

        public RespChallengeToContest challengeToContest = null;

        public RespClaimChest claimChest = null;

        public RespLeaderboardDashboard leaderboardDashboard = null;

        public RespReplay replay = null;

        public RespLeaderboard leaderboard = null;

        public RespSetPersonalFlag setPersonalFlag = null;

        public RespSetAllianceFlag setAllianceFlag = null;

        public RespVisitPlayer visitPlayer = null;

        /// <summary>
        /// The reply type is spelled RespGetAlllianceContestHistory, which differs from the
        /// request's ReqGetAllianceContestHistory, so a search by one name will not find the other.
        /// </summary>
        public RespGetAlllianceContestHistory allianceContestHistory = null;

        public RespNameVillage respNameVillage = null;

        public RespPayToSkipContest payToSkipContest = null;

        public RespSelectAdvisor selectAdvisor = null;

        public RespOnlineStatus onlineStatus = null;

        public RespCompleteQuest completeQuest = null;

        public RespRegisterDevice registerDevice = null;

        public RespUpdateAllianceSettings updateAllianceSettings = null;

        public RespRequestMembership requestMembership = null;

        public RespClaimMembership claimMembership = null;

        public RespApproveMembership approveMembership = null;

        public RespBuyChest buyChest = null;

        public RespPayForBattle payForBattle = null;

        public RespCancelWaitingContest cancelWaitingContest = null;

        public RespChargeBuilding chargeBuilding = null;

        public RespSetAllianceName setAllianceName = null;

        public RespReconcileEliteStage reconcileEliteStage = null;

        public RespChangeBuilding changeBuilding = null;

        public RespUpgradeTroop upgradeTroop = null;

        public RespStartPurchase startPurchase = null;

        public RespConsumePurchase consumePurchase = null;

        public RespFreeTopup freeTopup = null;

        public RespFinishTroop finishTroop = null;

        public RespPayToSkipTroop payToSkipTroop = null;

        public RespStartCampaignBattle startCampaignBattle = null;

        public RespSaveCampaignBattle saveCampaignBattle = null;

        public RespSetInAppPurchaseTimelines setInAppPurchaseTimelines = null;

        public RespStashReward stashReward = null;

        public RespConsumeInventory consumeInventory = null;

        public RespPayToSkipProjectDonation payToSkipProjectDonation = null;

        public RespEnhanceTitan enhanceTitan = null;

        public RespUpdateRoosters updateRoosters = null;

        public RespReportOffence reportOffence = null;

        public RespGetAllianceRecommendations getAllianceRecommendations = null;

        public RespRecordOngoingBattleStart recordOngoingBattleStart = null;

        public RespRecordOngoingBattleInput recordOngoingBattleInput = null;

        public RespRequestTroopDonation requestTroopDonation = null;

        public RespDonateTroop donateTroop = null;

        public RespRedeemPromoCode redeemPromoCode = null;

        public RespUpdateAdviserTitan updateAdviserTitan = null;

        public RespUpdatePreviousBattleSetup updatePreviousBattleSetup = null;

        public RespUpdateDisabledNotifications updateDisabledNotifications = null;

        public RespUpdateSwitches updateSwitches = null;

        public RespUpdatePushNotificationTimes updatePushNotificationTimes = null;

        public RespUpdateRateGame updateRateGame = null;

        public RespStartKingdomLeague startKingdomLeague = null;

        public RespStartPersonalTournament startPersonalTournament = null;

        public RespStartEliteMode startEliteMode = null;

        public RespClaimLoginReward claimLoginReward = null;

        public RespStartDailyCampaignBattle startDailyCampaignBattle = null;

        public RespPayForCampaignBattle payForCampaignBattle = null;

        public RespPayForDailyCampaignBattle payForDailyCampaignBattle = null;

        public RespSaveDailyCampaignBattle saveDailyCampaignBattle = null;

        public RespStartGuardianMode startGuardianMode = null;

        public RespFindGuardianModePlayersToAttack findGuardianModePlayersToAttack = null;

        public RespPayForGuardianModeBattle payForGuardianModeBattle = null;

        public RespUpdateFriends updateFriends = null;

        public RespHarvestTavern harvestTavern = null;

        /// <summary>
        /// Exposes the extension store to protobuf-net; a new store is created only when
        /// createIfMissing is true and none exists.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
