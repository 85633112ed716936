/*
 * Holds one service response as flat fields and converts it to and from a numbered-key stream
 * through ProtoInput and ProtoOutput. ReadKey takes one key at a time, reads that key's value into
 * the matching field and skips keys it does not list. Write emits the same keys in ascending
 * order. Keys 1 to 5 carry the envelope: id, type, status, error code and message. Key 50 and keys
 * 100 to 243 each carry one typed payload object. The two methods share only the key-to-field
 * mapping, so a number changed in one must change in the other, or values land in the wrong field
 * or are dropped on a round trip.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Overrides ReadKey and Write from ProtoItem. Any number of payload fields may be non-null at
	/// once, because neither method checks that only one is set. Each payload is a separate field
	/// with its own key rather than a shared slot, so adding a payload means adding a field, a
	/// ReadKey case and a Write block, all under one unused key number.
	/// </summary>
	public class WolfServiceResp : ProtoItem
	{
		/// <summary>
		/// Key 1. It is read with ReadInt and written with no guard, so even an id of 0 appears on
		/// the wire.
		/// </summary>
		public int id;
		
		/// <summary>
		/// Key 2. It travels as an unsigned number and is cast to the enum when read. It has no
		/// [DefaultValue] and no omission test in Write. A number with no named ReqRepType member
		/// still casts without error and keeps its raw value.
		/// </summary>
		public ReqRepType type;
		
		/// <summary>
		/// Key 3. [DefaultValue] is metadata only and assigns nothing, so a new object starts at
		/// the enum's zero value. Write leaves the key out only when the value equals UNKNOWN_RESP.
		/// A reader that never sees key 3 keeps the zero value, which matches UNKNOWN_RESP only if
		/// that member is zero.
		/// </summary>
		[DefaultValue(RespStatus.UNKNOWN_RESP)]
		public RespStatus status;
		
		/// <summary>
		/// Key 4, signed. A value of 0 is never written, so on a new reader 0 and an absent key
		/// give the same result. Example: errorCode -7 is written under key 4 and ReadInt returns
		/// -7.
		/// </summary>
		[DefaultValue(0)]
		public int errorCode;
		
		/// <summary>
		/// Key 5. It is initialized to empty to match the attribute. Write skips null and empty
		/// alike, so a sender's null arrives as an empty string in a newly constructed reader, not
		/// as null.
		/// </summary>
		[DefaultValue("")]
		public string errorMessage = string.Empty;
		
		/// <summary>
		/// Key 50, the only payload key below 100. Like every payload field here, it stays null
		/// unless its key is read, and a null payload is never written.
		/// </summary>
		[DefaultValue(null)]
		public RespGetCMS respGetCMS;
		
		/// <summary>
		/// Key 100, the first of the payload run that climbs to key 243. The field order in this
		/// class matches the case order in ReadKey and the block order in Write, which keeps the
		/// three lists easy to compare.
		/// </summary>
		[DefaultValue(null)]
		public RespSync respSync;
		
		/// <summary>
		/// Key 101. Most payload fields drop the Resp prefix of their type name, so search by type
		/// name when tracing where a payload is read or written.
		/// </summary>
		[DefaultValue(null)]
		public RespFindPlayerToAttack findPlayerToAttack;
		
		[DefaultValue(null)]
		public RespEditVillage editVillage;
		
		/// <summary>
		/// Key 103. This is one of four fields that keep the resp prefix, with respGetCMS, respSync
		/// and respNameVillage.
		/// </summary>
		[DefaultValue(null)]
		public RespSaveBattle respSaveBattle;
		
		[DefaultValue(null)]
		public RespAttackMe attackMe;
		
		[DefaultValue(null)]
		public RespBuyBuilding buyBuilding;
		
		[DefaultValue(null)]
		public RespUpgradeBuilding upgradeBuilding;
		
		/// <summary>
		/// Key 107, the last field before a gap: no field uses key 108 or 109.
		/// </summary>
		[DefaultValue(null)]
		public RespFinishBuilding finishBuilding;
		
		/// <summary>
		/// Key 110. Because 108 and 109 are unused, those keys reach the default branch of ReadKey
		/// and are skipped.
		/// </summary>
		[DefaultValue(null)]
		public RespPayToSkipBuilding payToSkipBuilding;
		
		[DefaultValue(null)]
		public RespBuyResource buyResource;
		
		[DefaultValue(null)]
		public RespHarvestResource harvestResource;
		
		[DefaultValue(null)]
		public RespSendChat sendChat;
		
		[DefaultValue(null)]
		public RespGetChat getChat;
		
		/// <summary>
		/// Key 115. Keys 116 and 117 follow unused, so the next field, harvestStones, takes key
		/// 118.
		/// </summary>
		[DefaultValue(null)]
		public RespPoll poll;
		
		[DefaultValue(null)]
		public RespHarvestStones harvestStones;
		
		[DefaultValue(null)]
		public RespUpgradeTitan upgradeTitan;
		
		[DefaultValue(null)]
		public RespReconcileAttacks reconcileAttacks;
		
		[DefaultValue(null)]
		public RespFetchVillageLayout fetchVillageLayout;
		
		[DefaultValue(null)]
		public RespClaimReward claimReward;
		
		[DefaultValue(null)]
		public RespCreateAlliance createAlliance;
		
		/// <summary>
		/// Key 125. Key 124 has no field, which leaves createAlliance at 123 directly before this
		/// one.
		/// </summary>
		[DefaultValue(null)]
		public RespLeaveAlliance leaveAlliance;
		
		[DefaultValue(null)]
		public RespGetAllianceMembers getAllianceMembers;
		
		[DefaultValue(null)]
		public RespFindAlliance findAlliance;
		
		/// <summary>
		/// Key 129. Key 128 has no field.
		/// </summary>
		[DefaultValue(null)]
		public RespChangeRole changeRole;
		
		[DefaultValue(null)]
		public RespKickMember kickMember;
		
		[DefaultValue(null)]
		public RespSyncAllianceMembership syncAllianceMembership;
		
		[DefaultValue(null)]
		public RespContributeToAllianceProject contributeToAllianceProject;
		
		[DefaultValue(null)]
		public RespGetAllianceProjects getAllianceProjects;
		
		[DefaultValue(null)]
		public RespStartContest startContest;
		
		[DefaultValue(null)]
		public RespNudgeContest nudgeContest;
		
		[DefaultValue(null)]
		public RespGetWarProgress getWarProgress;
		
		[DefaultValue(null)]
		public RespAttackContestNode attackContestNode;
		
		/// <summary>
		/// Key 139. Key 138 has no field. From here up to key 222 every number has a field.
		/// </summary>
		[DefaultValue(null)]
		public RespChallengeToContest challengeToContest;
		
		[DefaultValue(null)]
		public RespClaimChest claimChest;
		
		[DefaultValue(null)]
		public RespLeaderboardDashboard leaderboardDashboard;
		
		/// <summary>
		/// Key 142.
		/// </summary>
		[DefaultValue(null)]
		public RespReplay replay;
		
		/// <summary>
		/// Key 143.
		/// </summary>
		[DefaultValue(null)]
		public RespLeaderboard leaderboard;
		
		[DefaultValue(null)]
		public RespSetPersonalFlag setPersonalFlag;
		
		[DefaultValue(null)]
		public RespSetAllianceFlag setAllianceFlag;
		
		[DefaultValue(null)]
		public RespVisitPlayer visitPlayer;
		
		/// <summary>
		/// Key 147. The field name differs from its type, RespGetAlllianceContestHistory, whose
		/// spelling must stay exactly as written in the typeof and cast in ReadKey.
		/// </summary>
		[DefaultValue(null)]
		public RespGetAlllianceContestHistory allianceContestHistory;
		
		/// <summary>
		/// Key 148, one of the four resp-prefixed fields.
		/// </summary>
		[DefaultValue(null)]
		public RespNameVillage respNameVillage;
		
		[DefaultValue(null)]
		public RespPayToSkipContest payToSkipContest;
		
		[DefaultValue(null)]
		public RespSelectAdvisor selectAdvisor;
		
		[DefaultValue(null)]
		public RespOnlineStatus onlineStatus;
		
		[DefaultValue(null)]
		public RespCompleteQuest completeQuest;
		
		[DefaultValue(null)]
		public RespRegisterDevice registerDevice;
		
		[DefaultValue(null)]
		public RespUpdateAllianceSettings updateAllianceSettings;
		
		[DefaultValue(null)]
		public RespRequestMembership requestMembership;
		
		[DefaultValue(null)]
		public RespClaimMembership claimMembership;
		
		[DefaultValue(null)]
		public RespApproveMembership approveMembership;
		
		[DefaultValue(null)]
		public RespBuyChest buyChest;
		
		[DefaultValue(null)]
		public RespPayForBattle payForBattle;
		
		[DefaultValue(null)]
		public RespCancelWaitingContest cancelWaitingContest;
		
		[DefaultValue(null)]
		public RespChargeBuilding chargeBuilding;
		
		[DefaultValue(null)]
		public RespSetAllianceName setAllianceName;
		
		[DefaultValue(null)]
		public RespReconcileEliteStage reconcileEliteStage;
		
		[DefaultValue(null)]
		public RespChangeBuilding changeBuilding;
		
		[DefaultValue(null)]
		public RespUpgradeTroop upgradeTroop;
		
		/// <summary>
		/// Key 166, paired in number order with consumePurchase at 167.
		/// </summary>
		[DefaultValue(null)]
		public RespStartPurchase startPurchase;
		
		[DefaultValue(null)]
		public RespConsumePurchase consumePurchase;
		
		[DefaultValue(null)]
		public RespFreeTopup freeTopup;
		
		[DefaultValue(null)]
		public RespFinishTroop finishTroop;
		
		[DefaultValue(null)]
		public RespPayToSkipTroop payToSkipTroop;
		
		[DefaultValue(null)]
		public RespStartCampaignBattle startCampaignBattle;
		
		[DefaultValue(null)]
		public RespSaveCampaignBattle saveCampaignBattle;
		
		[DefaultValue(null)]
		public RespSetInAppPurchaseTimelines setInAppPurchaseTimelines;
		
		[DefaultValue(null)]
		public RespStashReward stashReward;
		
		[DefaultValue(null)]
		public RespConsumeInventory consumeInventory;
		
		[DefaultValue(null)]
		public RespPayToSkipProjectDonation payToSkipProjectDonation;
		
		[DefaultValue(null)]
		public RespEnhanceTitan enhanceTitan;
		
		[DefaultValue(null)]
		public RespUpdateRoosters updateRoosters;
		
		[DefaultValue(null)]
		public RespReportOffence reportOffence;
		
		[DefaultValue(null)]
		public RespGetAllianceRecommendations getAllianceRecommendations;
		
		/// <summary>
		/// Key 181, next to recordOngoingBattleInput at 182.
		/// </summary>
		[DefaultValue(null)]
		public RespRecordOngoingBattleStart recordOngoingBattleStart;
		
		[DefaultValue(null)]
		public RespRecordOngoingBattleInput recordOngoingBattleInput;
		
		[DefaultValue(null)]
		public RespRequestTroopDonation requestTroopDonation;
		
		[DefaultValue(null)]
		public RespDonateTroop donateTroop;
		
		[DefaultValue(null)]
		public RespRedeemPromoCode redeemPromoCode;
		
		[DefaultValue(null)]
		public RespUpdateAdviserTitan updateAdviserTitan;
		
		[DefaultValue(null)]
		public RespUpdatePreviousBattleSetup updatePreviousBattleSetup;
		
		[DefaultValue(null)]
		public RespUpdateDisabledNotifications updateDisabledNotifications;
		
		[DefaultValue(null)]
		public RespUpdateSwitches updateSwitches;
		
		[DefaultValue(null)]
		public RespUpdatePushNotificationTimes updatePushNotificationTimes;
		
		[DefaultValue(null)]
		public RespUpdateRateGame updateRateGame;
		
		[DefaultValue(null)]
		public RespStartKingdomLeague startKingdomLeague;
		
		[DefaultValue(null)]
		public RespStartPersonalTournament startPersonalTournament;
		
		[DefaultValue(null)]
		public RespStartEliteMode startEliteMode;
		
		[DefaultValue(null)]
		public RespClaimLoginReward claimLoginReward;
		
		[DefaultValue(null)]
		public RespStartDailyCampaignBattle startDailyCampaignBattle;
		
		[DefaultValue(null)]
		public RespPayForCampaignBattle payForCampaignBattle;
		
		[DefaultValue(null)]
		public RespPayForDailyCampaignBattle payForDailyCampaignBattle;
		
		[DefaultValue(null)]
		public RespSaveDailyCampaignBattle saveDailyCampaignBattle;
		
		/// <summary>
		/// Key 200.
		/// </summary>
		[DefaultValue(null)]
		public RespStartGuardianMode startGuardianMode;
		
		[DefaultValue(null)]
		public RespFindGuardianModePlayersToAttack findGuardianModePlayersToAttack;
		
		[DefaultValue(null)]
		public RespPayForGuardianModeBattle payForGuardianModeBattle;
		
		[DefaultValue(null)]
		public RespUpdateFriends updateFriends;
		
		[DefaultValue(null)]
		public RespHarvestTavern harvestTavern;
		
		/// <summary>
		/// Key 205. The field name differs from its type, RespLeaderboardEventRewardData.
		/// </summary>
		[DefaultValue(null)]
		public RespLeaderboardEventRewardData leaderboardEventRewards;
		
		[DefaultValue(null)]
		public RespLeaderboardItemDetail leaderboardItemDetail;
		
		[DefaultValue(null)]
		public RespWatchAccessoryToken watchAccessoryToken;
		
		[DefaultValue(null)]
		public RespVideoWatched videoWatched;
		
		[DefaultValue(null)]
		public RespLatencyReport latencyReport;
		
		/// <summary>
		/// Key 210. The field name drops Get from its type, RespGetPossibleRewards.
		/// </summary>
		[DefaultValue(null)]
		public RespGetPossibleRewards possibleRewards;
		
		[DefaultValue(null)]
		public RespClaimTitanTrial claimTitanTrial;
		
		[DefaultValue(null)]
		public RespSellBuilding sellBuilding;
		
		[DefaultValue(null)]
		public RespEvolveTitan evolveTitan;
		
		[DefaultValue(null)]
		public RespSetBuildingMithril setBuildingMithril;
		
		[DefaultValue(null)]
		public RespClearBuildingMithril clearBuildingMithril;
		
		[DefaultValue(null)]
		public RespStartRelicDonations startRelicDonations;
		
		[DefaultValue(null)]
		public RespGetAllRelicWarsState getAllRelicWarsState;
		
		[DefaultValue(null)]
		public RespGetRelicWarState getRelicWarState;
		
		/// <summary>
		/// Key 219.
		/// </summary>
		[DefaultValue(null)]
		public RespFindPlayer findPlayer;
		
		/// <summary>
		/// Key 220. It is followed by 221 and 222, after which key 223 has no field.
		/// </summary>
		[DefaultValue(null)]
		public RespStartCrafting startCrafting;
		
		[DefaultValue(null)]
		public RespCompleteCrafting completeCrafting;
		
		[DefaultValue(null)]
		public RespPayToSkipCrafting payToSkipCrafting;
		
		/// <summary>
		/// Key 224, the first key after the unused 223.
		/// </summary>
		[DefaultValue(null)]
		public RespActivateInventoryItem activateInventoryItem;
		
		[DefaultValue(null)]
		public RespExpireInventoryItem expireInventoryItem;
		
		[DefaultValue(null)]
		public RespUpdateChatSettings updateChatSettings;
		
		[DefaultValue(null)]
		public RespSendRecruitmentMessage sendRecruitmentMessage;
		
		[DefaultValue(null)]
		public RespReplyToRecruitmentMessage replyToRecruitmentMessage;
		
		[DefaultValue(null)]
		public RespFindSurvivalModePlayerToAttack findSurvivalModePlayerToAttack;
		
		/// <summary>
		/// Key 230. The field name differs from its type, RespRecordBattleRestart.
		/// </summary>
		[DefaultValue(null)]
		public RespRecordBattleRestart battleRestart;
		
		[DefaultValue(null)]
		public RespResetStreak resetStreak;
		
		[DefaultValue(null)]
		public RespStartTitanPrestige startTitanPrestige;
		
		[DefaultValue(null)]
		public RespFinishTitanPrestige finishTitanPrestige;
		
		[DefaultValue(null)]
		public RespPayToSkipTitanPrestige payToSkipTitanPrestige;
		
		[DefaultValue(null)]
		public RespResetTitanPrestige resetTitanPrestige;
		
		[DefaultValue(null)]
		public RespSelectDuplicateTitanReward selectDuplicateTitanReward;
		
		[DefaultValue(null)]
		public RespSellInventoryItem sellInventoryItem;
		
		[DefaultValue(null)]
		public RespConsumeSubscriptionReward consumeSubscriptionReward;
		
		/// <summary>
		/// Key 239. It is followed by 240 and 241 for the other two gear payloads.
		/// </summary>
		[DefaultValue(null)]
		public RespTitanGearEquip titanGearEquip;
		
		[DefaultValue(null)]
		public RespTitanGearUnEquip titanGearUnEquip;
		
		[DefaultValue(null)]
		public RespTitanGearSell titanGearSell;
		
		[DefaultValue(null)]
		public RespTimeLockedChestBuy timeLockedChestBuy;
		
		/// <summary>
		/// Key 243, the highest key any field uses.
		/// </summary>
		[DefaultValue(null)]
		public RespFetchRewards fetchRewards;
		
		
		/// <summary>
		/// Leaves every payload null, errorMessage empty and the numeric and enum fields at zero. A
		/// new object therefore writes keys 1 and 2, plus key 3 only if the enum's zero value is
		/// not UNKNOWN_RESP.
		/// </summary>
		public WolfServiceResp() {
		}
		
		/// <summary>
		/// Called with one key and reads that key's value from _input into the matching field. Each
		/// listed case reads exactly one value and breaks, and every other key goes to Skip. Fields
		/// are assigned, not merged, so a key seen twice leaves the later value. A field whose key
		/// never arrives keeps whatever it already held, so decoding into a reused object can carry
		/// over payloads from an earlier message.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// The case labels must stay identical to the key numbers in Write. A case edited in
			// only one place makes the value round-trip into the wrong field or be skipped.
			switch (_key) {
				case 1:
					// ReadInt matches the signed int that Write passes for key 1.
					id = _input.ReadInt();
					break;
				
				case 2:
					// The enum keys use ReadUint and a cast, mirroring the uint casts in Write. No
					// range check runs, so an unknown number becomes an unnamed enum value instead
					// of failing.
					type = (ReqRepType)_input.ReadUint();
					break;
				
				case 3:
					// This is the same pattern as key 2. An absent key 3 leaves status untouched
					// rather than setting UNKNOWN_RESP.
					status = (RespStatus)_input.ReadUint();
					break;
				
				case 4:
					// The read is signed, so negative error codes come back intact.
					errorCode = _input.ReadInt();
					break;
				
				case 5:
					// This replaces the initial empty string only when key 5 is present.
					errorMessage = _input.ReadString();
					break;
				
				case 50:
					// Payload cases pass the target type to ReadObject and cast the result. Keep
					// the typeof and the cast naming the same type as the field, or the assignment
					// will not match the declared field type.
					respGetCMS = (RespGetCMS)_input.ReadObject(typeof(RespGetCMS));
					break;
				
				case 100:
					// From key 100 on, each case differs only in key, field and type. Copy one
					// whole case when adding a payload, so that the break is not lost.
					respSync = (RespSync)_input.ReadObject(typeof(RespSync));
					break;
				
				case 101:
					findPlayerToAttack = (RespFindPlayerToAttack)_input.ReadObject(typeof(RespFindPlayerToAttack));
					break;
				
				case 102:
					editVillage = (RespEditVillage)_input.ReadObject(typeof(RespEditVillage));
					break;
				
				case 103:
					respSaveBattle = (RespSaveBattle)_input.ReadObject(typeof(RespSaveBattle));
					break;
				
				case 104:
					attackMe = (RespAttackMe)_input.ReadObject(typeof(RespAttackMe));
					break;
				
				case 105:
					buyBuilding = (RespBuyBuilding)_input.ReadObject(typeof(RespBuyBuilding));
					break;
				
				case 106:
					upgradeBuilding = (RespUpgradeBuilding)_input.ReadObject(typeof(RespUpgradeBuilding));
					break;
				
				case 107:
					finishBuilding = (RespFinishBuilding)_input.ReadObject(typeof(RespFinishBuilding));
					break;
				
				case 110:
					// No case exists for 108 or 109, so those keys fall through to default.
					payToSkipBuilding = (RespPayToSkipBuilding)_input.ReadObject(typeof(RespPayToSkipBuilding));
					break;
				
				case 111:
					buyResource = (RespBuyResource)_input.ReadObject(typeof(RespBuyResource));
					break;
				
				case 112:
					harvestResource = (RespHarvestResource)_input.ReadObject(typeof(RespHarvestResource));
					break;
				
				case 113:
					sendChat = (RespSendChat)_input.ReadObject(typeof(RespSendChat));
					break;
				
				case 114:
					getChat = (RespGetChat)_input.ReadObject(typeof(RespGetChat));
					break;
				
				case 115:
					poll = (RespPoll)_input.ReadObject(typeof(RespPoll));
					break;
				
				case 118:
					// Keys 116 and 117 have no case and are skipped.
					harvestStones = (RespHarvestStones)_input.ReadObject(typeof(RespHarvestStones));
					break;
				
				case 119:
					upgradeTitan = (RespUpgradeTitan)_input.ReadObject(typeof(RespUpgradeTitan));
					break;
				
				case 120:
					reconcileAttacks = (RespReconcileAttacks)_input.ReadObject(typeof(RespReconcileAttacks));
					break;
				
				case 121:
					fetchVillageLayout = (RespFetchVillageLayout)_input.ReadObject(typeof(RespFetchVillageLayout));
					break;
				
				case 122:
					claimReward = (RespClaimReward)_input.ReadObject(typeof(RespClaimReward));
					break;
				
				case 123:
					createAlliance = (RespCreateAlliance)_input.ReadObject(typeof(RespCreateAlliance));
					break;
				
				case 125:
					// Key 124 has no case.
					leaveAlliance = (RespLeaveAlliance)_input.ReadObject(typeof(RespLeaveAlliance));
					break;
				
				case 126:
					getAllianceMembers = (RespGetAllianceMembers)_input.ReadObject(typeof(RespGetAllianceMembers));
					break;
				
				case 127:
					findAlliance = (RespFindAlliance)_input.ReadObject(typeof(RespFindAlliance));
					break;
				
				case 129:
					// Key 128 has no case.
					changeRole = (RespChangeRole)_input.ReadObject(typeof(RespChangeRole));
					break;
				
				case 130:
					kickMember = (RespKickMember)_input.ReadObject(typeof(RespKickMember));
					break;
				
				case 131:
					syncAllianceMembership = (RespSyncAllianceMembership)_input.ReadObject(typeof(RespSyncAllianceMembership));
					break;
				
				case 132:
					contributeToAllianceProject = (RespContributeToAllianceProject)_input.ReadObject(typeof(RespContributeToAllianceProject));
					break;
				
				case 133:
					getAllianceProjects = (RespGetAllianceProjects)_input.ReadObject(typeof(RespGetAllianceProjects));
					break;
				
				case 134:
					startContest = (RespStartContest)_input.ReadObject(typeof(RespStartContest));
					break;
				
				case 135:
					nudgeContest = (RespNudgeContest)_input.ReadObject(typeof(RespNudgeContest));
					break;
				
				case 136:
					getWarProgress = (RespGetWarProgress)_input.ReadObject(typeof(RespGetWarProgress));
					break;
				
				case 137:
					attackContestNode = (RespAttackContestNode)_input.ReadObject(typeof(RespAttackContestNode));
					break;
				
				case 139:
					// Key 138 has no case. From 139 the labels run without gaps to 222.
					challengeToContest = (RespChallengeToContest)_input.ReadObject(typeof(RespChallengeToContest));
					break;
				
				case 140:
					claimChest = (RespClaimChest)_input.ReadObject(typeof(RespClaimChest));
					break;
				
				case 141:
					leaderboardDashboard = (RespLeaderboardDashboard)_input.ReadObject(typeof(RespLeaderboardDashboard));
					break;
				
				case 142:
					replay = (RespReplay)_input.ReadObject(typeof(RespReplay));
					break;
				
				case 143:
					leaderboard = (RespLeaderboard)_input.ReadObject(typeof(RespLeaderboard));
					break;
				
				case 144:
					setPersonalFlag = (RespSetPersonalFlag)_input.ReadObject(typeof(RespSetPersonalFlag));
					break;
				
				case 145:
					setAllianceFlag = (RespSetAllianceFlag)_input.ReadObject(typeof(RespSetAllianceFlag));
					break;
				
				case 146:
					visitPlayer = (RespVisitPlayer)_input.ReadObject(typeof(RespVisitPlayer));
					break;
				
				case 147:
					// The stored field is allianceContestHistory, though the type name carries Get
					// and three l's.
					allianceContestHistory = (RespGetAlllianceContestHistory)_input.ReadObject(typeof(RespGetAlllianceContestHistory));
					break;
				
				case 148:
					respNameVillage = (RespNameVillage)_input.ReadObject(typeof(RespNameVillage));
					break;
				
				case 149:
					payToSkipContest = (RespPayToSkipContest)_input.ReadObject(typeof(RespPayToSkipContest));
					break;
				
				case 150:
					selectAdvisor = (RespSelectAdvisor)_input.ReadObject(typeof(RespSelectAdvisor));
					break;
				
				case 151:
					onlineStatus = (RespOnlineStatus)_input.ReadObject(typeof(RespOnlineStatus));
					break;
				
				case 152:
					completeQuest = (RespCompleteQuest)_input.ReadObject(typeof(RespCompleteQuest));
					break;
				
				case 153:
					registerDevice = (RespRegisterDevice)_input.ReadObject(typeof(RespRegisterDevice));
					break;
				
				case 154:
					updateAllianceSettings = (RespUpdateAllianceSettings)_input.ReadObject(typeof(RespUpdateAllianceSettings));
					break;
				
				case 155:
					requestMembership = (RespRequestMembership)_input.ReadObject(typeof(RespRequestMembership));
					break;
				
				case 156:
					claimMembership = (RespClaimMembership)_input.ReadObject(typeof(RespClaimMembership));
					break;
				
				case 157:
					approveMembership = (RespApproveMembership)_input.ReadObject(typeof(RespApproveMembership));
					break;
				
				case 158:
					buyChest = (RespBuyChest)_input.ReadObject(typeof(RespBuyChest));
					break;
				
				case 159:
					payForBattle = (RespPayForBattle)_input.ReadObject(typeof(RespPayForBattle));
					break;
				
				case 160:
					cancelWaitingContest = (RespCancelWaitingContest)_input.ReadObject(typeof(RespCancelWaitingContest));
					break;
				
				case 161:
					chargeBuilding = (RespChargeBuilding)_input.ReadObject(typeof(RespChargeBuilding));
					break;
				
				case 162:
					setAllianceName = (RespSetAllianceName)_input.ReadObject(typeof(RespSetAllianceName));
					break;
				
				case 163:
					reconcileEliteStage = (RespReconcileEliteStage)_input.ReadObject(typeof(RespReconcileEliteStage));
					break;
				
				case 164:
					changeBuilding = (RespChangeBuilding)_input.ReadObject(typeof(RespChangeBuilding));
					break;
				
				case 165:
					upgradeTroop = (RespUpgradeTroop)_input.ReadObject(typeof(RespUpgradeTroop));
					break;
				
				case 166:
					startPurchase = (RespStartPurchase)_input.ReadObject(typeof(RespStartPurchase));
					break;
				
				case 167:
					consumePurchase = (RespConsumePurchase)_input.ReadObject(typeof(RespConsumePurchase));
					break;
				
				case 168:
					freeTopup = (RespFreeTopup)_input.ReadObject(typeof(RespFreeTopup));
					break;
				
				case 169:
					finishTroop = (RespFinishTroop)_input.ReadObject(typeof(RespFinishTroop));
					break;
				
				case 170:
					payToSkipTroop = (RespPayToSkipTroop)_input.ReadObject(typeof(RespPayToSkipTroop));
					break;
				
				case 171:
					startCampaignBattle = (RespStartCampaignBattle)_input.ReadObject(typeof(RespStartCampaignBattle));
					break;
				
				case 172:
					saveCampaignBattle = (RespSaveCampaignBattle)_input.ReadObject(typeof(RespSaveCampaignBattle));
					break;
				
				case 173:
					setInAppPurchaseTimelines = (RespSetInAppPurchaseTimelines)_input.ReadObject(typeof(RespSetInAppPurchaseTimelines));
					break;
				
				case 174:
					stashReward = (RespStashReward)_input.ReadObject(typeof(RespStashReward));
					break;
				
				case 175:
					consumeInventory = (RespConsumeInventory)_input.ReadObject(typeof(RespConsumeInventory));
					break;
				
				case 176:
					payToSkipProjectDonation = (RespPayToSkipProjectDonation)_input.ReadObject(typeof(RespPayToSkipProjectDonation));
					break;
				
				case 177:
					enhanceTitan = (RespEnhanceTitan)_input.ReadObject(typeof(RespEnhanceTitan));
					break;
				
				case 178:
					updateRoosters = (RespUpdateRoosters)_input.ReadObject(typeof(RespUpdateRoosters));
					break;
				
				case 179:
					reportOffence = (RespReportOffence)_input.ReadObject(typeof(RespReportOffence));
					break;
				
				case 180:
					getAllianceRecommendations = (RespGetAllianceRecommendations)_input.ReadObject(typeof(RespGetAllianceRecommendations));
					break;
				
				case 181:
					recordOngoingBattleStart = (RespRecordOngoingBattleStart)_input.ReadObject(typeof(RespRecordOngoingBattleStart));
					break;
				
				case 182:
					recordOngoingBattleInput = (RespRecordOngoingBattleInput)_input.ReadObject(typeof(RespRecordOngoingBattleInput));
					break;
				
				case 183:
					requestTroopDonation = (RespRequestTroopDonation)_input.ReadObject(typeof(RespRequestTroopDonation));
					break;
				
				case 184:
					donateTroop = (RespDonateTroop)_input.ReadObject(typeof(RespDonateTroop));
					break;
				
				case 185:
					redeemPromoCode = (RespRedeemPromoCode)_input.ReadObject(typeof(RespRedeemPromoCode));
					break;
				
				case 186:
					updateAdviserTitan = (RespUpdateAdviserTitan)_input.ReadObject(typeof(RespUpdateAdviserTitan));
					break;
				
				case 187:
					updatePreviousBattleSetup = (RespUpdatePreviousBattleSetup)_input.ReadObject(typeof(RespUpdatePreviousBattleSetup));
					break;
				
				case 188:
					updateDisabledNotifications = (RespUpdateDisabledNotifications)_input.ReadObject(typeof(RespUpdateDisabledNotifications));
					break;
				
				case 189:
					updateSwitches = (RespUpdateSwitches)_input.ReadObject(typeof(RespUpdateSwitches));
					break;
				
				case 190:
					updatePushNotificationTimes = (RespUpdatePushNotificationTimes)_input.ReadObject(typeof(RespUpdatePushNotificationTimes));
					break;
				
				case 191:
					updateRateGame = (RespUpdateRateGame)_input.ReadObject(typeof(RespUpdateRateGame));
					break;
				
				case 192:
					// Keys 192 to 194 fill three neighbouring fields in the same order as their
					// declarations.
					startKingdomLeague = (RespStartKingdomLeague)_input.ReadObject(typeof(RespStartKingdomLeague));
					break;
				
				case 193:
					startPersonalTournament = (RespStartPersonalTournament)_input.ReadObject(typeof(RespStartPersonalTournament));
					break;
				
				case 194:
					startEliteMode = (RespStartEliteMode)_input.ReadObject(typeof(RespStartEliteMode));
					break;
				
				case 195:
					claimLoginReward = (RespClaimLoginReward)_input.ReadObject(typeof(RespClaimLoginReward));
					break;
				
				case 196:
					startDailyCampaignBattle = (RespStartDailyCampaignBattle)_input.ReadObject(typeof(RespStartDailyCampaignBattle));
					break;
				
				case 197:
					payForCampaignBattle = (RespPayForCampaignBattle)_input.ReadObject(typeof(RespPayForCampaignBattle));
					break;
				
				case 198:
					payForDailyCampaignBattle = (RespPayForDailyCampaignBattle)_input.ReadObject(typeof(RespPayForDailyCampaignBattle));
					break;
				
				case 199:
					saveDailyCampaignBattle = (RespSaveDailyCampaignBattle)_input.ReadObject(typeof(RespSaveDailyCampaignBattle));
					break;
				
				case 200:
					startGuardianMode = (RespStartGuardianMode)_input.ReadObject(typeof(RespStartGuardianMode));
					break;
				
				case 201:
					findGuardianModePlayersToAttack = (RespFindGuardianModePlayersToAttack)_input.ReadObject(typeof(RespFindGuardianModePlayersToAttack));
					break;
				
				case 202:
					payForGuardianModeBattle = (RespPayForGuardianModeBattle)_input.ReadObject(typeof(RespPayForGuardianModeBattle));
					break;
				
				case 203:
					updateFriends = (RespUpdateFriends)_input.ReadObject(typeof(RespUpdateFriends));
					break;
				
				case 204:
					harvestTavern = (RespHarvestTavern)_input.ReadObject(typeof(RespHarvestTavern));
					break;
				
				case 205:
					// The value read is a RespLeaderboardEventRewardData, held in
					// leaderboardEventRewards.
					leaderboardEventRewards = (RespLeaderboardEventRewardData)_input.ReadObject(typeof(RespLeaderboardEventRewardData));
					break;
				
				case 206:
					leaderboardItemDetail = (RespLeaderboardItemDetail)_input.ReadObject(typeof(RespLeaderboardItemDetail));
					break;
				
				case 207:
					watchAccessoryToken = (RespWatchAccessoryToken)_input.ReadObject(typeof(RespWatchAccessoryToken));
					break;
				
				case 208:
					videoWatched = (RespVideoWatched)_input.ReadObject(typeof(RespVideoWatched));
					break;
				
				case 209:
					latencyReport = (RespLatencyReport)_input.ReadObject(typeof(RespLatencyReport));
					break;
				
				case 210:
					// The value read is a RespGetPossibleRewards, held in possibleRewards.
					possibleRewards = (RespGetPossibleRewards)_input.ReadObject(typeof(RespGetPossibleRewards));
					break;
				
				case 211:
					claimTitanTrial = (RespClaimTitanTrial)_input.ReadObject(typeof(RespClaimTitanTrial));
					break;
				
				case 212:
					sellBuilding = (RespSellBuilding)_input.ReadObject(typeof(RespSellBuilding));
					break;
				
				case 213:
					evolveTitan = (RespEvolveTitan)_input.ReadObject(typeof(RespEvolveTitan));
					break;
				
				case 214:
					setBuildingMithril = (RespSetBuildingMithril)_input.ReadObject(typeof(RespSetBuildingMithril));
					break;
				
				case 215:
					clearBuildingMithril = (RespClearBuildingMithril)_input.ReadObject(typeof(RespClearBuildingMithril));
					break;
				
				case 216:
					startRelicDonations = (RespStartRelicDonations)_input.ReadObject(typeof(RespStartRelicDonations));
					break;
				
				case 217:
					getAllRelicWarsState = (RespGetAllRelicWarsState)_input.ReadObject(typeof(RespGetAllRelicWarsState));
					break;
				
				case 218:
					getRelicWarState = (RespGetRelicWarState)_input.ReadObject(typeof(RespGetRelicWarState));
					break;
				
				case 219:
					findPlayer = (RespFindPlayer)_input.ReadObject(typeof(RespFindPlayer));
					break;
				
				case 220:
					startCrafting = (RespStartCrafting)_input.ReadObject(typeof(RespStartCrafting));
					break;
				
				case 221:
					completeCrafting = (RespCompleteCrafting)_input.ReadObject(typeof(RespCompleteCrafting));
					break;
				
				case 222:
					payToSkipCrafting = (RespPayToSkipCrafting)_input.ReadObject(typeof(RespPayToSkipCrafting));
					break;
				
				case 224:
					// Key 223 has no case, so this run restarts at 224.
					activateInventoryItem = (RespActivateInventoryItem)_input.ReadObject(typeof(RespActivateInventoryItem));
					break;
				
				case 225:
					expireInventoryItem = (RespExpireInventoryItem)_input.ReadObject(typeof(RespExpireInventoryItem));
					break;
				
				case 226:
					updateChatSettings = (RespUpdateChatSettings)_input.ReadObject(typeof(RespUpdateChatSettings));
					break;
				
				case 227:
					sendRecruitmentMessage = (RespSendRecruitmentMessage)_input.ReadObject(typeof(RespSendRecruitmentMessage));
					break;
				
				case 228:
					replyToRecruitmentMessage = (RespReplyToRecruitmentMessage)_input.ReadObject(typeof(RespReplyToRecruitmentMessage));
					break;
				
				case 229:
					findSurvivalModePlayerToAttack = (RespFindSurvivalModePlayerToAttack)_input.ReadObject(typeof(RespFindSurvivalModePlayerToAttack));
					break;
				
				case 230:
					// The value read is a RespRecordBattleRestart, held in battleRestart.
					battleRestart = (RespRecordBattleRestart)_input.ReadObject(typeof(RespRecordBattleRestart));
					break;
				
				case 231:
					resetStreak = (RespResetStreak)_input.ReadObject(typeof(RespResetStreak));
					break;
				
				case 232:
					startTitanPrestige = (RespStartTitanPrestige)_input.ReadObject(typeof(RespStartTitanPrestige));
					break;
				
				case 233:
					finishTitanPrestige = (RespFinishTitanPrestige)_input.ReadObject(typeof(RespFinishTitanPrestige));
					break;
				
				case 234:
					payToSkipTitanPrestige = (RespPayToSkipTitanPrestige)_input.ReadObject(typeof(RespPayToSkipTitanPrestige));
					break;
				
				case 235:
					resetTitanPrestige = (RespResetTitanPrestige)_input.ReadObject(typeof(RespResetTitanPrestige));
					break;
				
				case 236:
					selectDuplicateTitanReward = (RespSelectDuplicateTitanReward)_input.ReadObject(typeof(RespSelectDuplicateTitanReward));
					break;
				
				case 237:
					sellInventoryItem = (RespSellInventoryItem)_input.ReadObject(typeof(RespSellInventoryItem));
					break;
				
				case 238:
					consumeSubscriptionReward = (RespConsumeSubscriptionReward)_input.ReadObject(typeof(RespConsumeSubscriptionReward));
					break;
				
				case 239:
					titanGearEquip = (RespTitanGearEquip)_input.ReadObject(typeof(RespTitanGearEquip));
					break;
				
				case 240:
					titanGearUnEquip = (RespTitanGearUnEquip)_input.ReadObject(typeof(RespTitanGearUnEquip));
					break;
				
				case 241:
					titanGearSell = (RespTitanGearSell)_input.ReadObject(typeof(RespTitanGearSell));
					break;
				
				case 242:
					timeLockedChestBuy = (RespTimeLockedChestBuy)_input.ReadObject(typeof(RespTimeLockedChestBuy));
					break;
				
				case 243:
					// Key 243 is the highest label. Any larger key goes to default.
					fetchRewards = (RespFetchRewards)_input.ReadObject(typeof(RespFetchRewards));
					break;
				
				default:
					// Unlisted keys are passed to Skip rather than raising an error, so a stream
					// holding keys this class does not know still decodes the keys it does.
					// Skipped values are not kept, and Write never re-emits them.
					_input.Skip();
					break;
			}
		}
		
		
		/// <summary>
		/// Writes fields in ascending key order. id and type are always written, the other envelope
		/// fields only when they differ from their [DefaultValue], and each payload only when
		/// non-null. Example: id 12, a status other than UNKNOWN_RESP, errorCode 0, an empty
		/// errorMessage and only poll set give keys 1, 2, 3 and 115, in that order.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			// There is no guard here, so id 0 is still written.
			_output.Write(1, id);
			// The cast to uint matches the ReadUint call for key 2. type also has no guard, so its
			// zero value is written too.
			_output.Write(2, (uint)type);
			// Key 3 is left out for UNKNOWN_RESP. A reader then keeps its own starting value, the
			// enum's zero.
			if (status != RespStatus.UNKNOWN_RESP) {
				_output.Write(3, (uint)status);
			}
			// A code of 0 is left out. A new reader's field is already 0, so the value still
			// round-trips.
			if (errorCode != 0) {
				_output.Write(4, errorCode);
			}
			// IsNullOrEmpty keeps a null string from being passed to Write and treats empty the
			// same way. Both produce no key 5.
			if (!string.IsNullOrEmpty(errorMessage)) {
				_output.Write(5, errorMessage);
			}
			// Each payload block below writes under the same key its ReadKey case reads. A null
			// payload writes nothing, so the reader leaves that field null.
			if (respGetCMS != null) {
				_output.Write(50, respGetCMS);
			}
			// Key 100 starts the payload run. The block order from here follows the key numbers
			// upward.
			if (respSync != null) {
				_output.Write(100, respSync);
			}
			if (findPlayerToAttack != null) {
				_output.Write(101, findPlayerToAttack);
			}
			if (editVillage != null) {
				_output.Write(102, editVillage);
			}
			if (respSaveBattle != null) {
				_output.Write(103, respSaveBattle);
			}
			if (attackMe != null) {
				_output.Write(104, attackMe);
			}
			if (buyBuilding != null) {
				_output.Write(105, buyBuilding);
			}
			if (upgradeBuilding != null) {
				_output.Write(106, upgradeBuilding);
			}
			if (finishBuilding != null) {
				_output.Write(107, finishBuilding);
			}
			// Key 110 follows 107, the same jump as in ReadKey.
			if (payToSkipBuilding != null) {
				_output.Write(110, payToSkipBuilding);
			}
			if (buyResource != null) {
				_output.Write(111, buyResource);
			}
			if (harvestResource != null) {
				_output.Write(112, harvestResource);
			}
			if (sendChat != null) {
				_output.Write(113, sendChat);
			}
			if (getChat != null) {
				_output.Write(114, getChat);
			}
			// Nothing here stops several payloads being written together. Each non-null one gets
			// its own key in this order.
			if (poll != null) {
				_output.Write(115, poll);
			}
			// Key 118 follows 115. 116 and 117 are never written.
			if (harvestStones != null) {
				_output.Write(118, harvestStones);
			}
			if (upgradeTitan != null) {
				_output.Write(119, upgradeTitan);
			}
			if (reconcileAttacks != null) {
				_output.Write(120, reconcileAttacks);
			}
			if (fetchVillageLayout != null) {
				_output.Write(121, fetchVillageLayout);
			}
			if (claimReward != null) {
				_output.Write(122, claimReward);
			}
			if (createAlliance != null) {
				_output.Write(123, createAlliance);
			}
			// Key 125 follows 123. 124 is never written.
			if (leaveAlliance != null) {
				_output.Write(125, leaveAlliance);
			}
			if (getAllianceMembers != null) {
				_output.Write(126, getAllianceMembers);
			}
			if (findAlliance != null) {
				_output.Write(127, findAlliance);
			}
			// Key 129 follows 127. 128 is never written.
			if (changeRole != null) {
				_output.Write(129, changeRole);
			}
			if (kickMember != null) {
				_output.Write(130, kickMember);
			}
			if (syncAllianceMembership != null) {
				_output.Write(131, syncAllianceMembership);
			}
			if (contributeToAllianceProject != null) {
				_output.Write(132, contributeToAllianceProject);
			}
			if (getAllianceProjects != null) {
				_output.Write(133, getAllianceProjects);
			}
			if (startContest != null) {
				_output.Write(134, startContest);
			}
			if (nudgeContest != null) {
				_output.Write(135, nudgeContest);
			}
			if (getWarProgress != null) {
				_output.Write(136, getWarProgress);
			}
			if (attackContestNode != null) {
				_output.Write(137, attackContestNode);
			}
			// Key 139 follows 137. 138 is never written.
			if (challengeToContest != null) {
				_output.Write(139, challengeToContest);
			}
			if (claimChest != null) {
				_output.Write(140, claimChest);
			}
			if (leaderboardDashboard != null) {
				_output.Write(141, leaderboardDashboard);
			}
			if (replay != null) {
				_output.Write(142, replay);
			}
			if (leaderboard != null) {
				_output.Write(143, leaderboard);
			}
			if (setPersonalFlag != null) {
				_output.Write(144, setPersonalFlag);
			}
			if (setAllianceFlag != null) {
				_output.Write(145, setAllianceFlag);
			}
			if (visitPlayer != null) {
				_output.Write(146, visitPlayer);
			}
			// This writes the field that holds RespGetAlllianceContestHistory under key 147, the
			// key its ReadKey case reads.
			if (allianceContestHistory != null) {
				_output.Write(147, allianceContestHistory);
			}
			if (respNameVillage != null) {
				_output.Write(148, respNameVillage);
			}
			if (payToSkipContest != null) {
				_output.Write(149, payToSkipContest);
			}
			if (selectAdvisor != null) {
				_output.Write(150, selectAdvisor);
			}
			if (onlineStatus != null) {
				_output.Write(151, onlineStatus);
			}
			if (completeQuest != null) {
				_output.Write(152, completeQuest);
			}
			if (registerDevice != null) {
				_output.Write(153, registerDevice);
			}
			if (updateAllianceSettings != null) {
				_output.Write(154, updateAllianceSettings);
			}
			if (requestMembership != null) {
				_output.Write(155, requestMembership);
			}
			if (claimMembership != null) {
				_output.Write(156, claimMembership);
			}
			if (approveMembership != null) {
				_output.Write(157, approveMembership);
			}
			if (buyChest != null) {
				_output.Write(158, buyChest);
			}
			if (payForBattle != null) {
				_output.Write(159, payForBattle);
			}
			if (cancelWaitingContest != null) {
				_output.Write(160, cancelWaitingContest);
			}
			if (chargeBuilding != null) {
				_output.Write(161, chargeBuilding);
			}
			if (setAllianceName != null) {
				_output.Write(162, setAllianceName);
			}
			if (reconcileEliteStage != null) {
				_output.Write(163, reconcileEliteStage);
			}
			if (changeBuilding != null) {
				_output.Write(164, changeBuilding);
			}
			if (upgradeTroop != null) {
				_output.Write(165, upgradeTroop);
			}
			// Keys 166 and 167 sit next to each other here, as in ReadKey.
			if (startPurchase != null) {
				_output.Write(166, startPurchase);
			}
			if (consumePurchase != null) {
				_output.Write(167, consumePurchase);
			}
			if (freeTopup != null) {
				_output.Write(168, freeTopup);
			}
			if (finishTroop != null) {
				_output.Write(169, finishTroop);
			}
			if (payToSkipTroop != null) {
				_output.Write(170, payToSkipTroop);
			}
			if (startCampaignBattle != null) {
				_output.Write(171, startCampaignBattle);
			}
			if (saveCampaignBattle != null) {
				_output.Write(172, saveCampaignBattle);
			}
			if (setInAppPurchaseTimelines != null) {
				_output.Write(173, setInAppPurchaseTimelines);
			}
			if (stashReward != null) {
				_output.Write(174, stashReward);
			}
			if (consumeInventory != null) {
				_output.Write(175, consumeInventory);
			}
			if (payToSkipProjectDonation != null) {
				_output.Write(176, payToSkipProjectDonation);
			}
			if (enhanceTitan != null) {
				_output.Write(177, enhanceTitan);
			}
			if (updateRoosters != null) {
				_output.Write(178, updateRoosters);
			}
			if (reportOffence != null) {
				_output.Write(179, reportOffence);
			}
			if (getAllianceRecommendations != null) {
				_output.Write(180, getAllianceRecommendations);
			}
			// Keys 181 and 182 are written in sequence. Either can be present without the other.
			if (recordOngoingBattleStart != null) {
				_output.Write(181, recordOngoingBattleStart);
			}
			if (recordOngoingBattleInput != null) {
				_output.Write(182, recordOngoingBattleInput);
			}
			if (requestTroopDonation != null) {
				_output.Write(183, requestTroopDonation);
			}
			if (donateTroop != null) {
				_output.Write(184, donateTroop);
			}
			if (redeemPromoCode != null) {
				_output.Write(185, redeemPromoCode);
			}
			if (updateAdviserTitan != null) {
				_output.Write(186, updateAdviserTitan);
			}
			if (updatePreviousBattleSetup != null) {
				_output.Write(187, updatePreviousBattleSetup);
			}
			if (updateDisabledNotifications != null) {
				_output.Write(188, updateDisabledNotifications);
			}
			if (updateSwitches != null) {
				_output.Write(189, updateSwitches);
			}
			if (updatePushNotificationTimes != null) {
				_output.Write(190, updatePushNotificationTimes);
			}
			if (updateRateGame != null) {
				_output.Write(191, updateRateGame);
			}
			if (startKingdomLeague != null) {
				_output.Write(192, startKingdomLeague);
			}
			if (startPersonalTournament != null) {
				_output.Write(193, startPersonalTournament);
			}
			if (startEliteMode != null) {
				_output.Write(194, startEliteMode);
			}
			if (claimLoginReward != null) {
				_output.Write(195, claimLoginReward);
			}
			if (startDailyCampaignBattle != null) {
				_output.Write(196, startDailyCampaignBattle);
			}
			if (payForCampaignBattle != null) {
				_output.Write(197, payForCampaignBattle);
			}
			if (payForDailyCampaignBattle != null) {
				_output.Write(198, payForDailyCampaignBattle);
			}
			if (saveDailyCampaignBattle != null) {
				_output.Write(199, saveDailyCampaignBattle);
			}
			// Key 200 begins a run of three neighbouring keys, 200 to 202.
			if (startGuardianMode != null) {
				_output.Write(200, startGuardianMode);
			}
			if (findGuardianModePlayersToAttack != null) {
				_output.Write(201, findGuardianModePlayersToAttack);
			}
			if (payForGuardianModeBattle != null) {
				_output.Write(202, payForGuardianModeBattle);
			}
			if (updateFriends != null) {
				_output.Write(203, updateFriends);
			}
			if (harvestTavern != null) {
				_output.Write(204, harvestTavern);
			}
			// This writes RespLeaderboardEventRewardData under 205.
			if (leaderboardEventRewards != null) {
				_output.Write(205, leaderboardEventRewards);
			}
			if (leaderboardItemDetail != null) {
				_output.Write(206, leaderboardItemDetail);
			}
			if (watchAccessoryToken != null) {
				_output.Write(207, watchAccessoryToken);
			}
			if (videoWatched != null) {
				_output.Write(208, videoWatched);
			}
			if (latencyReport != null) {
				_output.Write(209, latencyReport);
			}
			// This writes RespGetPossibleRewards under 210.
			if (possibleRewards != null) {
				_output.Write(210, possibleRewards);
			}
			if (claimTitanTrial != null) {
				_output.Write(211, claimTitanTrial);
			}
			if (sellBuilding != null) {
				_output.Write(212, sellBuilding);
			}
			if (evolveTitan != null) {
				_output.Write(213, evolveTitan);
			}
			if (setBuildingMithril != null) {
				_output.Write(214, setBuildingMithril);
			}
			if (clearBuildingMithril != null) {
				_output.Write(215, clearBuildingMithril);
			}
			if (startRelicDonations != null) {
				_output.Write(216, startRelicDonations);
			}
			if (getAllRelicWarsState != null) {
				_output.Write(217, getAllRelicWarsState);
			}
			if (getRelicWarState != null) {
				_output.Write(218, getRelicWarState);
			}
			if (findPlayer != null) {
				_output.Write(219, findPlayer);
			}
			if (startCrafting != null) {
				_output.Write(220, startCrafting);
			}
			if (completeCrafting != null) {
				_output.Write(221, completeCrafting);
			}
			if (payToSkipCrafting != null) {
				_output.Write(222, payToSkipCrafting);
			}
			// Key 224 follows 222. 223 is never written.
			if (activateInventoryItem != null) {
				_output.Write(224, activateInventoryItem);
			}
			if (expireInventoryItem != null) {
				_output.Write(225, expireInventoryItem);
			}
			if (updateChatSettings != null) {
				_output.Write(226, updateChatSettings);
			}
			if (sendRecruitmentMessage != null) {
				_output.Write(227, sendRecruitmentMessage);
			}
			if (replyToRecruitmentMessage != null) {
				_output.Write(228, replyToRecruitmentMessage);
			}
			if (findSurvivalModePlayerToAttack != null) {
				_output.Write(229, findSurvivalModePlayerToAttack);
			}
			// This writes RespRecordBattleRestart under 230.
			if (battleRestart != null) {
				_output.Write(230, battleRestart);
			}
			if (resetStreak != null) {
				_output.Write(231, resetStreak);
			}
			if (startTitanPrestige != null) {
				_output.Write(232, startTitanPrestige);
			}
			if (finishTitanPrestige != null) {
				_output.Write(233, finishTitanPrestige);
			}
			if (payToSkipTitanPrestige != null) {
				_output.Write(234, payToSkipTitanPrestige);
			}
			if (resetTitanPrestige != null) {
				_output.Write(235, resetTitanPrestige);
			}
			if (selectDuplicateTitanReward != null) {
				_output.Write(236, selectDuplicateTitanReward);
			}
			if (sellInventoryItem != null) {
				_output.Write(237, sellInventoryItem);
			}
			if (consumeSubscriptionReward != null) {
				_output.Write(238, consumeSubscriptionReward);
			}
			if (titanGearEquip != null) {
				_output.Write(239, titanGearEquip);
			}
			if (titanGearUnEquip != null) {
				_output.Write(240, titanGearUnEquip);
			}
			if (titanGearSell != null) {
				_output.Write(241, titanGearSell);
			}
			if (timeLockedChestBuy != null) {
				_output.Write(242, timeLockedChestBuy);
			}
			// Key 243 is the last block and the highest key written. A new payload appended here
			// needs a key above 243, or one of the unused numbers, matched in ReadKey.
			if (fetchRewards != null) {
				_output.Write(243, fetchRewards);
			}
		}
	}
}
