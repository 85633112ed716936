using System.Linq;
#pragma warning disable 1591, 0612, 3021
using pb = global::ProtoBuf;
using pbc = global::ProtoBuf.Meta;
using pbm = global::ProtoBuf.Meta;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using sc = global::System.ComponentModel;
using st = global::System;
using scg = global::System.Collections.Generic;

public sealed partial class PersistenceSerializer : pbm::TypeModel {
  /// <summary>
  /// Builds a ReqBuyBuilding from the current message, one field header at a time. A field that
  /// appears twice overwrites the earlier value. A null instance is created on the first field that
  /// arrives, so the caller always gets an object back.
  /// </summary>
  static com.torvinex.wolf.commands.ReqBuyBuilding Read(com.torvinex.wolf.commands.ReqBuyBuilding instance, pb::ProtoReader reader) {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and that
    // ends the loop.
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // buildingId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
        // NoteObject registers the new object with the reader as soon as it exists, before any of
        // its fields are filled in.
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.buildingId = reader.ReadInt32();
      break;
      }
      case 2: {  // x
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      // x and y are read as 32-bit floats, so the writer must emit them with the same field
      // numbers and a fixed 32-bit wire type.
      instance.x = reader.ReadSingle();
      break;
      }
      case 3: {  // y
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.y = reader.ReadSingle();
      break;
      }
      case 4: {  // targetTemplateId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      // A null result leaves the existing value in place. An empty string is assigned as is.
      if (s != null) instance.targetTemplateId = s;
      break;
      }
      case 5: {  // startTime
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.startTime = reader.ReadInt64();
      break;
      }
      // Fields with unknown numbers are kept as extension data rather than dropped, so a later
      // Write on this instance emits them again.
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    // A message with no fields still yields a fresh default instance, never null.
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqBuyBuilding();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqBuyChest instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    // Only the exact type is accepted. A subclass would have fields this method cannot write, so
    // it throws instead of truncating.
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqBuyChest)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqBuyChest), instance.GetType());
    // Null and empty strings are both left out, so after a round trip an empty shopChestId comes
    // back as the class default.
    if (typedInstance.shopChestId != null && typedInstance.shopChestId != "") {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.shopChestId, writer);
    }
    // Appends any unknown fields captured by Read, so data from newer senders survives a
    // read-write cycle.
  }

  static com.torvinex.wolf.commands.ReqBuyChest Read(com.torvinex.wolf.commands.ReqBuyChest instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // shopChestId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyChest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.shopChestId = s;
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyChest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqBuyChest();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqBuyResource instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqBuyResource)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqBuyResource), instance.GetType());
    // Nested messages use the length-delimited wire type. StartSubItem and EndSubItem fill in the
    // length prefix around the nested Write.
#if SERIALIZER_011_SHAPES // built Resource is a raksha item, not a protobuf-net type
    if (typedInstance.spendResource != null) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::SubItemToken token = pb::ProtoWriter.StartSubItem(typedInstance.spendResource, writer);
      Write(typedInstance.spendResource, writer);
      pb::ProtoWriter.EndSubItem(token, writer);
    }
#endif
#if SERIALIZER_011_SHAPES // built Resource is a raksha item, not a protobuf-net type
    if (typedInstance.purchaseResource != null) {
      pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
      pb::SubItemToken token = pb::ProtoWriter.StartSubItem(typedInstance.purchaseResource, writer);
      Write(typedInstance.purchaseResource, writer);
      pb::ProtoWriter.EndSubItem(token, writer);
    }
