/*
 * Converts one batch request to and from the keyed binary form used by ProtoItem, with one public
 * field per key. ReadKey is handed a single key and its value at a time and stores it in the
 * matching field, dropping keys it has no case for. Write goes through the same keys in ascending
 * order and emits every field that is set. The two methods share nothing but these fields, so a
 * field survives a round trip only if ReadKey and Write use the same key number for it. A new
 * object writes id, type and the three header arrays, which start empty, and no payload until a
 * caller assigns one.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
    /// <summary>
    /// One request of a batch (BatchReq key 20). Keys 1 to 5 carry the header: id pairs the request
    /// with its response, type names the action, and the resources before and after the client
    /// applied it. Every key from 50 up carries one per-action payload, under the same key as the
    /// matching payload of WolfServiceResp. Normally one payload is set.
    /// </summary>
    public class WolfServiceReq : ProtoItem
    {
        /// <summary>
        /// Key 1, read with ReadInt. Write always emits it, even when it is 0, so an id the caller
        /// never set goes out as 0 instead of being left out.
        /// </summary>
        public int id;

        /// <summary>
        /// Key 2, sent as an unsigned number. ReadKey casts the uint it reads to ReqRepType and
        /// Write casts it back. A C# enum cast does no range check, so a number with no named
        /// member is read in and written back unchanged.
        /// </summary>
        public ReqRepType type;

        /// <summary>
        /// Key 3. It starts as an empty array, not null, so code can loop over it after a message
        /// that had no key 3 without a null check. ReadKey replaces the whole array with the one it
        /// reads and does not append.
        /// </summary>
        public com.torvinex.wolf.config.Resource[] preResources = new com.torvinex.wolf.config.Resource[] { };

        /// <summary>
        /// Key 4. Same rules as preResources: empty by default, replaced as a whole when the key is
        /// read, and passed to Write whenever it is not null.
        /// </summary>
        public com.torvinex.wolf.config.Resource[] postResources = new com.torvinex.wolf.config.Resource[] { };

        /// <summary>
        /// Key 5, the last header key. It holds StatTO items from the model namespace, not Resource
        /// items, and otherwise follows the same rules as the two Resource arrays.
        /// </summary>
        public com.torvinex.wolf.model.StatTO[] updatedStates = new com.torvinex.wolf.model.StatTO[] { };

        /// <summary>
        /// Key 50, the only payload key below 100. Keys 51 to 99 have no case in ReadKey and are
        /// skipped. DefaultValue(null) is System.ComponentModel metadata and sets nothing; the
        /// field is null because reference fields start as null.
        /// </summary>
        [DefaultValue(null)]
        public ReqGetCMS reqGetCMS;

        /// <summary>
        /// Key 100 starts the payload keys that run upward from 100. Like reqGetCMS, reqSaveBattle
        /// and reqNameVillage, this field keeps the req prefix of its type and most others do not,
        /// so match fields between ReadKey and Write by key number, not by name.
        /// </summary>
        [DefaultValue(null)]
        public ReqSync reqSync;

        /// <summary>
        /// Key 101. Like every payload, it stays null until ReadKey meets its key or a caller
        /// assigns it, and Write leaves it out while it is null.
        /// </summary>
        [DefaultValue(null)]
        public ReqFindPlayerToAttack findPlayerToAttack;

        /// <summary>
        /// Key 102. Nothing stops a second payload from being set at the same time: Write emits
        /// every payload that is not null. A reused request object therefore needs any earlier
        /// payload cleared before it is sent again.
        /// </summary>
        [DefaultValue(null)]
        public ReqEditVillage editVillage;

        /// <summary>
        /// Key 103. This is one of the few fields whose name keeps the req prefix of its type.
        /// </summary>
        [DefaultValue(null)]
        public ReqSaveBattle reqSaveBattle;

        [DefaultValue(null)]
        public ReqAttackMe attackMe;

        /// <summary>
        /// Key 105; keys 105 to 107 are consecutive.
        /// </summary>
        [DefaultValue(null)]
        public ReqBuyBuilding buyBuilding;

        [DefaultValue(null)]
        public ReqUpgradeBuilding upgradeBuilding;

        /// <summary>
        /// Key 107 is the last key before a gap. Keys 108 and 109 have no field, so ReadKey sends
        /// them to its default branch.
        /// </summary>
        [DefaultValue(null)]
        public ReqFinishBuilding finishBuilding;

        /// <summary>
        /// Key 110, the first key after the 108 to 109 gap.
        /// </summary>
        [DefaultValue(null)]
        public ReqPayToSkipBuilding payToSkipBuilding;

        [DefaultValue(null)]
        public ReqBuyResource buyResource;

        [DefaultValue(null)]
        public ReqHarvestResource harvestResource;

        [DefaultValue(null)]
        public ReqSendChat sendChat;

        /// <summary>
        /// Key 114.
        /// </summary>
        [DefaultValue(null)]
        public ReqGetChat getChat;

        /// <summary>
        /// Key 115 is the last key before another gap. Keys 116 and 117 are not read.
        /// </summary>
        [DefaultValue(null)]
        public ReqPoll poll;

        /// <summary>
        /// Key 118, the first key after the 116 to 117 gap.
        /// </summary>
        [DefaultValue(null)]
        public ReqHarvestStones harvestStones;

        [DefaultValue(null)]
        public ReqUpgradeTitan upgradeTitan;

        [DefaultValue(null)]
        public ReqReconcileAttacks reconcileAttacks;

        [DefaultValue(null)]
        public ReqFetchVillageLayout fetchVillageLayout;

        /// <summary>
        /// Key 122.
        /// </summary>
        [DefaultValue(null)]
        public ReqClaimReward claimReward;

        /// <summary>
        /// Key 123. Key 124 has no field, so the next payload, leaveAlliance, uses 125.
        /// </summary>
        [DefaultValue(null)]
        public ReqCreateAlliance createAlliance;

        /// <summary>
        /// Key 125, after the unused key 124.
        /// </summary>
        [DefaultValue(null)]
        public ReqLeaveAlliance leaveAlliance;

        [DefaultValue(null)]
        public ReqGetAllianceMembers getAllianceMembers;

        /// <summary>
        /// Key 127. Key 128 is unused, so changeRole comes next at 129.
        /// </summary>
        [DefaultValue(null)]
        public ReqFindAlliance findAlliance;

        /// <summary>
        /// Key 129, after the unused key 128.
        /// </summary>
        [DefaultValue(null)]
        public ReqChangeRole changeRole;

        [DefaultValue(null)]
        public ReqKickMember kickMember;

        [DefaultValue(null)]
        public ReqSyncAllianceMembership syncAllianceMembership;

        [DefaultValue(null)]
        public ReqContributeToAllianceProject contributeToAllianceProject;

        [DefaultValue(null)]
        public ReqGetAllianceProjects getAllianceProjects;

        [DefaultValue(null)]
        public ReqStartContest startContest;

        [DefaultValue(null)]
        public ReqNudgeContest nudgeContest;

        [DefaultValue(null)]
        public ReqGetWarProgress getWarProgress;

        /// <summary>
        /// Key 137. Key 138 is unused and the next payload is at 139.
        /// </summary>
        [DefaultValue(null)]
        public ReqAttackContestNode attackContestNode;

        /// <summary>
        /// Key 139, after the unused key 138. From here every key up to 243 has a payload, with no
        /// gaps.
        /// </summary>
        [DefaultValue(null)]
        public ReqChallengeToContest challengeToContest;

        [DefaultValue(null)]
        public ReqClaimChest claimChest;

        [DefaultValue(null)]
        public ReqLeaderboardDashboard leaderboardDashboard;

        /// <summary>
        /// Key 142. The field name drops the Req prefix of its type.
        /// </summary>
        [DefaultValue(null)]
        public ReqReplay replay;

        [DefaultValue(null)]
        public ReqLeaderboard leaderboard;

        [DefaultValue(null)]
        public ReqSetPersonalFlag setPersonalFlag;

        [DefaultValue(null)]
        public ReqSetAllianceFlag setAllianceFlag;

        [DefaultValue(null)]
        public ReqVisitPlayer visitPlayer;

        /// <summary>
        /// Key 147. The field name leaves out the Get in its type name
        /// ReqGetAllianceContestHistory, so a search for the type name will not find it by name.
        /// </summary>
        [DefaultValue(null)]
        public ReqGetAllianceContestHistory allianceContestHistory;

        /// <summary>
        /// Key 148, another field that keeps the req prefix of its type.
        /// </summary>
        [DefaultValue(null)]
        public ReqNameVillage reqNameVillage;

        [DefaultValue(null)]
        public ReqPayToSkipContest payToSkipContest;

        [DefaultValue(null)]
        public ReqSelectAdvisor selectAdvisor;

        [DefaultValue(null)]
        public ReqOnlineStatus onlineStatus;

        [DefaultValue(null)]
        public ReqCompleteQuest completeQuest;

        /// <summary>
        /// Key 153.
        /// </summary>
        [DefaultValue(null)]
        public ReqRegisterDevice registerDevice;

        [DefaultValue(null)]
        public ReqUpdateAllianceSettings updateAllianceSettings;

        [DefaultValue(null)]
        public ReqRequestMembership requestMembership;

        [DefaultValue(null)]
        public ReqClaimMembership claimMembership;

        [DefaultValue(null)]
        public ReqApproveMembership approveMembership;

        [DefaultValue(null)]
        public ReqBuyChest buyChest;

        [DefaultValue(null)]
        public ReqPayForBattle payForBattle;

        [DefaultValue(null)]
        public ReqCancelWaitingContest cancelWaitingContest;

        [DefaultValue(null)]
        public ReqChargeBuilding chargeBuilding;

        [DefaultValue(null)]
        public ReqSetAllianceName setAllianceName;

        [DefaultValue(null)]
        public ReqReconcileEliteStage reconcileEliteStage;

        [DefaultValue(null)]
        public ReqChangeBuilding changeBuilding;

        [DefaultValue(null)]
        public ReqUpgradeTroop upgradeTroop;

        /// <summary>
        /// Key 166. Its Write block follows ReadKey's case 166 directly, as every payload's does.
        /// </summary>
        [DefaultValue(null)]
        public ReqStartPurchase startPurchase;

        /// <summary>
        /// Key 167.
        /// </summary>
        [DefaultValue(null)]
        public ReqConsumePurchase consumePurchase;

        [DefaultValue(null)]
        public ReqFreeTopup freeTopup;

        [DefaultValue(null)]
        public ReqFinishTroop finishTroop;

        [DefaultValue(null)]
        public ReqPayToSkipTroop payToSkipTroop;

        [DefaultValue(null)]
        public ReqStartCampaignBattle startCampaignBattle;

        [DefaultValue(null)]
        public ReqSaveCampaignBattle saveCampaignBattle;

        /// <summary>
        /// Key 173.
        /// </summary>
        [DefaultValue(null)]
        public ReqSetInAppPurchaseTimelines setInAppPurchaseTimelines;

        [DefaultValue(null)]
        public ReqStashReward stashReward;

        [DefaultValue(null)]
        public ReqConsumeInventory consumeInventory;

        [DefaultValue(null)]
        public ReqPayToSkipProjectDonation payToSkipProjectDonation;

        [DefaultValue(null)]
        public ReqEnhanceTitan enhanceTitan;

        /// <summary>
        /// Key 178.
        /// </summary>
        [DefaultValue(null)]
        public ReqUpdateRoosters updateRoosters;

        [DefaultValue(null)]
        public ReqReportOffence reportOffence;

        [DefaultValue(null)]
        public ReqGetAllianceRecommendations getAllianceRecommendations;

        [DefaultValue(null)]
        public ReqRecordOngoingBattleStart recordOngoingBattleStart;

        [DefaultValue(null)]
        public ReqRecordOngoingBattleInput recordOngoingBattleInput;

        /// <summary>
        /// Key 183.
        /// </summary>
        [DefaultValue(null)]
        public ReqRequestTroopDonation requestTroopDonation;

        /// <summary>
        /// Key 184.
        /// </summary>
        [DefaultValue(null)]
        public ReqDonateTroop donateTroop;

        [DefaultValue(null)]
        public ReqRedeemPromoCode redeemPromoCode;

        [DefaultValue(null)]
        public ReqUpdateAdviserTitan updateAdviserTitan;

        [DefaultValue(null)]
        public ReqUpdatePreviousBattleSetup updatePreviousBattleSetup;

        [DefaultValue(null)]
        public ReqUpdateDisabledNotifications updateDisabledNotifications;

        [DefaultValue(null)]
        public ReqUpdateSwitches updateSwitches;

        [DefaultValue(null)]
        public ReqUpdatePushNotificationTimes updatePushNotificationTimes;

        [DefaultValue(null)]
        public ReqUpdateRateGame updateRateGame;

        /// <summary>
        /// Key 192.
        /// </summary>
        [DefaultValue(null)]
        public ReqStartKingdomLeague startKingdomLeague;

        [DefaultValue(null)]
        public ReqStartPersonalTournament startPersonalTournament;

        [DefaultValue(null)]
        public ReqStartEliteMode startEliteMode;

        [DefaultValue(null)]
        public ReqClaimLoginReward claimLoginReward;

        [DefaultValue(null)]
        public ReqStartDailyCampaignBattle startDailyCampaignBattle;

        [DefaultValue(null)]
        public ReqPayForCampaignBattle payForCampaignBattle;

        [DefaultValue(null)]
        public ReqPayForDailyCampaignBattle payForDailyCampaignBattle;

        /// <summary>
        /// Key 199.
        /// </summary>
        [DefaultValue(null)]
        public ReqSaveDailyCampaignBattle saveDailyCampaignBattle;

        /// <summary>
        /// Key 200.
        /// </summary>
        [DefaultValue(null)]
        public ReqStartGuardianMode startGuardianMode;

        [DefaultValue(null)]
        public ReqFindGuardianModePlayersToAttack findGuardianModePlayersToAttack;

        [DefaultValue(null)]
        public ReqPayForGuardianModeBattle payForGuardianModeBattle;

        [DefaultValue(null)]
        public ReqUpdateFriends updateFriends;

        [DefaultValue(null)]
        public ReqHarvestTavern harvestTavern;

        /// <summary>
        /// Key 205. The type is ReqLeaderboardEventRewardData but the field is named
        /// leaderboardEventRewards, so search by the key number to find its ReadKey case and Write
        /// block.
        /// </summary>
        [DefaultValue(null)]
        public ReqLeaderboardEventRewardData leaderboardEventRewards;

        [DefaultValue(null)]
        public ReqLeaderboardItemDetail leaderboardItemDetail;

        [DefaultValue(null)]
        public ReqWatchAccessoryToken watchAccessoryToken;

        [DefaultValue(null)]
        public ReqVideoWatched videoWatched;

        [DefaultValue(null)]
        public ReqLatencyReport latencyReport;

        /// <summary>
        /// Key 210. The field name leaves out the Get of its type, ReqGetPossibleRewards.
        /// </summary>
        [DefaultValue(null)]
        public ReqGetPossibleRewards possibleRewards;

        [DefaultValue(null)]
        public ReqClaimTitanTrial claimTitanTrial;

        [DefaultValue(null)]
        public ReqSellBuilding sellBuilding;

        [DefaultValue(null)]
        public ReqEvolveTitan evolveTitan;

        [DefaultValue(null)]
        public ReqSetBuildingMithril setBuildingMithril;

        [DefaultValue(null)]
        public ReqClearBuildingMithril clearBuildingMithril;

        [DefaultValue(null)]
        public ReqStartRelicDonations startRelicDonations;

        [DefaultValue(null)]
        public ReqGetAllRelicWarsState getAllRelicWarsState;

        [DefaultValue(null)]
        public ReqGetRelicWarState getRelicWarState;

        /// <summary>
        /// Key 219.
        /// </summary>
        [DefaultValue(null)]
        public ReqFindPlayer findPlayer;

        [DefaultValue(null)]
        public ReqStartCrafting startCrafting;

        [DefaultValue(null)]
        public ReqCompleteCrafting completeCrafting;

        [DefaultValue(null)]
        public ReqPayToSkipCrafting payToSkipCrafting;

        [DefaultValue(null)]
        public ReqSpecialConsumePurchase specialConsumePurchase;

        [DefaultValue(null)]
        public ReqActivateInventoryItem activateInventoryItem;

        [DefaultValue(null)]
        public ReqExpireInventoryItem expireInventoryItem;

        [DefaultValue(null)]
        public ReqUpdateChatSettings updateChatSettings;

        [DefaultValue(null)]
        public ReqSendRecruitmentMessage sendRecruitmentMessage;

        [DefaultValue(null)]
        public ReqReplyToRecruitmentMessage replyToRecruitmentMessage;

        [DefaultValue(null)]
        public ReqFindSurvivalModePlayerToAttack findSurvivalModePlayerToAttack;

        /// <summary>
        /// Key 230. The field name leaves out the Record of its type, ReqRecordBattleRestart.
        /// </summary>
        [DefaultValue(null)]
        public ReqRecordBattleRestart battleRestart;

        [DefaultValue(null)]
        public ReqResetStreak resetStreak;

        [DefaultValue(null)]
        public ReqStartTitanPrestige startTitanPrestige;

        [DefaultValue(null)]
        public ReqFinishTitanPrestige finishTitanPrestige;

        [DefaultValue(null)]
        public ReqPayToSkipTitanPrestige payToSkipTitanPrestige;

        [DefaultValue(null)]
        public ReqResetTitanPrestige resetTitanPrestige;

        [DefaultValue(null)]
        public ReqSelectDuplicateTitanReward selectDuplicateTitanReward;

        [DefaultValue(null)]
        public ReqSellInventoryItem sellInventoryItem;

        [DefaultValue(null)]
        public ReqConsumeSubscriptionReward consumeSubscriptionReward;

        /// <summary>
        /// Key 239; keys 239 to 241 are consecutive.
        /// </summary>
        [DefaultValue(null)]
        public ReqTitanGearEquip titanGearEquip;

        [DefaultValue(null)]
        public ReqTitanGearUnEquip titanGearUnEquip;

        [DefaultValue(null)]
        public ReqTitanGearSell titanGearSell;

        [DefaultValue(null)]
        public ReqTimeLockedChestBuy timeLockedChestBuy;

        /// <summary>
        /// Key 243, the highest key handled. Any key above it reaches ReadKey's default branch and
        /// is dropped.
        /// </summary>
        [DefaultValue(null)]
        public ReqFetchRewards fetchRewards;

        /// <summary>
        /// Does no work of its own, so every field keeps its initial value: id is 0, type is the
        /// enum's zero value, the three arrays are empty and every payload is null.
        /// </summary>
        public WolfServiceReq()
        {
        }

        /// <summary>
        /// Handles one key per call. Keys 1 and 2 read scalars, keys 3 to 5 read whole arrays
        /// through ReadObjects, and each payload key reads one object through ReadObject, asking
        /// for the field's own type. Every branch assigns to its field, so if a key appears twice
        /// the later value replaces the earlier one.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            // Each key is handled on its own, so keys can arrive in any order and still land in
            // the right field. The cases are listed in ascending order, the same order Write uses,
            // which makes a missing key easy to spot.
            switch (_key)
            {
                // A plain signed int, the same type Write passes for key 1.
                case 1:
                    id = _input.ReadInt();
                    break;
                // The value is read as unsigned and then cast. Reading it with ReadInt instead
                // would not match the uint that Write sends for key 2.
                case 2:
                    type = (ReqRepType)_input.ReadUint();
                    break;
                // ReadObjects is given the element type. The explicit array cast throws
                // InvalidCastException if what it returns is not a Resource[].
                case 3:
                    preResources = (com.torvinex.wolf.config.Resource[]) (_input.ReadObjects(typeof (com.torvinex.wolf.config.Resource)));
                    break;
                // Same handling as key 3, stored in postResources.
                case 4:
                    postResources = (com.torvinex.wolf.config.Resource[]) (_input.ReadObjects(typeof (com.torvinex.wolf.config.Resource)));
                    break;
                // Uses StatTO as the element type, unlike keys 3 and 4.
                case 5:
                    updatedStates = (com.torvinex.wolf.model.StatTO[]) (_input.ReadObjects(typeof (com.torvinex.wolf.model.StatTO)));
                    break;
                // Key 50 is the only payload case below 100.
                case 50:
                    reqGetCMS = (ReqGetCMS) (_input.ReadObject(typeof (ReqGetCMS)));
                    break;
                // The payload cases resume at 100 after the unused range 51 to 99.
                case 100:
                    reqSync = (ReqSync) (_input.ReadObject(typeof (ReqSync)));
                    break;
                case 101:
                    findPlayerToAttack = (ReqFindPlayerToAttack) (_input.ReadObject(typeof (ReqFindPlayerToAttack)));
                    break;
                case 102:
                    editVillage = (ReqEditVillage) (_input.ReadObject(typeof (ReqEditVillage)));
                    break;
                case 103:
                    reqSaveBattle = (ReqSaveBattle) (_input.ReadObject(typeof (ReqSaveBattle)));
                    break;
                // Each payload case has the same shape: ReadObject with the field's type, then a
                // cast. The cast throws if ReadObject returns some other type.
                case 104:
                    attackMe = (ReqAttackMe) (_input.ReadObject(typeof (ReqAttackMe)));
                    break;
                case 105:
                    buyBuilding = (ReqBuyBuilding) (_input.ReadObject(typeof (ReqBuyBuilding)));
                    break;
                case 106:
                    upgradeBuilding = (ReqUpgradeBuilding) (_input.ReadObject(typeof (ReqUpgradeBuilding)));
                    break;
                // Key 107, followed by the gap at 108 and 109.
                case 107:
                    finishBuilding = (ReqFinishBuilding) (_input.ReadObject(typeof (ReqFinishBuilding)));
                    break;
                // First case after the unused keys 108 and 109.
                case 110:
                    payToSkipBuilding = (ReqPayToSkipBuilding) (_input.ReadObject(typeof (ReqPayToSkipBuilding)));
                    break;
                case 111:
                    buyResource = (ReqBuyResource) (_input.ReadObject(typeof (ReqBuyResource)));
                    break;
                case 112:
                    harvestResource = (ReqHarvestResource) (_input.ReadObject(typeof (ReqHarvestResource)));
                    break;
                case 113:
                    sendChat = (ReqSendChat) (_input.ReadObject(typeof (ReqSendChat)));
                    break;
                case 114:
                    getChat = (ReqGetChat) (_input.ReadObject(typeof (ReqGetChat)));
                    break;
                // Key 115, followed by the gap at 116 and 117.
                case 115:
                    poll = (ReqPoll) (_input.ReadObject(typeof (ReqPoll)));
                    break;
                // First case after the unused keys 116 and 117.
                case 118:
                    harvestStones = (ReqHarvestStones) (_input.ReadObject(typeof (ReqHarvestStones)));
                    break;
                case 119:
                    upgradeTitan = (ReqUpgradeTitan) (_input.ReadObject(typeof (ReqUpgradeTitan)));
                    break;
                case 120:
                    reconcileAttacks = (ReqReconcileAttacks) (_input.ReadObject(typeof (ReqReconcileAttacks)));
                    break;
                case 121:
                    fetchVillageLayout = (ReqFetchVillageLayout) (_input.ReadObject(typeof (ReqFetchVillageLayout)));
                    break;
                case 122:
                    claimReward = (ReqClaimReward) (_input.ReadObject(typeof (ReqClaimReward)));
                    break;
                // Key 123. Key 124 has no case.
                case 123:
                    createAlliance = (ReqCreateAlliance) (_input.ReadObject(typeof (ReqCreateAlliance)));
                    break;
                // First case after the unused key 124.
                case 125:
                    leaveAlliance = (ReqLeaveAlliance) (_input.ReadObject(typeof (ReqLeaveAlliance)));
                    break;
                case 126:
                    getAllianceMembers = (ReqGetAllianceMembers) (_input.ReadObject(typeof (ReqGetAllianceMembers)));
                    break;
                // Key 127. Key 128 has no case.
                case 127:
                    findAlliance = (ReqFindAlliance) (_input.ReadObject(typeof (ReqFindAlliance)));
                    break;
                // First case after the unused key 128.
                case 129:
                    changeRole = (ReqChangeRole) (_input.ReadObject(typeof (ReqChangeRole)));
                    break;
                case 130:
                    kickMember = (ReqKickMember) (_input.ReadObject(typeof (ReqKickMember)));
                    break;
                case 131:
                    syncAllianceMembership = (ReqSyncAllianceMembership) (_input.ReadObject(typeof (ReqSyncAllianceMembership)));
                    break;
                case 132:
                    contributeToAllianceProject = (ReqContributeToAllianceProject) (_input.ReadObject(typeof (ReqContributeToAllianceProject)));
                    break;
                case 133:
                    getAllianceProjects = (ReqGetAllianceProjects) (_input.ReadObject(typeof (ReqGetAllianceProjects)));
                    break;
                case 134:
                    startContest = (ReqStartContest) (_input.ReadObject(typeof (ReqStartContest)));
                    break;
                case 135:
                    nudgeContest = (ReqNudgeContest) (_input.ReadObject(typeof (ReqNudgeContest)));
                    break;
                case 136:
                    getWarProgress = (ReqGetWarProgress) (_input.ReadObject(typeof (ReqGetWarProgress)));
                    break;
                // Key 137. Key 138 has no case.
                case 137:
                    attackContestNode = (ReqAttackContestNode) (_input.ReadObject(typeof (ReqAttackContestNode)));
                    break;
                // First case after the unused key 138. From here the cases run without gaps to
                // 243.
                case 139:
                    challengeToContest = (ReqChallengeToContest) (_input.ReadObject(typeof (ReqChallengeToContest)));
                    break;
                case 140:
                    claimChest = (ReqClaimChest) (_input.ReadObject(typeof (ReqClaimChest)));
                    break;
                case 141:
                    leaderboardDashboard = (ReqLeaderboardDashboard) (_input.ReadObject(typeof (ReqLeaderboardDashboard)));
                    break;
                case 142:
                    replay = (ReqReplay) (_input.ReadObject(typeof (ReqReplay)));
                    break;
                case 143:
                    leaderboard = (ReqLeaderboard) (_input.ReadObject(typeof (ReqLeaderboard)));
                    break;
                case 144:
                    setPersonalFlag = (ReqSetPersonalFlag) (_input.ReadObject(typeof (ReqSetPersonalFlag)));
                    break;
                case 145:
                    setAllianceFlag = (ReqSetAllianceFlag) (_input.ReadObject(typeof (ReqSetAllianceFlag)));
                    break;
                case 146:
                    visitPlayer = (ReqVisitPlayer) (_input.ReadObject(typeof (ReqVisitPlayer)));
                    break;
                // Key 147 goes into allianceContestHistory, whose name differs from its type
                // ReqGetAllianceContestHistory.
                case 147:
                    allianceContestHistory = (ReqGetAllianceContestHistory) (_input.ReadObject(typeof (ReqGetAllianceContestHistory)));
                    break;
                case 148:
                    reqNameVillage = (ReqNameVillage) (_input.ReadObject(typeof (ReqNameVillage)));
                    break;
                case 149:
                    payToSkipContest = (ReqPayToSkipContest) (_input.ReadObject(typeof (ReqPayToSkipContest)));
                    break;
                case 150:
                    selectAdvisor = (ReqSelectAdvisor) (_input.ReadObject(typeof (ReqSelectAdvisor)));
                    break;
                case 151:
                    onlineStatus = (ReqOnlineStatus) (_input.ReadObject(typeof (ReqOnlineStatus)));
                    break;
                case 152:
                    completeQuest = (ReqCompleteQuest) (_input.ReadObject(typeof (ReqCompleteQuest)));
                    break;
                case 153:
                    registerDevice = (ReqRegisterDevice) (_input.ReadObject(typeof (ReqRegisterDevice)));
                    break;
                case 154:
                    updateAllianceSettings = (ReqUpdateAllianceSettings) (_input.ReadObject(typeof (ReqUpdateAllianceSettings)));
                    break;
                case 155:
                    requestMembership = (ReqRequestMembership) (_input.ReadObject(typeof (ReqRequestMembership)));
                    break;
                case 156:
                    claimMembership = (ReqClaimMembership) (_input.ReadObject(typeof (ReqClaimMembership)));
                    break;
                case 157:
                    approveMembership = (ReqApproveMembership) (_input.ReadObject(typeof (ReqApproveMembership)));
                    break;
                case 158:
                    buyChest = (ReqBuyChest) (_input.ReadObject(typeof (ReqBuyChest)));
                    break;
                case 159:
                    payForBattle = (ReqPayForBattle) (_input.ReadObject(typeof (ReqPayForBattle)));
                    break;
                case 160:
                    cancelWaitingContest = (ReqCancelWaitingContest) (_input.ReadObject(typeof (ReqCancelWaitingContest)));
                    break;
                case 161:
                    chargeBuilding = (ReqChargeBuilding) (_input.ReadObject(typeof (ReqChargeBuilding)));
                    break;
                case 162:
                    setAllianceName = (ReqSetAllianceName) (_input.ReadObject(typeof (ReqSetAllianceName)));
                    break;
                case 163:
                    reconcileEliteStage = (ReqReconcileEliteStage) (_input.ReadObject(typeof (ReqReconcileEliteStage)));
                    break;
                case 164:
                    changeBuilding = (ReqChangeBuilding) (_input.ReadObject(typeof (ReqChangeBuilding)));
                    break;
                case 165:
                    upgradeTroop = (ReqUpgradeTroop) (_input.ReadObject(typeof (ReqUpgradeTroop)));
                    break;
                // Keys 166 and 167 are two neighbouring cases. Each fills its own field, so a
                // message that carries both keeps both payloads.
                case 166:
                    startPurchase = (ReqStartPurchase) (_input.ReadObject(typeof (ReqStartPurchase)));
                    break;
                case 167:
                    consumePurchase = (ReqConsumePurchase) (_input.ReadObject(typeof (ReqConsumePurchase)));
                    break;
                case 168:
                    freeTopup = (ReqFreeTopup) (_input.ReadObject(typeof (ReqFreeTopup)));
                    break;
                case 169:
                    finishTroop = (ReqFinishTroop) (_input.ReadObject(typeof (ReqFinishTroop)));
                    break;
                case 170:
                    payToSkipTroop = (ReqPayToSkipTroop) (_input.ReadObject(typeof (ReqPayToSkipTroop)));
                    break;
                case 171:
                    startCampaignBattle = (ReqStartCampaignBattle) (_input.ReadObject(typeof (ReqStartCampaignBattle)));
                    break;
                case 172:
                    saveCampaignBattle = (ReqSaveCampaignBattle) (_input.ReadObject(typeof (ReqSaveCampaignBattle)));
                    break;
                case 173:
                    setInAppPurchaseTimelines = (ReqSetInAppPurchaseTimelines) (_input.ReadObject(typeof (ReqSetInAppPurchaseTimelines)));
                    break;
                case 174:
                    stashReward = (ReqStashReward) (_input.ReadObject(typeof (ReqStashReward)));
                    break;
                case 175:
                    consumeInventory = (ReqConsumeInventory) (_input.ReadObject(typeof (ReqConsumeInventory)));
                    break;
                case 176:
                    payToSkipProjectDonation = (ReqPayToSkipProjectDonation) (_input.ReadObject(typeof (ReqPayToSkipProjectDonation)));
                    break;
                case 177:
                    enhanceTitan = (ReqEnhanceTitan) (_input.ReadObject(typeof (ReqEnhanceTitan)));
                    break;
                case 178:
                    updateRoosters = (ReqUpdateRoosters) (_input.ReadObject(typeof (ReqUpdateRoosters)));
                    break;
                case 179:
                    reportOffence = (ReqReportOffence) (_input.ReadObject(typeof (ReqReportOffence)));
                    break;
                case 180:
                    getAllianceRecommendations = (ReqGetAllianceRecommendations) (_input.ReadObject(typeof (ReqGetAllianceRecommendations)));
                    break;
                case 181:
                    recordOngoingBattleStart = (ReqRecordOngoingBattleStart) (_input.ReadObject(typeof (ReqRecordOngoingBattleStart)));
                    break;
                case 182:
                    recordOngoingBattleInput = (ReqRecordOngoingBattleInput) (_input.ReadObject(typeof (ReqRecordOngoingBattleInput)));
                    break;
                case 183:
                    requestTroopDonation = (ReqRequestTroopDonation) (_input.ReadObject(typeof (ReqRequestTroopDonation)));
                    break;
                case 184:
                    donateTroop = (ReqDonateTroop) (_input.ReadObject(typeof (ReqDonateTroop)));
                    break;
                case 185:
                    redeemPromoCode = (ReqRedeemPromoCode) (_input.ReadObject(typeof (ReqRedeemPromoCode)));
                    break;
                case 186:
                    updateAdviserTitan = (ReqUpdateAdviserTitan) (_input.ReadObject(typeof (ReqUpdateAdviserTitan)));
                    break;
                case 187:
                    updatePreviousBattleSetup = (ReqUpdatePreviousBattleSetup) (_input.ReadObject(typeof (ReqUpdatePreviousBattleSetup)));
                    break;
                case 188:
                    updateDisabledNotifications = (ReqUpdateDisabledNotifications) (_input.ReadObject(typeof (ReqUpdateDisabledNotifications)));
                    break;
                case 189:
                    updateSwitches = (ReqUpdateSwitches) (_input.ReadObject(typeof (ReqUpdateSwitches)));
                    break;
                case 190:
                    updatePushNotificationTimes = (ReqUpdatePushNotificationTimes) (_input.ReadObject(typeof (ReqUpdatePushNotificationTimes)));
                    break;
                case 191:
                    updateRateGame = (ReqUpdateRateGame) (_input.ReadObject(typeof (ReqUpdateRateGame)));
                    break;
                case 192:
                    startKingdomLeague = (ReqStartKingdomLeague) (_input.ReadObject(typeof (ReqStartKingdomLeague)));
                    break;
                case 193:
                    startPersonalTournament = (ReqStartPersonalTournament) (_input.ReadObject(typeof (ReqStartPersonalTournament)));
                    break;
                case 194:
                    startEliteMode = (ReqStartEliteMode) (_input.ReadObject(typeof (ReqStartEliteMode)));
                    break;
                case 195:
                    claimLoginReward = (ReqClaimLoginReward) (_input.ReadObject(typeof (ReqClaimLoginReward)));
                    break;
                case 196:
                    startDailyCampaignBattle = (ReqStartDailyCampaignBattle) (_input.ReadObject(typeof (ReqStartDailyCampaignBattle)));
                    break;
                case 197:
                    payForCampaignBattle = (ReqPayForCampaignBattle) (_input.ReadObject(typeof (ReqPayForCampaignBattle)));
                    break;
                case 198:
                    payForDailyCampaignBattle = (ReqPayForDailyCampaignBattle) (_input.ReadObject(typeof (ReqPayForDailyCampaignBattle)));
                    break;
                case 199:
                    saveDailyCampaignBattle = (ReqSaveDailyCampaignBattle) (_input.ReadObject(typeof (ReqSaveDailyCampaignBattle)));
                    break;
                case 200:
                    startGuardianMode = (ReqStartGuardianMode) (_input.ReadObject(typeof (ReqStartGuardianMode)));
                    break;
                case 201:
                    findGuardianModePlayersToAttack = (ReqFindGuardianModePlayersToAttack) (_input.ReadObject(typeof (ReqFindGuardianModePlayersToAttack)));
                    break;
                case 202:
                    payForGuardianModeBattle = (ReqPayForGuardianModeBattle) (_input.ReadObject(typeof (ReqPayForGuardianModeBattle)));
                    break;
                case 203:
                    updateFriends = (ReqUpdateFriends) (_input.ReadObject(typeof (ReqUpdateFriends)));
                    break;
                case 204:
                    harvestTavern = (ReqHarvestTavern) (_input.ReadObject(typeof (ReqHarvestTavern)));
                    break;
                // Key 205 goes into leaderboardEventRewards, whose name differs from its type.
                case 205:
                    leaderboardEventRewards = (ReqLeaderboardEventRewardData) (_input.ReadObject(typeof (ReqLeaderboardEventRewardData)));
                    break;
                case 206:
                    leaderboardItemDetail = (ReqLeaderboardItemDetail) (_input.ReadObject(typeof (ReqLeaderboardItemDetail)));
                    break;
                case 207:
                    watchAccessoryToken = (ReqWatchAccessoryToken) (_input.ReadObject(typeof (ReqWatchAccessoryToken)));
                    break;
                case 208:
                    videoWatched = (ReqVideoWatched) (_input.ReadObject(typeof (ReqVideoWatched)));
                    break;
                case 209:
                    latencyReport = (ReqLatencyReport) (_input.ReadObject(typeof (ReqLatencyReport)));
                    break;
                // Key 210 goes into possibleRewards, whose type is ReqGetPossibleRewards.
                case 210:
                    possibleRewards = (ReqGetPossibleRewards) (_input.ReadObject(typeof (ReqGetPossibleRewards)));
                    break;
                case 211:
                    claimTitanTrial = (ReqClaimTitanTrial) (_input.ReadObject(typeof (ReqClaimTitanTrial)));
                    break;
                case 212:
                    sellBuilding = (ReqSellBuilding) (_input.ReadObject(typeof (ReqSellBuilding)));
                    break;
                case 213:
                    evolveTitan = (ReqEvolveTitan) (_input.ReadObject(typeof (ReqEvolveTitan)));
                    break;
                case 214:
                    setBuildingMithril = (ReqSetBuildingMithril) (_input.ReadObject(typeof (ReqSetBuildingMithril)));
                    break;
                case 215:
                    clearBuildingMithril = (ReqClearBuildingMithril) (_input.ReadObject(typeof (ReqClearBuildingMithril)));
                    break;
                case 216:
                    startRelicDonations = (ReqStartRelicDonations) (_input.ReadObject(typeof (ReqStartRelicDonations)));
                    break;
                case 217:
                    getAllRelicWarsState = (ReqGetAllRelicWarsState) (_input.ReadObject(typeof (ReqGetAllRelicWarsState)));
                    break;
                case 218:
                    getRelicWarState = (ReqGetRelicWarState) (_input.ReadObject(typeof (ReqGetRelicWarState)));
                    break;
                case 219:
                    findPlayer = (ReqFindPlayer) (_input.ReadObject(typeof (ReqFindPlayer)));
                    break;
                case 220:
                    startCrafting = (ReqStartCrafting) (_input.ReadObject(typeof (ReqStartCrafting)));
                    break;
                case 221:
                    completeCrafting = (ReqCompleteCrafting) (_input.ReadObject(typeof (ReqCompleteCrafting)));
                    break;
                case 222:
                    payToSkipCrafting = (ReqPayToSkipCrafting) (_input.ReadObject(typeof (ReqPayToSkipCrafting)));
                    break;
                case 223:
                    specialConsumePurchase = (ReqSpecialConsumePurchase) (_input.ReadObject(typeof (ReqSpecialConsumePurchase)));
                    break;
                case 224:
                    activateInventoryItem = (ReqActivateInventoryItem) (_input.ReadObject(typeof (ReqActivateInventoryItem)));
                    break;
                case 225:
                    expireInventoryItem = (ReqExpireInventoryItem) (_input.ReadObject(typeof (ReqExpireInventoryItem)));
                    break;
                case 226:
                    updateChatSettings = (ReqUpdateChatSettings) (_input.ReadObject(typeof (ReqUpdateChatSettings)));
                    break;
                case 227:
                    sendRecruitmentMessage = (ReqSendRecruitmentMessage) (_input.ReadObject(typeof (ReqSendRecruitmentMessage)));
                    break;
                case 228:
                    replyToRecruitmentMessage = (ReqReplyToRecruitmentMessage) (_input.ReadObject(typeof (ReqReplyToRecruitmentMessage)));
                    break;
                case 229:
                    findSurvivalModePlayerToAttack = (ReqFindSurvivalModePlayerToAttack) (_input.ReadObject(typeof (ReqFindSurvivalModePlayerToAttack)));
                    break;
                // Key 230 goes into battleRestart, whose type is ReqRecordBattleRestart.
                case 230:
                    battleRestart = (ReqRecordBattleRestart) (_input.ReadObject(typeof (ReqRecordBattleRestart)));
                    break;
                case 231:
                    resetStreak = (ReqResetStreak) (_input.ReadObject(typeof (ReqResetStreak)));
                    break;
                case 232:
                    startTitanPrestige = (ReqStartTitanPrestige) (_input.ReadObject(typeof (ReqStartTitanPrestige)));
                    break;
                case 233:
                    finishTitanPrestige = (ReqFinishTitanPrestige) (_input.ReadObject(typeof (ReqFinishTitanPrestige)));
                    break;
                case 234:
                    payToSkipTitanPrestige = (ReqPayToSkipTitanPrestige) (_input.ReadObject(typeof (ReqPayToSkipTitanPrestige)));
                    break;
                case 235:
                    resetTitanPrestige = (ReqResetTitanPrestige) (_input.ReadObject(typeof (ReqResetTitanPrestige)));
                    break;
                case 236:
                    selectDuplicateTitanReward = (ReqSelectDuplicateTitanReward) (_input.ReadObject(typeof (ReqSelectDuplicateTitanReward)));
                    break;
                case 237:
                    sellInventoryItem = (ReqSellInventoryItem) (_input.ReadObject(typeof (ReqSellInventoryItem)));
                    break;
                case 238:
                    consumeSubscriptionReward = (ReqConsumeSubscriptionReward) (_input.ReadObject(typeof (ReqConsumeSubscriptionReward)));
                    break;
                case 239:
                    titanGearEquip = (ReqTitanGearEquip) (_input.ReadObject(typeof (ReqTitanGearEquip)));
                    break;
                case 240:
                    titanGearUnEquip = (ReqTitanGearUnEquip) (_input.ReadObject(typeof (ReqTitanGearUnEquip)));
                    break;
                case 241:
                    titanGearSell = (ReqTitanGearSell) (_input.ReadObject(typeof (ReqTitanGearSell)));
                    break;
                case 242:
                    timeLockedChestBuy = (ReqTimeLockedChestBuy) (_input.ReadObject(typeof (ReqTimeLockedChestBuy)));
                    break;
                // Last case and highest key handled.
                case 243:
                    fetchRewards = (ReqFetchRewards) (_input.ReadObject(typeof (ReqFetchRewards)));
                    break;
                // Any key without a case reaches this branch. That covers 51 to 99, 108, 109, 116,
                // 117, 124, 128, 138, anything above 243, and 0 or negative keys. The value is
                // handed to Skip and not stored, so Write never sends it back out.
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Fields are written in ascending key order. id and type are always written; arrays are
        /// left out when empty and payloads when null.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            // Written on every call, with no check that a caller set it.
            _output.Write(1, id);
            // Cast to uint to match ReadUint in ReadKey. A value with no named member goes out as
            // its plain number.
            _output.Write(2, (uint)type);
            // The three arrays are guarded only by a null check. Their initializers make them
            // non-null, so they reach ProtoOutput.Write even with no items, and what an empty
            // array produces is left to that method. Only assigning null keeps a key out of the
            // output.
            if (preResources != null)
            {
                _output.Write(3, preResources);
            }
            // Same null-only guard as preResources.
            if (postResources != null)
            {
                _output.Write(4, postResources);
            }
            // Same null-only guard, for the StatTO array.
            if (updatedStates != null)
            {
                _output.Write(5, updatedStates);
            }
            // Payload blocks start here. Each one must use the same key number as its ReadKey
            // case, otherwise the value is written under one key and read back under another, or
            // dropped.
            if (reqGetCMS != null)
            {
                _output.Write(50, reqGetCMS);
            }
            // Write emits every non-null payload in turn. It does not check that only one payload
            // is set.
            if (reqSync != null)
            {
                _output.Write(100, reqSync);
            }
            if (findPlayerToAttack != null)
            {
                _output.Write(101, findPlayerToAttack);
            }
            if (editVillage != null)
            {
                _output.Write(102, editVillage);
            }
            if (reqSaveBattle != null)
            {
                _output.Write(103, reqSaveBattle);
            }
            if (attackMe != null)
            {
                _output.Write(104, attackMe);
            }
            if (buyBuilding != null)
            {
                _output.Write(105, buyBuilding);
            }
            if (upgradeBuilding != null)
            {
                _output.Write(106, upgradeBuilding);
            }
            if (finishBuilding != null)
            {
                _output.Write(107, finishBuilding);
            }
            // Key 110, after the unused keys 108 and 109. They are skipped here too, so the two
            // methods agree.
            if (payToSkipBuilding != null)
            {
                _output.Write(110, payToSkipBuilding);
            }
            if (buyResource != null)
            {
                _output.Write(111, buyResource);
            }
            if (harvestResource != null)
            {
                _output.Write(112, harvestResource);
            }
            if (sendChat != null)
            {
                _output.Write(113, sendChat);
            }
            if (getChat != null)
            {
                _output.Write(114, getChat);
            }
            if (poll != null)
            {
                _output.Write(115, poll);
            }
            // Key 118, after the unused keys 116 and 117.
            if (harvestStones != null)
            {
                _output.Write(118, harvestStones);
            }
            if (upgradeTitan != null)
            {
                _output.Write(119, upgradeTitan);
            }
            if (reconcileAttacks != null)
            {
                _output.Write(120, reconcileAttacks);
            }
            if (fetchVillageLayout != null)
            {
                _output.Write(121, fetchVillageLayout);
            }
            if (claimReward != null)
            {
                _output.Write(122, claimReward);
            }
            if (createAlliance != null)
            {
                _output.Write(123, createAlliance);
            }
            // Key 125, after the unused key 124.
            if (leaveAlliance != null)
            {
                _output.Write(125, leaveAlliance);
            }
            if (getAllianceMembers != null)
            {
                _output.Write(126, getAllianceMembers);
            }
            if (findAlliance != null)
            {
                _output.Write(127, findAlliance);
            }
            // Key 129, after the unused key 128.
            if (changeRole != null)
            {
                _output.Write(129, changeRole);
            }
            if (kickMember != null)
            {
                _output.Write(130, kickMember);
            }
            if (syncAllianceMembership != null)
            {
                _output.Write(131, syncAllianceMembership);
            }
            if (contributeToAllianceProject != null)
            {
                _output.Write(132, contributeToAllianceProject);
            }
            if (getAllianceProjects != null)
            {
                _output.Write(133, getAllianceProjects);
            }
            if (startContest != null)
            {
                _output.Write(134, startContest);
            }
            if (nudgeContest != null)
            {
                _output.Write(135, nudgeContest);
            }
            if (getWarProgress != null)
            {
                _output.Write(136, getWarProgress);
            }
            if (attackContestNode != null)
            {
                _output.Write(137, attackContestNode);
            }
            // Key 139, after the unused key 138. The blocks run without gaps from here to the end.
            if (challengeToContest != null)
            {
                _output.Write(139, challengeToContest);
            }
            if (claimChest != null)
            {
                _output.Write(140, claimChest);
            }
            if (leaderboardDashboard != null)
            {
                _output.Write(141, leaderboardDashboard);
            }
            if (replay != null)
            {
                _output.Write(142, replay);
            }
            if (leaderboard != null)
            {
                _output.Write(143, leaderboard);
            }
            if (setPersonalFlag != null)
            {
                _output.Write(144, setPersonalFlag);
            }
            if (setAllianceFlag != null)
            {
                _output.Write(145, setAllianceFlag);
            }
            if (visitPlayer != null)
            {
                _output.Write(146, visitPlayer);
            }
            // Key 147 writes allianceContestHistory, matching its case in ReadKey.
            if (allianceContestHistory != null)
            {
                _output.Write(147, allianceContestHistory);
            }
            if (reqNameVillage != null)
            {
                _output.Write(148, reqNameVillage);
            }
            if (payToSkipContest != null)
            {
                _output.Write(149, payToSkipContest);
            }
            if (selectAdvisor != null)
            {
                _output.Write(150, selectAdvisor);
            }
            if (onlineStatus != null)
            {
                _output.Write(151, onlineStatus);
            }
            if (completeQuest != null)
            {
                _output.Write(152, completeQuest);
            }
            if (registerDevice != null)
            {
                _output.Write(153, registerDevice);
            }
            if (updateAllianceSettings != null)
            {
                _output.Write(154, updateAllianceSettings);
            }
            if (requestMembership != null)
            {
                _output.Write(155, requestMembership);
            }
            if (claimMembership != null)
            {
                _output.Write(156, claimMembership);
            }
            if (approveMembership != null)
            {
                _output.Write(157, approveMembership);
            }
            if (buyChest != null)
            {
                _output.Write(158, buyChest);
            }
            if (payForBattle != null)
            {
                _output.Write(159, payForBattle);
            }
            if (cancelWaitingContest != null)
            {
                _output.Write(160, cancelWaitingContest);
            }
            if (chargeBuilding != null)
            {
                _output.Write(161, chargeBuilding);
            }
            if (setAllianceName != null)
            {
                _output.Write(162, setAllianceName);
            }
            if (reconcileEliteStage != null)
            {
                _output.Write(163, reconcileEliteStage);
            }
            if (changeBuilding != null)
            {
                _output.Write(164, changeBuilding);
            }
            if (upgradeTroop != null)
            {
                _output.Write(165, upgradeTroop);
            }
            // Keys 166 and 167 are separate blocks, so both go out if both fields are set.
            if (startPurchase != null)
            {
                _output.Write(166, startPurchase);
            }
            if (consumePurchase != null)
            {
                _output.Write(167, consumePurchase);
            }
            if (freeTopup != null)
            {
                _output.Write(168, freeTopup);
            }
            if (finishTroop != null)
            {
                _output.Write(169, finishTroop);
            }
            if (payToSkipTroop != null)
            {
                _output.Write(170, payToSkipTroop);
            }
            if (startCampaignBattle != null)
            {
                _output.Write(171, startCampaignBattle);
            }
            if (saveCampaignBattle != null)
            {
                _output.Write(172, saveCampaignBattle);
            }
            if (setInAppPurchaseTimelines != null)
            {
                _output.Write(173, setInAppPurchaseTimelines);
            }
            if (stashReward != null)
            {
                _output.Write(174, stashReward);
            }
            if (consumeInventory != null)
            {
                _output.Write(175, consumeInventory);
            }
            if (payToSkipProjectDonation != null)
            {
                _output.Write(176, payToSkipProjectDonation);
            }
            if (enhanceTitan != null)
            {
                _output.Write(177, enhanceTitan);
            }
            if (updateRoosters != null)
            {
                _output.Write(178, updateRoosters);
            }
            if (reportOffence != null)
            {
                _output.Write(179, reportOffence);
            }
            if (getAllianceRecommendations != null)
            {
                _output.Write(180, getAllianceRecommendations);
            }
            if (recordOngoingBattleStart != null)
            {
                _output.Write(181, recordOngoingBattleStart);
            }
            if (recordOngoingBattleInput != null)
            {
                _output.Write(182, recordOngoingBattleInput);
            }
            if (requestTroopDonation != null)
            {
                _output.Write(183, requestTroopDonation);
            }
            if (donateTroop != null)
            {
                _output.Write(184, donateTroop);
            }
            if (redeemPromoCode != null)
            {
                _output.Write(185, redeemPromoCode);
            }
            if (updateAdviserTitan != null)
            {
                _output.Write(186, updateAdviserTitan);
            }
            if (updatePreviousBattleSetup != null)
            {
                _output.Write(187, updatePreviousBattleSetup);
            }
            if (updateDisabledNotifications != null)
            {
                _output.Write(188, updateDisabledNotifications);
            }
            if (updateSwitches != null)
            {
                _output.Write(189, updateSwitches);
            }
            if (updatePushNotificationTimes != null)
            {
                _output.Write(190, updatePushNotificationTimes);
            }
            if (updateRateGame != null)
            {
                _output.Write(191, updateRateGame);
            }
            if (startKingdomLeague != null)
            {
                _output.Write(192, startKingdomLeague);
            }
            if (startPersonalTournament != null)
            {
                _output.Write(193, startPersonalTournament);
            }
            if (startEliteMode != null)
            {
                _output.Write(194, startEliteMode);
            }
            if (claimLoginReward != null)
            {
                _output.Write(195, claimLoginReward);
            }
            if (startDailyCampaignBattle != null)
            {
                _output.Write(196, startDailyCampaignBattle);
            }
            if (payForCampaignBattle != null)
            {
                _output.Write(197, payForCampaignBattle);
            }
            if (payForDailyCampaignBattle != null)
            {
                _output.Write(198, payForDailyCampaignBattle);
            }
            if (saveDailyCampaignBattle != null)
            {
                _output.Write(199, saveDailyCampaignBattle);
            }
            if (startGuardianMode != null)
            {
                _output.Write(200, startGuardianMode);
            }
            if (findGuardianModePlayersToAttack != null)
            {
                _output.Write(201, findGuardianModePlayersToAttack);
            }
            if (payForGuardianModeBattle != null)
            {
                _output.Write(202, payForGuardianModeBattle);
            }
            if (updateFriends != null)
            {
                _output.Write(203, updateFriends);
            }
            if (harvestTavern != null)
            {
                _output.Write(204, harvestTavern);
            }
            // Key 205 writes leaderboardEventRewards.
            if (leaderboardEventRewards != null)
            {
                _output.Write(205, leaderboardEventRewards);
            }
            if (leaderboardItemDetail != null)
            {
                _output.Write(206, leaderboardItemDetail);
            }
            if (watchAccessoryToken != null)
            {
                _output.Write(207, watchAccessoryToken);
            }
            if (videoWatched != null)
            {
                _output.Write(208, videoWatched);
            }
            if (latencyReport != null)
            {
                _output.Write(209, latencyReport);
            }
            // Key 210 writes possibleRewards.
            if (possibleRewards != null)
            {
                _output.Write(210, possibleRewards);
            }
            if (claimTitanTrial != null)
            {
                _output.Write(211, claimTitanTrial);
            }
            if (sellBuilding != null)
            {
                _output.Write(212, sellBuilding);
            }
            if (evolveTitan != null)
            {
                _output.Write(213, evolveTitan);
            }
            if (setBuildingMithril != null)
            {
                _output.Write(214, setBuildingMithril);
            }
            if (clearBuildingMithril != null)
            {
                _output.Write(215, clearBuildingMithril);
            }
            if (startRelicDonations != null)
            {
                _output.Write(216, startRelicDonations);
            }
            if (getAllRelicWarsState != null)
            {
                _output.Write(217, getAllRelicWarsState);
            }
            if (getRelicWarState != null)
            {
                _output.Write(218, getRelicWarState);
            }
            if (findPlayer != null)
            {
                _output.Write(219, findPlayer);
            }
            if (startCrafting != null)
            {
                _output.Write(220, startCrafting);
            }
            if (completeCrafting != null)
            {
                _output.Write(221, completeCrafting);
            }
            if (payToSkipCrafting != null)
            {
                _output.Write(222, payToSkipCrafting);
            }
            if (specialConsumePurchase != null)
            {
                _output.Write(223, specialConsumePurchase);
            }
            if (activateInventoryItem != null)
            {
                _output.Write(224, activateInventoryItem);
            }
            if (expireInventoryItem != null)
            {
                _output.Write(225, expireInventoryItem);
            }
            if (updateChatSettings != null)
            {
                _output.Write(226, updateChatSettings);
            }
            if (sendRecruitmentMessage != null)
            {
                _output.Write(227, sendRecruitmentMessage);
            }
            if (replyToRecruitmentMessage != null)
            {
                _output.Write(228, replyToRecruitmentMessage);
            }
            if (findSurvivalModePlayerToAttack != null)
            {
                _output.Write(229, findSurvivalModePlayerToAttack);
            }
            // Key 230 writes battleRestart.
            if (battleRestart != null)
            {
                _output.Write(230, battleRestart);
            }
            if (resetStreak != null)
            {
                _output.Write(231, resetStreak);
            }
            if (startTitanPrestige != null)
            {
                _output.Write(232, startTitanPrestige);
            }
            if (finishTitanPrestige != null)
            {
                _output.Write(233, finishTitanPrestige);
            }
            if (payToSkipTitanPrestige != null)
            {
                _output.Write(234, payToSkipTitanPrestige);
            }
            if (resetTitanPrestige != null)
            {
                _output.Write(235, resetTitanPrestige);
            }
            if (selectDuplicateTitanReward != null)
            {
                _output.Write(236, selectDuplicateTitanReward);
            }
            if (sellInventoryItem != null)
            {
                _output.Write(237, sellInventoryItem);
            }
            if (consumeSubscriptionReward != null)
            {
                _output.Write(238, consumeSubscriptionReward);
            }
            if (titanGearEquip != null)
            {
                _output.Write(239, titanGearEquip);
            }
            if (titanGearUnEquip != null)
            {
                _output.Write(240, titanGearUnEquip);
            }
            if (titanGearSell != null)
            {
                _output.Write(241, titanGearSell);
            }
            if (timeLockedChestBuy != null)
            {
                _output.Write(242, timeLockedChestBuy);
            }
            // Key 243, the last block. A payload added later needs a field, a ReadKey case and a
            // block here, all with the same key number, to round-trip.
            if (fetchRewards != null)
            {
                _output.Write(243, fetchRewards);
            }
        }
    }
}
