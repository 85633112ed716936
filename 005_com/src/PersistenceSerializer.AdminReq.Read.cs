/*
 * Turns one protobuf-encoded AdminReq message into an object by reading field headers until the
 * reader reports that none are left, and dispatching on each field number. Field 1 supplies a
 * ticket string and field 2 an id. Field 3 supplies an integer that is either translated into an
 * AdminReqRepType member or rejected with an enum exception. Field 200 and every field from 20010
 * to 20077 hold a nested message, which another Read overload reads inside a
 * StartSubItem/EndSubItem pair and stores on its own member of the request. Any other field number
 * is kept on the instance as extension data. A passed-in object is filled in place; otherwise one
 * is created on the first field or at the end, so a read that does not throw returns a non-null
 * AdminReq.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using global::com.torvinex.wolf.admin;
public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Fills instance from reader and returns it. When instance is null, a new AdminReq is created
	/// lazily by whichever case runs first, or by the check after the loop. If any nested read or
	/// the enum check throws, the exception leaves this method too, and the instance keeps whatever
	/// fields were assigned before the failure.
	/// </summary>
	private static com.torvinex.wolf.admin.AdminReq Read(com.torvinex.wolf.admin.AdminReq instance, ProtoBuf.ProtoReader reader) {
		// Declared outside the loop and given the enum's default, so that it is definitely
		// assigned where it is written to type below. The inner switch sets it afresh for every
		// field 3 that is read.
		com.torvinex.wolf.admin.AdminReqRepType requestType = default(com.torvinex.wolf.admin.AdminReqRepType);
		// Holds the number from the most recent header; a positive value names a field, and 0 ends
		// the message.
		int field;
		// ReadFieldHeader returns the next field number, and 0 at the end of the current message
		// or sub-item, which is what ends this loop. Fields may arrive in any order and may
		// repeat.
		while ((field = reader.ReadFieldHeader()) > 0) {
			// Only the field number picks the target member, so wire order does not matter, and a
			// number that appears twice is simply handled twice.
			switch (field) {
			// Field 1 carries the authentication ticket as a string.
			case 1:
				// Each case repeats this null check because any field may come first. A
				// caller-supplied object is filled in place, and one created earlier in the loop
				// is reused instead of being replaced.
				if (instance == null) {
					// NoteObject registers the newly created object with the reader at the moment
					// of creation, before any member of it is assigned.
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				// ticketOwner is the same instance under another name. The string is read first
				// and assigned only after the null test.
				var ticketOwner = instance;
				var ticket = reader.ReadString();
				// A null string leaves any earlier authenticationTicket untouched. If field 1
				// appears twice, the later non-null string wins.
				if (ticket != null) ticketOwner.authenticationTicket = ticket;
				break;
			// Field 2 carries a 32-bit integer id.
			case 2:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				// Each occurrence overwrites id, so two field-2 entries holding 5 and then 9 leave
				// id at 9.
				instance.id = reader.ReadInt32();
				break;
			// Field 3 carries the request type as a plain integer, not as a nested message.
			case 3:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var typeOwner = instance;
				// The raw varint is checked against the known wire values one by one rather than
				// cast straight to the enum, so an unlisted number cannot slip through as an
				// unnamed enum value.
				int typeValue = reader.ReadInt32();
				// Worked example: a wire value of 20024 matches the GiveReward case, and the
				// assignment after this switch stores GiveReward in type.
				switch (typeValue) {
				// Zero is accepted and maps to UnknownAdminReqRepType rather than failing.
				case 0:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.UnknownAdminReqRepType;
					break;
				// The value 100 for CreateFakePlayer stands apart from the 20010 run. Its payload
				// is read from field 200, not from field 100.
				case 100:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.CreateFakePlayer;
					break;
				// From here on, each wire value from 20010 to 20077 maps to one member. The same
				// number is also the field number of the matching payload case in the outer
				// switch.
				case 20010:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.MatchingStats;
					break;
				case 20011:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.PublishDebugCMS;
					break;
				case 20012:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.LookupPlayers;
					break;
				case 20013:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.CreateBackup;
					break;
				case 20014:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.RestoreBackup;
					break;
				case 20015:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.FindBackups;
					break;
				case 20016:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetPlayerDetail;
					break;
				case 20017:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetJobs;
					break;
				case 20018:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.StartJob;
					break;
				case 20019:
					// 20019 is named ErrorReport here, while its payload member in the outer
					// switch is getErrorReport.
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ErrorReport;
					break;
				case 20020:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.BattleInfo;
					break;
				case 20021:
					// 20021 is named CmsVersion here, while the payload member for that field
					// number is getCMSVersion.
					requestType = com.torvinex.wolf.admin.AdminReqRepType.CmsVersion;
					break;
				case 20022:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SimulateAttack;
					break;
				case 20023:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ScheduleDebugAttack;
					break;
				case 20024:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GiveReward;
					break;
				case 20025:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetVersions;
					break;
				case 20026:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SetVersions;
					break;
				case 20027:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetAllianceDetail;
					break;
				case 20028:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.AddPerks;
					break;
				case 20029:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.RemovePerk;
					break;
				case 20030:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetAllPerks;
					break;
				case 20031:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ShiftContestStage;
					break;
				case 20032:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.AdjustServerTime;
					break;
				case 20033:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SaveTestBattle;
					break;
				case 20034:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.LoadTestBattle;
					break;
				case 20035:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SendMessage;
					break;
				case 20036:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SetMaintenance;
					break;
				case 20037:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetMaintenance;
					break;
				case 20038:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.CancelWaiting;
					break;
				case 20039:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetContest;
					break;
				case 20040:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetRecentContests;
					break;
				case 20041:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.AbortContest;
					break;
				case 20042:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.RenamePlayer;
					break;
				case 20043:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.RenameAlliance;
					break;
				case 20044:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.NudgeContest;
					break;
				case 20045:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.EditPlayerInfo;
					break;
				case 20046:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.FindMatchingQueues;
					break;
				case 20047:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ChangeTitan;
					break;
				case 20048:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ChangeStat;
					break;
				case 20049:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.DebugConsumePurchase;
					break;
				case 20050:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SetLeague;
					break;
				case 20051:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ClaimReward;
					break;
				case 20052:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.DeleteReward;
					break;
				case 20053:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.AbortJob;
					break;
				case 20054:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetPaymentHistory;
					break;
				case 20055:
					// 20055 is named AdminStartKingdomLeague here, while the payload member for
					// that field number is startKingdomLeague.
					requestType = com.torvinex.wolf.admin.AdminReqRepType.AdminStartKingdomLeague;
					break;
				case 20056:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetAudits;
					break;
				case 20057:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.StashReward;
					break;
				case 20058:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.CompleteProject;
					break;
				case 20059:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.GetOffenceReport;
					break;
				case 20060:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.DeleteReports;
					break;
				case 20061:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.EditAllianceInfo;
					break;
				case 20062:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SetTimelineStepExpiry;
					break;
				case 20063:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.AdminChangeRole;
					break;
				case 20064:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.PeekMatchingQueue;
					break;
				case 20065:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ReconfigureMatchingQueues;
					break;
				case 20066:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SplitMatchingQueue;
					break;
				case 20067:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ReindexPlayer;
					break;
				case 20068:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ResetPlayerSkill;
					break;
				case 20069:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.MergeMatchingQueueUp;
					break;
				case 20070:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.CreatePromoCode;
					break;
				case 20071:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.VerifyAlliance;
					break;
				case 20072:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.SearchPromoCode;
					break;
				case 20073:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodeFiles;
					break;
				case 20074:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ListPromoCodes;
					break;
				case 20075:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ExpirePromoCodes;
					break;
				case 20076:
					requestType = com.torvinex.wolf.admin.AdminReqRepType.ShareMessage;
					break;
				case 20077:
					// 20077 is the highest value accepted. Anything above it reaches the default
					// case below.
					requestType = com.torvinex.wolf.admin.AdminReqRepType.DeleteAlliance;
					break;
				// Any other value, such as 101 or 20078, reaches ThrowEnumException. That call
				// raises an error naming AdminReqRepType and the offending number, so the whole
				// read fails instead of storing an unmapped value.
				default:
					reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.AdminReqRepType), typeValue);
					break;
				}
				// The mapped value is written through typeOwner, the instance captured after the
				// lazy creation above. A later field 3 overwrites it.
				typeOwner.type = requestType;
				break;
			// Field 200 holds the nested CreateFakePlayer payload. This is the one payload whose
			// field number differs from the wire value, 100, that the type switch uses for the
			// same request.
			case 200:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				// The owner and the current value are captured before the nested read, and the
				// result is stored back on this same instance afterwards. Every payload case below
				// follows this same sequence.
				var createFakePlayerOwner = instance;
				// The existing createFakePlayer, possibly null, is handed to the nested reader, so
				// a repeated field 200 starts from what was already read instead of from nothing.
				var createFakePlayerCurrent = instance.createFakePlayer;
				// StartSubItem reads the length prefix and confines the reader to the nested
				// message. It returns a token that must be passed back to EndSubItem after the
				// nested read and before the outer loop continues.
				SubItemToken createFakePlayerToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				// The Read overload is chosen by the static type of createFakePlayerCurrent.
				// Inside it, ReadFieldHeader reports 0 at the sub-item's end, which ends that
				// overload's own loop.
				var createFakePlayerRead = Read(createFakePlayerCurrent, reader);
				// EndSubItem restores the outer message's limits. If it were skipped or reordered,
				// the outer loop would go on reading inside the nested length.
				ProtoBuf.ProtoReader.EndSubItem(createFakePlayerToken, reader);
				// A null result keeps the current value rather than clearing it.
				if (createFakePlayerRead != null) createFakePlayerOwner.createFakePlayer = createFakePlayerRead;
				break;
			// Field 20010 fills matchingStats and pairs with the wire value 20010, MatchingStats.
			// Nothing here checks that the payload present agrees with the value in field 3; both
			// are stored as read.
			case 20010:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var matchingStatsOwner = instance;
				var matchingStatsCurrent = instance.matchingStats;
				SubItemToken matchingStatsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var matchingStatsRead = Read(matchingStatsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(matchingStatsToken, reader);
				if (matchingStatsRead != null) matchingStatsOwner.matchingStats = matchingStatsRead;
				break;
			// Field 20011 fills publishDebugCMS and pairs with PublishDebugCMS in the type switch.
			case 20011:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var publishDebugCMSOwner = instance;
				var publishDebugCMSCurrent = instance.publishDebugCMS;
				SubItemToken publishDebugCMSToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var publishDebugCMSRead = Read(publishDebugCMSCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(publishDebugCMSToken, reader);
				if (publishDebugCMSRead != null) publishDebugCMSOwner.publishDebugCMS = publishDebugCMSRead;
				break;
			// Field 20012 fills lookupPlayers and pairs with LookupPlayers.
			case 20012:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var lookupPlayersOwner = instance;
				var lookupPlayersCurrent = instance.lookupPlayers;
				SubItemToken lookupPlayersToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var lookupPlayersRead = Read(lookupPlayersCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(lookupPlayersToken, reader);
				if (lookupPlayersRead != null) lookupPlayersOwner.lookupPlayers = lookupPlayersRead;
				break;
			// Field 20013 fills createBackup. Like every payload case, it uses its own token, so
			// the limits of one sub-item are never closed with another's token.
			case 20013:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var createBackupOwner = instance;
				var createBackupCurrent = instance.createBackup;
				SubItemToken createBackupToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var createBackupRead = Read(createBackupCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(createBackupToken, reader);
				if (createBackupRead != null) createBackupOwner.createBackup = createBackupRead;
				break;
			// Field 20014 fills restoreBackup and pairs with RestoreBackup.
			case 20014:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var restoreBackupOwner = instance;
				var restoreBackupCurrent = instance.restoreBackup;
				SubItemToken restoreBackupToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var restoreBackupRead = Read(restoreBackupCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(restoreBackupToken, reader);
				if (restoreBackupRead != null) restoreBackupOwner.restoreBackup = restoreBackupRead;
				break;
			// Field 20015 fills findBackups and pairs with FindBackups.
			case 20015:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var findBackupsOwner = instance;
				var findBackupsCurrent = instance.findBackups;
				SubItemToken findBackupsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var findBackupsRead = Read(findBackupsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(findBackupsToken, reader);
				if (findBackupsRead != null) findBackupsOwner.findBackups = findBackupsRead;
				break;
			// Field 20016 fills getPlayerDetail and pairs with GetPlayerDetail.
			case 20016:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getPlayerDetailOwner = instance;
				var getPlayerDetailCurrent = instance.getPlayerDetail;
				SubItemToken getPlayerDetailToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getPlayerDetailRead = Read(getPlayerDetailCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getPlayerDetailToken, reader);
				if (getPlayerDetailRead != null) getPlayerDetailOwner.getPlayerDetail = getPlayerDetailRead;
				break;
			// Field 20017 fills getJobs and pairs with GetJobs.
			case 20017:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getJobsOwner = instance;
				var getJobsCurrent = instance.getJobs;
				SubItemToken getJobsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getJobsRead = Read(getJobsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getJobsToken, reader);
				if (getJobsRead != null) getJobsOwner.getJobs = getJobsRead;
				break;
			// Field 20018 fills startJob and pairs with StartJob.
			case 20018:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var startJobOwner = instance;
				var startJobCurrent = instance.startJob;
				SubItemToken startJobToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var startJobRead = Read(startJobCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(startJobToken, reader);
				if (startJobRead != null) startJobOwner.startJob = startJobRead;
				break;
			// Field 20019 fills getErrorReport, while the type switch names this number
			// ErrorReport.
			case 20019:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getErrorReportOwner = instance;
				var getErrorReportCurrent = instance.getErrorReport;
				SubItemToken getErrorReportToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getErrorReportRead = Read(getErrorReportCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getErrorReportToken, reader);
				if (getErrorReportRead != null) getErrorReportOwner.getErrorReport = getErrorReportRead;
				break;
			// Field 20020 fills getBattleInfo, while the type switch names this number BattleInfo.
			case 20020:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getBattleInfoOwner = instance;
				var getBattleInfoCurrent = instance.getBattleInfo;
				SubItemToken getBattleInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getBattleInfoRead = Read(getBattleInfoCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getBattleInfoToken, reader);
				if (getBattleInfoRead != null) getBattleInfoOwner.getBattleInfo = getBattleInfoRead;
				break;
			// Field 20021 fills getCMSVersion, while the type switch names this number CmsVersion.
			case 20021:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getCMSVersionOwner = instance;
				var getCMSVersionCurrent = instance.getCMSVersion;
				SubItemToken getCMSVersionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getCMSVersionRead = Read(getCMSVersionCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getCMSVersionToken, reader);
				if (getCMSVersionRead != null) getCMSVersionOwner.getCMSVersion = getCMSVersionRead;
				break;
			// Field 20022 fills simulateAttack and pairs with SimulateAttack.
			case 20022:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var simulateAttackOwner = instance;
				var simulateAttackCurrent = instance.simulateAttack;
				SubItemToken simulateAttackToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var simulateAttackRead = Read(simulateAttackCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(simulateAttackToken, reader);
				if (simulateAttackRead != null) simulateAttackOwner.simulateAttack = simulateAttackRead;
				break;
			// Field 20023 fills scheduleDebugAttack and pairs with ScheduleDebugAttack.
			case 20023:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var scheduleDebugAttackOwner = instance;
				var scheduleDebugAttackCurrent = instance.scheduleDebugAttack;
				SubItemToken scheduleDebugAttackToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var scheduleDebugAttackRead = Read(scheduleDebugAttackCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(scheduleDebugAttackToken, reader);
				if (scheduleDebugAttackRead != null) scheduleDebugAttackOwner.scheduleDebugAttack = scheduleDebugAttackRead;
				break;
			// Field 20024 fills giveReward. A message with field 3 set to 20024 and a field 20024
			// payload ends with type set to GiveReward and giveReward filled, in whichever order
			// the two fields arrive.
			case 20024:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var giveRewardOwner = instance;
				var giveRewardCurrent = instance.giveReward;
				SubItemToken giveRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var giveRewardRead = Read(giveRewardCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(giveRewardToken, reader);
				if (giveRewardRead != null) giveRewardOwner.giveReward = giveRewardRead;
				break;
			// Field 20025 fills getVersions and pairs with GetVersions.
			case 20025:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getVersionsOwner = instance;
				var getVersionsCurrent = instance.getVersions;
				SubItemToken getVersionsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getVersionsRead = Read(getVersionsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getVersionsToken, reader);
				if (getVersionsRead != null) getVersionsOwner.getVersions = getVersionsRead;
				break;
			// Field 20026 fills setVersions. No payload case clears another payload member, so a
			// message carrying several payload fields leaves all of them set.
			case 20026:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var setVersionsOwner = instance;
				var setVersionsCurrent = instance.setVersions;
				SubItemToken setVersionsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var setVersionsRead = Read(setVersionsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(setVersionsToken, reader);
				if (setVersionsRead != null) setVersionsOwner.setVersions = setVersionsRead;
				break;
			// Field 20027 fills getAllianceDetail and pairs with GetAllianceDetail.
			case 20027:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getAllianceDetailOwner = instance;
				var getAllianceDetailCurrent = instance.getAllianceDetail;
				SubItemToken getAllianceDetailToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getAllianceDetailRead = Read(getAllianceDetailCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getAllianceDetailToken, reader);
				if (getAllianceDetailRead != null) getAllianceDetailOwner.getAllianceDetail = getAllianceDetailRead;
				break;
			// Field 20028 fills addPerks and pairs with AddPerks.
			case 20028:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var addPerksOwner = instance;
				var addPerksCurrent = instance.addPerks;
				SubItemToken addPerksToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var addPerksRead = Read(addPerksCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(addPerksToken, reader);
				if (addPerksRead != null) addPerksOwner.addPerks = addPerksRead;
				break;
			// Field 20029 fills removePerk and pairs with RemovePerk.
			case 20029:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var removePerkOwner = instance;
				var removePerkCurrent = instance.removePerk;
				SubItemToken removePerkToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var removePerkRead = Read(removePerkCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(removePerkToken, reader);
				if (removePerkRead != null) removePerkOwner.removePerk = removePerkRead;
				break;
			// Field 20030 fills getAllPerks and pairs with GetAllPerks.
			case 20030:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getAllPerksOwner = instance;
				var getAllPerksCurrent = instance.getAllPerks;
				SubItemToken getAllPerksToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getAllPerksRead = Read(getAllPerksCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getAllPerksToken, reader);
				if (getAllPerksRead != null) getAllPerksOwner.getAllPerks = getAllPerksRead;
				break;
			// Field 20031 fills shiftContestStage and pairs with ShiftContestStage.
			case 20031:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var shiftContestStageOwner = instance;
				var shiftContestStageCurrent = instance.shiftContestStage;
				SubItemToken shiftContestStageToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var shiftContestStageRead = Read(shiftContestStageCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(shiftContestStageToken, reader);
				if (shiftContestStageRead != null) shiftContestStageOwner.shiftContestStage = shiftContestStageRead;
				break;
			// Field 20032 fills adjustServerTime and pairs with AdjustServerTime.
			case 20032:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var adjustServerTimeOwner = instance;
				var adjustServerTimeCurrent = instance.adjustServerTime;
				SubItemToken adjustServerTimeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var adjustServerTimeRead = Read(adjustServerTimeCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(adjustServerTimeToken, reader);
				if (adjustServerTimeRead != null) adjustServerTimeOwner.adjustServerTime = adjustServerTimeRead;
				break;
			// Field 20033 fills saveTestBattle and pairs with SaveTestBattle.
			case 20033:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var saveTestBattleOwner = instance;
				var saveTestBattleCurrent = instance.saveTestBattle;
				SubItemToken saveTestBattleToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var saveTestBattleRead = Read(saveTestBattleCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(saveTestBattleToken, reader);
				if (saveTestBattleRead != null) saveTestBattleOwner.saveTestBattle = saveTestBattleRead;
				break;
			// Field 20034 fills loadTestBattle and pairs with LoadTestBattle.
			case 20034:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var loadTestBattleOwner = instance;
				var loadTestBattleCurrent = instance.loadTestBattle;
				SubItemToken loadTestBattleToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var loadTestBattleRead = Read(loadTestBattleCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(loadTestBattleToken, reader);
				if (loadTestBattleRead != null) loadTestBattleOwner.loadTestBattle = loadTestBattleRead;
				break;
			// Field 20035 fills sendMessage and pairs with SendMessage.
			case 20035:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var sendMessageOwner = instance;
				var sendMessageCurrent = instance.sendMessage;
				SubItemToken sendMessageToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var sendMessageRead = Read(sendMessageCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(sendMessageToken, reader);
				if (sendMessageRead != null) sendMessageOwner.sendMessage = sendMessageRead;
				break;
			// Field 20036 fills setMaintenance and pairs with SetMaintenance.
			case 20036:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var setMaintenanceOwner = instance;
				var setMaintenanceCurrent = instance.setMaintenance;
				SubItemToken setMaintenanceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var setMaintenanceRead = Read(setMaintenanceCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(setMaintenanceToken, reader);
				if (setMaintenanceRead != null) setMaintenanceOwner.setMaintenance = setMaintenanceRead;
				break;
			// Field 20037 fills getMaintenance and pairs with GetMaintenance.
			case 20037:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getMaintenanceOwner = instance;
				var getMaintenanceCurrent = instance.getMaintenance;
				SubItemToken getMaintenanceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getMaintenanceRead = Read(getMaintenanceCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getMaintenanceToken, reader);
				if (getMaintenanceRead != null) getMaintenanceOwner.getMaintenance = getMaintenanceRead;
				break;
			// Field 20038 fills cancelWaiting and pairs with CancelWaiting.
			case 20038:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var cancelWaitingOwner = instance;
				var cancelWaitingCurrent = instance.cancelWaiting;
				SubItemToken cancelWaitingToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var cancelWaitingRead = Read(cancelWaitingCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(cancelWaitingToken, reader);
				if (cancelWaitingRead != null) cancelWaitingOwner.cancelWaiting = cancelWaitingRead;
				break;
			// Field 20039 fills getContest and pairs with GetContest.
			case 20039:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getContestOwner = instance;
				var getContestCurrent = instance.getContest;
				SubItemToken getContestToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getContestRead = Read(getContestCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getContestToken, reader);
				if (getContestRead != null) getContestOwner.getContest = getContestRead;
				break;
			// Field 20040 fills getRecentContest, while the type switch names this number
			// GetRecentContests.
			case 20040:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getRecentContestOwner = instance;
				var getRecentContestCurrent = instance.getRecentContest;
				SubItemToken getRecentContestToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getRecentContestRead = Read(getRecentContestCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getRecentContestToken, reader);
				if (getRecentContestRead != null) getRecentContestOwner.getRecentContest = getRecentContestRead;
				break;
			// Field 20041 fills abortContest and pairs with AbortContest.
			case 20041:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var abortContestOwner = instance;
				var abortContestCurrent = instance.abortContest;
				SubItemToken abortContestToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var abortContestRead = Read(abortContestCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(abortContestToken, reader);
				if (abortContestRead != null) abortContestOwner.abortContest = abortContestRead;
				break;
			// Field 20042 fills renamePlayer and pairs with RenamePlayer.
			case 20042:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var renamePlayerOwner = instance;
				var renamePlayerCurrent = instance.renamePlayer;
				SubItemToken renamePlayerToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var renamePlayerRead = Read(renamePlayerCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(renamePlayerToken, reader);
				if (renamePlayerRead != null) renamePlayerOwner.renamePlayer = renamePlayerRead;
				break;
			// Field 20043 fills renameAlliance and pairs with RenameAlliance.
			case 20043:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var renameAllianceOwner = instance;
				var renameAllianceCurrent = instance.renameAlliance;
				SubItemToken renameAllianceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var renameAllianceRead = Read(renameAllianceCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(renameAllianceToken, reader);
				if (renameAllianceRead != null) renameAllianceOwner.renameAlliance = renameAllianceRead;
				break;
			// Field 20044 fills nudgeContest and pairs with NudgeContest.
			case 20044:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var nudgeContestOwner = instance;
				var nudgeContestCurrent = instance.nudgeContest;
				SubItemToken nudgeContestToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var nudgeContestRead = Read(nudgeContestCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(nudgeContestToken, reader);
				if (nudgeContestRead != null) nudgeContestOwner.nudgeContest = nudgeContestRead;
				break;
			// Field 20045 fills editPlayerInfo and pairs with EditPlayerInfo.
			case 20045:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var editPlayerInfoOwner = instance;
				var editPlayerInfoCurrent = instance.editPlayerInfo;
				SubItemToken editPlayerInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var editPlayerInfoRead = Read(editPlayerInfoCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(editPlayerInfoToken, reader);
				if (editPlayerInfoRead != null) editPlayerInfoOwner.editPlayerInfo = editPlayerInfoRead;
				break;
			// Field 20046 fills findMatchingQueues and pairs with FindMatchingQueues.
			case 20046:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var findMatchingQueuesOwner = instance;
				var findMatchingQueuesCurrent = instance.findMatchingQueues;
				SubItemToken findMatchingQueuesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var findMatchingQueuesRead = Read(findMatchingQueuesCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(findMatchingQueuesToken, reader);
				if (findMatchingQueuesRead != null) findMatchingQueuesOwner.findMatchingQueues = findMatchingQueuesRead;
				break;
			// Field 20047 fills changeTitan and pairs with ChangeTitan.
			case 20047:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var changeTitanOwner = instance;
				var changeTitanCurrent = instance.changeTitan;
				SubItemToken changeTitanToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var changeTitanRead = Read(changeTitanCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(changeTitanToken, reader);
				if (changeTitanRead != null) changeTitanOwner.changeTitan = changeTitanRead;
				break;
			// Field 20048 fills changeStat and pairs with ChangeStat.
			case 20048:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var changeStatOwner = instance;
				var changeStatCurrent = instance.changeStat;
				SubItemToken changeStatToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var changeStatRead = Read(changeStatCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(changeStatToken, reader);
				if (changeStatRead != null) changeStatOwner.changeStat = changeStatRead;
				break;
			// Field 20049 fills debugConsumePurchase and pairs with DebugConsumePurchase.
			case 20049:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var debugConsumePurchaseOwner = instance;
				var debugConsumePurchaseCurrent = instance.debugConsumePurchase;
				SubItemToken debugConsumePurchaseToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var debugConsumePurchaseRead = Read(debugConsumePurchaseCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(debugConsumePurchaseToken, reader);
				if (debugConsumePurchaseRead != null) debugConsumePurchaseOwner.debugConsumePurchase = debugConsumePurchaseRead;
				break;
			// Field 20050 fills setLeague and pairs with SetLeague.
			case 20050:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var setLeagueOwner = instance;
				var setLeagueCurrent = instance.setLeague;
				SubItemToken setLeagueToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var setLeagueRead = Read(setLeagueCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(setLeagueToken, reader);
				if (setLeagueRead != null) setLeagueOwner.setLeague = setLeagueRead;
				break;
			// Field 20051 fills claimReward and pairs with ClaimReward.
			case 20051:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var claimRewardOwner = instance;
				var claimRewardCurrent = instance.claimReward;
				SubItemToken claimRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var claimRewardRead = Read(claimRewardCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(claimRewardToken, reader);
				if (claimRewardRead != null) claimRewardOwner.claimReward = claimRewardRead;
				break;
			// Field 20052 fills deleteReward and pairs with DeleteReward.
			case 20052:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var deleteRewardOwner = instance;
				var deleteRewardCurrent = instance.deleteReward;
				SubItemToken deleteRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var deleteRewardRead = Read(deleteRewardCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(deleteRewardToken, reader);
				if (deleteRewardRead != null) deleteRewardOwner.deleteReward = deleteRewardRead;
				break;
			// Field 20053 fills abortJob and pairs with AbortJob.
			case 20053:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var abortJobOwner = instance;
				var abortJobCurrent = instance.abortJob;
				SubItemToken abortJobToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var abortJobRead = Read(abortJobCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(abortJobToken, reader);
				if (abortJobRead != null) abortJobOwner.abortJob = abortJobRead;
				break;
			// Field 20054 fills getPaymentHistory and pairs with GetPaymentHistory.
			case 20054:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getPaymentHistoryOwner = instance;
				var getPaymentHistoryCurrent = instance.getPaymentHistory;
				SubItemToken getPaymentHistoryToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getPaymentHistoryRead = Read(getPaymentHistoryCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getPaymentHistoryToken, reader);
				if (getPaymentHistoryRead != null) getPaymentHistoryOwner.getPaymentHistory = getPaymentHistoryRead;
				break;
			// Field 20055 fills startKingdomLeague, while the type switch names this number
			// AdminStartKingdomLeague.
			case 20055:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var startKingdomLeagueOwner = instance;
				var startKingdomLeagueCurrent = instance.startKingdomLeague;
				SubItemToken startKingdomLeagueToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var startKingdomLeagueRead = Read(startKingdomLeagueCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(startKingdomLeagueToken, reader);
				if (startKingdomLeagueRead != null) startKingdomLeagueOwner.startKingdomLeague = startKingdomLeagueRead;
				break;
			// Field 20056 fills getAudits and pairs with GetAudits.
			case 20056:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getAuditsOwner = instance;
				var getAuditsCurrent = instance.getAudits;
				SubItemToken getAuditsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getAuditsRead = Read(getAuditsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getAuditsToken, reader);
				if (getAuditsRead != null) getAuditsOwner.getAudits = getAuditsRead;
				break;
			// Field 20057 fills stashReward and pairs with StashReward.
			case 20057:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var stashRewardOwner = instance;
				var stashRewardCurrent = instance.stashReward;
				SubItemToken stashRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var stashRewardRead = Read(stashRewardCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(stashRewardToken, reader);
				if (stashRewardRead != null) stashRewardOwner.stashReward = stashRewardRead;
				break;
			// Field 20058 fills completeProject and pairs with CompleteProject.
			case 20058:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var completeProjectOwner = instance;
				var completeProjectCurrent = instance.completeProject;
				SubItemToken completeProjectToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var completeProjectRead = Read(completeProjectCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(completeProjectToken, reader);
				if (completeProjectRead != null) completeProjectOwner.completeProject = completeProjectRead;
				break;
			// Field 20059 fills getOffenceReport and pairs with GetOffenceReport.
			case 20059:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var getOffenceReportOwner = instance;
				var getOffenceReportCurrent = instance.getOffenceReport;
				SubItemToken getOffenceReportToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var getOffenceReportRead = Read(getOffenceReportCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(getOffenceReportToken, reader);
				if (getOffenceReportRead != null) getOffenceReportOwner.getOffenceReport = getOffenceReportRead;
				break;
			// Field 20060 fills deleteReports and pairs with DeleteReports.
			case 20060:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var deleteReportsOwner = instance;
				var deleteReportsCurrent = instance.deleteReports;
				SubItemToken deleteReportsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var deleteReportsRead = Read(deleteReportsCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(deleteReportsToken, reader);
				if (deleteReportsRead != null) deleteReportsOwner.deleteReports = deleteReportsRead;
				break;
			// Field 20061 fills editAllianceInfo and pairs with EditAllianceInfo.
			case 20061:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var editAllianceInfoOwner = instance;
				var editAllianceInfoCurrent = instance.editAllianceInfo;
				SubItemToken editAllianceInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var editAllianceInfoRead = Read(editAllianceInfoCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(editAllianceInfoToken, reader);
				if (editAllianceInfoRead != null) editAllianceInfoOwner.editAllianceInfo = editAllianceInfoRead;
				break;
			// Field 20062 fills setTimelineStepExpiry and pairs with SetTimelineStepExpiry.
			case 20062:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var setTimelineStepExpiryOwner = instance;
				var setTimelineStepExpiryCurrent = instance.setTimelineStepExpiry;
				SubItemToken setTimelineStepExpiryToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var setTimelineStepExpiryRead = Read(setTimelineStepExpiryCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(setTimelineStepExpiryToken, reader);
				if (setTimelineStepExpiryRead != null) setTimelineStepExpiryOwner.setTimelineStepExpiry = setTimelineStepExpiryRead;
				break;
			// Field 20063 fills adminChangeRole and pairs with AdminChangeRole.
			case 20063:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var adminChangeRoleOwner = instance;
				var adminChangeRoleCurrent = instance.adminChangeRole;
				SubItemToken adminChangeRoleToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var adminChangeRoleRead = Read(adminChangeRoleCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(adminChangeRoleToken, reader);
				if (adminChangeRoleRead != null) adminChangeRoleOwner.adminChangeRole = adminChangeRoleRead;
				break;
			// Field 20064 fills peekMatchingQueue and pairs with PeekMatchingQueue.
			case 20064:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var peekMatchingQueueOwner = instance;
				var peekMatchingQueueCurrent = instance.peekMatchingQueue;
				SubItemToken peekMatchingQueueToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var peekMatchingQueueRead = Read(peekMatchingQueueCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(peekMatchingQueueToken, reader);
				if (peekMatchingQueueRead != null) peekMatchingQueueOwner.peekMatchingQueue = peekMatchingQueueRead;
				break;
			// Field 20065 fills reconfigureMatchingQueues and pairs with
			// ReconfigureMatchingQueues.
			case 20065:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var reconfigureMatchingQueuesOwner = instance;
				var reconfigureMatchingQueuesCurrent = instance.reconfigureMatchingQueues;
				SubItemToken reconfigureMatchingQueuesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var reconfigureMatchingQueuesRead = Read(reconfigureMatchingQueuesCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(reconfigureMatchingQueuesToken, reader);
				if (reconfigureMatchingQueuesRead != null) reconfigureMatchingQueuesOwner.reconfigureMatchingQueues = reconfigureMatchingQueuesRead;
				break;
			// Field 20066 fills splitMatchingQueue and pairs with SplitMatchingQueue.
			case 20066:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var splitMatchingQueueOwner = instance;
				var splitMatchingQueueCurrent = instance.splitMatchingQueue;
				SubItemToken splitMatchingQueueToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var splitMatchingQueueRead = Read(splitMatchingQueueCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(splitMatchingQueueToken, reader);
				if (splitMatchingQueueRead != null) splitMatchingQueueOwner.splitMatchingQueue = splitMatchingQueueRead;
				break;
			// Field 20067 fills reindexPlayer and pairs with ReindexPlayer.
			case 20067:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var reindexPlayerOwner = instance;
				var reindexPlayerCurrent = instance.reindexPlayer;
				SubItemToken reindexPlayerToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var reindexPlayerRead = Read(reindexPlayerCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(reindexPlayerToken, reader);
				if (reindexPlayerRead != null) reindexPlayerOwner.reindexPlayer = reindexPlayerRead;
				break;
			// Field 20068 fills resetPlayerSkill and pairs with ResetPlayerSkill.
			case 20068:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var resetPlayerSkillOwner = instance;
				var resetPlayerSkillCurrent = instance.resetPlayerSkill;
				SubItemToken resetPlayerSkillToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var resetPlayerSkillRead = Read(resetPlayerSkillCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(resetPlayerSkillToken, reader);
				if (resetPlayerSkillRead != null) resetPlayerSkillOwner.resetPlayerSkill = resetPlayerSkillRead;
				break;
			// Field 20069 fills mergeMatchingQueueUp and pairs with MergeMatchingQueueUp.
			case 20069:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var mergeMatchingQueueUpOwner = instance;
				var mergeMatchingQueueUpCurrent = instance.mergeMatchingQueueUp;
				SubItemToken mergeMatchingQueueUpToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var mergeMatchingQueueUpRead = Read(mergeMatchingQueueUpCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(mergeMatchingQueueUpToken, reader);
				if (mergeMatchingQueueUpRead != null) mergeMatchingQueueUpOwner.mergeMatchingQueueUp = mergeMatchingQueueUpRead;
				break;
			// Field 20070 fills createPromoCode and pairs with CreatePromoCode.
			case 20070:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var createPromoCodeOwner = instance;
				var createPromoCodeCurrent = instance.createPromoCode;
				SubItemToken createPromoCodeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var createPromoCodeRead = Read(createPromoCodeCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(createPromoCodeToken, reader);
				if (createPromoCodeRead != null) createPromoCodeOwner.createPromoCode = createPromoCodeRead;
				break;
			// Field 20071 fills verifyAlliance and pairs with VerifyAlliance.
			case 20071:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var verifyAllianceOwner = instance;
				var verifyAllianceCurrent = instance.verifyAlliance;
				SubItemToken verifyAllianceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var verifyAllianceRead = Read(verifyAllianceCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(verifyAllianceToken, reader);
				if (verifyAllianceRead != null) verifyAllianceOwner.verifyAlliance = verifyAllianceRead;
				break;
			// Field 20072 fills searchPromoCode and pairs with SearchPromoCode.
			case 20072:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var searchPromoCodeOwner = instance;
				var searchPromoCodeCurrent = instance.searchPromoCode;
				SubItemToken searchPromoCodeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var searchPromoCodeRead = Read(searchPromoCodeCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(searchPromoCodeToken, reader);
				if (searchPromoCodeRead != null) searchPromoCodeOwner.searchPromoCode = searchPromoCodeRead;
				break;
			// Field 20073 fills listPromoCodeFiles and pairs with ListPromoCodeFiles.
			case 20073:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var listPromoCodeFilesOwner = instance;
				var listPromoCodeFilesCurrent = instance.listPromoCodeFiles;
				SubItemToken listPromoCodeFilesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var listPromoCodeFilesRead = Read(listPromoCodeFilesCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(listPromoCodeFilesToken, reader);
				if (listPromoCodeFilesRead != null) listPromoCodeFilesOwner.listPromoCodeFiles = listPromoCodeFilesRead;
				break;
			// Field 20074 fills listPromoCodes and pairs with ListPromoCodes.
			case 20074:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var listPromoCodesOwner = instance;
				var listPromoCodesCurrent = instance.listPromoCodes;
				SubItemToken listPromoCodesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var listPromoCodesRead = Read(listPromoCodesCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(listPromoCodesToken, reader);
				if (listPromoCodesRead != null) listPromoCodesOwner.listPromoCodes = listPromoCodesRead;
				break;
			// Field 20075 fills expirePromoCodes and pairs with ExpirePromoCodes.
			case 20075:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var expirePromoCodesOwner = instance;
				var expirePromoCodesCurrent = instance.expirePromoCodes;
				SubItemToken expirePromoCodesToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var expirePromoCodesRead = Read(expirePromoCodesCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(expirePromoCodesToken, reader);
				if (expirePromoCodesRead != null) expirePromoCodesOwner.expirePromoCodes = expirePromoCodesRead;
				break;
			// Field 20076 fills shareMessage and pairs with ShareMessage.
			case 20076:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var shareMessageOwner = instance;
				var shareMessageCurrent = instance.shareMessage;
				SubItemToken shareMessageToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var shareMessageRead = Read(shareMessageCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(shareMessageToken, reader);
				if (shareMessageRead != null) shareMessageOwner.shareMessage = shareMessageRead;
				break;
			// Field 20077 fills deleteAlliance. It is the highest payload number handled, so a
			// field numbered 20078 falls to the default case.
			case 20077:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				var deleteAllianceOwner = instance;
				var deleteAllianceCurrent = instance.deleteAlliance;
				SubItemToken deleteAllianceToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var deleteAllianceRead = Read(deleteAllianceCurrent, reader);
				ProtoBuf.ProtoReader.EndSubItem(deleteAllianceToken, reader);
				if (deleteAllianceRead != null) deleteAllianceOwner.deleteAlliance = deleteAllianceRead;
				break;
			// Field numbers outside the listed ones, such as 4, 100 or 150, land here instead of
			// raising an error. Unlike an unknown value inside field 3, an unknown field number is
			// tolerated.
			default:
				if (instance == null) {
					ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
				}
				// AppendExtensionData keeps the unrecognised field on the instance as extension
				// data rather than discarding it.
				reader.AppendExtensionData(instance);
				break;
			}
		}
		// Reached with a null instance only when the message had no fields at all, for example a
		// zero-length sub-item. A fresh AdminReq is still created and noted, so a caller that
		// passed null gets an empty object instead of null.
		if (instance == null) {
			ProtoBuf.ProtoReader.NoteObject(instance = new com.torvinex.wolf.admin.AdminReq(), reader);
		}
		// Returns the same object that was passed in when one was given, otherwise the one created
		// during this call.
		return instance;
	}
}
