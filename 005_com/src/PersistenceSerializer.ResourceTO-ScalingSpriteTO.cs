using System.Linq;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {

  /// <summary>
  /// Reads one ResourceTO message, filling the passed instance when non-null so fields merge into
  /// an existing object. If the value is null, an instance is created on the first field seen. An
  /// empty message still yields a new instance, so the result is never null.
  /// </summary>
  private static com.torvinex.wolf.config.ResourceTO Read(com.torvinex.wolf.config.ResourceTO value, global::ProtoBuf.ProtoReader source) {
    com.torvinex.wolf.config.ResourceType resourceType = default(com.torvinex.wolf.config.ResourceType);
    // Fields may arrive in any order and may repeat. A repeated scalar field simply overwrites, so
    // the last occurrence wins.
    while (source.ReadFieldHeader() > 0)
      switch (source.FieldNumber) {
        case 1: {
          // Each branch creates the target lazily and registers it with the reader before storing
          // anything into it. The same guard is repeated in every branch because any field may be
          // the first one read.
          if (value == null) {
            value = new com.torvinex.wolf.config.ResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          com.torvinex.wolf.config.ResourceTO cur = value;
          int parsed = source.ReadInt32();
          // Wire values 0 to 9 map to the enum by position. The writer sends the enum's own
          // integer cast, so the enum members must keep exactly these numbers or values will not
          // survive a write and read.
          switch (parsed) {
            case 0: resourceType = com.torvinex.wolf.config.ResourceType.Gold; break;
            case 1: resourceType = com.torvinex.wolf.config.ResourceType.Platinum; break;
            case 2: resourceType = com.torvinex.wolf.config.ResourceType.Premium; break;
            case 3: resourceType = com.torvinex.wolf.config.ResourceType.Stones; break;
            case 4: resourceType = com.torvinex.wolf.config.ResourceType.Honour; break;
            case 5: resourceType = com.torvinex.wolf.config.ResourceType.Gold; break;
            case 6: resourceType = com.torvinex.wolf.config.ResourceType.Onyx; break;
            case 7: resourceType = com.torvinex.wolf.config.ResourceType.ContestPoints; break;
            case 8: resourceType = com.torvinex.wolf.config.ResourceType.Morale; break;
            case 9: resourceType = com.torvinex.wolf.config.ResourceType.Custom; break;
            // An out-of-range wire number, for example 10, is rejected here instead of being
            // stored as an undefined enum value.
            default: source.ThrowEnumException(typeof(com.torvinex.wolf.config.ResourceType), parsed); break;
          }
          cur.type = resourceType;
          break;
        }
        case 2: {
          if (value == null) {
            value = new com.torvinex.wolf.config.ResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          com.torvinex.wolf.config.ResourceTO cur = value;
          // The amount uses zigzag encoding, so small negative amounts stay short on the wire. The
          // writer must use the same signed encoding, or every amount decodes to a different
          // number.
          source.Hint(global::ProtoBuf.WireType.SignedVariant);
          cur.amount = source.ReadInt32();
          break;
        }
        default:
          if (value == null) {
            value = new com.torvinex.wolf.config.ResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Unknown field numbers are kept on the object instead of being dropped, so a later
          // Write emits them again unchanged.
          source.AppendExtensionData(value);
          break;
      }
    // Reached when the message had no fields at all.
    if (value == null) {
      value = new com.torvinex.wolf.config.ResourceTO();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes the field 1 header itself before the value. A caller must therefore not write its own
  /// header for this value.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.ResourceType value, global::ProtoBuf.ProtoWriter dest) {
    // Unlike the defaulted fields in the message writers, this always emits a value, including 0
    // for GOLD.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch (value) {
      case com.torvinex.wolf.config.ResourceType.Gold:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Gold, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.Platinum:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Platinum, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.Premium:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Premium, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.Stones:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Stones, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.Honour:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Honour, dest);
        break;
#if SERIALIZER_011_SHAPES // ResourceType.Gold repeats label value 5 after the enum remap; the first case is kept
      case com.torvinex.wolf.config.ResourceType.Gold:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Gold, dest);
        break;
#endif
      case com.torvinex.wolf.config.ResourceType.Onyx:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Onyx, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.ContestPoints:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.ContestPoints, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.Morale:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Morale, dest);
        break;
      case com.torvinex.wolf.config.ResourceType.Custom:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.ResourceType.Custom, dest);
        break;
      // Values outside the listed members, such as an arbitrary cast integer, abort serialization
      // instead of writing an unreadable number.
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
      break;
    }
  }

  /// <summary>
  /// Reads a bare ResourceType value with no field header. The incoming value argument is ignored.
  /// </summary>
  private static com.torvinex.wolf.config.ResourceType Read(com.torvinex.wolf.config.ResourceType value, global::ProtoBuf.ProtoReader source) {
    com.torvinex.wolf.config.ResourceType rv = default(com.torvinex.wolf.config.ResourceType);
    // Same position-to-member table as in the ResourceTO reader. Both tables must change together.
    int parsed = source.ReadInt32();
    switch (parsed) {
      case 0: rv = com.torvinex.wolf.config.ResourceType.Gold; break;
      case 1: rv = com.torvinex.wolf.config.ResourceType.Platinum; break;
      case 2: rv = com.torvinex.wolf.config.ResourceType.Premium; break;
      case 3: rv = com.torvinex.wolf.config.ResourceType.Stones; break;
      case 4: rv = com.torvinex.wolf.config.ResourceType.Honour; break;
      case 5: rv = com.torvinex.wolf.config.ResourceType.Gold; break;
      case 6: rv = com.torvinex.wolf.config.ResourceType.Onyx; break;
      case 7: rv = com.torvinex.wolf.config.ResourceType.ContestPoints; break;
      case 8: rv = com.torvinex.wolf.config.ResourceType.Morale; break;
      case 9: rv = com.torvinex.wolf.config.ResourceType.Custom; break;
      default: source.ThrowEnumException(typeof(com.torvinex.wolf.config.ResourceType), parsed); break;
    }
    return rv;
  }

  private static void Write(com.torvinex.wolf.config.RewardDialogByTypeTO value, global::ProtoBuf.ProtoWriter dest) {
    // Only this exact type is written. A derived instance throws because its extra members would
    // be lost silently.
    if (value.GetType() != typeof(com.torvinex.wolf.config.RewardDialogByTypeTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.RewardDialogByTypeTO), value.GetType());
    // SOURCE_TYPE_NONE is treated as the default and is not written. When reading, an absent field
    // 1 leaves type at whatever the instance already holds.
    if (value.type != com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (value.type) {
        case com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.Chest:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.Chest, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.IAP:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.IAP, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.Admin:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.Admin, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.AllianceWarReward:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.AllianceWarReward, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.EliteModeReward:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.EliteModeReward, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.CampaignReward:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.CampaignReward, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.Quest:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.Quest, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.TroopDonation:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.TroopDonation, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.PromoCode:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.PromoCode, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.DailyReward:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.DailyReward, dest);
          break;
        case com.torvinex.wolf.config.RewardSourceType.DailyCampaign:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.DailyCampaign, dest);
          break;
#if SERIALIZER_011_SHAPES // RewardSourceType.IAP repeats label value 2 after the enum remap; the first case is kept
        case com.torvinex.wolf.config.RewardSourceType.IAP:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.IAP, dest);
          break;
