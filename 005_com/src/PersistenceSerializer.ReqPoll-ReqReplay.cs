/*
 * Encodes and decodes eight command messages in protobuf wire format, using protobuf-net's
 * ProtoWriter and ProtoReader as one part of a partial TypeModel. Each type has a Write method. It
 * first rejects any runtime subtype, then emits its non-null strings, repeated elements and battle
 * type in ascending field order. Each type also has a Read method, which loops over field headers
 * until the reader reports the end of the current message or sub-item. Read creates its instance
 * lazily, registers it with NoteObject, skips unknown field numbers and always returns a non-null
 * object, even for an empty body. Nested PlayerInputTO and BattleReplayTO values are bracketed by
 * StartSubItem and EndSubItem and handed to the Write and Read overloads for those types.
 */
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using SCG = System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel {

  /// <summary>
  /// ReqPoll has no fields on the wire, so after the exact-type check nothing is written and the
  /// message body is empty.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqPoll instance, ProtoBuf.ProtoWriter dest) {
    // The type must match exactly, because only this type's members are known here; a derived
    // instance raises ThrowUnexpectedSubtype instead of being written as a partial message.
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqPoll)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqPoll), instance.GetType());
  }
  /// <summary>
  /// Every incoming field is treated as unknown and skipped, so any bytes a sender puts in a
  /// ReqPoll are consumed with no effect on the object.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqPoll Read(com.torvinex.wolf.commands.ReqPoll instance, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is what ends
    // this loop.
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
      // The object is made only when the first field arrives and is registered with the reader
      // through NoteObject; an instance passed in by the caller is reused instead.
      if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqPoll(), source);
      source.SkipField();
    }
    // Covers the empty body: when no field was read, the loop never ran, so this is where the
    // object is created, and a null is never returned.
    if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqPoll(), source);
    return instance;
  }

  /// <summary>
  /// battleIds goes out as an unpacked repeated string field 1, with one header and one string per
  /// element. For example, ["x","y"] produces two field-1 entries in that order. A null array and
  /// an empty array both write nothing, so they cannot be told apart once read back.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqReconcileAttacks instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqReconcileAttacks)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqReconcileAttacks), instance.GetType());
    List<string> list = instance.battleIds?.ToList();
    if (list != null) {
        SCG.List<string> l = list;
        // Elements are written in array order, and Read appends them in the order it meets them,
        // so order survives a round trip.
        foreach(string s in l) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(s, dest);
    } }

  }
  /// <summary>
  /// Decodes field 1 into battleIds and skips every other field number; an absent field 1 leaves
  /// battleIds as the new instance holds it.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqReconcileAttacks Read(com.torvinex.wolf.commands.ReqReconcileAttacks instance, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileAttacks(), source);
            source.SkipField();
            break;
        case 1:
            // The current field number is kept so the do/while below can consume a run of
            // consecutive field-1 entries without going back through the outer switch.
            int field = source.FieldNumber;
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileAttacks(), source);
            // Existing ids are kept and appended to, so a run split by another field accumulates.
            // For example, wire entries 1:"a", 1:"b", 9:…, 1:"c" give [a,b] after the first run
            // and [a,b,c] after the second.
            List<string> list = instance.battleIds?.ToList();
            if(list == null) list = new SCG.List<string>();
            do {
                list.Add(source.ReadString());
            } while (source.TryReadFieldHeader(field));
            // A new array is built after each run and replaces the previous one with the longer
            // copy.
            if (list != null) instance.battleIds = list.ToArray();
            break;
        }
    };

        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileAttacks(), source);
    return instance;
  }

  /// <summary>
  /// contestId and stageId are written as fields 1 and 2 only when non-null; a null value is simply
  /// absent and reads back as whatever the new instance holds.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqReconcileEliteStage instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqReconcileEliteStage)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqReconcileEliteStage), instance.GetType());
    string s;

    
    s = instance.contestId;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    
    s = instance.stageId;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }

  }
  /// <summary>
  /// Each string field overwrites on every occurrence, so if field 1 or 2 appears twice the last
  /// value wins; other numbers are skipped.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqReconcileEliteStage Read(com.torvinex.wolf.commands.ReqReconcileEliteStage instance, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileEliteStage(), source);
            source.SkipField();
            break;
        case 1:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileEliteStage(), source);
            instance.contestId = source.ReadString();
            break;
        case 2:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileEliteStage(), source);
            instance.stageId = source.ReadString();
            break;
        }
    };

        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReconcileEliteStage(), source);
    return instance;
  }

  /// <summary>
  /// Fields are written in ascending order: battleId as field 1, each element of inputs as a
  /// length-delimited sub-message in field 2, then battleType as a varint in field 3.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqRecordOngoingBattleInput instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqRecordOngoingBattleInput)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqRecordOngoingBattleInput), instance.GetType());
    string s;

    
    s = instance.battleId;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    List<com.torvinex.wolf.model.PlayerInputTO> list = instance.inputs?.ToList();
    if (list != null) {
        SCG.List<com.torvinex.wolf.model.PlayerInputTO> l = list;
        foreach(com.torvinex.wolf.model.PlayerInputTO inputs in l) {
        // Nested messages use WireType.String because protobuf encodes them length-delimited;
        // StartSubItem and EndSubItem bracket the body written by the PlayerInputTO overload so
        // the writer can emit its length prefix.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(inputs, dest);
        Write(inputs, dest);
        ProtoWriter.EndSubItem(token, dest);
    } }
    // BTPvP is the one value left off the wire; every other named value, BTUnknown included, is
    // written. On read, an absent field 3 means battleType is never assigned.
    com.torvinex.wolf.config.BattleType enu = instance.battleType;
    if(enu != com.torvinex.wolf.config.BattleType.BTPvP) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      // Each case writes the member's own integer. A value outside the six named members goes to
      // ThrowEnumException instead of being written as a raw number.
      switch (enu)
      {
      case com.torvinex.wolf.config.BattleType.BTUnknown: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTUnknown, dest); break;
      case com.torvinex.wolf.config.BattleType.BTPvP: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTPvP, dest); break;
      case com.torvinex.wolf.config.BattleType.BTCampaign: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTCampaign, dest); break;
      case com.torvinex.wolf.config.BattleType.BTWar: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTWar, dest); break;
      case com.torvinex.wolf.config.BattleType.BTDailyCampaign: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTDailyCampaign, dest); break;
      case com.torvinex.wolf.config.BattleType.BTGuardian: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTGuardian, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, enu); break;
    }
    }

  }
  /// <summary>
  /// Decodes battleId, the repeated inputs and battleType; fields may arrive in any order and
  /// unknown ones are skipped.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqRecordOngoingBattleInput Read(com.torvinex.wolf.commands.ReqRecordOngoingBattleInput instance, ProtoBuf.ProtoReader source) {
    // Staging variable: the decoded enum is placed here first and then copied to the instance,
    // once for each field-3 occurrence.
    com.torvinex.wolf.config.BattleType battleType = default(com.torvinex.wolf.config.BattleType);
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleInput(), source);
            source.SkipField();
            break;
        case 1:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleInput(), source);
            instance.battleId = source.ReadString();
            break;
        case 2:
            // Captured for the repeated-element loop, as with battleIds above.
            int field = source.FieldNumber;
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleInput(), source);
            // Existing inputs are kept and new elements are appended, so a split run or a
            // caller-supplied instance accumulates elements instead of replacing them.
            List<com.torvinex.wolf.model.PlayerInputTO> list = instance.inputs?.ToList();
            if(list == null) list = new SCG.List<com.torvinex.wolf.model.PlayerInputTO>();
            do {
                SCG.List<com.torvinex.wolf.model.PlayerInputTO> l = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                // Passing null makes the PlayerInputTO overload start from no existing object for
                // each element, so separate elements are never merged into one another.
                com.torvinex.wolf.model.PlayerInputTO inputs = Read((com.torvinex.wolf.model.PlayerInputTO)null, source);
                ProtoReader.EndSubItem(token, source);
                l.Add(inputs);
            } while (source.TryReadFieldHeader(field));
            if (list != null) instance.inputs = list.ToArray();
            break;
        case 3:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleInput(), source);
            // Read as an int32 varint and mapped case by case, 0 to BTUnknown through 5 to
            // BTGuardian. For example, 3 gives BTWar, while 6 or -1 reaches ThrowEnumException.
            int value = source.ReadInt32();
            switch (value)
                {
                default:
                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleType), value);
                    break;
                case 0: battleType = com.torvinex.wolf.config.BattleType.BTUnknown; break;
                case 1: battleType = com.torvinex.wolf.config.BattleType.BTPvP; break;
                case 2: battleType = com.torvinex.wolf.config.BattleType.BTCampaign; break;
                case 3: battleType = com.torvinex.wolf.config.BattleType.BTWar; break;
                case 4: battleType = com.torvinex.wolf.config.BattleType.BTDailyCampaign; break;
                case 5: battleType = com.torvinex.wolf.config.BattleType.BTGuardian; break;
                }
                instance.battleType = battleType;
                break;
        }
    };

        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleInput(), source);
    return instance;
  }

  /// <summary>
  /// battleReplay is a single optional nested message, written as field 2 only when non-null, with
  /// the same length-delimited bracket used for list elements.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqRecordOngoingBattleStart instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqRecordOngoingBattleStart)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqRecordOngoingBattleStart), instance.GetType());
    string s;

    
    s = instance.battleId;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    com.torvinex.wolf.model.BattleReplayTO tos = instance.battleReplay;
        if(tos != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(tos, dest);
      Write(tos, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    com.torvinex.wolf.config.BattleType enu = instance.battleType;
    // Same rule as the other battle-type writers: BTPvP is omitted and every other value is
    // written as field 3.
    if(enu != com.torvinex.wolf.config.BattleType.BTPvP) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      switch (enu)
      {
      case com.torvinex.wolf.config.BattleType.BTUnknown: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTUnknown, dest); break;
      case com.torvinex.wolf.config.BattleType.BTPvP: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTPvP, dest); break;
      case com.torvinex.wolf.config.BattleType.BTCampaign: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTCampaign, dest); break;
      case com.torvinex.wolf.config.BattleType.BTWar: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTWar, dest); break;
      case com.torvinex.wolf.config.BattleType.BTDailyCampaign: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTDailyCampaign, dest); break;
      case com.torvinex.wolf.config.BattleType.BTGuardian: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTGuardian, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, enu); break;
    }
    }

  }
  /// <summary>
  /// Decodes battleId, the nested battleReplay and battleType; unknown fields are skipped.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqRecordOngoingBattleStart Read(com.torvinex.wolf.commands.ReqRecordOngoingBattleStart instance, ProtoBuf.ProtoReader source) {
    com.torvinex.wolf.config.BattleType battleType = default(com.torvinex.wolf.config.BattleType);
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleStart(), source);
            source.SkipField();
            break;
        case 1:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleStart(), source);
            instance.battleId = source.ReadString();
            break;
        case 2:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleStart(), source);
            // The current battleReplay, possibly null, is passed in so that a repeated field 2 or
            // a caller-supplied instance is merged into the existing object instead of replaced.
            com.torvinex.wolf.model.BattleReplayTO tos = instance.battleReplay;
                ProtoBuf.SubItemToken token8 = ProtoReader.StartSubItem(source);
                com.torvinex.wolf.model.BattleReplayTO obj = Read(tos, source);
                ProtoReader.EndSubItem(token8, source);
                // The result is stored only when non-null; otherwise the existing value stays in
                // place.
                if (obj != null) instance.battleReplay = obj;
            break;
        case 3:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleStart(), source);
            int value = source.ReadInt32();
            switch (value)
                {
                default:
                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleType), value);
                    break;
                case 0: battleType = com.torvinex.wolf.config.BattleType.BTUnknown; break;
                case 1: battleType = com.torvinex.wolf.config.BattleType.BTPvP; break;
                case 2: battleType = com.torvinex.wolf.config.BattleType.BTCampaign; break;
                case 3: battleType = com.torvinex.wolf.config.BattleType.BTWar; break;
                case 4: battleType = com.torvinex.wolf.config.BattleType.BTDailyCampaign; break;
                case 5: battleType = com.torvinex.wolf.config.BattleType.BTGuardian; break;
                }
                instance.battleType = battleType;
                break;
        }
    };

        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRecordOngoingBattleStart(), source);
    return instance;
  }

  /// <summary>
  /// A single optional string in field 1; a null code produces an empty body.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqRedeemPromoCode instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqRedeemPromoCode)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqRedeemPromoCode), instance.GetType());
    string s;

    
    s = instance.code;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }

  }
  /// <summary>
  /// Mirrors the writer: the last field-1 value wins and other fields are skipped.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqRedeemPromoCode Read(com.torvinex.wolf.commands.ReqRedeemPromoCode instance, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRedeemPromoCode(), source);
            source.SkipField();
            break;
        case 1:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRedeemPromoCode(), source);
            instance.code = source.ReadString();
            break;
        }
    };

        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRedeemPromoCode(), source);
    return instance;
  }

  /// <summary>
  /// Two independent optional strings, deviceToken as field 1 and deviceType as field 2, each
  /// omitted when null.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqRegisterDevice instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqRegisterDevice)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqRegisterDevice), instance.GetType());
    string s;

    
    s = instance.deviceToken;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    
    s = instance.deviceType;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }

  }
  /// <summary>
  /// Each string overwrites on every occurrence, so the last one wins; unknown numbers are skipped.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqRegisterDevice Read(com.torvinex.wolf.commands.ReqRegisterDevice instance, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRegisterDevice(), source);
            source.SkipField();
            break;
        case 1:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRegisterDevice(), source);
            instance.deviceToken = source.ReadString();
            break;
        case 2:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRegisterDevice(), source);
            instance.deviceType = source.ReadString();
            break;
        }
    };

        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqRegisterDevice(), source);
    return instance;
  }

  /// <summary>
  /// replayId (field 1) and attackClide (field 2) are optional strings. battleType (field 3)
  /// follows the same rule as the battle-record writers and is omitted only when it equals BTPvP.
  /// </summary>
  private static void Write(com.torvinex.wolf.commands.ReqReplay instance, ProtoBuf.ProtoWriter dest) {
    if(instance.GetType() != typeof(com.torvinex.wolf.commands.ReqReplay)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqReplay), instance.GetType());
    string s;

    
    s = instance.replayId;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    
    s = instance.attackClide;
        if(s != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    com.torvinex.wolf.config.BattleType enu = instance.battleType;
    if(enu != com.torvinex.wolf.config.BattleType.BTPvP) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      switch (enu)
      {
      case com.torvinex.wolf.config.BattleType.BTUnknown: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTUnknown, dest); break;
      case com.torvinex.wolf.config.BattleType.BTPvP: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTPvP, dest); break;
      case com.torvinex.wolf.config.BattleType.BTCampaign: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTCampaign, dest); break;
      case com.torvinex.wolf.config.BattleType.BTWar: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTWar, dest); break;
      case com.torvinex.wolf.config.BattleType.BTDailyCampaign: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTDailyCampaign, dest); break;
      case com.torvinex.wolf.config.BattleType.BTGuardian: ProtoWriter.WriteInt32((int) com.torvinex.wolf.config.BattleType.BTGuardian, dest); break;
      default: ProtoWriter.ThrowEnumException(dest, enu); break;
    }
    }

  }
  /// <summary>
  /// Decodes the three fields with the same per-field rules as the other readers: strings
  /// overwrite, the enum is checked against 0 through 5, and unknown fields are skipped.
  /// </summary>
  private static com.torvinex.wolf.commands.ReqReplay Read(com.torvinex.wolf.commands.ReqReplay instance, ProtoBuf.ProtoReader source) {
    com.torvinex.wolf.config.BattleType battleType = default(com.torvinex.wolf.config.BattleType);
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
        default:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReplay(), source);
            source.SkipField();
            break;
        case 1:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReplay(), source);
            instance.replayId = source.ReadString();
            break;
        case 2:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReplay(), source);
            instance.attackClide = source.ReadString();
            break;
        case 3:
            if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReplay(), source);
            int value = source.ReadInt32();
            switch (value)
                {
                default:
                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleType), value);
                    break;
                case 0: battleType = com.torvinex.wolf.config.BattleType.BTUnknown; break;
                case 1: battleType = com.torvinex.wolf.config.BattleType.BTPvP; break;
                case 2: battleType = com.torvinex.wolf.config.BattleType.BTCampaign; break;
                case 3: battleType = com.torvinex.wolf.config.BattleType.BTWar; break;
                case 4: battleType = com.torvinex.wolf.config.BattleType.BTDailyCampaign; break;
                case 5: battleType = com.torvinex.wolf.config.BattleType.BTGuardian; break;
                }
                // Reached only when field 3 appears; without it, the instance keeps the battleType
                // it was constructed with.
                instance.battleType = battleType;
                break;
        }
    };

        // Ensures a non-null ReqReplay even when the message body was empty.
        if(instance == null) ProtoReader.NoteObject(instance = new com.torvinex.wolf.commands.ReqReplay(), source);
    return instance;
  }

}
