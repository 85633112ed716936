using System;
using ProtoBuf;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps a wire varint to ReqRepType. The value parameter is not consulted, so the result
    /// depends only on the number read.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqRepType Read(global::com.torvinex.wolf.commands.ReqRepType value, ProtoReader source)
    {
        // The enum is carried as a plain Int32 varint.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0: return global::com.torvinex.wolf.commands.ReqRepType.UnknownReqRepType;
            case 1: return global::com.torvinex.wolf.commands.ReqRepType.Batch;
            case 2: return global::com.torvinex.wolf.commands.ReqRepType.Sync;
            case 3: return global::com.torvinex.wolf.commands.ReqRepType.FindPlayerToAttack;
            case 4: return global::com.torvinex.wolf.commands.ReqRepType.GetCMS;
            case 5: return global::com.torvinex.wolf.commands.ReqRepType.EditVillage;
            case 7: return global::com.torvinex.wolf.commands.ReqRepType.SaveBattle;
            case 8: return global::com.torvinex.wolf.commands.ReqRepType.SendChat;
            case 9: return global::com.torvinex.wolf.commands.ReqRepType.SelectAdvisor;
            case 10: return global::com.torvinex.wolf.commands.ReqRepType.UpgradeBuilding;
            case 11: return global::com.torvinex.wolf.commands.ReqRepType.FinishBuilding;
#if SERIALIZER_011_SHAPES // wire 12 is a gap in the built ReqRepType (no member to read it into)
            case 12: return global::com.torvinex.wolf.commands.ReqRepType.CONFIRM_CLAN;
#endif
            case 14: return global::com.torvinex.wolf.commands.ReqRepType.SaveCampaignBattle;
            case 15: return global::com.torvinex.wolf.commands.ReqRepType.SaveBattle;
            case 16: return global::com.torvinex.wolf.commands.ReqRepType.HarvestResource;
            case 17: return global::com.torvinex.wolf.commands.ReqRepType.SendChat;
            case 18: return global::com.torvinex.wolf.commands.ReqRepType.GetChat;
            case 19: return global::com.torvinex.wolf.commands.ReqRepType.Poll;
            case 22: return global::com.torvinex.wolf.commands.ReqRepType.HarvestStones;
            case 23: return global::com.torvinex.wolf.commands.ReqRepType.UpgradeTitan;
            case 24: return global::com.torvinex.wolf.commands.ReqRepType.ReconcileAttacks;
            case 25: return global::com.torvinex.wolf.commands.ReqRepType.FetchVillageLayout;
            case 26: return global::com.torvinex.wolf.commands.ReqRepType.ClaimReward;
            case 27: return global::com.torvinex.wolf.commands.ReqRepType.CreateAlliance;
            case 29: return global::com.torvinex.wolf.commands.ReqRepType.LeaveAlliance;
            case 30: return global::com.torvinex.wolf.commands.ReqRepType.GetAllianceMembers;
            case 31: return global::com.torvinex.wolf.commands.ReqRepType.FindAlliance;
            case 33: return global::com.torvinex.wolf.commands.ReqRepType.ChangeRole;
            case 34: return global::com.torvinex.wolf.commands.ReqRepType.KickMember;
            case 35: return global::com.torvinex.wolf.commands.ReqRepType.SyncAllianceMembership;
            case 36: return global::com.torvinex.wolf.commands.ReqRepType.ContributeToAllianceProject;
            case 37: return global::com.torvinex.wolf.commands.ReqRepType.GetAllianceProjects;
            case 38: return global::com.torvinex.wolf.commands.ReqRepType.StartContest;
            case 39: return global::com.torvinex.wolf.commands.ReqRepType.NudgeContest;
            case 40: return global::com.torvinex.wolf.commands.ReqRepType.GetWarProgress;
            case 41: return global::com.torvinex.wolf.commands.ReqRepType.AttackContestNode;
            case 43: return global::com.torvinex.wolf.commands.ReqRepType.ChallengeToContest;
            case 44: return global::com.torvinex.wolf.commands.ReqRepType.ClaimChest;
            case 45: return global::com.torvinex.wolf.commands.ReqRepType.LeaderboardDashboard;
            case 46: return global::com.torvinex.wolf.commands.ReqRepType.CreateAlliance;
            case 47: return global::com.torvinex.wolf.commands.ReqRepType.RequestMembership;
            case 48: return global::com.torvinex.wolf.commands.ReqRepType.LeaveAlliance;
            case 49: return global::com.torvinex.wolf.commands.ReqRepType.SetAllianceFlag;
            case 50: return global::com.torvinex.wolf.commands.ReqRepType.VisitPlayer;
            case 51: return global::com.torvinex.wolf.commands.ReqRepType.GetAllianceContestHistory;
            case 52: return global::com.torvinex.wolf.commands.ReqRepType.NameVillage;
            case 53: return global::com.torvinex.wolf.commands.ReqRepType.PayToSkipContest;
            case 54: return global::com.torvinex.wolf.commands.ReqRepType.SelectAdvisor;
            case 55: return global::com.torvinex.wolf.commands.ReqRepType.OnlineStatus;
            case 56: return global::com.torvinex.wolf.commands.ReqRepType.CompleteQuest;
            case 57: return global::com.torvinex.wolf.commands.ReqRepType.RegisterDevice;
            case 58: return global::com.torvinex.wolf.commands.ReqRepType.UpdateAllianceSettings;
            case 59: return global::com.torvinex.wolf.commands.ReqRepType.RequestMembership;
            case 60: return global::com.torvinex.wolf.commands.ReqRepType.ClaimMembership;
            case 61: return global::com.torvinex.wolf.commands.ReqRepType.ApproveMembership;
            case 67: return global::com.torvinex.wolf.commands.ReqRepType.BuyChest;
            case 68: return global::com.torvinex.wolf.commands.ReqRepType.PayForBattle;
            case 69: return global::com.torvinex.wolf.commands.ReqRepType.CancelWaitingContest;
            case 70: return global::com.torvinex.wolf.commands.ReqRepType.ChargeBuilding;
            case 71: return global::com.torvinex.wolf.commands.ReqRepType.SetAllianceName;
            case 72: return global::com.torvinex.wolf.commands.ReqRepType.ReconcileEliteStage;
            case 73: return global::com.torvinex.wolf.commands.ReqRepType.ChangeBuilding;
            case 74: return global::com.torvinex.wolf.commands.ReqRepType.UpgradeTroop;
            case 75: return global::com.torvinex.wolf.commands.ReqRepType.StartPurchase;
            case 76: return global::com.torvinex.wolf.commands.ReqRepType.ConsumePurchase;
            case 77: return global::com.torvinex.wolf.commands.ReqRepType.FreeTopup;
            case 78: return global::com.torvinex.wolf.commands.ReqRepType.FinishTroop;
            case 79: return global::com.torvinex.wolf.commands.ReqRepType.PayToSkipTroop;
            case 80: return global::com.torvinex.wolf.commands.ReqRepType.StartCampaignBattle;
            case 81: return global::com.torvinex.wolf.commands.ReqRepType.SaveCampaignBattle;
            case 82: return global::com.torvinex.wolf.commands.ReqRepType.SetInAppPurchaseTimelines;
            case 83: return global::com.torvinex.wolf.commands.ReqRepType.StashReward;
            case 84: return global::com.torvinex.wolf.commands.ReqRepType.ConsumeInventory;
            case 85: return global::com.torvinex.wolf.commands.ReqRepType.PayToSkipProjectDonation;
            case 86: return global::com.torvinex.wolf.commands.ReqRepType.EnhanceTitan;
            case 87: return global::com.torvinex.wolf.commands.ReqRepType.UpdateRoosters;
            case 88: return global::com.torvinex.wolf.commands.ReqRepType.ReportOffence;
            case 89: return global::com.torvinex.wolf.commands.ReqRepType.GetAllianceRecommendations;
            case 90: return global::com.torvinex.wolf.commands.ReqRepType.RecordOngoingBattleStart;
            case 91: return global::com.torvinex.wolf.commands.ReqRepType.RecordOngoingBattleInput;
            case 92: return global::com.torvinex.wolf.commands.ReqRepType.RequestTroopDonation;
            case 93: return global::com.torvinex.wolf.commands.ReqRepType.DonateTroop;
            case 94: return global::com.torvinex.wolf.commands.ReqRepType.RedeemPromoCode;
            case 95: return global::com.torvinex.wolf.commands.ReqRepType.UpdateAdviserTitan;
            case 96: return global::com.torvinex.wolf.commands.ReqRepType.UpdatePreviousBattleSetup;
            case 97: return global::com.torvinex.wolf.commands.ReqRepType.UpdateDisabledNotifications;
            case 98: return global::com.torvinex.wolf.commands.ReqRepType.UpdateSwitches;
            case 99: return global::com.torvinex.wolf.commands.ReqRepType.UpdatePushNotificationTimes;
            case 100: return global::com.torvinex.wolf.commands.ReqRepType.UpdateRateGame;
            case 101: return global::com.torvinex.wolf.commands.ReqRepType.StartKingdomLeague;
            case 102: return global::com.torvinex.wolf.commands.ReqRepType.StartPersonalTournament;
            case 103: return global::com.torvinex.wolf.commands.ReqRepType.StartEliteMode;
            case 104: return global::com.torvinex.wolf.commands.ReqRepType.ClaimLoginReward;
            default:
                // Wire numbers with no case throw instead of becoming an unnamed cast value. This
                // covers the gaps (6, 13, 20, 21, 28, 32, 42, 62 to 66) and anything above 104.
                source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.ReqRepType), wireValue);
                // C# needs a value on every path, so this return follows the throwing call.
                return default(global::com.torvinex.wolf.commands.ReqRepType);
        }
    }

    /// <summary>
    /// Writes allianceId as field 1 and comment as field 2, then any extension data kept from a
    /// previous read.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqRequestMembership value, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws rather than having its extra
        // members silently dropped.
        if (value.GetType() != typeof(global::com.torvinex.wolf.commands.ReqRequestMembership)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqRequestMembership), value.GetType());
        string __typed_valueallianceId = value.allianceId;
        // Null and "" are both omitted. After a round trip, either one comes back as whatever the
        // constructor leaves in allianceId.
        if (__typed_valueallianceId != null && __typed_valueallianceId != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valueallianceId, dest);
        }string __typed_valuecomment = value.comment;
        if (__typed_valuecomment != null && __typed_valuecomment != "")
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valuecomment, dest);
        }
    }

    /// <summary>
    /// Reads into value, or into a new instance if value is null. Fields 1 and 2 are strings, and
    /// every other field is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqRequestMembership Read(global::com.torvinex.wolf.commands.ReqRequestMembership value, ProtoReader source)
    {
        int num;
		// The loop ends when ReadFieldHeader returns 0, at the end of the message or sub-item.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					// The instance is created only when the first field arrives, then registered
					// with the reader straight away.
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestMembership(); ProtoReader.NoteObject(value, source); }
					var @__typed_valueallianceId = value;
					String __allianceId_value = source.ReadString();
					// A null result leaves the current value in place. If field 1 appears more
					// than once, the last occurrence wins.
					if (__allianceId_value != null) @__typed_valueallianceId.allianceId = __allianceId_value;
					break;
				case 2:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestMembership(); ProtoReader.NoteObject(value, source); }
					var @__typed_valuecomment = value;
					String __comment_value = source.ReadString();
					if (__comment_value != null) @__typed_valuecomment.comment = __comment_value;
					break;
				default:
					// Unrecognised field numbers are stored on the object as extension data.
					// AppendExtensionData in Write emits them again, so they survive a decode and
					// re-encode.
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestMembership(); ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		// A message with no fields still returns a fresh instance, so callers never get null back.
		if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestMembership(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Writes comment as field 1 and the nested ResourceTO spent as field 2. A null spent is left
    /// out.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqRequestTroopDonation value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.commands.ReqRequestTroopDonation)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqRequestTroopDonation), value.GetType());
        string __typed_valuecomment = value.comment;
        if (__typed_valuecomment != null && __typed_valuecomment != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valuecomment, dest);
        }
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        global::com.torvinex.wolf.config.ResourceTO __typed_valuespent = value.spent;
        if (__typed_valuespent != null)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the ResourceTO is
            // length-delimited. That is why the header uses WireType.String.
            var tok = ProtoWriter.StartSubItem(__typed_valuespent, dest);Write(__typed_valuespent, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
#endif
    }

    /// <summary>
    /// Mirrors the Write above. Field 2 is read as a length-delimited ResourceTO sub-message.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqRequestTroopDonation Read(global::com.torvinex.wolf.commands.ReqRequestTroopDonation value, ProtoReader source)
    {
        int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestTroopDonation(); ProtoReader.NoteObject(value, source); }
					var @__typed_valuecomment = value;
					String __comment_value = source.ReadString();
					if (__comment_value != null) @__typed_valuecomment.comment = __comment_value;
					break;