#endif
  }

  /// <summary>
  /// Nested fields are merged into any object already present rather than replaced. This matters
  /// when the same field number appears more than once in the input.
  /// </summary>
  static com.torvinex.wolf.commands.ReqBuyResource Read(com.torvinex.wolf.commands.ReqBuyResource instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
#if SERIALIZER_011_SHAPES // built Resource is a raksha item, not a protobuf-net type
      case 1: {  // spendResource
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyResource();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      var oldInstance = instance.spendResource;
      // StartSubItem limits the nested Read to this field's length, so the inner loop stops at the
      // sub-message boundary and not at the end of the outer message.
      pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
      var newInstance = Read(oldInstance, reader);
      pb::ProtoReader.EndSubItem(token, reader);
      // Read only returns null if it was given null and found no fields, and Read never does that
      // here, so this assignment normally always happens.
      if (newInstance != null) instance.spendResource = newInstance;
      break;
      }
#endif
#if SERIALIZER_011_SHAPES // built Resource is a raksha item, not a protobuf-net type
      case 2: {  // purchaseResource
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyResource();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      var oldInstance = instance.purchaseResource;
      pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
      var newInstance = Read(oldInstance, reader);
      pb::ProtoReader.EndSubItem(token, reader);
      if (newInstance != null) instance.purchaseResource = newInstance;
      break;
      }
#endif
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqBuyResource();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqBuyResource();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqCancelWaitingContest instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqCancelWaitingContest)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqCancelWaitingContest), instance.GetType());
    // Like shopChestId, an empty contestId is not written.
    if (typedInstance.contestId != null && typedInstance.contestId != "") {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.contestId, writer);
    }
  }

  static com.torvinex.wolf.commands.ReqCancelWaitingContest Read(com.torvinex.wolf.commands.ReqCancelWaitingContest instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // contestId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqCancelWaitingContest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.contestId = s;
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqCancelWaitingContest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqCancelWaitingContest();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqChallengeToContest instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqChallengeToContest)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqChallengeToContest), instance.GetType());
    // Here only null is skipped, so an empty allianceId is written as a zero-length string and
    // read back as empty. This differs from the fields that also skip empty strings.
    if (typedInstance.allianceId != null) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.allianceId, writer);
    }
    if (typedInstance.contestTemplateId != null) {
      pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.contestTemplateId, writer);
    }
  }

  static com.torvinex.wolf.commands.ReqChallengeToContest Read(com.torvinex.wolf.commands.ReqChallengeToContest instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // allianceId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChallengeToContest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.allianceId = s;
      break;
      }
      case 2: {  // contestTemplateId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChallengeToContest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.contestTemplateId = s;
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChallengeToContest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqChallengeToContest();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqChangeBuilding instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqChangeBuilding)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqChangeBuilding), instance.GetType());
    // Each element gets its own field-1 header, so the list is unpacked on the wire. An empty list
    // writes nothing, which reads back the same as a missing list.
    if (typedInstance.buildingsToChange != null) {
      var items = typedInstance.buildingsToChange;
      foreach (var item in items) {
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
        // Each element is framed as its own length-delimited sub-message.
        pb::SubItemToken token = pb::ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        pb::ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  static com.torvinex.wolf.commands.ReqChangeBuilding Read(com.torvinex.wolf.commands.ReqChangeBuilding instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // buildingsToChange
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChangeBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      var items = instance.buildingsToChange?.ToList();
      if (items == null) items = new scg::List<com.torvinex.wolf.commands.ChangeBuildingTO>();
      // Entries of the same field that follow one another are consumed in this one loop. Entries
      // separated by other fields re-enter this case later.
      int tagToRepeat = reader.FieldNumber;
      do {
        var token = pb::ProtoReader.StartSubItem(reader);
        // Every element is read into a new ChangeBuildingTO, never merged into an existing one.
        var newItem = Read(default(com.torvinex.wolf.commands.ChangeBuildingTO), reader);
        pb::ProtoReader.EndSubItem(token, reader);
        items.Add(newItem);
      } while (reader.TryReadFieldHeader(tagToRepeat)); if (items != null) instance.buildingsToChange = items.ToArray();
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChangeBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqChangeBuilding();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqChangeRole instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqChangeRole)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqChangeRole), instance.GetType());
    // clide and newRole skip only null, so empty strings are kept on the wire.
    if (typedInstance.clide != null) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.clide, writer);
    }
    if (typedInstance.newRole != null) {
      pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.newRole, writer);
    }
  }

  static com.torvinex.wolf.commands.ReqChangeRole Read(com.torvinex.wolf.commands.ReqChangeRole instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // clide
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChangeRole();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.clide = s;
      break;
      }
      case 2: {  // newRole
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChangeRole();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.newRole = s;
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChangeRole();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqChangeRole();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqChargeBuilding instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqChargeBuilding)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqChargeBuilding), instance.GetType());
    // The numeric fields are written unconditionally, zeros included, so a receiver always sees
    // all three. A negative buildingId or newCharge written as a varint takes ten bytes.
    pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
    pb::ProtoWriter.WriteInt32(typedInstance.buildingId, writer);
    pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
    pb::ProtoWriter.WriteInt32(typedInstance.newCharge, writer);
    pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
    // startTime is a 64-bit varint. The reader must use ReadInt64 for field 3, or the value would
    // be cut to 32 bits.
    pb::ProtoWriter.WriteInt64(typedInstance.startTime, writer);
  }

  static com.torvinex.wolf.commands.ReqChargeBuilding Read(com.torvinex.wolf.commands.ReqChargeBuilding instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // buildingId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChargeBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.buildingId = reader.ReadInt32();
      break;
      }
      case 2: {  // newCharge
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChargeBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.newCharge = reader.ReadInt32();
      break;
      }
      case 3: {  // startTime
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChargeBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.startTime = reader.ReadInt64();
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqChargeBuilding();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqChargeBuilding();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqClaimChest instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqClaimChest)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqClaimChest), instance.GetType());
    // With a null reward the message carries no field 1, and Read then leaves reward at the class
    // default.
