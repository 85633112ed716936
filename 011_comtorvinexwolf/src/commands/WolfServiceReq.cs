/*
 * Wraps a request to the service in one envelope: an id, a ReqRepType, resource snapshots before
 * and after, updated stats and one nullable field for each kind of request. Every per-kind field
 * starts null and the arrays start empty, so the lists can be looped without null checks. Nothing
 * in this class ties type to the payload field that is filled, so keeping the two consistent is
 * the job of the code that builds and reads the envelope. Protobuf fields that are not mapped here
 * are kept in extensionObject.
 */
namespace com.torvinex.wolf.commands {
    public class WolfServiceReq : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Has no initializer, so it is 0 unless set; WolfServiceResp carries an int id field with
        /// the same name.
        /// </summary>
        public int id;
        /// <summary>
        /// Starts at UnknownReqRepType, so an envelope whose type is never assigned still holds an
        /// explicit value.
        /// </summary>
        public ReqRepType type = ReqRepType.UnknownReqRepType;

        /// <summary>
        /// preResources and postResources both default to empty arrays, so both can be iterated
        /// safely even when a request carries no resources.
        /// </summary>
        public com.torvinex.wolf.config.ResourceTO[] preResources = new com.torvinex.wolf.config.ResourceTO[0];

        public com.torvinex.wolf.config.ResourceTO[] postResources = new com.torvinex.wolf.config.ResourceTO[0];

        /// <summary>
        /// Empty by default; it holds the StatTO entries sent with the request.
        /// </summary>
        public com.torvinex.wolf.model.StatTO[] updatedStates = new com.torvinex.wolf.model.StatTO[0];

        /// <summary>
        /// From here on, each field holds the payload for one request kind and starts null. The
        /// class does not stop several of them from being non-null at once.
        /// </summary>
        public ReqGetCMS reqGetCMS = null;

        public ReqSync reqSync = null;

        public ReqFindPlayerToAttack findPlayerToAttack = null;

        public ReqEditVillage editVillage = null;

        public ReqSaveBattle reqSaveBattle = null;

        public ReqAttackMe attackMe = null;

        public ReqBuyBuilding buyBuilding = null;

        public ReqUpgradeBuilding upgradeBuilding = null;

        public ReqFinishBuilding finishBuilding = null;

        public ReqPayToSkipBuilding payToSkipBuilding = null;

        public ReqBuyResource buyResource = null;

        public ReqHarvestResource harvestResource = null;

        public ReqSendChat sendChat = null;

        public ReqGetChat getChat = null;

        public ReqPoll poll = null;

        public ReqHarvestStones harvestStones = null;

        public ReqUpgradeTitan upgradeTitan = null;

        public ReqReconcileAttacks reconcileAttacks = null;

        public ReqFetchVillageLayout fetchVillageLayout = null;

        public ReqClaimReward claimReward = null;

        public ReqCreateAlliance createAlliance = null;

        public ReqLeaveAlliance leaveAlliance = null;

        public ReqGetAllianceMembers getAllianceMembers = null;

        public ReqFindAlliance findAlliance = null;

        public ReqChangeRole changeRole = null;

        public ReqKickMember kickMember = null;

        public ReqSyncAllianceMembership syncAllianceMembership = null;

        public ReqContributeToAllianceProject contributeToAllianceProject = null;

        public ReqGetAllianceProjects getAllianceProjects = null;

        public ReqStartContest startContest = null;

        public ReqNudgeContest nudgeContest = null;

        public ReqGetWarProgress getWarProgress = null;

        public ReqAttackContestNode attackContestNode = null;

        public ReqChallengeToContest challengeToContest = null;

        public ReqClaimChest claimChest = null;

        public ReqLeaderboardDashboard leaderboardDashboard = null;

        public ReqReplay replay = null;

        public ReqLeaderboard leaderboard = null;

        public ReqSetPersonalFlag setPersonalFlag = null;

        public ReqSetAllianceFlag setAllianceFlag = null;

        public ReqVisitPlayer visitPlayer = null;

