using System;
using com.torvinex.wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
  /// <summary>
  /// Reads a ReqGetChat from the current message, filling obj in place when one is passed and
  /// creating one otherwise.
  /// </summary>
  private static ReqGetChat Read(ReqGetChat obj, ProtoReader reader)
  {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, which ends the
    // loop. A repeated scalar field overwrites the earlier value.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          // The object is created only when the first field arrives. NoteObject registers the new
          // instance with the reader before its fields are set.
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqGetChat(), reader);
          obj.offset = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqGetChat(), reader);
          obj.count = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqGetChat(), reader);
          ReqGetChat scopeTarget = obj;
          int scopeValue = reader.ReadInt32();
          // The default value is never stored, because every path that assigns no scope throws
          // first.
          ChatTO.Scope scope = default(ChatTO.Scope);
          // Only 0 to 7, 9 and 10 are accepted. 8 and every other number throw through
          // ThrowEnumException instead of leaving the default scope.
          switch (scopeValue)
          {
            case 0:
              scope = ChatTO.Scope.Unknown;
              break;
            case 1:
              scope = ChatTO.Scope.Global;
              break;
            case 2:
              scope = ChatTO.Scope.Alliance;
              break;
            case 3:
              scope = ChatTO.Scope.KingdomRaid;
              break;
            case 4:
              scope = ChatTO.Scope.PersonalTournament;
              break;
            case 5:
              scope = ChatTO.Scope.Whisper;
              break;
            case 6:
              scope = ChatTO.Scope.Lords;
              break;
            case 7:
              scope = ChatTO.Scope.KingdomLeague;
              break;
            case 9:
              scope = ChatTO.Scope.RelicLeague;
              break;
            case 10:
              scope = ChatTO.Scope.RelicWar;
              break;
            default:
              reader.ThrowEnumException(typeof (ChatTO.Scope), scopeValue);
              break;
          }
          scopeTarget.scope = scope;
          continue;
        case 4:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqGetChat(), reader);
          ReqGetChat contestTarget = obj;
          // A null string leaves contestId unchanged.
          string str = reader.ReadString();
          if (str != null)
          {
            contestTarget.contestId = str;
            continue;
          }
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqGetChat(), reader);
          // Fields this type does not know are kept on the object as extension data, so Write can
          // emit them again and a round trip keeps them.
          reader.SkipField();
          continue;
      }
    }
    // A message with no fields never enters the loop, so the instance is created here, and Read
    // never returns null.
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqGetChat(), reader);
    return obj;
  }

  private static void Write(ReqGetCMS obj, ProtoWriter writer)
  {
    // Only the exact type is accepted. This writer knows only this type's fields, so a subclass
    // would lose its own data, and it is rejected instead.
    if (((object) obj).GetType() != typeof (ReqGetCMS))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqGetCMS), ((object) obj).GetType());
    // With no known fields, the stored unknown fields are the whole message body.
  }

  /// <summary>
  /// ReqGetCMS has no known fields, so every field read is kept as extension data.
  /// </summary>
  private static ReqGetCMS Read(ReqGetCMS obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null)
        ProtoReader.NoteObject(obj = new ReqGetCMS(), reader);
      reader.SkipField();
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqGetCMS(), reader);
    return obj;
  }

  private static void Write(ReqGetWarProgress obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqGetWarProgress))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqGetWarProgress), ((object) obj).GetType());
  }

  private static ReqGetWarProgress Read(ReqGetWarProgress obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null)
        ProtoReader.NoteObject(obj = new ReqGetWarProgress(), reader);
      reader.SkipField();
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqGetWarProgress(), reader);
    return obj;
  }

  private static void Write(ReqHarvestResource obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqHarvestResource))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqHarvestResource), ((object) obj).GetType());
    // buildingId and harvestTime are written even when zero, so the receiver always gets them
    // explicitly.
    int buildingId = obj.buildingId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(buildingId, writer);
    // A null harvested is simply left out. Only the missing field 2 shows that it is absent.
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
    ResourceTO harvested = obj.harvested;
    if (harvested != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      // The nested ResourceTO is written as a length-delimited field. StartSubItem and EndSubItem
      // must stay paired around the inner Write.
      SubItemToken token = ProtoWriter.StartSubItem((object) harvested, writer);
      PersistenceSerializer.Write(harvested, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
#endif
    long harvestTime = obj.harvestTime;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt64(harvestTime, writer);
  }

  private static ReqHarvestResource Read(ReqHarvestResource obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestResource(), reader);
          obj.buildingId = reader.ReadInt32();
          continue;
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        case 2:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestResource(), reader);
          ReqHarvestResource harvestResource = obj;
          // The current harvested is passed into Read, so a second field 2 is merged into the same
          // ResourceTO rather than replacing it.
          ResourceTO resourceTo = obj.harvested;
          SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
          ResourceTO readResource = PersistenceSerializer.Read(resourceTo, reader);
          ProtoReader.EndSubItem(subItemToken, reader);
          if (readResource != null)
          {
            harvestResource.harvested = readResource;
            continue;
          }
          continue;