#if SERIALIZER_011_SHAPES // built Resource is a raksha item, not a protobuf-net type
				case 2:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestTroopDonation(); ProtoReader.NoteObject(value, source); }
					var @__typed_valuespent = value;
					var tserspent = ProtoReader.StartSubItem(source);
					// The object already in value.spent is handed to the nested Read. A repeated
					// field 2 therefore goes to the same reader call rather than starting from
					// null.
					global::com.torvinex.wolf.config.ResourceTO __spent_value = Read(value.spent, source);
					// This must run right after the nested read so the outer reader resumes after
					// the sub-message. Fields that follow would be misread otherwise.
					ProtoReader.EndSubItem(tserspent, source);
					if (__spent_value != null) @__typed_valuespent.spent = __spent_value;
					break;
#endif
				default:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestTroopDonation(); ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		if (value == null) { value = new global::com.torvinex.wolf.commands.ReqRequestTroopDonation(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Field 1 holds a nested BattleResultTO. The bytes match ReqSaveCampaignBattle, so the wire
    /// alone does not tell the two apart.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqSaveBattle value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.commands.ReqSaveBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSaveBattle), value.GetType());
        global::com.torvinex.wolf.model.BattleResultTO __typed_valuebattleResult = value.battleResult;
        if (__typed_valuebattleResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok = ProtoWriter.StartSubItem(__typed_valuebattleResult, dest);Write(__typed_valuebattleResult, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
    }

    /// <summary>
    /// Reads the optional battleResult sub-message, and a null nested result leaves the property
    /// unchanged.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqSaveBattle Read(global::com.torvinex.wolf.commands.ReqSaveBattle value, ProtoReader source)
    {
        int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSaveBattle(); ProtoReader.NoteObject(value, source); }
					var @__typed_valuebattleResult = value;
					var tserbattleResult = ProtoReader.StartSubItem(source);
					global::com.torvinex.wolf.model.BattleResultTO __battleResult_value = Read(value.battleResult, source);
					ProtoReader.EndSubItem(tserbattleResult, source);
					if (__battleResult_value != null) @__typed_valuebattleResult.battleResult = __battleResult_value;
					break;
				default:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSaveBattle(); ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSaveBattle(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// battleLog is also a BattleResultTO under field 1, encoded exactly as in ReqSaveBattle.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqSaveCampaignBattle value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.commands.ReqSaveCampaignBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSaveCampaignBattle), value.GetType());
        global::com.torvinex.wolf.model.BattleResultTO __typed_valuebattleLog = value.battleLog;
        if (__typed_valuebattleLog != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok = ProtoWriter.StartSubItem(__typed_valuebattleLog, dest);Write(__typed_valuebattleLog, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
    }

    /// <summary>
    /// Same layout as the ReqSaveBattle reader, but the result is assigned to battleLog.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqSaveCampaignBattle Read(global::com.torvinex.wolf.commands.ReqSaveCampaignBattle value, ProtoReader source)
    {
        int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSaveCampaignBattle(); ProtoReader.NoteObject(value, source); }
					var @__typed_valuebattleLog = value;
					var tserbattleLog = ProtoReader.StartSubItem(source);
					global::com.torvinex.wolf.model.BattleResultTO __battleLog_value = Read(value.battleLog, source);
					ProtoReader.EndSubItem(tserbattleLog, source);
					if (__battleLog_value != null) @__typed_valuebattleLog.battleLog = __battleLog_value;
					break;
				default:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSaveCampaignBattle(); ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSaveCampaignBattle(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// The single field titanId is written as field 1 whenever it is not null.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqSelectAdvisor value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.commands.ReqSelectAdvisor)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSelectAdvisor), value.GetType());
        string __typed_valuetitanId = value.titanId;
        // Only null is skipped here. An empty titanId is still written as field 1, unlike the
        // string fields that also skip "".
        if (__typed_valuetitanId != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valuetitanId, dest);
        }
    }

    /// <summary>
    /// Reads titanId from field 1, and every other field is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqSelectAdvisor Read(global::com.torvinex.wolf.commands.ReqSelectAdvisor value, ProtoReader source)
    {
        int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSelectAdvisor(); ProtoReader.NoteObject(value, source); }
					var @__typed_valuetitanId = value;
					String __titanId_value = source.ReadString();
					if (__titanId_value != null) @__typed_valuetitanId.titanId = __titanId_value;
					break;
				default:
					if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSelectAdvisor(); ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		if (value == null) { value = new global::com.torvinex.wolf.commands.ReqSelectAdvisor(); ProtoReader.NoteObject(value, source); }
        return value;
    }

    /// <summary>
    /// Field order is message 1, scope 2, contestId 3, targetClide 4, and each action 5. contestId
    /// and targetClide skip both null and "".
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqSendChat value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::com.torvinex.wolf.commands.ReqSendChat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSendChat), value.GetType());
        string __typed_valuemessage = value.message;
        // An empty message is written too, because only null is tested.
        if (__typed_valuemessage != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valuemessage, dest);
        }global::com.torvinex.wolf.model.ChatTO.Scope __typed_valuescope = value.scope;
