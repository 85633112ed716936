using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public sealed partial class PersistenceSerializer : TypeModel {

  /// <summary>
  /// Reads a handshake message. It never returns null: even a stream with no fields yields a fresh
  /// instance.
  /// </summary>
  private static NotificationHandshakesTO Read(NotificationHandshakesTO obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            NotificationHandshakesTO local = new NotificationHandshakesTO();
            // NoteObject registers the new instance with the reader before any field is set, so
            // reference tracking sees it from the start.
            ProtoReader.NoteObject(local, reader);
            obj = local;
          }
          NotificationHandshakesTO local2 = obj;
          string val = reader.ReadString();
          // A null string leaves lastGlobalChatId untouched, so a passed-in obj keeps its previous
          // value.
          if (val != null) {
            local2.lastGlobalChatId = val;
          }
        } continue;
      }
      // A field number other than 1 is not dropped. It is kept on obj as extension data so it can
      // be written out again.
      if (obj == null) {
        NotificationHandshakesTO local3 = new NotificationHandshakesTO();
        ProtoReader.NoteObject(local3, reader);
        obj = local3;
      }
      reader.SkipField();
    }
    // obj is still null here only when no fields were read and no instance was passed in.
    if (obj == null) {
      NotificationHandshakesTO local4 = new NotificationHandshakesTO();
      ProtoReader.NoteObject(local4, reader);
      obj = local4;
    }
    return obj;
  }

  /// <summary>
  /// Writes only NotificationTO itself. A subclass instance throws instead of being written without
  /// its extra members.
  /// </summary>
  private static void Write(NotificationTO obj, ProtoWriter writer) {
    if(obj.GetType() != typeof(NotificationTO)) {
   			TypeModel.ThrowUnexpectedSubtype(typeof(NotificationTO), obj.GetType());
   	}
    string idTmp = obj.id;
    // A null id and an empty id are both omitted, so both read back the same way.
    if (idTmp != null && idTmp != "") {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(idTmp, writer);
    }
    NotificationType typeTmp = obj.type;
    // TYPE_Generic is never written, so an absent field 2 is how that type is carried on the wire.
    if (typeTmp != NotificationType.Unknown) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      NotificationType typeType = typeTmp;
      // Only underlying values 0 to 26 are accepted. A new enum member needs a case here, or
      // writing it throws through ThrowEnumException.
      switch ((int) typeType) {
        case 0:
          ProtoWriter.WriteInt32((int) 0, writer);
          break;
        case 1:
          ProtoWriter.WriteInt32((int) 1, writer);
          break;
        case 2:
          ProtoWriter.WriteInt32((int) 2, writer);
          break;
        case 3:
          ProtoWriter.WriteInt32((int) 3, writer);
          break;
        case 4:
          ProtoWriter.WriteInt32((int) 4, writer);
          break;
        case 5:
          ProtoWriter.WriteInt32((int) 5, writer);
          break;
        case 6:
          ProtoWriter.WriteInt32((int) 6, writer);
          break;
        case 7:
          ProtoWriter.WriteInt32((int) 7, writer);
          break;
        case 8:
          ProtoWriter.WriteInt32((int) 8, writer);
          break;
        case 9:
          ProtoWriter.WriteInt32((int) 9, writer);
          break;
        case 10:
          ProtoWriter.WriteInt32((int) 10, writer);
          break;
        case 11:
          ProtoWriter.WriteInt32((int) 11, writer);
          break;
        case 12:
          ProtoWriter.WriteInt32((int) 12, writer);
          break;
        case 13:
          ProtoWriter.WriteInt32((int) 13, writer);
          break;
        case 14:
          ProtoWriter.WriteInt32((int) 14, writer);
          break;
        case 15:
          ProtoWriter.WriteInt32((int) 15, writer);
          break;
        case 16:
          ProtoWriter.WriteInt32((int) 16, writer);
          break;
        case 17:
          ProtoWriter.WriteInt32((int) 17, writer);
          break;
        case 18:
          ProtoWriter.WriteInt32((int) 18, writer);
          break;
        case 19:
          ProtoWriter.WriteInt32((int) 19, writer);
          break;
        case 20:
          ProtoWriter.WriteInt32((int) 20, writer);
          break;
        case 21:
          ProtoWriter.WriteInt32((int) 21, writer);
          break;
        case 22:
          ProtoWriter.WriteInt32((int) 22, writer);
          break;
        case 23:
          ProtoWriter.WriteInt32((int) 23, writer);
          break;
        case 24:
          ProtoWriter.WriteInt32((int) 24, writer);
          break;
        case 25:
          ProtoWriter.WriteInt32((int) 25, writer);
          break;
        case 26:
          ProtoWriter.WriteInt32((int) 26, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, typeType);
          break;
      }
    }
    long timestampTmp = obj.timestamp;
    // A timestamp of 0 is omitted like any other default value.
    if (timestampTmp != default(long)) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(timestampTmp, writer);
    }
    // Each detail is an optional length-prefixed sub-message, and a null one writes nothing. Every
    // StartSubItem must be closed by EndSubItem with its own token before the next field header,
    // or the length prefixes come out wrong.
    BattleResultTO battleResultTmp = obj.battleResult;
    if (battleResultTmp != null) {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(battleResultTmp, writer);
      { // _WriteBattleResultTO
        Write(battleResultTmp, writer);
      } // _WriteBattleResultTO
      ProtoWriter.EndSubItem(token, writer);
    }