#endif
        case com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent:
          global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent, dest);
          break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value.type);
        break;
      }
    }
    // Null and empty strings are both omitted. When reading, neither case sets rewardDialog, so an
    // empty string does not round-trip as a distinct value.
    if (value.rewardDialog != null && value.rewardDialog != "") {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(value.rewardDialog, dest);
    }
    // Unknown fields captured by Read are written after the known ones. Known fields go out in
    // ascending field-number order.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  private static com.torvinex.wolf.config.RewardDialogByTypeTO Read(com.torvinex.wolf.config.RewardDialogByTypeTO value, global::ProtoBuf.ProtoReader source) {
    // Wire values 0 to 16 map to RewardSourceType by position, mirroring the writer's integer
    // cast.
    com.torvinex.wolf.config.RewardSourceType sourceType = default(com.torvinex.wolf.config.RewardSourceType);
    while (source.ReadFieldHeader() > 0)
      switch (source.FieldNumber) {
        case 1: {
          if (value == null) {
            value = new com.torvinex.wolf.config.RewardDialogByTypeTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          com.torvinex.wolf.config.RewardDialogByTypeTO cur = value;
          int parsed = source.ReadInt32();
          switch (parsed) {
            case 0: sourceType = com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType; break;
            case 1: sourceType = com.torvinex.wolf.config.RewardSourceType.Quest; break;
            case 2: sourceType = com.torvinex.wolf.config.RewardSourceType.IAP; break;
            case 3: sourceType = com.torvinex.wolf.config.RewardSourceType.Admin; break;
            case 4: sourceType = com.torvinex.wolf.config.RewardSourceType.AllianceWarReward; break;
            case 5: sourceType = com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward; break;
            case 6: sourceType = com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward; break;
            case 7: sourceType = com.torvinex.wolf.config.RewardSourceType.EliteModeReward; break;
            case 8: sourceType = com.torvinex.wolf.config.RewardSourceType.CampaignReward; break;
            case 9: sourceType = com.torvinex.wolf.config.RewardSourceType.Quest; break;
            case 10: sourceType = com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation; break;
            case 11: sourceType = com.torvinex.wolf.config.RewardSourceType.TroopDonation; break;
            case 12: sourceType = com.torvinex.wolf.config.RewardSourceType.PromoCode; break;
            case 13: sourceType = com.torvinex.wolf.config.RewardSourceType.DailyReward; break;
            case 14: sourceType = com.torvinex.wolf.config.RewardSourceType.DailyCampaign; break;
            case 15: sourceType = com.torvinex.wolf.config.RewardSourceType.IAP; break;
            case 16: sourceType = com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent; break;
            default: source.ThrowEnumException(typeof(com.torvinex.wolf.config.RewardSourceType), parsed); break;
          }
          cur.type = sourceType;
          break;
        }
        case 2: {
          if (value == null) {
            value = new com.torvinex.wolf.config.RewardDialogByTypeTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          com.torvinex.wolf.config.RewardDialogByTypeTO cur = value;
          string s = source.ReadString();
          // A null result leaves the existing value in place, so reading into a populated object
          // never clears this field.
          if (s != null)
            cur.rewardDialog = s;
          break;
        }
        default:
          if (value == null) {
            value = new com.torvinex.wolf.config.RewardDialogByTypeTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          break;
      }
    if (value == null) {
      value = new com.torvinex.wolf.config.RewardDialogByTypeTO();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Standalone enum writer. Like the ResourceType one, it always emits its own field 1 header,
  /// even for SOURCE_TYPE_NONE.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.RewardSourceType value, global::ProtoBuf.ProtoWriter dest) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch (value) {
      case com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.Chest:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.Chest, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.IAP:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.IAP, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.Admin:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.Admin, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.AllianceWarReward:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.AllianceWarReward, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.EliteModeReward:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.EliteModeReward, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.CampaignReward:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.CampaignReward, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.Quest:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.Quest, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.TroopDonation:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.TroopDonation, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.PromoCode:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.PromoCode, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.DailyReward:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.DailyReward, dest);
        break;
      case com.torvinex.wolf.config.RewardSourceType.DailyCampaign:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.DailyCampaign, dest);
        break;
#if SERIALIZER_011_SHAPES // RewardSourceType.IAP repeats label value 2 after the enum remap; the first case is kept
      case com.torvinex.wolf.config.RewardSourceType.IAP:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.IAP, dest);
        break;
#endif
      case com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent:
        global::ProtoBuf.ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent, dest);
        break;
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
      break;
    }
  }

  /// <summary>
  /// Reads a bare RewardSourceType with no header. The table must match the one inside the
  /// RewardDialogByTypeTO reader.
  /// </summary>
  private static com.torvinex.wolf.config.RewardSourceType Read(com.torvinex.wolf.config.RewardSourceType value, global::ProtoBuf.ProtoReader source) {
    com.torvinex.wolf.config.RewardSourceType rv = default(com.torvinex.wolf.config.RewardSourceType);
    int parsed = source.ReadInt32();
    switch (parsed) {
      case 0: rv = com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType; break;
      case 1: rv = com.torvinex.wolf.config.RewardSourceType.Quest; break;
      case 2: rv = com.torvinex.wolf.config.RewardSourceType.IAP; break;
      case 3: rv = com.torvinex.wolf.config.RewardSourceType.Admin; break;
      case 4: rv = com.torvinex.wolf.config.RewardSourceType.AllianceWarReward; break;
      case 5: rv = com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward; break;
      case 6: rv = com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward; break;
      case 7: rv = com.torvinex.wolf.config.RewardSourceType.EliteModeReward; break;
      case 8: rv = com.torvinex.wolf.config.RewardSourceType.CampaignReward; break;
      case 9: rv = com.torvinex.wolf.config.RewardSourceType.Quest; break;
      case 10: rv = com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation; break;
      case 11: rv = com.torvinex.wolf.config.RewardSourceType.TroopDonation; break;
      case 12: rv = com.torvinex.wolf.config.RewardSourceType.PromoCode; break;
      case 13: rv = com.torvinex.wolf.config.RewardSourceType.DailyReward; break;
      case 14: rv = com.torvinex.wolf.config.RewardSourceType.DailyCampaign; break;
      case 15: rv = com.torvinex.wolf.config.RewardSourceType.IAP; break;
      case 16: rv = com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent; break;
      default: source.ThrowEnumException(typeof(com.torvinex.wolf.config.RewardSourceType), parsed); break;
    }
    return rv;
  }

  /// <summary>
  /// Writes donationFraction as field 1 and the reward list as field 3. No field 2 is produced.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.RewardsPerResourceTO value, global::ProtoBuf.ProtoWriter dest) {
    if (value.GetType() != typeof(com.torvinex.wolf.config.RewardsPerResourceTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.RewardsPerResourceTO), value.GetType());
    if (value.donationFraction != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      // The nested message is length-prefixed, and the token closes that prefix. Each StartSubItem
      // needs its matching EndSubItem.
      global::ProtoBuf.SubItemToken token_donationFraction = global::ProtoBuf.ProtoWriter.StartSubItem(value.donationFraction, dest);
      Write(value.donationFraction, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token_donationFraction, dest);
    }
    // A null list writes nothing, and so does an empty list. After reading, both cases leave
    // rewardsPerFraction untouched.
    if (value.rewardsPerFraction != null) {
      foreach (com.torvinex.wolf.config.BaseRewardTO loopitem in value.rewardsPerFraction) {
        // Not packed: every element gets its own field 3 header and length prefix. The reader's
        // loop relies on this layout.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token_loopitem = global::ProtoBuf.ProtoWriter.StartSubItem(loopitem, dest);
        Write(loopitem, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_loopitem, dest);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Field 2 has no branch here, so any field 2 on the wire ends up in the extension data.
  /// </summary>
  private static com.torvinex.wolf.config.RewardsPerResourceTO Read(com.torvinex.wolf.config.RewardsPerResourceTO value, global::ProtoBuf.ProtoReader source) {
    while (source.ReadFieldHeader() > 0)
      switch (source.FieldNumber) {
        case 1: {
          if (value == null) {
            value = new com.torvinex.wolf.config.RewardsPerResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // The existing donationFraction is passed in, so a repeated field 1 merges into one
          // ResourceTO instead of replacing it.
          com.torvinex.wolf.config.ResourceTO cur = value.donationFraction;
          global::ProtoBuf.SubItemToken token_cur = global::ProtoBuf.ProtoReader.StartSubItem(source);
          com.torvinex.wolf.config.ResourceTO readValue = Read(cur, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token_cur, source);
          // The nested reader always returns an instance, so this assignment takes effect on every
          // read.
          if (readValue != null)
            value.donationFraction = readValue;
          break;
        }
        case 3: {
          if (value == null) {
            value = new com.torvinex.wolf.config.RewardsPerResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Elements are appended to any list already present, never replacing it. Reading into a
          // populated object therefore accumulates rewards.
          if (value.rewardsPerFraction == null)
            value.rewardsPerFraction = new com.torvinex.wolf.config.BaseRewardTO[0];
          // Consecutive field 3 entries are consumed in this loop. A field 3 entry that appears
          // after some other field comes back through the outer switch and is appended to the same
          // list.
          int num = source.FieldNumber;
          do {
            global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> list = value.rewardsPerFraction?.ToList();
            global::ProtoBuf.SubItemToken token_list = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each element is read into a fresh instance because null is passed, so elements never
            // merge with each other.
            com.torvinex.wolf.config.BaseRewardTO listitem = Read((com.torvinex.wolf.config.BaseRewardTO) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token_list, source);
            list.Add(listitem); value.rewardsPerFraction = list.ToArray();
          } while (source.TryReadFieldHeader(num));
          break;
        }
        default:
          if (value == null) {
            value = new com.torvinex.wolf.config.RewardsPerResourceTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          break;
      }
    if (value == null) {
      value = new com.torvinex.wolf.config.RewardsPerResourceTO();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes fields 1, 2, 3 and 10 in that order, then the retained unknown fields.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.ScalingSpriteTO value, global::ProtoBuf.ProtoWriter dest) {
    if (value.GetType() != typeof(com.torvinex.wolf.config.ScalingSpriteTO))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ScalingSpriteTO), value.GetType());
    // Null and empty ids are both skipped. The same applies to sprite below.
    if (value.id != null && value.id != "") {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(value.id, dest);
    }
    if (value.sprite != null && value.sprite != "") {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(value.sprite, dest);
    }
    // Bounds are nested as a length-prefixed sub-message, and a null value writes nothing.
    if (value.bounds != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token_bounds = global::ProtoBuf.ProtoWriter.StartSubItem(value.bounds, dest);
      Write(value.bounds, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token_bounds, dest);
    }
    // Each key-value pair is written as its own field 10 entry with no packing, in list order.
    if (value.extensions != null) {
      foreach (com.torvinex.wolf.config.StringKeyStringValuePair loopitem in value.extensions) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token_loopitem = global::ProtoBuf.ProtoWriter.StartSubItem(loopitem, dest);
        Write(loopitem, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_loopitem, dest);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Field numbers 4 to 9 and anything above 10 are not mapped and are preserved as extension data.
  /// </summary>
  private static com.torvinex.wolf.config.ScalingSpriteTO Read(com.torvinex.wolf.config.ScalingSpriteTO value, global::ProtoBuf.ProtoReader source) {
    while (source.ReadFieldHeader() > 0)
      switch (source.FieldNumber) {
        case 1: {
          if (value == null) {
            value = new com.torvinex.wolf.config.ScalingSpriteTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          com.torvinex.wolf.config.ScalingSpriteTO cur = value;
          string s = source.ReadString();
          if (s != null)
            cur.id = s;
          break;
        }
        case 2: {
          if (value == null) {
            value = new com.torvinex.wolf.config.ScalingSpriteTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          com.torvinex.wolf.config.ScalingSpriteTO cur = value;
          string s = source.ReadString();
          if (s != null)
            cur.sprite = s;
          break;
        }
        case 3: {
          if (value == null) {
            value = new com.torvinex.wolf.config.ScalingSpriteTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Passing the current bounds makes repeated field 3 entries merge into one BoundsTO.
          com.torvinex.wolf.config.BoundsTO cur = value.bounds;
          global::ProtoBuf.SubItemToken token_cur = global::ProtoBuf.ProtoReader.StartSubItem(source);
          com.torvinex.wolf.config.BoundsTO readValue = Read(cur, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token_cur, source);
          if (readValue != null)
            value.bounds = readValue;
          break;
        }
        case 10: {
          if (value == null) {
            value = new com.torvinex.wolf.config.ScalingSpriteTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Pairs are appended to an existing list. Duplicate keys are kept as separate entries,
          // since nothing here checks keys.
          if (value.extensions == null)
            value.extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[0];
          // Same repeated-field loop as for rewardsPerFraction: it drains adjacent field 10
          // entries, and later ones rejoin through the outer switch.
          int num = source.FieldNumber;
          do {
            global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list = value.extensions?.ToList();
            global::ProtoBuf.SubItemToken token_list = global::ProtoBuf.ProtoReader.StartSubItem(source);
            com.torvinex.wolf.config.StringKeyStringValuePair listitem = Read((com.torvinex.wolf.config.StringKeyStringValuePair) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token_list, source);
            list.Add(listitem); value.extensions = list.ToArray();
          } while (source.TryReadFieldHeader(num));
          break;
        }
        default:
          if (value == null) {
            value = new com.torvinex.wolf.config.ScalingSpriteTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          break;
      }
    // Reached when the sprite message had no fields. The caller still gets an instance with every
    // member left at its constructed value.
    if (value == null) {
      value = new com.torvinex.wolf.config.ScalingSpriteTO();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }
}