        /// <summary>
        /// The field name drops the Get that the type name ReqGetAllianceContestHistory has, so
        /// code that matches field names to types must use this name as written.
        /// </summary>
        public ReqGetAllianceContestHistory allianceContestHistory = null;

        /// <summary>
        /// This field keeps the req prefix, like reqGetCMS, reqSync and reqSaveBattle, while its
        /// neighbours do not; any code that maps names must use it exactly.
        /// </summary>
        public ReqNameVillage reqNameVillage = null;

        public ReqPayToSkipContest payToSkipContest = null;

        public ReqSelectAdvisor selectAdvisor = null;

        public ReqOnlineStatus onlineStatus = null;

        public ReqCompleteQuest completeQuest = null;

        public ReqRegisterDevice registerDevice = null;

        public ReqUpdateAllianceSettings updateAllianceSettings = null;

        public ReqRequestMembership requestMembership = null;

        public ReqClaimMembership claimMembership = null;

        public ReqApproveMembership approveMembership = null;

        public ReqBuyChest buyChest = null;

        public ReqPayForBattle payForBattle = null;

        public ReqCancelWaitingContest cancelWaitingContest = null;

        public ReqChargeBuilding chargeBuilding = null;

        public ReqSetAllianceName setAllianceName = null;

        public ReqReconcileEliteStage reconcileEliteStage = null;

        public ReqChangeBuilding changeBuilding = null;

        public ReqUpgradeTroop upgradeTroop = null;

        public ReqStartPurchase startPurchase = null;

        public ReqConsumePurchase consumePurchase = null;

        public ReqFreeTopup freeTopup = null;

        public ReqFinishTroop finishTroop = null;

        public ReqPayToSkipTroop payToSkipTroop = null;

        public ReqStartCampaignBattle startCampaignBattle = null;

        public ReqSaveCampaignBattle saveCampaignBattle = null;

        public ReqSetInAppPurchaseTimelines setInAppPurchaseTimelines = null;

        public ReqStashReward stashReward = null;

        public ReqConsumeInventory consumeInventory = null;

        public ReqPayToSkipProjectDonation payToSkipProjectDonation = null;

        public ReqEnhanceTitan enhanceTitan = null;

        public ReqUpdateRoosters updateRoosters = null;

        public ReqReportOffence reportOffence = null;

        public ReqGetAllianceRecommendations getAllianceRecommendations = null;

        public ReqRecordOngoingBattleStart recordOngoingBattleStart = null;

        public ReqRecordOngoingBattleInput recordOngoingBattleInput = null;

        public ReqRequestTroopDonation requestTroopDonation = null;

        public ReqDonateTroop donateTroop = null;

        public ReqRedeemPromoCode redeemPromoCode = null;

        public ReqUpdateAdviserTitan updateAdviserTitan = null;

        public ReqUpdatePreviousBattleSetup updatePreviousBattleSetup = null;

        public ReqUpdateDisabledNotifications updateDisabledNotifications = null;

        public ReqUpdateSwitches updateSwitches = null;

        public ReqUpdatePushNotificationTimes updatePushNotificationTimes = null;

        public ReqUpdateRateGame updateRateGame = null;

        public ReqStartKingdomLeague startKingdomLeague = null;

        public ReqStartPersonalTournament startPersonalTournament = null;

        public ReqStartEliteMode startEliteMode = null;

        public ReqClaimLoginReward claimLoginReward = null;

        public ReqStartDailyCampaignBattle startDailyCampaignBattle = null;

        public ReqPayForCampaignBattle payForCampaignBattle = null;

        public ReqPayForDailyCampaignBattle payForDailyCampaignBattle = null;

        public ReqSaveDailyCampaignBattle saveDailyCampaignBattle = null;

        public ReqStartGuardianMode startGuardianMode = null;

        public ReqFindGuardianModePlayersToAttack findGuardianModePlayersToAttack = null;

        public ReqPayForGuardianModeBattle payForGuardianModeBattle = null;

        public ReqUpdateFriends updateFriends = null;

        public ReqHarvestTavern harvestTavern = null;

        /// <summary>
        /// Lets protobuf-net keep fields it does not map onto this class; the helper creates the
        /// extension store only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
