using System;
using com.torvinex.wolf.admin;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.serverconfig;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class PersistenceSerializer : TypeModel
{
  /// <summary>
  /// Reads a ReqNudgeContest and merges into obj when the caller supplies one. The instance is
  /// created only on the first field, or after the loop for an empty message, so the result is
  /// never null.
  /// </summary>
  private static ReqNudgeContest Read(ReqNudgeContest obj, ProtoReader source)
  {
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which ends
    // the loop. A field number that repeats is simply read again, and for scalar fields the later
    // value wins.
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqNudgeContest newObj = new ReqNudgeContest();
            // The new instance is registered with the reader before any field is filled in. The
            // object the reader tracks is therefore the same one that is filled and returned.
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqNudgeContest reqNudgeContest1 = obj;
          string str1 = source.ReadString();
          // A null result leaves the value already held on the object untouched.
          if (str1 != null)
          {
            reqNudgeContest1.contestTemplateId = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqNudgeContest newObj = new ReqNudgeContest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqNudgeContest reqNudgeContest2 = obj;
          string str2 = source.ReadString();
          if (str2 != null)
          {
            reqNudgeContest2.stageId = str2;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            ReqNudgeContest newObj = new ReqNudgeContest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqNudgeContest reqNudgeContest3 = obj;
          string str3 = source.ReadString();
          if (str3 != null)
          {
            reqNudgeContest3.contestId = str3;
            continue;
          }
          continue;
        // Unknown field numbers are not discarded. They are kept on the object as extension data
        // so that Write can emit them again.
        default:
          if (obj == null)
          {
            ReqNudgeContest newObj = new ReqNudgeContest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // obj is still null here only when the message had no fields at all. Even an empty payload
    // yields a fresh instance, never null.
    if (obj == null)
    {
      ReqNudgeContest newObj = new ReqNudgeContest();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  /// <summary>
  /// Writes the declared fields in field-number order, then any extension data retained from an
  /// earlier read.
  /// </summary>
  private static void Write(ReqPeekMatchingQueue obj, ProtoWriter dest)
  {
    // Only the exact declared type is accepted. A subclass would have its extra members silently
    // dropped, so it is rejected with an exception instead.
    if (obj.GetType() != typeof (ReqPeekMatchingQueue))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqPeekMatchingQueue), obj.GetType());
    string str = obj.queueId;
    // A null queueId is omitted entirely. On reading, an absent field leaves the property at its
    // initial value.
    if (str != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(str, dest);
    }
    int num = obj.count;
    // Zero is not written, so a count of 0 and a missing count read back identically.
    if (num != 0)
    {
      // The value is written as a varint: 5 takes one byte, while any negative count is
      // sign-extended and takes ten.
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num, dest);
    }
    // Extension data goes after the known fields, so unknown fields captured by Read survive a
    // round trip.
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqPeekMatchingQueue Read(ReqPeekMatchingQueue obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqPeekMatchingQueue newObj = new ReqPeekMatchingQueue();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqPeekMatchingQueue matchingQueue1 = obj;
          string str = source.ReadString();
          if (str != null)
          {
            matchingQueue1.queueId = str;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqPeekMatchingQueue newObj = new ReqPeekMatchingQueue();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // count is assigned directly, so if field 2 appears more than once the last value is
          // kept.
          obj.count = source.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            ReqPeekMatchingQueue newObj = new ReqPeekMatchingQueue();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqPeekMatchingQueue newObj = new ReqPeekMatchingQueue();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  /// <summary>
  /// Each config part is written only when it is set. A request carrying neither config writes only
  /// its extension data.
  /// </summary>
  private static void Write(ReqPublishDebugCMS obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqPublishDebugCMS))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqPublishDebugCMS), obj.GetType());
    GameConfigTO config = obj.config;
    if (config != null)
    {
      // WireType.String here means length-delimited. The nested config is framed as a sub-item:
      // StartSubItem opens it before the contents are written and EndSubItem completes its length
      // afterwards.
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) config, dest);
      PersistenceSerializer.Write(config, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ServerConfigTO serverConfig = obj.serverConfig;
#if SERIALIZER_011_SHAPES // no piece reads or writes ServerConfigTO
    if (serverConfig != null)
    {
      // The server config is framed the same way as the game config, as a length-delimited
      // sub-item under field 2.
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) serverConfig, dest);
      PersistenceSerializer.Write(serverConfig, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
#endif
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqPublishDebugCMS Read(ReqPublishDebugCMS obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqPublishDebugCMS newObj = new ReqPublishDebugCMS();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqPublishDebugCMS publishDebugCms1 = obj;
          // The object already held in config is handed to Read, so a second field 1 on the wire
          // merges into that object instead of replacing it. A config assigned before reading is
          // filled in rather than swapped out.
          GameConfigTO config = obj.config;
          // StartSubItem limits the reader to this sub-message's length, so the nested Read meets
          // end-of-message at the boundary and cannot consume the outer fields. EndSubItem must
          // follow to restore the outer limit.
          SubItemToken token1 = ProtoReader.StartSubItem(source);
          GameConfigTO gameConfigTo = PersistenceSerializer.Read(config, source);
          ProtoReader.EndSubItem(token1, source);
          if (gameConfigTo != null)
          {
            publishDebugCms1.config = gameConfigTo;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqPublishDebugCMS newObj = new ReqPublishDebugCMS();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqPublishDebugCMS publishDebugCms2 = obj;
          // As with field 1, the existing serverConfig is merged into rather than replaced when
          // field 2 repeats.
          ServerConfigTO serverConfig = obj.serverConfig;
          SubItemToken token2 = ProtoReader.StartSubItem(source);
          ServerConfigTO serverConfigTo = PersistenceSerializer.Read(serverConfig, source);
          ProtoReader.EndSubItem(token2, source);
          if (serverConfigTo != null)
          {
            publishDebugCms2.serverConfig = serverConfigTo;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ReqPublishDebugCMS newObj = new ReqPublishDebugCMS();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqPublishDebugCMS newObj = new ReqPublishDebugCMS();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  /// <summary>
  /// This message declares no fields. Only retained extension data is written, so an instance
  /// holding none produces an empty payload.
  /// </summary>
  private static void Write(ReqReconfigureMatchingQueues obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqReconfigureMatchingQueues))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqReconfigureMatchingQueues), obj.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqReconfigureMatchingQueues Read(ReqReconfigureMatchingQueues obj, ProtoReader source)
  {
    // Every field number is unknown to this type, so each field read is stored as extension data,
    // and the next Write re-emits it unchanged.
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      if (obj == null)
      {
        ReqReconfigureMatchingQueues newObj = new ReqReconfigureMatchingQueues();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      source.AppendExtensionData((IExtensible) obj);
    }
    if (obj == null)
    {
      ReqReconfigureMatchingQueues newObj = new ReqReconfigureMatchingQueues();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  private static void Write(ReqReindexPlayer obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqReindexPlayer))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqReindexPlayer), obj.GetType());
    string player = obj.player;
    if (player != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(player, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqReindexPlayer Read(ReqReindexPlayer obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqReindexPlayer newObj = new ReqReindexPlayer();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqReindexPlayer reqReindexPlayer = obj;
          string str = source.ReadString();
          if (str != null)
          {
            reqReindexPlayer.player = str;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ReqReindexPlayer newObj = new ReqReindexPlayer();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqReindexPlayer newObj = new ReqReindexPlayer();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  private static void Write(ReqRemovePerk obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqRemovePerk))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqRemovePerk), obj.GetType());
    string allianceId = obj.allianceId;
    if (allianceId != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(allianceId, dest);
    }
    string perkId = obj.perkId;
    if (perkId != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(perkId, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqRemovePerk Read(ReqRemovePerk obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqRemovePerk newObj = new ReqRemovePerk();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRemovePerk reqRemovePerk1 = obj;
          string str1 = source.ReadString();
          if (str1 != null)
          {
            reqRemovePerk1.allianceId = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqRemovePerk newObj = new ReqRemovePerk();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRemovePerk reqRemovePerk2 = obj;
          string str2 = source.ReadString();
          if (str2 != null)
          {
            reqRemovePerk2.perkId = str2;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ReqRemovePerk newObj = new ReqRemovePerk();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqRemovePerk newObj = new ReqRemovePerk();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  private static void Write(ReqRenameAlliance obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqRenameAlliance))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqRenameAlliance), obj.GetType());
    string allianceId = obj.allianceId;
    if (allianceId != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(allianceId, dest);
    }
    string newName = obj.newName;
    if (newName != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(newName, dest);
    }
    bool clearReports = obj.clearReports;
    // clearReports is written only when true. False and absent both read back as the property's
    // initial value.
    if (clearReports)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(clearReports, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqRenameAlliance Read(ReqRenameAlliance obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqRenameAlliance newObj = new ReqRenameAlliance();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRenameAlliance reqRenameAlliance1 = obj;
          string str1 = source.ReadString();
          if (str1 != null)
          {
            reqRenameAlliance1.allianceId = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqRenameAlliance newObj = new ReqRenameAlliance();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRenameAlliance reqRenameAlliance2 = obj;
          string str2 = source.ReadString();
          if (str2 != null)
          {
            reqRenameAlliance2.newName = str2;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            ReqRenameAlliance newObj = new ReqRenameAlliance();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // The flag is assigned directly, so a repeated field 3 keeps the last value read.
          obj.clearReports = source.ReadBoolean();
          continue;
        default:
          if (obj == null)
          {
            ReqRenameAlliance newObj = new ReqRenameAlliance();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqRenameAlliance newObj = new ReqRenameAlliance();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  private static void Write(ReqRenamePlayer obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqRenamePlayer))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqRenamePlayer), obj.GetType());
    string clide = obj.clide;
    if (clide != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(clide, dest);
    }
    string newName = obj.newName;
    if (newName != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(newName, dest);
    }
    bool clearReports = obj.clearReports;
    // Same rule as for alliances: only a true clearReports reaches the wire.
    if (clearReports)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(clearReports, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqRenamePlayer Read(ReqRenamePlayer obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqRenamePlayer newObj = new ReqRenamePlayer();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRenamePlayer reqRenamePlayer1 = obj;
          string str1 = source.ReadString();
          if (str1 != null)
          {
            reqRenamePlayer1.clide = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqRenamePlayer newObj = new ReqRenamePlayer();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRenamePlayer reqRenamePlayer2 = obj;
          string str2 = source.ReadString();
          if (str2 != null)
          {
            reqRenamePlayer2.newName = str2;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            ReqRenamePlayer newObj = new ReqRenamePlayer();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          obj.clearReports = source.ReadBoolean();
          continue;
        default:
          if (obj == null)
          {
            ReqRenamePlayer newObj = new ReqRenamePlayer();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqRenamePlayer newObj = new ReqRenamePlayer();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  private static void Write(ReqResetPlayerSkill obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqResetPlayerSkill))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqResetPlayerSkill), obj.GetType());
    string offensiveSkill = obj.offensiveSkill;
    // Unlike most requests in this file, an empty string is treated like null and not written. So
    // "" and null both read back as the property's initial value, and a round trip cannot tell
    // them apart.
    if (offensiveSkill != null && !(offensiveSkill == ""))
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(offensiveSkill, dest);
    }
    string defensiveSkill = obj.defensiveSkill;
    if (defensiveSkill != null && !(defensiveSkill == ""))
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(defensiveSkill, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqResetPlayerSkill Read(ReqResetPlayerSkill obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqResetPlayerSkill newObj = new ReqResetPlayerSkill();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqResetPlayerSkill resetPlayerSkill1 = obj;
          string str1 = source.ReadString();
          if (str1 != null)
          {
            resetPlayerSkill1.offensiveSkill = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ReqResetPlayerSkill newObj = new ReqResetPlayerSkill();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqResetPlayerSkill resetPlayerSkill2 = obj;
          string str2 = source.ReadString();
          if (str2 != null)
          {
            resetPlayerSkill2.defensiveSkill = str2;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ReqResetPlayerSkill newObj = new ReqResetPlayerSkill();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqResetPlayerSkill newObj = new ReqResetPlayerSkill();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  private static void Write(ReqRestoreBackup obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqRestoreBackup))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqRestoreBackup), obj.GetType());
    string backupKey = obj.backupKey;
    // As with the skill reset, an empty backupKey is omitted just like a null one.
    if (backupKey != null && !(backupKey == ""))
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(backupKey, dest);
    }
    string targetClide = obj.targetClide;
    if (targetClide != null && !(targetClide == ""))
    {
      // targetClide uses field number 3 and no field 2 is declared. The field numbers, not the
      // order of the properties, fix the wire format.
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(targetClide, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  private static ReqRestoreBackup Read(ReqRestoreBackup obj, ProtoReader source)
  {
    for (int fieldNumber = source.ReadFieldHeader(); fieldNumber > 0; fieldNumber = source.ReadFieldHeader())
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ReqRestoreBackup newObj = new ReqRestoreBackup();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRestoreBackup reqRestoreBackup1 = obj;
          string str1 = source.ReadString();
          if (str1 != null)
          {
            reqRestoreBackup1.backupKey = str1;
            continue;
          }
          continue;
        // Field 2 has no case here. If it appears on the wire it falls to the default branch and
        // is kept as extension data.
        case 3:
          if (obj == null)
          {
            ReqRestoreBackup newObj = new ReqRestoreBackup();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ReqRestoreBackup reqRestoreBackup2 = obj;
          string str2 = source.ReadString();
          if (str2 != null)
          {
            reqRestoreBackup2.targetClide = str2;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ReqRestoreBackup newObj = new ReqRestoreBackup();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      ReqRestoreBackup newObj = new ReqRestoreBackup();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }

  /// <summary>
  /// Writes the name followed by two nested messages. Each nested message is written as its own
  /// length-delimited sub-item and only when it is non-null.
  /// </summary>
  private static void Write(ReqSaveTestBattle obj, ProtoWriter dest)
  {
    if (obj.GetType() != typeof (ReqSaveTestBattle))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqSaveTestBattle), obj.GetType());
    string name = obj.name;
    if (name != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(name, dest);
    }
    BattleResultTO battleResult = obj.battleResult;
    if (battleResult != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      // The sub-item brackets the nested Write, so the battle result's length covers exactly its
      // own fields.
      SubItemToken token = ProtoWriter.StartSubItem((object) battleResult, dest);
      PersistenceSerializer.Write(battleResult, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    VillageLayoutTO villageLayout = obj.villageLayout;
    if (villageLayout != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) villageLayout, dest);
      PersistenceSerializer.Write(villageLayout, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }
}
