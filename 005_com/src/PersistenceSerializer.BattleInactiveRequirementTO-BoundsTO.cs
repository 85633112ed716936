/*
 * Converts a set of config transfer objects to and from the protobuf wire format, with one
 * hand-written Write and Read pair per type and a single Write for BoundsTO. Each message Write
 * checks that the object is exactly the declared type, emits its fields in field-number order,
 * skips values equal to their default, and ends by appending any preserved extension data. Each
 * Read loops over field headers, creates the target object lazily on the first field or at the
 * end, and passes unknown fields to extension data. Nested messages and repeated lists recurse
 * into the matching Write or Read overload inside sub-item tokens. Enums are written as a single
 * numbered varint field.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;
public sealed partial class PersistenceSerializer : TypeModel
{
  /// <summary>
  /// Emits only field 1 (timeSeconds) and then any extension data; the caller must already have
  /// written this message's own header and sub-item framing.
  /// </summary>
  private static void Write(BattleInactiveRequirementTO obj, ProtoWriter writer)
  {
    // Exact type match is required, so an instance of any subclass throws before a single byte is
    // written instead of being serialized as the base type.
    if (((object) obj).GetType() != typeof (BattleInactiveRequirementTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (BattleInactiveRequirementTO), ((object) obj).GetType());
    float timeSeconds = obj.timeSeconds;
    // A zero value is omitted entirely, so a reader leaves timeSeconds untouched. A non-zero value
    // is written as tag byte 0x0D ((1 << 3) | 5 for Fixed32) followed by 4 little-endian float
    // bytes.
    if ((double) timeSeconds != 0.0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(timeSeconds, writer);
    }
    // Unknown fields captured during an earlier Read are written back after the known ones, so
    // data from newer field numbers survives a read-write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads fields until the reader reports the end of the current message. obj may be null, in
  /// which case a new instance is created as soon as anything is known about the message.
  /// </summary>
  private static BattleInactiveRequirementTO Read(BattleInactiveRequirementTO obj, ProtoReader reader)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends the
    // loop.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The instance is registered with NoteObject before its fields are filled, so the
          // reader's reference tracking already knows about it while the fields are read.
          if (obj == null)
          {
            BattleInactiveRequirementTO requirementTo = new BattleInactiveRequirementTO();
            ProtoReader.NoteObject((object) requirementTo, reader);
            obj = requirementTo;
          }
          obj.timeSeconds = reader.ReadSingle();
          continue;
        // Any field number other than 1 is kept as raw extension data rather than rejected, and
        // Write appends it again later.
        default:
          if (obj == null)
          {
            BattleInactiveRequirementTO requirementTo = new BattleInactiveRequirementTO();
            ProtoReader.NoteObject((object) requirementTo, reader);
            obj = requirementTo;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // An empty message still yields a fresh, registered instance, so this method never returns
    // null.
    if (obj == null)
    {
      BattleInactiveRequirementTO requirementTo = new BattleInactiveRequirementTO();
      ProtoReader.NoteObject((object) requirementTo, reader);
      obj = requirementTo;
    }
    return obj;
  }

  /// <summary>
  /// Writes fields 1, 3, 4 and 5; number 2 is never emitted, and the matching Read sends a field 2
  /// to extension data like any other unknown number.
  /// </summary>
  private static void Write(BattleSetupBoostTO obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (BattleSetupBoostTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (BattleSetupBoostTO), ((object) obj).GetType());
    string extraSquad = obj.extraSquad;
    // Null and the empty string are both treated as absent, so an empty extraSquad is not written
    // and comes back from Read as whatever the new object holds.
    if (extraSquad != null && extraSquad != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(extraSquad, writer);
    }
    int extraMana = obj.extraMana;
    if (extraMana != 0)
    {
      // SignedVariant uses zigzag encoding, so small negative numbers stay short: extraMana = -3
      // is written as varint 5 and +3 as 6, after tag byte 0x18 ((3 << 3) | 0).
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(extraMana, writer);
    }
    int allSquadsSizeBoost = obj.allSquadsSizeBoost;
    if (allSquadsSizeBoost != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(allSquadsSizeBoost, writer);
    }
    string extraSquadBanner = obj.extraSquadBanner;
    if (extraSquadBanner != null && extraSquadBanner != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(extraSquadBanner, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Mirrors the Write above field by field; integer fields must be read with the same signed
  /// encoding that Write used or their values come back wrong.
  /// </summary>
  private static BattleSetupBoostTO Read(BattleSetupBoostTO obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
          {
            BattleSetupBoostTO battleSetupBoostTo = new BattleSetupBoostTO();
            ProtoReader.NoteObject((object) battleSetupBoostTo, reader);
            obj = battleSetupBoostTo;
          }
          BattleSetupBoostTO extraSquadTarget = obj;
          string extraSquad = reader.ReadString();
          // A string is only assigned when the reader returns a non-null value; either way the
          // loop moves on to the next header.
          if (extraSquad != null)
          {
            extraSquadTarget.extraSquad = extraSquad;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            BattleSetupBoostTO battleSetupBoostTo = new BattleSetupBoostTO();
            ProtoReader.NoteObject((object) battleSetupBoostTo, reader);
            obj = battleSetupBoostTo;
          }
          BattleSetupBoostTO extraManaTarget = obj;
          // Hint switches ReadInt32 to zigzag decoding for this field; without it the value 5
          // written for -3 would be read back as 5.
          reader.Hint(WireType.SignedVariant);
          int extraMana = reader.ReadInt32();
          extraManaTarget.extraMana = extraMana;
          continue;
        case 4:
          if (obj == null)
          {
            BattleSetupBoostTO battleSetupBoostTo = new BattleSetupBoostTO();
            ProtoReader.NoteObject((object) battleSetupBoostTo, reader);
            obj = battleSetupBoostTo;
          }
          BattleSetupBoostTO sizeBoostTarget = obj;
          reader.Hint(WireType.SignedVariant);
          int allSquadsSizeBoost = reader.ReadInt32();
          sizeBoostTarget.allSquadsSizeBoost = allSquadsSizeBoost;
          continue;
        case 5:
          if (obj == null)
          {
            BattleSetupBoostTO battleSetupBoostTo = new BattleSetupBoostTO();
            ProtoReader.NoteObject((object) battleSetupBoostTo, reader);
            obj = battleSetupBoostTo;
          }
          BattleSetupBoostTO bannerTarget = obj;
          string extraSquadBanner = reader.ReadString();
          if (extraSquadBanner != null)
          {
            bannerTarget.extraSquadBanner = extraSquadBanner;
            continue;
          }
          continue;
        // Field 2 and any other unlisted number land here and are stored as extension data on the
        // instance.
        default:
          if (obj == null)
          {
            BattleSetupBoostTO battleSetupBoostTo = new BattleSetupBoostTO();
            ProtoReader.NoteObject((object) battleSetupBoostTo, reader);
            obj = battleSetupBoostTo;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      BattleSetupBoostTO battleSetupBoostTo = new BattleSetupBoostTO();
      ProtoReader.NoteObject((object) battleSetupBoostTo, reader);
      obj = battleSetupBoostTo;
    }
    return obj;
  }

  /// <summary>
  /// Writes four repeated ResourceTO lists as fields 1 to 4. Each element becomes its own
  /// length-delimited field rather than a packed block, and a null or empty array produces no
  /// bytes.
  /// </summary>
  private static void Write(BattleStageConfigTO obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (BattleStageConfigTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (BattleStageConfigTO), ((object) obj).GetType());
    // The array is copied into a list before iterating; a null array leaves the list null and the
    // whole field is skipped.
    List<ResourceTO> attackSuccessResources = obj.attackSuccessResources?.ToList();
    if (attackSuccessResources != null)
    {
      foreach (ResourceTO instance in attackSuccessResources)
      {
        // Every element repeats the field header; StartSubItem reserves the length prefix that
        // EndSubItem fills in once the nested ResourceTO Write has finished.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) instance, writer);
        PersistenceSerializer.Write(instance, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    List<ResourceTO> attackFailureResources = obj.attackFailureResources?.ToList();
    if (attackFailureResources != null)
    {
      foreach (ResourceTO instance in attackFailureResources)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) instance, writer);
        PersistenceSerializer.Write(instance, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    List<ResourceTO> defendSuccessfulResources = obj.defendSuccessfulResources?.ToList();
    if (defendSuccessfulResources != null)
    {
      foreach (ResourceTO instance in defendSuccessfulResources)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) instance, writer);
        PersistenceSerializer.Write(instance, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    List<ResourceTO> defendFailureResources = obj.defendFailureResources?.ToList();
    if (defendFailureResources != null)
    {
      foreach (ResourceTO instance in defendFailureResources)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) instance, writer);
        PersistenceSerializer.Write(instance, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads each repeated ResourceTO field in runs. A run of consecutive elements with the same
  /// field number is consumed by one pass of the inner loop before control returns to the outer
  /// switch.
  /// </summary>
  private static BattleStageConfigTO Read(BattleStageConfigTO obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
          {
            BattleStageConfigTO stageConfigTo = new BattleStageConfigTO();
            ProtoReader.NoteObject((object) stageConfigTo, reader);
            obj = stageConfigTo;
          }
          // Existing elements are kept and new ones appended, so a field split into separate runs
          // accumulates: two elements of field 1, then field 2, then one more field 1 gives
          // attackSuccessResources three entries.
          List<ResourceTO> attackSuccessList = obj.attackSuccessResources?.ToList() ?? new List<ResourceTO>();
          // The field number of the current header is captured so TryReadFieldHeader can check
          // whether the next header continues the same run.
          int attackSuccessField = reader.FieldNumber;
          // The header for the first element has already been consumed by the outer loop, so the
          // body runs at least once; as a result this path never assigns an empty array.
          do
          {
            List<ResourceTO> resourceTOList = attackSuccessList;
            // The sub-item token bounds the nested read, so the ResourceTO Read sees
            // end-of-message at this element's length limit rather than at the end of the outer
            // message.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, reader);
            ProtoReader.EndSubItem(token, reader);
            resourceTOList.Add(resourceTo);
          }
          while (reader.TryReadFieldHeader(attackSuccessField)); if (attackSuccessList != null) obj.attackSuccessResources = attackSuccessList.ToArray();
          continue;
        case 2:
          if (obj == null)
          {
            BattleStageConfigTO stageConfigTo = new BattleStageConfigTO();
            ProtoReader.NoteObject((object) stageConfigTo, reader);
            obj = stageConfigTo;
          }
          List<ResourceTO> attackFailureList = obj.attackFailureResources?.ToList() ?? new List<ResourceTO>();
          int attackFailureField = reader.FieldNumber;
          do
          {
            List<ResourceTO> resourceTOList = attackFailureList;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, reader);
            ProtoReader.EndSubItem(token, reader);
            resourceTOList.Add(resourceTo);
          }
          while (reader.TryReadFieldHeader(attackFailureField)); if (attackFailureList != null) obj.attackFailureResources = attackFailureList.ToArray();
          continue;
        case 3:
          if (obj == null)
          {
            BattleStageConfigTO stageConfigTo = new BattleStageConfigTO();
            ProtoReader.NoteObject((object) stageConfigTo, reader);
            obj = stageConfigTo;
          }
          List<ResourceTO> defendSuccessfulList = obj.defendSuccessfulResources?.ToList() ?? new List<ResourceTO>();
          int defendSuccessfulField = reader.FieldNumber;
          do
          {
            List<ResourceTO> resourceTOList = defendSuccessfulList;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, reader);
            ProtoReader.EndSubItem(token, reader);
            resourceTOList.Add(resourceTo);
          }
          while (reader.TryReadFieldHeader(defendSuccessfulField)); if (defendSuccessfulList != null) obj.defendSuccessfulResources = defendSuccessfulList.ToArray();
          continue;
        case 4:
          if (obj == null)
          {
            BattleStageConfigTO stageConfigTo = new BattleStageConfigTO();
            ProtoReader.NoteObject((object) stageConfigTo, reader);
            obj = stageConfigTo;
          }
          List<ResourceTO> defendFailureList = obj.defendFailureResources?.ToList() ?? new List<ResourceTO>();
          int defendFailureField = reader.FieldNumber;
          do
          {
            List<ResourceTO> resourceTOList = defendFailureList;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, reader);
            ProtoReader.EndSubItem(token, reader);
            resourceTOList.Add(resourceTo);
          }
          while (reader.TryReadFieldHeader(defendFailureField)); if (defendFailureList != null) obj.defendFailureResources = defendFailureList.ToArray();
          continue;
        default:
          if (obj == null)
          {
            BattleStageConfigTO stageConfigTo = new BattleStageConfigTO();
            ProtoReader.NoteObject((object) stageConfigTo, reader);
            obj = stageConfigTo;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      BattleStageConfigTO stageConfigTo = new BattleStageConfigTO();
      ProtoReader.NoteObject((object) stageConfigTo, reader);
      obj = stageConfigTo;
    }
    return obj;
  }

  /// <summary>
  /// Enums are written as field 1 with a plain varint holding a fixed number per member, not the
  /// member's underlying value.
  /// </summary>
  private static void Write(BattleType obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    if (obj != BattleType.BTUnknown)
    {
      if (obj != BattleType.BTPvP)
      {
        if (obj != BattleType.BTCampaign)
        {
          if (obj != BattleType.BTWar)
          {
            if (obj != BattleType.BTDailyCampaign)
            {
              // The numbers used are BTUnknown 0, BTPvP 1, BTCampaign 2, BTWar 3, BTDailyCampaign
              // 4, BTGuardian 5; any other value throws through ThrowEnumException.
              if (obj == BattleType.BTGuardian)
                ProtoWriter.WriteInt32(5, writer);
              else
                ProtoWriter.ThrowEnumException(writer, (object) obj);
            }
            else
              ProtoWriter.WriteInt32(4, writer);
          }
          else
            ProtoWriter.WriteInt32(3, writer);
        }
        else
          ProtoWriter.WriteInt32(2, writer);
      }
      else
        ProtoWriter.WriteInt32(1, writer);
    }
    else
      ProtoWriter.WriteInt32(0, writer);
  }

  /// <summary>
  /// Reads a single varint and maps it back with the same numbering that Write uses; the incoming
  /// obj value does not affect the result.
  /// </summary>
  private static BattleType Read(BattleType obj, ProtoReader reader)
  {
    // The starting value only remains in place on the path that reaches ThrowEnumException.
    BattleType battleType = BattleType.BTUnknown;
    int num = reader.ReadInt32();
    switch (num)
    {
      case 0:
        battleType = BattleType.BTUnknown;
        break;
      case 1:
        battleType = BattleType.BTPvP;
        break;
      case 2:
        battleType = BattleType.BTCampaign;
        break;
      case 3:
        battleType = BattleType.BTWar;
        break;
      case 4:
        battleType = BattleType.BTDailyCampaign;
        break;
      case 5:
        battleType = BattleType.BTGuardian;
        break;
      default:
        // A number outside 0 to 5, such as 6, is rejected by the reader rather than kept as an
        // undefined enum value.
        reader.ThrowEnumException(typeof (BattleType), num);
        break;
    }
    return battleType;
  }

  /// <summary>
  /// Writes fields 1, 2 and 4 to 10, skipping number 3. Each field is omitted when it equals its
  /// default: zero, false, 1.75 or 0.5.
  /// </summary>
  private static void Write(BombRunnerEffectTO obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (BombRunnerEffectTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (BombRunnerEffectTO), ((object) obj).GetType());
    float flightSpeed = obj.flightSpeed;
    if ((double) flightSpeed != 0.0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(flightSpeed, writer);
    }
    float minRange = obj.minRange;
    if ((double) minRange != 0.0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(minRange, writer);
    }
    int startingAmmo = obj.startingAmmo;
    if (startingAmmo != 0)
    {
      // startingAmmo and maxAmmo use zigzag encoding, and Read must hint SignedVariant for both
      // fields to decode them correctly.
      ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(startingAmmo, writer);
    }
    int maxAmmo = obj.maxAmmo;
    if (maxAmmo != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(maxAmmo, writer);
    }
    float refillSeconds = obj.refillSeconds;
    if ((double) refillSeconds != 0.0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(refillSeconds, writer);
    }
    bool useTitanRoostRefill = obj.useTitanRoostRefill;
    // Only true is written, as varint 1 under tag 0x38; false is the default and produces no
    // bytes.
    if (useTitanRoostRefill)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(useTitanRoostRefill, writer);
    }
    float introSeconds = obj.introSeconds;
    // introSeconds is skipped when equal to 1.75 rather than 0, so writing 1.75 emits nothing
    // while writing 0 emits the field. A round trip keeps 1.75 only if a fresh object already
    // starts with that value.
    if ((double) introSeconds != 1.75)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(introSeconds, writer);
    }
    float outroSeconds = obj.outroSeconds;
    // outroSeconds uses 0.5 as its omitted default in the same way as introSeconds.
    if ((double) outroSeconds != 0.5)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(outroSeconds, writer);
    }
    // Each string is written as its own field 10 with tag byte 0x52 ((10 << 3) | 2); a null array
    // produces no bytes.
    List<string> activeEffects = obj.activeEffects?.ToList();
    if (activeEffects != null)
    {
      foreach (string s in activeEffects)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
        ProtoWriter.WriteString(s, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Fills a BombRunnerEffectTO one field at a time; fields missing from the input keep whatever
  /// values the existing or newly created instance already holds.
  /// </summary>
  private static BombRunnerEffectTO Read(BombRunnerEffectTO obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          obj.flightSpeed = reader.ReadSingle();
          continue;
        case 2:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          obj.minRange = reader.ReadSingle();
          continue;
        case 4:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          BombRunnerEffectTO startingAmmoTarget = obj;
          // The Hint must come before ReadInt32 so the zigzag value written by Write decodes back
          // to the original signed number.
          reader.Hint(WireType.SignedVariant);
          int startingAmmo = reader.ReadInt32();
          startingAmmoTarget.startingAmmo = startingAmmo;
          continue;
        case 5:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          BombRunnerEffectTO maxAmmoTarget = obj;
          reader.Hint(WireType.SignedVariant);
          int maxAmmo = reader.ReadInt32();
          maxAmmoTarget.maxAmmo = maxAmmo;
          continue;
        case 6:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          obj.refillSeconds = reader.ReadSingle();
          continue;
        case 7:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          obj.useTitanRoostRefill = reader.ReadBoolean();
          continue;
        case 8:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          obj.introSeconds = reader.ReadSingle();
          continue;
        case 9:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          obj.outroSeconds = reader.ReadSingle();
          continue;
        case 10:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          // Strings already present in activeEffects are kept, and each run of field 10 headers
          // appends to them.
          List<string> activeEffects = obj.activeEffects?.ToList() ?? new List<string>();
          int fieldNumber = reader.FieldNumber;
          do
          {
            // Each ReadString consumes the current length-delimited field; TryReadFieldHeader then
            // advances only if the next header is also field 10.
            activeEffects.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(fieldNumber)); if (activeEffects != null) obj.activeEffects = activeEffects.ToArray();
          continue;
        default:
          if (obj == null)
          {
            BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
            ProtoReader.NoteObject((object) runnerEffectTo, reader);
            obj = runnerEffectTo;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      BombRunnerEffectTO runnerEffectTo = new BombRunnerEffectTO();
      ProtoReader.NoteObject((object) runnerEffectTo, reader);
      obj = runnerEffectTo;
    }
    return obj;
  }

  /// <summary>
  /// Writes value as a Fixed32 float when non-zero and additive only when true, then appends
  /// extension data.
  /// </summary>
  private static void Write(BonusHealthEffectTO obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (BonusHealthEffectTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (BonusHealthEffectTO), ((object) obj).GetType());
    float value = obj.value;
    if ((double) value != 0.0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(value, writer);
    }
    bool additive = obj.additive;
    if (additive)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(additive, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Sets value and additive from fields 1 and 2, and keeps any other field number as extension
  /// data.
  /// </summary>
  private static BonusHealthEffectTO Read(BonusHealthEffectTO obj, ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
          {
            BonusHealthEffectTO bonusHealthEffectTo = new BonusHealthEffectTO();
            ProtoReader.NoteObject((object) bonusHealthEffectTo, reader);
            obj = bonusHealthEffectTo;
          }
          obj.value = reader.ReadSingle();
          continue;
        case 2:
          if (obj == null)
          {
            BonusHealthEffectTO bonusHealthEffectTo = new BonusHealthEffectTO();
            ProtoReader.NoteObject((object) bonusHealthEffectTo, reader);
            obj = bonusHealthEffectTo;
          }
          obj.additive = reader.ReadBoolean();
          continue;
        default:
          if (obj == null)
          {
            BonusHealthEffectTO bonusHealthEffectTo = new BonusHealthEffectTO();
            ProtoReader.NoteObject((object) bonusHealthEffectTo, reader);
            obj = bonusHealthEffectTo;
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      BonusHealthEffectTO bonusHealthEffectTo = new BonusHealthEffectTO();
      ProtoReader.NoteObject((object) bonusHealthEffectTo, reader);
      obj = bonusHealthEffectTo;
    }
    return obj;
  }

  /// <summary>
  /// Maps True to 0, False to 1 and DontCare to 2 under field 1; any other value throws.
  /// </summary>
  private static void Write(BooleanOrDontCare obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    if (obj != BooleanOrDontCare.True)
    {
      if (obj != BooleanOrDontCare.False)
      {
        if (obj == BooleanOrDontCare.DontCare)
          ProtoWriter.WriteInt32(2, writer);
        else
          ProtoWriter.ThrowEnumException(writer, (object) obj);
      }
      else
        ProtoWriter.WriteInt32(1, writer);
    }
    else
      ProtoWriter.WriteInt32(0, writer);
  }

  private static BooleanOrDontCare Read(BooleanOrDontCare obj, ProtoReader reader)
  {
    // Starts from True, which is the member mapped to 0; it remains only on the path that reaches
    // ThrowEnumException.
    BooleanOrDontCare booleanOrDontCare = BooleanOrDontCare.True;
    int num = reader.ReadInt32();
    switch (num)
    {
      case 0:
        booleanOrDontCare = BooleanOrDontCare.True;
        break;
      case 1:
        booleanOrDontCare = BooleanOrDontCare.False;
        break;
      case 2:
        booleanOrDontCare = BooleanOrDontCare.DontCare;
        break;
      default:
        reader.ThrowEnumException(typeof (BooleanOrDontCare), num);
        break;
    }
    return booleanOrDontCare;
  }

  /// <summary>
  /// Writes min and size as nested Vector2fTO messages in fields 1 and 2, each framed as a
  /// length-delimited sub-item.
  /// </summary>
  private static void Write(BoundsTO obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (BoundsTO))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (BoundsTO), ((object) obj).GetType());
    Vector2fTO min = obj.min;
    // A null vector is skipped entirely instead of being written as an empty sub-message.
    if ((object) min != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // StartSubItem opens the length-prefixed block that EndSubItem closes after the nested
      // Vector2fTO Write has finished.
      SubItemToken subItemToken = ProtoWriter.StartSubItem((object) min, writer);
      PersistenceSerializer.Write(min, writer);
      ProtoWriter.EndSubItem(subItemToken, writer);
    }
    Vector2fTO size = obj.size;
    if ((object) size != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken subItemToken = ProtoWriter.StartSubItem((object) size, writer);
      PersistenceSerializer.Write(size, writer);
      ProtoWriter.EndSubItem(subItemToken, writer);
    }
    // Preserved unknown fields follow min and size, in the same way as for every other message
    // type here.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }
}