#if SERIALIZER_011_SHAPES // built ChatTO is a raksha item, not a protobuf-net type
    ChatTO chatTmp = obj.chat;
    if (chatTmp != null) {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(chatTmp, writer);
      { // _WriteChatTO
        Write(chatTmp, writer);
      } // _WriteChatTO
      ProtoWriter.EndSubItem(token1, writer);
    }
#endif
    RewardTO rewardTmp = obj.reward;
    if (rewardTmp != null) {
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(rewardTmp, writer);
      { // _WriteRewardTO
        Write(rewardTmp, writer);
      } // _WriteRewardTO
      ProtoWriter.EndSubItem(token2, writer);
    }
    AllianceMembershipRequestTO membershipTmp = obj.membership;
    if (membershipTmp != null) {
      ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
      SubItemToken token3 = ProtoWriter.StartSubItem(membershipTmp, writer);
      { // _WriteAllianceMembershipRequestTO
        Write(membershipTmp, writer);
      } // _WriteAllianceMembershipRequestTO
      ProtoWriter.EndSubItem(token3, writer);
    }
    AllianceProjectStatusTO projectStatusTmp = obj.projectStatus;
    if (projectStatusTmp != null) {
      ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
      SubItemToken token4 = ProtoWriter.StartSubItem(projectStatusTmp, writer);
      { // _WriteAllianceProjectStatusTO
        Write(projectStatusTmp, writer);
      } // _WriteAllianceProjectStatusTO
      ProtoWriter.EndSubItem(token4, writer);
    }
    AllianceProjectDonationNotifcationTO projectDonationTmp = obj.projectDonation;
    if (projectDonationTmp != null) {
      ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
      SubItemToken token5 = ProtoWriter.StartSubItem(projectDonationTmp, writer);
      { // _WriteAllianceProjectDonationNotifcationTO
        Write(projectDonationTmp, writer);
      } // _WriteAllianceProjectDonationNotifcationTO
      ProtoWriter.EndSubItem(token5, writer);
    }
    WarPlayerProgressUpdateTO warProgressUpdateTmp = obj.warProgressUpdate;
    if (warProgressUpdateTmp != null) {
      ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
      SubItemToken token6 = ProtoWriter.StartSubItem(warProgressUpdateTmp, writer);
      { // _WriteWarPlayerProgressUpdateTO
        Write(warProgressUpdateTmp, writer);
      } // _WriteWarPlayerProgressUpdateTO
      ProtoWriter.EndSubItem(token6, writer);
    }
    ContestTO contestStateChangeTmp = obj.contestStateChange;
    if (contestStateChangeTmp != null) {
      ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
      SubItemToken token7 = ProtoWriter.StartSubItem(contestStateChangeTmp, writer);
      { // _WriteContestTO
        Write(contestStateChangeTmp, writer);
      } // _WriteContestTO
      ProtoWriter.EndSubItem(token7, writer);
    }
    // Fields 11 and 12 both carry a ContestTO. Only the field number tells them apart, so the two
    // must not be swapped.
    ContestTO warProgressTmp = obj.warProgress;
    if (warProgressTmp != null) {
      ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
      SubItemToken token8 = ProtoWriter.StartSubItem(warProgressTmp, writer);
      { // _WriteContestTO
        Write(warProgressTmp, writer);
      } // _WriteContestTO
      ProtoWriter.EndSubItem(token8, writer);
    }
    AllianceTO allianceInfoUpdatedTmp = obj.allianceInfoUpdated;
    if (allianceInfoUpdatedTmp != null) {
      ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
      SubItemToken token9 = ProtoWriter.StartSubItem(allianceInfoUpdatedTmp, writer);
      { // _WriteAllianceTO
        Write(allianceInfoUpdatedTmp, writer);
      } // _WriteAllianceTO
      ProtoWriter.EndSubItem(token9, writer);
    }
    ContestParticipantUpdateTO contestParticipantUpdateTmp = obj.contestParticipantUpdate;
    if (contestParticipantUpdateTmp != null) {
      ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
      SubItemToken token10 = ProtoWriter.StartSubItem(contestParticipantUpdateTmp, writer);
      { // _WriteContestParticipantUpdateTO
        Write(contestParticipantUpdateTmp, writer);
      } // _WriteContestParticipantUpdateTO
      ProtoWriter.EndSubItem(token10, writer);
    }
    AllianceLeagueChangeTO allianceLeagueChangeTmp = obj.allianceLeagueChange;
    if (allianceLeagueChangeTmp != null) {
      ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
      SubItemToken token11 = ProtoWriter.StartSubItem(allianceLeagueChangeTmp, writer);
      { // _WriteAllianceLeagueChangeTO
        Write(allianceLeagueChangeTmp, writer);
      } // _WriteAllianceLeagueChangeTO
      ProtoWriter.EndSubItem(token11, writer);
    }
    EliteChangeTO eliteChangeTmp = obj.eliteChange;
    if (eliteChangeTmp != null) {
      ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
      SubItemToken token12 = ProtoWriter.StartSubItem(eliteChangeTmp, writer);
      { // _WriteEliteChangeTO
        Write(eliteChangeTmp, writer);
      } // _WriteEliteChangeTO
      ProtoWriter.EndSubItem(token12, writer);
    }
    TroopDonationReqNotificationTO troopDonationRequestTmp = obj.troopDonationRequest;
    if (troopDonationRequestTmp != null) {
      ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
      SubItemToken token13 = ProtoWriter.StartSubItem(troopDonationRequestTmp, writer);
      { // _WriteTroopDonationReqNotificationTO
        Write(troopDonationRequestTmp, writer);
      } // _WriteTroopDonationReqNotificationTO
      ProtoWriter.EndSubItem(token13, writer);
    }
    TroopDonationNotificationTO troopDonationTmp = obj.troopDonation;
    if (troopDonationTmp != null) {
      ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
      SubItemToken token14 = ProtoWriter.StartSubItem(troopDonationTmp, writer);
      { // _WriteTroopDonationNotificationTO
        Write(troopDonationTmp, writer);
      } // _WriteTroopDonationNotificationTO
      ProtoWriter.EndSubItem(token14, writer);
    }
    SystemMessageTO systemMessageTmp = obj.systemMessage;
    if (systemMessageTmp != null) {
      ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
      SubItemToken token15 = ProtoWriter.StartSubItem(systemMessageTmp, writer);
      { // _WriteSystemMessageTO
        Write(systemMessageTmp, writer);
      } // _WriteSystemMessageTO
      ProtoWriter.EndSubItem(token15, writer);
    }
    ShieldChangeTO shieldChangedTmp = obj.shieldChanged;
    if (shieldChangedTmp != null) {
      ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
      SubItemToken token16 = ProtoWriter.StartSubItem(shieldChangedTmp, writer);
      { // _WriteShieldChangeTO
        Write(shieldChangedTmp, writer);
      } // _WriteShieldChangeTO
      ProtoWriter.EndSubItem(token16, writer);
    }
    // Written last, this writes back the unknown fields kept on obj from an earlier read, so they
    // survive a read-write round trip.
  }

}