// The scope header is written on every call, even for UNDEFINED, which goes out as 0. The
// numbering skips 8, so CLAN_REQUEST is 9 and ALLIANCE_REQUEST is 10. Keep these numbers in step
// with whatever reads scope back.
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);switch(__typed_valuescope) {case global::com.torvinex.wolf.model.ChatTO.Scope.Unknown: ProtoWriter.WriteInt32(0, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.Global: ProtoWriter.WriteInt32(1, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.Alliance: ProtoWriter.WriteInt32(2, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.KingdomRaid: ProtoWriter.WriteInt32(3, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.PersonalTournament: ProtoWriter.WriteInt32(4, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.Whisper: ProtoWriter.WriteInt32(5, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.Lords: ProtoWriter.WriteInt32(6, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.KingdomLeague: ProtoWriter.WriteInt32(7, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.RelicLeague: ProtoWriter.WriteInt32(9, dest); break;
case global::com.torvinex.wolf.model.ChatTO.Scope.RelicWar: ProtoWriter.WriteInt32(10, dest); break;
// Any scope outside the ten listed members throws, including an integer cast to ChatTO.Scope.
default: ProtoWriter.ThrowEnumException(dest, __typed_valuescope); break;
}
 string __typed_valuecontestId = value.contestId;
        // An empty contestId is treated as absent, as in the other "" checks.
        if (__typed_valuecontestId != null && __typed_valuecontestId != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valuecontestId, dest);
        }string __typed_valuetargetClide = value.targetClide;
        if (__typed_valuetargetClide != null && __typed_valuetargetClide != "")
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(__typed_valuetargetClide, dest);
        }
#if SERIALIZER_011_SHAPES // built field holds BaseAction, a raksha item, not a protobuf-net type
        System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> __typed_valueactions = value.actions;
        // A null list and an empty list both write nothing, so a reader cannot tell them apart.
        if (__typed_valueactions != null)
        {
            foreach (var item in __typed_valueactions)
            {
                // Each action gets its own field 5 header, one length-delimited entry per item
                // rather than a packed block.
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                var tok = ProtoWriter.StartSubItem(item, dest);Write(item, dest);
                ProtoWriter.EndSubItem(tok, dest);
            }
        }
#endif
    }
}