#endif
        case 3:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestResource(), reader);
          obj.harvestTime = reader.ReadInt64();
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestResource(), reader);
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqHarvestResource(), reader);
    return obj;
  }

  private static void Write(ReqHarvestStones obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqHarvestStones))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqHarvestStones), ((object) obj).GetType());
    // Both fields are always written, including zero values.
    int harvested = obj.harvested;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(harvested, writer);
    long harvestTime = obj.harvestTime;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(harvestTime, writer);
  }

  private static ReqHarvestStones Read(ReqHarvestStones obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestStones(), reader);
          obj.harvested = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestStones(), reader);
          obj.harvestTime = reader.ReadInt64();
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqHarvestStones(), reader);
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqHarvestStones(), reader);
    return obj;
  }

  private static void Write(ReqKickMember obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqKickMember))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqKickMember), ((object) obj).GetType());
    // clide is skipped only when null, so an empty clide is still sent. An empty comment below is
    // left out, the same as a null one.
    string clide = obj.clide;
    if (clide != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(clide, writer);
    }
    string comment = obj.comment;
    if (comment != null && !(comment == ""))
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(comment, writer);
    }
  }

  private static ReqKickMember Read(ReqKickMember obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqKickMember(), reader);
          ReqKickMember clideTarget = obj;
          string clideValue = reader.ReadString();
          if (clideValue != null)
          {
            clideTarget.clide = clideValue;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqKickMember(), reader);
          ReqKickMember commentTarget = obj;
          string commentValue = reader.ReadString();
          if (commentValue != null)
          {
            commentTarget.comment = commentValue;
            continue;
          }
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqKickMember(), reader);
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqKickMember(), reader);
    return obj;
  }

  private static void Write(ReqLeaderboard obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqLeaderboard))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqLeaderboard), ((object) obj).GetType());
    LeaderboardType type = obj.type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // The wire numbers do not follow the case order. The GLOBAL values take 0 to 5, the KINGDOM
    // per-user values 6 to 9 and ARENA_USER 10, and the ALLIANCE and remaining KINGDOM values take
    // 12 to 20; 11 is never written. Any change here must be mirrored in the switch in Read, or a
    // value decodes as another type or throws.
    switch (type)
    {
      case LeaderboardType.AllianceTitanMasteryDeprecated:
        ProtoWriter.WriteInt32(12, writer);
        break;
      case LeaderboardType.LeaderboardEvent:
        ProtoWriter.WriteInt32(13, writer);
        break;
      case LeaderboardType.ArenaSeason:
        ProtoWriter.WriteInt32(14, writer);
        break;
      case LeaderboardType.ArenaHonour:
        ProtoWriter.WriteInt32(15, writer);
        break;
      case LeaderboardType.UnknownLeaderboard:
        ProtoWriter.WriteInt32(0, writer);
        break;
      case LeaderboardType.PlayerHonour:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case LeaderboardType.AllianceRank:
        ProtoWriter.WriteInt32(2, writer);
        break;
      case LeaderboardType.DailyPlatinum:
        ProtoWriter.WriteInt32(3, writer);
        break;
      case LeaderboardType.DailyPlatinumYesterday:
        ProtoWriter.WriteInt32(4, writer);
        break;
      case LeaderboardType.AllianceWarsWon:
        ProtoWriter.WriteInt32(5, writer);
        break;
      case LeaderboardType.RelicDonations:
        ProtoWriter.WriteInt32(16, writer);
        break;
      case LeaderboardType.PlayerTitanCollection:
        ProtoWriter.WriteInt32(17, writer);
        break;
      case LeaderboardType.AllianceTitanCollection:
        ProtoWriter.WriteInt32(18, writer);
        break;
      case LeaderboardType.UnusedLeaderboard19:
        ProtoWriter.WriteInt32(19, writer);
        break;
      case LeaderboardType.UnusedLeaderboard20:
        ProtoWriter.WriteInt32(20, writer);
        break;
      case LeaderboardType.PlayerTitanMasteryDeprecated:
        ProtoWriter.WriteInt32(6, writer);
        break;
      case LeaderboardType.EliteLeaderboard:
        ProtoWriter.WriteInt32(7, writer);
        break;
      case LeaderboardType.EliteLeaderboardByStreak:
        ProtoWriter.WriteInt32(8, writer);
        break;
      case LeaderboardType.EliteLeaderboardAllTime:
        ProtoWriter.WriteInt32(9, writer);
        break;
      case LeaderboardType.EliteLeaderboardByStreakAllTime:
        ProtoWriter.WriteInt32(10, writer);
        break;
      // An enum value with no wire number throws here, after the header for field 1 has already
      // been written.
      default:
        ProtoWriter.ThrowEnumException(writer, (object) type);
        break;
    }
    // An offset of 0 is not written, so an absent field 2 has to be read as 0.
    int offset = obj.offset;
    if (offset != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(offset, writer);
    }
    // count is left out of the message when it equals 20, so a receiver has to treat a missing
    // field 3 as 20. Read below assigns count only when field 3 arrives, so after a round trip the
    // value comes from whatever a new ReqLeaderboard starts with.
    int count = obj.count;
    if (count != 20)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(count, writer);
    }
  }

  private static ReqLeaderboard Read(ReqLeaderboard obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqLeaderboard(), reader);
          ReqLeaderboard typeTarget = obj;
          int typeValue = reader.ReadInt32();
          LeaderboardType leaderboardType = default(LeaderboardType);
          // This is the inverse of the table in Write. 11, negative numbers and anything above 20
          // throw rather than falling back to a default.
          switch (typeValue)
          {
            case 0:
              leaderboardType = LeaderboardType.UnknownLeaderboard;
              break;
            case 1:
              leaderboardType = LeaderboardType.PlayerHonour;
              break;
            case 2:
              leaderboardType = LeaderboardType.AllianceRank;
              break;
            case 3:
              leaderboardType = LeaderboardType.DailyPlatinum;
              break;
            case 4:
              leaderboardType = LeaderboardType.DailyPlatinumYesterday;
              break;
            case 5:
              leaderboardType = LeaderboardType.AllianceWarsWon;
              break;
            case 6:
              leaderboardType = LeaderboardType.PlayerTitanMasteryDeprecated;
              break;
            case 7:
              leaderboardType = LeaderboardType.EliteLeaderboard;
              break;
            case 8:
              leaderboardType = LeaderboardType.EliteLeaderboardByStreak;
              break;
            case 9:
              leaderboardType = LeaderboardType.EliteLeaderboardAllTime;
              break;
            case 10:
              leaderboardType = LeaderboardType.EliteLeaderboardByStreakAllTime;
              break;
            case 12:
              leaderboardType = LeaderboardType.AllianceTitanMasteryDeprecated;
              break;
            case 13:
              leaderboardType = LeaderboardType.LeaderboardEvent;
              break;
            case 14:
              leaderboardType = LeaderboardType.ArenaSeason;
              break;
            case 15:
              leaderboardType = LeaderboardType.ArenaHonour;
              break;
            case 16:
              leaderboardType = LeaderboardType.RelicDonations;
              break;
            case 17:
              leaderboardType = LeaderboardType.PlayerTitanCollection;
              break;
            case 18:
              leaderboardType = LeaderboardType.AllianceTitanCollection;
              break;
            case 19:
              leaderboardType = LeaderboardType.UnusedLeaderboard19;
              break;
            case 20:
              leaderboardType = LeaderboardType.UnusedLeaderboard20;
              break;
            default:
              reader.ThrowEnumException(typeof (LeaderboardType), typeValue);
              break;
          }
          typeTarget.type = leaderboardType;
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqLeaderboard(), reader);
          obj.offset = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqLeaderboard(), reader);
          obj.count = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqLeaderboard(), reader);
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqLeaderboard(), reader);
    return obj;
  }

  private static void Write(ReqLeaderboardDashboard obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqLeaderboardDashboard))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqLeaderboardDashboard), ((object) obj).GetType());
  }

  private static ReqLeaderboardDashboard Read(ReqLeaderboardDashboard obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null)
        ProtoReader.NoteObject(obj = new ReqLeaderboardDashboard(), reader);
      reader.SkipField();
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqLeaderboardDashboard(), reader);
    return obj;
  }

  private static void Write(ReqLeaveAlliance obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqLeaveAlliance))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqLeaveAlliance), ((object) obj).GetType());
    string newKing = obj.newKing;
    // newKing is written only when it is non-empty, so an empty name and null look the same on the
    // wire.
    if (newKing != null && !(newKing == ""))
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(newKing, writer);
    }
  }

  private static ReqLeaveAlliance Read(ReqLeaveAlliance obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqLeaveAlliance(), reader);
          ReqLeaveAlliance reqLeaveAlliance = obj;
          string str = reader.ReadString();
          if (str != null)
          {
            reqLeaveAlliance.newKing = str;
            continue;
          }
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqLeaveAlliance(), reader);
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqLeaveAlliance(), reader);
    return obj;
  }

  private static void Write(ReqNameVillage obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (ReqNameVillage))
      TypeModel.ThrowUnexpectedSubtype(typeof (ReqNameVillage), ((object) obj).GetType());
    string villageName = obj.villageName;
    if (villageName != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(villageName, writer);
    }
    bool autoGenerated = obj.autoGenerated;
    if (autoGenerated)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(autoGenerated, writer);
    }
  }

  private static ReqNameVillage Read(ReqNameVillage obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqNameVillage(), reader);
          ReqNameVillage reqNameVillage = obj;
          string str = reader.ReadString();
          if (str != null)
          {
            reqNameVillage.villageName = str;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqNameVillage(), reader);
          obj.autoGenerated = reader.ReadBoolean();
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject(obj = new ReqNameVillage(), reader);
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject(obj = new ReqNameVillage(), reader);
    return obj;
  }
}
