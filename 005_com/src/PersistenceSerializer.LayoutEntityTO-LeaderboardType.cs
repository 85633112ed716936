using System.Linq;
using System.Collections.Generic;

using com.torvinex.wolf.config;

  public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    private static void Write(LayoutEntityTO value, ProtoBuf.ProtoWriter writer) {
      // Only the exact class is accepted; a derived instance throws rather than being written
      // without its extra members.
      if ((object) value.GetType() != (object) typeof (LayoutEntityTO))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LayoutEntityTO), value.GetType());
      LayoutEntityType type = value.type;
      // BUILDING, at wire value 0, is treated as the default and is never written. A record with
      // no field 1 reads back with whatever type a new LayoutEntityTO starts with.
      if (type != LayoutEntityType.Building) {
        // Wire values come from this mapping, not from the enum's numeric values. Reordering the
        // enum members changes nothing on the wire, but changing these numbers breaks saved data.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        LayoutEntityType layoutEntityType = type;
        switch (layoutEntityType) {
          case LayoutEntityType.Building:
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
#if SERIALIZER_011_SHAPES // LayoutEntityType.Building repeats label value 1 after the enum remap; the first case is kept
          case LayoutEntityType.Building:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
#endif
          case LayoutEntityType.Troop:
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
          default:
            // Any value outside the three known members throws instead of writing a number no
            // reader can map.
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) layoutEntityType);
            break;
        }
      }
      string entityId = value.entityId;
      // Null and empty are both omitted, so after a round trip the two cannot be told apart.
      if (entityId != null && entityId != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(entityId, writer);
      }
      float x = value.x;
      // The comparison also holds for negative zero, so -0.0 is dropped and reads back as the
      // starting value. NaN is unequal to zero and is written.
      if ((double) x != 0.0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(x, writer);
      }
      float y = value.y;
      if ((double) y != 0.0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(y, writer);
      }
      int owner = value.owner;
      if (owner != 0) {
        // SignedVariant is zigzag encoding: 0→0, -1→1, 1→2, -2→3, so a negative owner stays one
        // byte instead of ten. The reader must hint the same wire type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(owner, writer);
      }
      uint id = value.id;
      if (id != 0U) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
      }
      BuildingStateTO building = value.building;
      if (building != null) {
        // The nested state is written as a length-prefixed sub-record; a null building writes
        // nothing.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) building, writer);
        PersistenceSerializer.Write(building, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Unknown fields kept from an earlier read are written back last, so fields this code does
      // not know survive a load-save cycle.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Reads fields in any order until the record ends. The value may be null; the object is then
    /// created at the first field, and NoteObject registers it with the reader before its members
    /// are filled.
    /// </summary>
    private static LayoutEntityTO Read(LayoutEntityTO value, ProtoBuf.ProtoReader reader) {
      // Starts at the enum's zero member and only reaches the object after field 1 overwrites it.
      LayoutEntityType layoutEntityType = new LayoutEntityType();
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LayoutEntityTO layoutEntityTo = value;
            int num1 = reader.ReadInt32();
            switch (num1) {
              case 0:
                layoutEntityType = LayoutEntityType.Building;
                break;
              case 1:
                layoutEntityType = LayoutEntityType.Building;
                break;
              case 2:
                layoutEntityType = LayoutEntityType.Troop;
                break;
              default:
                // An unknown wire value such as 3 throws, so this code cannot load records holding
                // types it does not map.
                reader.ThrowEnumException(typeof (LayoutEntityType), num1);
                break;
            }
            layoutEntityTo.type = layoutEntityType;
            continue;
          case 2:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LayoutEntityTO layoutEntityTo1 = value;
            string str = reader.ReadString();
            if (str != null) {
              layoutEntityTo1.entityId = str;
              continue;
            }
            continue;
          case 3:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            value.x = reader.ReadSingle();
            continue;
          case 4:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            value.y = reader.ReadSingle();
            continue;
          case 5:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LayoutEntityTO layoutEntityTo2 = value;
            // Without this hint the zigzag value would be read as a plain varint, so an owner of
            // -1, stored as 1, would come back as 1.
            reader.Hint(ProtoBuf.WireType.SignedVariant);
            int num2 = reader.ReadInt32();
            layoutEntityTo2.owner = num2;
            continue;
          case 6:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            uint num3 = reader.ReadUInt32();
            value.id = num3;
            continue;
          case 7:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LayoutEntityTO layoutEntityTo3 = value;
            // The existing building is passed to Read rather than null, and the result replaces
            // the field only when it is not null.
            BuildingStateTO buildingStateTo = value.building;
            // The token bounds reading to the nested record's length prefix. EndSubItem must
            // follow, or the outer loop would keep reading inside the nested data.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            BuildingStateTO newObj1 = PersistenceSerializer.Read(buildingStateTo, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            BuildingStateTO buildingStateTo1 = newObj1;
            if (buildingStateTo1 != null) {
              layoutEntityTo3.building = buildingStateTo1;
              continue;
            }
            continue;
          // Unrecognised field numbers are stored as extension data instead of being skipped,
          // which is what lets Write replay them.
          default:
            if (value == null) {
              LayoutEntityTO newObj = new LayoutEntityTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible) value);
            continue;
        }
      }
      // An empty record still yields an object, so callers never receive null.
      if (value == null) {
        LayoutEntityTO newObj2 = new LayoutEntityTO();
        ProtoBuf.ProtoReader.NoteObject((object) newObj2, reader);
        value = newObj2;
      }
      return value;
    }

    /// <summary>
    /// Writes the enum on its own as field 1, using the same wire values as the type field of a
    /// layout entity.
    /// </summary>
    private static void Write(LayoutEntityType value, ProtoBuf.ProtoWriter writer) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      switch (value) {
        case LayoutEntityType.Building:
          ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
#if SERIALIZER_011_SHAPES // LayoutEntityType.Building repeats label value 1 after the enum remap; the first case is kept
        case LayoutEntityType.Building:
          ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
#endif
        case LayoutEntityType.Troop:
          ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) value);
          break;
      }
    }

    /// <summary>
    /// Reads one int32 for the enum. The field header must already have been consumed, and the
    /// incoming value is ignored.
    /// </summary>
    private static LayoutEntityType Read(LayoutEntityType value, ProtoBuf.ProtoReader reader) {
      LayoutEntityType layoutEntityType = new LayoutEntityType();
      int num = reader.ReadInt32();
      switch (num) {
        case 0:
          layoutEntityType = LayoutEntityType.Building;
          break;
        case 1:
          layoutEntityType = LayoutEntityType.Building;
          break;
        case 2:
          layoutEntityType = LayoutEntityType.Troop;
          break;
        default:
          reader.ThrowEnumException(typeof (LayoutEntityType), num);
          break;
      }
      return layoutEntityType;
    }

    /// <summary>
    /// Writes one leaderboard entry. Unlike the layout entity type, field 1 is always written here,
    /// even for LEVEL at wire value 0.
    /// </summary>
    private static void Write(LeaderboardDashboardConfigTO value, ProtoBuf.ProtoWriter writer) {
      if ((object) value.GetType() != (object) typeof (LeaderboardDashboardConfigTO))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LeaderboardDashboardConfigTO), value.GetType());
      LeaderboardType type = value.type;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      LeaderboardType leaderboardType = type;
      switch (leaderboardType) {
        case LeaderboardType.UnknownLeaderboard:
          ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case LeaderboardType.PlayerHonour:
          ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case LeaderboardType.AllianceRank:
          ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case LeaderboardType.DailyPlatinum:
          ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case LeaderboardType.DailyPlatinumYesterday:
          ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case LeaderboardType.AllianceWarsWon:
          ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case LeaderboardType.PlayerTitanMasteryDeprecated:
          ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case LeaderboardType.EliteLeaderboard:
          ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case LeaderboardType.EliteLeaderboardByStreak:
          ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case LeaderboardType.EliteLeaderboardAllTime:
          ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case LeaderboardType.EliteLeaderboardByStreakAllTime:
          ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        // Wire value 11 is skipped: VW_GRAPHITE is 10 and VW_VOLUSIUM is 12. The reader has no
        // case for 11, so a record carrying it throws on load.
        case LeaderboardType.AllianceTitanMasteryDeprecated:
          ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        case LeaderboardType.LeaderboardEvent:
          ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        case LeaderboardType.ArenaSeason:
          ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          break;
        case LeaderboardType.ArenaHonour:
          ProtoBuf.ProtoWriter.WriteInt32(15, writer);
          break;
        case LeaderboardType.RelicDonations:
          ProtoBuf.ProtoWriter.WriteInt32(16, writer);
          break;
        case LeaderboardType.PlayerTitanCollection:
          ProtoBuf.ProtoWriter.WriteInt32(17, writer);
          break;
        case LeaderboardType.AllianceTitanCollection:
          ProtoBuf.ProtoWriter.WriteInt32(18, writer);
          break;
        case LeaderboardType.UnusedLeaderboard19:
          ProtoBuf.ProtoWriter.WriteInt32(19, writer);
          break;
        case LeaderboardType.UnusedLeaderboard20:
          ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          break;
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) leaderboardType);
          break;
      }
      int numberOfEntries = value.numberOfEntries;
      if (numberOfEntries != 0) {
        // Zigzag encoded, so -1 is stored as 1 and 5 as 10; the reader hints SignedVariant to undo
        // it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(numberOfEntries, writer);
      }
      bool showMyPosition = value.showMyPosition;
      // Booleans are written only when true; false is left out and reads back as the object's
      // starting value.
      if (showMyPosition) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(showMyPosition, writer);
      }
      string dashboardItemPrefab = value.DashboardItemPrefab;
      // Null and empty are both left out here too, with the same loss of distinction on reading.
      if (dashboardItemPrefab != null && dashboardItemPrefab != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(dashboardItemPrefab, writer);
      }
      string title = value.title;
      if (title != null && title != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(title, writer);
      }
      bool enabled = value.enabled;
      if (enabled) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(enabled, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, writer);
    }

    /// <summary>
    /// Same lazy creation as the layout reader: the object exists once any field, known or not, has
    /// been read, and an empty record still returns a new instance.
    /// </summary>
    private static LeaderboardDashboardConfigTO Read(LeaderboardDashboardConfigTO value, ProtoBuf.ProtoReader reader) {
      LeaderboardType leaderboardType = new LeaderboardType();
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LeaderboardDashboardConfigTO dashboardConfigTo = value;
            int num1 = reader.ReadInt32();
            switch (num1) {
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
              // Keep this table in step with the writer; both leave out 11.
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
                reader.ThrowEnumException(typeof (LeaderboardType), num1);
                break;
            }
            dashboardConfigTo.type = leaderboardType;
            continue;
          case 2:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LeaderboardDashboardConfigTO dashboardConfigTo1 = value;
            // Needed because field 2 was written zigzag encoded; dropping it would turn a stored
            // -3 (zigzag 5) into 5.
            reader.Hint(ProtoBuf.WireType.SignedVariant);
            int num2 = reader.ReadInt32();
            dashboardConfigTo1.numberOfEntries = num2;
            continue;
          case 3:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            bool flag1 = reader.ReadBoolean();
            value.showMyPosition = flag1;
            continue;
          case 4:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LeaderboardDashboardConfigTO dashboardConfigTo2 = value;
            string str1 = reader.ReadString();
            if (str1 != null) {
              dashboardConfigTo2.DashboardItemPrefab = str1;
              continue;
            }
            continue;
          case 5:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            LeaderboardDashboardConfigTO dashboardConfigTo3 = value;
            string str2 = reader.ReadString();
            if (str2 != null) {
              dashboardConfigTo3.title = str2;
              continue;
            }
            continue;
          case 6:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            bool flag2 = reader.ReadBoolean();
            value.enabled = flag2;
            continue;
          default:
            if (value == null) {
              LeaderboardDashboardConfigTO newObj = new LeaderboardDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible) value);
            continue;
        }
      }
      if (value == null) {
        LeaderboardDashboardConfigTO newObj1 = new LeaderboardDashboardConfigTO();
        ProtoBuf.ProtoReader.NoteObject((object) newObj1, reader);
        value = newObj1;
      }
      return value;
    }

    /// <summary>
    /// Writes the dashboards as repeated field 1 and the key/value pairs as repeated field 1000. A
    /// null list and an empty list both write nothing.
    /// </summary>
    private static void Write(LeaderboardsDashboardConfigTO value, ProtoBuf.ProtoWriter writer) {
      if ((object) value.GetType() != (object) typeof (LeaderboardsDashboardConfigTO))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (LeaderboardsDashboardConfigTO), value.GetType());
      List<LeaderboardDashboardConfigTO> leaderboards = value.leaderboards?.ToList();
      if (leaderboards != null) {
        using (List<LeaderboardDashboardConfigTO>.Enumerator enumerator = leaderboards.GetEnumerator()) {
          while (enumerator.MoveNext()) {
            LeaderboardDashboardConfigTO current = enumerator.Current;
            // Each element gets its own field header and length-prefixed sub-record. The list is
            // not packed, since packing applies only to scalar types.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
            PersistenceSerializer.Write(current, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      List<StringKeyStringValuePair> extensions = value.extensions?.ToList();
      if (extensions != null) {
        using (List<StringKeyStringValuePair>.Enumerator enumerator = extensions.GetEnumerator()) {
          while (enumerator.MoveNext()) {
            StringKeyStringValuePair current = enumerator.Current;
            // Field 1000 holds key/value pairs as ordinary repeated records; these are separate
            // from the unknown-field extension data appended after them.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1000, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
            PersistenceSerializer.Write(current, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) value, writer);
    }

    private static LeaderboardsDashboardConfigTO Read(LeaderboardsDashboardConfigTO value, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              LeaderboardsDashboardConfigTO newObj = new LeaderboardsDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            List<LeaderboardDashboardConfigTO> leaderboards = value.leaderboards?.ToList();
            if (leaderboards == null) {
              leaderboards = new List<LeaderboardDashboardConfigTO>();
            }
            // Keeps the field number so the loop below consumes elements while the next header
            // repeats it. A different number ends the run and returns to the outer switch.
            int fieldNumber1 = reader.FieldNumber;
            do {
              List<LeaderboardDashboardConfigTO> collection = leaderboards;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each element is read from null, so it always gets a fresh object and never merges
              // into an existing one.
              LeaderboardDashboardConfigTO newObj = PersistenceSerializer.Read((LeaderboardDashboardConfigTO) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              collection.Add(newObj);
            }
            while (reader.TryReadFieldHeader(fieldNumber1));
            if (leaderboards != null) value.leaderboards = leaderboards.ToArray();
            continue;
          case 1000:
            if (value == null) {
              LeaderboardsDashboardConfigTO newObj = new LeaderboardsDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            List<StringKeyStringValuePair> extensions = value.extensions?.ToList();
            if (extensions == null) {
              extensions = new List<StringKeyStringValuePair>();
            }
            // Same run reading as for field 1, applied to the pairs under field 1000.
            int fieldNumber2 = reader.FieldNumber;
            do {
              List<StringKeyStringValuePair> collection = extensions;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              StringKeyStringValuePair newObj = PersistenceSerializer.Read((StringKeyStringValuePair) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              collection.Add(newObj);
            }
            while (reader.TryReadFieldHeader(fieldNumber2));
            if (extensions != null) value.extensions = extensions.ToArray();
            continue;
          default:
            if (value == null) {
              LeaderboardsDashboardConfigTO newObj = new LeaderboardsDashboardConfigTO();
              ProtoBuf.ProtoReader.NoteObject((object) newObj, reader);
              value = newObj;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible) value);
            continue;
        }
      }
      if (value == null) {
        LeaderboardsDashboardConfigTO newObj1 = new LeaderboardsDashboardConfigTO();
        ProtoBuf.ProtoReader.NoteObject((object) newObj1, reader);
        value = newObj1;
      }
      return value;
    }

    /// <summary>
    /// Same field 1 wrapper and wire values as the type field of a dashboard entry, including the
    /// gap at 11.
    /// </summary>
    private static void Write(LeaderboardType value, ProtoBuf.ProtoWriter writer) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      switch (value) {
        case LeaderboardType.UnknownLeaderboard:
          ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case LeaderboardType.PlayerHonour:
          ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case LeaderboardType.AllianceRank:
          ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case LeaderboardType.DailyPlatinum:
          ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case LeaderboardType.DailyPlatinumYesterday:
          ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case LeaderboardType.AllianceWarsWon:
          ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case LeaderboardType.PlayerTitanMasteryDeprecated:
          ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case LeaderboardType.EliteLeaderboard:
          ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case LeaderboardType.EliteLeaderboardByStreak:
          ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case LeaderboardType.EliteLeaderboardAllTime:
          ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case LeaderboardType.EliteLeaderboardByStreakAllTime:
          ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        case LeaderboardType.AllianceTitanMasteryDeprecated:
          ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        case LeaderboardType.LeaderboardEvent:
          ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        case LeaderboardType.ArenaSeason:
          ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          break;
        case LeaderboardType.ArenaHonour:
          ProtoBuf.ProtoWriter.WriteInt32(15, writer);
          break;
        case LeaderboardType.RelicDonations:
          ProtoBuf.ProtoWriter.WriteInt32(16, writer);
          break;
        case LeaderboardType.PlayerTitanCollection:
          ProtoBuf.ProtoWriter.WriteInt32(17, writer);
          break;
        case LeaderboardType.AllianceTitanCollection:
          ProtoBuf.ProtoWriter.WriteInt32(18, writer);
          break;
        case LeaderboardType.UnusedLeaderboard19:
          ProtoBuf.ProtoWriter.WriteInt32(19, writer);
          break;
        case LeaderboardType.UnusedLeaderboard20:
          ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          break;
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) value);
          break;
      }
    }
  }