#if SERIALIZER_011_SHAPES // built BaseReward is a raksha item, not a protobuf-net type
    if (typedInstance.reward != null) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::SubItemToken token = pb::ProtoWriter.StartSubItem(typedInstance.reward, writer);
      Write(typedInstance.reward, writer);
      pb::ProtoWriter.EndSubItem(token, writer);
    }
#endif
  }

  static com.torvinex.wolf.commands.ReqClaimChest Read(com.torvinex.wolf.commands.ReqClaimChest instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
#if SERIALIZER_011_SHAPES // built BaseReward is a raksha item, not a protobuf-net type
      case 1: {  // reward
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqClaimChest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      var oldInstance = instance.reward;
      pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
      var newInstance = Read(oldInstance, reader);
      pb::ProtoReader.EndSubItem(token, reader);
      if (newInstance != null) instance.reward = newInstance;
      break;
      }
#endif
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqClaimChest();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqClaimChest();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqClaimLoginReward instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqClaimLoginReward)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqClaimLoginReward), instance.GetType());
    // claimTime is always written, even when it is zero.
    pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
    pb::ProtoWriter.WriteInt64(typedInstance.claimTime, writer);
  }

  static com.torvinex.wolf.commands.ReqClaimLoginReward Read(com.torvinex.wolf.commands.ReqClaimLoginReward instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // claimTime
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqClaimLoginReward();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      instance.claimTime = reader.ReadInt64();
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqClaimLoginReward();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqClaimLoginReward();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqClaimMembership instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqClaimMembership)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqClaimMembership), instance.GetType());
    // An empty allianceId is dropped here, unlike in ReqChallengeToContest, which writes it.
    if (typedInstance.allianceId != null && typedInstance.allianceId != "") {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.allianceId, writer);
    }
  }

  static com.torvinex.wolf.commands.ReqClaimMembership Read(com.torvinex.wolf.commands.ReqClaimMembership instance, pb::ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num) {
      case 1: {  // allianceId
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqClaimMembership();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      string s = reader.ReadString();
      if (s != null) instance.allianceId = s;
      break;
      }
      default:
        if (instance == null) {
        instance = new com.torvinex.wolf.commands.ReqClaimMembership();
        pb.ProtoReader.NoteObject(instance, reader);
      }
      reader.SkipField();
      break;
    }
    if (instance == null) {
    instance = new com.torvinex.wolf.commands.ReqClaimMembership();
    pb.ProtoReader.NoteObject(instance, reader);
  }
  return instance;
  }

  static void Write(com.torvinex.wolf.commands.ReqClaimReward instance, pb::ProtoWriter writer) {
    var typedInstance = instance;
    if (typedInstance.GetType() != typeof(com.torvinex.wolf.commands.ReqClaimReward)) pbc::TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqClaimReward), instance.GetType());
    if (typedInstance.rewardId != null) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
      pb::ProtoWriter.WriteString(typedInstance.rewardId, writer);
    }
    // data is written as a nested length-delimited message after the rewardId string. The field
    // numbers 1 and 2 must match what the matching Read expects.
    if (typedInstance.data != null) {
      pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
      pb::SubItemToken token = pb::ProtoWriter.StartSubItem(typedInstance.data, writer);
      Write(typedInstance.data, writer);
      pb::ProtoWriter.EndSubItem(token, writer);
    }
  }
}
