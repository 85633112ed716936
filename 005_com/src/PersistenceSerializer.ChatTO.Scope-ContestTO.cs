/*
 * Converts a chat scope enum and several quest and contest transfer objects to and from the
 * protobuf wire format, as static overloads on a partial TypeModel. Each Write emits one object's
 * fields with ProtoWriter. Most fields are left out when they hold a default value. Each Read
 * loops over field headers until the current message or sub-message ends, creates its target
 * object when it sees the first header, and registers that object with NoteObject. Nested messages
 * are wrapped in a StartSubItem/EndSubItem pair and passed to the Write or Read overload for their
 * type, so the overloads call each other by static type.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {

  /// <summary>
  /// Writes the scope as field 1 with varint wire type and an explicit wire number per member, so
  /// the numbers do not depend on the enum's own values. The header is written even for Unknown,
  /// which goes out as 0. RelicLeague maps to 9 and RelicWar to 10, and no member maps to 8. Any
  /// value not listed reaches ThrowEnumException.
  /// </summary>
  private static void Write(ChatTO.Scope obj, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    if(obj == ChatTO.Scope.Unknown) {
      ProtoWriter.WriteInt32(0, dest);
    } else if(obj == ChatTO.Scope.Global) {
      ProtoWriter.WriteInt32(1, dest);
    } else if(obj == ChatTO.Scope.Alliance) {
      ProtoWriter.WriteInt32(2, dest);
    } else if(obj == ChatTO.Scope.KingdomRaid) {
      ProtoWriter.WriteInt32(3, dest);
    } else if(obj == ChatTO.Scope.PersonalTournament) {
      ProtoWriter.WriteInt32(4, dest);
    } else if(obj == ChatTO.Scope.Whisper) {
      ProtoWriter.WriteInt32(5, dest);
    } else if(obj == ChatTO.Scope.Lords) {
      ProtoWriter.WriteInt32(6, dest);
    } else if(obj == ChatTO.Scope.KingdomLeague) {
      ProtoWriter.WriteInt32(7, dest);
    } else if(obj == ChatTO.Scope.RelicLeague) {
      ProtoWriter.WriteInt32(9, dest);
    } else if(obj == ChatTO.Scope.RelicWar) {
      ProtoWriter.WriteInt32(10, dest);
    } else {
      ProtoWriter.ThrowEnumException(dest, obj);
    }
  }

  /// <summary>
  /// The obj argument is never read and only picks this overload. The caller must already have
  /// consumed the field header, because this reads just the int32 value. It reverses the Write
  /// mapping, so 9 gives RelicLeague and 10 gives RelicWar, and any other number, including 8, goes
  /// to ThrowEnumException.
  /// </summary>
  private static com.torvinex.wolf.model.ChatTO.Scope Read(ChatTO.Scope obj, ProtoReader source) {
    ChatTO.Scope result = default(ChatTO.Scope);
    int value = source.ReadInt32();
    if(value == (int)0) {
      result = ChatTO.Scope.Unknown;
    } else if(value == (int)1) {
      result = ChatTO.Scope.Global;
    } else if(value == (int)2) {
      result = ChatTO.Scope.Alliance;
    } else if(value == (int)3) {
      result = ChatTO.Scope.KingdomRaid;
    } else if(value == (int)4) {
      result = ChatTO.Scope.PersonalTournament;
    } else if(value == (int)5) {
      result = ChatTO.Scope.Whisper;
    } else if(value == (int)6) {
      result = ChatTO.Scope.Lords;
    } else if(value == (int)7) {
      result = ChatTO.Scope.KingdomLeague;
    } else if(value == (int)9) {
      result = ChatTO.Scope.RelicLeague;
    } else if(value == (int)10) {
      result = ChatTO.Scope.RelicWar;
    } else {
      source.ThrowEnumException(typeof(ChatTO.Scope), value);
    }
    return result;
  }

  /// <summary>
  /// The exact-type check makes a subclass throw rather than be written with only the base type's
  /// fields. The quests are copied to a list first. A null collection writes nothing, so it cannot
  /// be told apart from an empty one after a round trip.
  /// </summary>
  private static void Write(CompletedQuestCollectionTO obj, ProtoWriter dest) {
    if(obj.GetType() != typeof(CompletedQuestCollectionTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CompletedQuestCollectionTO), obj.GetType());
    List<CompletedQuestTO> val_quests = obj.quests?.ToList();
    if(val_quests != null) {
      using(var enumerator = val_quests.GetEnumerator()) {
        while(enumerator.MoveNext()) {
          CompletedQuestTO val_1 = enumerator.Current;
          // Each element gets its own field 1 header and length-delimited body. Protobuf cannot
          // pack message-typed repeated fields, so an array of 3 quests produces 3 separate field
          // 1 entries.
          ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          SubItemToken val_2 = ProtoWriter.StartSubItem(val_1, dest);
          Write(val_1, dest);
          ProtoWriter.EndSubItem(val_2, dest);
        }
      }
    }
  }

  /// <summary>
  /// The loop stops when ReadFieldHeader returns 0 or less, which happens at the end of the
  /// enclosing sub-item or the stream. Whatever field number comes first creates the instance and
  /// registers it, so unknown fields alone still yield an object.
  /// </summary>
  private static com.torvinex.wolf.model.CompletedQuestCollectionTO Read(CompletedQuestCollectionTO obj, ProtoReader source) {
    int field;
    while((field = source.ReadFieldHeader()) > 0) {
      if(field == 1) {
        if(obj == null) {
          obj = new CompletedQuestCollectionTO();
          ProtoReader.NoteObject(obj, source);
        }
        // The current array is copied and the new items are added to the end. A field 1 block that
        // appears again later in the same message therefore adds to the array instead of replacing
        // it. For example, an array of 2 followed by a block of 3 items gives 5.
        List<CompletedQuestTO> val_quests = obj.quests?.ToList();
        if(val_quests == null) {
          val_quests = new List<CompletedQuestTO>();
        }
        int val_fieldNumber = source.FieldNumber;
        // The do/while reads consecutive field 1 items. TryReadFieldHeader only moves on when the
        // next header has the same field number. Any other header is left for the outer
        // ReadFieldHeader to pick up.
        do {
          SubItemToken val_token = ProtoReader.StartSubItem(source);
          // Starting each item from null means every element is a new CompletedQuestTO, not an
          // update of an existing one.
          CompletedQuestTO val_item = Read((CompletedQuestTO)null, source);
          ProtoReader.EndSubItem(val_token, source);
          val_quests.Add(val_item);
        } while(source.TryReadFieldHeader(val_fieldNumber));
        if (val_quests != null) obj.quests = val_quests.ToArray();
        continue;
      }
      // Unknown field numbers are skipped with SkipField, so data written with extra fields still
      // loads.
      if(obj == null) {
        obj = new CompletedQuestCollectionTO();
        ProtoReader.NoteObject(obj, source);
      }
      source.SkipField();
    }
    // An empty message still returns a new, empty instance, so callers get null only if a nested
    // call does something else.
    if(obj == null) {
      obj = new CompletedQuestCollectionTO();
      ProtoReader.NoteObject(obj, source);
    }
    return obj;
  }

  /// <summary>
  /// The id is written only when it is non-null, and completedTime only when it is non-zero. A
  /// completedTime of 0 is not sent, and on read the field then keeps the value the new object
  /// starts with.
  /// </summary>
  private static void Write(CompletedQuestTO obj, ProtoWriter dest) {
    if(obj.GetType() != typeof(CompletedQuestTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CompletedQuestTO), obj.GetType());
    string val_id = obj.id;
    if(val_id != null) {
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_id, dest);
    }
    
    long val_completedTime = obj.completedTime;
    if(val_completedTime != 0) {
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt64(val_completedTime, dest);
    }
    
  }

  /// <summary>
  /// Fields may arrive in any order. A second occurrence of a field overwrites the first. A null
  /// string from ReadString leaves id unchanged.
  /// </summary>
  private static com.torvinex.wolf.model.CompletedQuestTO Read(CompletedQuestTO obj, ProtoReader source) {
    int field;
    while((field = source.ReadFieldHeader()) > 0) {
      if(field == 1) {
        if(obj == null) {
          obj = new CompletedQuestTO();
          ProtoReader.NoteObject(obj, source);
        }
        string val_id = source.ReadString();
        if(val_id != null) {
          obj.id = val_id;
        }
        continue;
      }
      if(field == 2) {
        if(obj == null) {
          obj = new CompletedQuestTO();
          ProtoReader.NoteObject(obj, source);
        }
        obj.completedTime = source.ReadInt64();
        continue;
      }
      if(obj == null) {
        obj = new CompletedQuestTO();
        ProtoReader.NoteObject(obj, source);
      }
      source.SkipField();
    }
    if(obj == null) {
      obj = new CompletedQuestTO();
      ProtoReader.NoteObject(obj, source);
    }
    return obj;
  }

  /// <summary>
  /// The two string fields are sent only when non-null. bestScore and lastScore are sent only when
  /// non-zero.
  /// </summary>
  private static void Write(ContestHistoryTO obj, ProtoWriter dest) {
    if(obj.GetType() != typeof(ContestHistoryTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ContestHistoryTO), obj.GetType());
    string val_contestTemplateId = obj.contestTemplateId;
    if(val_contestTemplateId != null) {
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_contestTemplateId, dest);
    }
    
    string val_participantId = obj.participantId;
    if(val_participantId != null) {
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_participantId, dest);
    }
    
    // timesPlayed is always written, even when it is 0. In that case the output is two bytes: the
    // header byte 24 (field 3 shifted left by 3, varint wire type 0) followed by the varint byte
    // 0.
    int val_timesPlayed = obj.timesPlayed;
    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoWriter.WriteInt32(val_timesPlayed, dest);
    int val_bestScore = obj.bestScore;
    if(val_bestScore != 0) {
      ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(val_bestScore, dest);
    }
    
    int val_lastScore = obj.lastScore;
    if(val_lastScore != 0) {
      ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(val_lastScore, dest);
    }
    
  }

  /// <summary>
  /// Each of the five known fields is assigned on its own. An int field that never arrives stays at
  /// the value the object was constructed with.
  /// </summary>
  private static com.torvinex.wolf.model.ContestHistoryTO Read(ContestHistoryTO obj, ProtoReader source) {
    int field;
    while((field = source.ReadFieldHeader()) > 0) {
      if(field == 1) {
        if(obj == null) {
          obj = new ContestHistoryTO();
          ProtoReader.NoteObject(obj, source);
        }
        string val_contestTemplateId = source.ReadString();
        if(val_contestTemplateId != null) {
          obj.contestTemplateId = val_contestTemplateId;
        }
        continue;
      }
      if(field == 2) {
        if(obj == null) {
          obj = new ContestHistoryTO();
          ProtoReader.NoteObject(obj, source);
        }
        string val_participantId = source.ReadString();
        if(val_participantId != null) {
          obj.participantId = val_participantId;
        }
        continue;
      }
      if(field == 3) {
        if(obj == null) {
          obj = new ContestHistoryTO();
          ProtoReader.NoteObject(obj, source);
        }
        obj.timesPlayed = source.ReadInt32();
        continue;
      }
      if(field == 4) {
        if(obj == null) {
          obj = new ContestHistoryTO();
          ProtoReader.NoteObject(obj, source);
        }
        obj.bestScore = source.ReadInt32();
        continue;
      }
      if(field == 5) {
        if(obj == null) {
          obj = new ContestHistoryTO();
          ProtoReader.NoteObject(obj, source);
        }
        obj.lastScore = source.ReadInt32();
        continue;
      }
      if(obj == null) {
        obj = new ContestHistoryTO();
        ProtoReader.NoteObject(obj, source);
      }
      source.SkipField();
    }
    if(obj == null) {
      obj = new ContestHistoryTO();
      ProtoReader.NoteObject(obj, source);
    }
    return obj;
  }

  /// <summary>
  /// The string fields use numbers 1 to 3, and the two progress items use 8 and 9. Each progress
  /// item is written only when it is non-null.
  /// </summary>
  private static void Write(ContestParticipantUpdateTO obj, ProtoWriter dest) {
    if(obj.GetType() != typeof(ContestParticipantUpdateTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ContestParticipantUpdateTO), obj.GetType());
    string val_contestTemplateId = obj.contestTemplateId;
    if(val_contestTemplateId != null) {
      ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_contestTemplateId, dest);
    }
    
    string val_contestId = obj.contestId;
    if(val_contestId != null) {
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_contestId, dest);
    }
    
    string val_participantId = obj.participantId;
    if(val_participantId != null) {
      ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_participantId, dest);
    }
    
    PTProgressItemTO val_ptProgress = obj.ptProgress;
    if(val_ptProgress != null) {
      ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
      // The start/end token pair frames the nested write so that it is length-prefixed. The token
      // has to be handed back to EndSubItem before the next field is written.
      SubItemToken val_1 = ProtoWriter.StartSubItem(val_ptProgress, dest);
      Write(val_ptProgress, dest);
      ProtoWriter.EndSubItem(val_1, dest);
    }
    
    KLProgressItemTO val_klProgress = obj.klProgress;
    if(val_klProgress != null) {
      ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
      SubItemToken val_2 = ProtoWriter.StartSubItem(val_klProgress, dest);
      Write(val_klProgress, dest);
      ProtoWriter.EndSubItem(val_2, dest);
    }
    
  }

  /// <summary>
  /// The three strings and the two nested progress messages are handled as separate cases. Any
  /// other field number is skipped.
  /// </summary>
  private static com.torvinex.wolf.model.ContestParticipantUpdateTO Read(ContestParticipantUpdateTO obj, ProtoReader source) {
    int field;
    while((field = source.ReadFieldHeader()) > 0) {
      if(field == 1) {
        if(obj == null) {
          obj = new ContestParticipantUpdateTO();
          ProtoReader.NoteObject(obj, source);
        }
        string val_contestTemplateId = source.ReadString();
        if(val_contestTemplateId != null) {
          obj.contestTemplateId = val_contestTemplateId;
        }
        continue;
      }
      if(field == 2) {
        if(obj == null) {
          obj = new ContestParticipantUpdateTO();
          ProtoReader.NoteObject(obj, source);
        }
        string val_contestId = source.ReadString();
        if(val_contestId != null) {
          obj.contestId = val_contestId;
        }
        continue;
      }
      if(field == 3) {
        if(obj == null) {
          obj = new ContestParticipantUpdateTO();
          ProtoReader.NoteObject(obj, source);
        }
        string val_participantId = source.ReadString();
        if(val_participantId != null) {
          obj.participantId = val_participantId;
        }
        continue;
      }
      if(field == 8) {
        if(obj == null) {
          obj = new ContestParticipantUpdateTO();
          ProtoReader.NoteObject(obj, source);
        }
        SubItemToken val_token = ProtoReader.StartSubItem(source);
        // The current ptProgress is passed in, so the nested Read receives the existing instance
        // rather than null when field 8 appears.
        PTProgressItemTO val_ptProgress = Read(obj.ptProgress, source);
        ProtoReader.EndSubItem(val_token, source);
        // A null result leaves the existing ptProgress in place instead of clearing it.
        if(val_ptProgress != null) {
          obj.ptProgress = val_ptProgress;
        }
        continue;
      }
      if(field == 9) {
        if(obj == null) {
          obj = new ContestParticipantUpdateTO();
          ProtoReader.NoteObject(obj, source);
        }
        SubItemToken val_token = ProtoReader.StartSubItem(source);
        // klProgress for field 9 follows the same pattern as ptProgress, including passing the
        // current value and keeping the old one when the result is null.
        KLProgressItemTO val_klProgress = Read(obj.klProgress, source);
        ProtoReader.EndSubItem(val_token, source);
        if(val_klProgress != null) {
          obj.klProgress = val_klProgress;
        }
        continue;
      }
      if(obj == null) {
        obj = new ContestParticipantUpdateTO();
        ProtoReader.NoteObject(obj, source);
      }
      source.SkipField();
    }
    if(obj == null) {
      obj = new ContestParticipantUpdateTO();
      ProtoReader.NoteObject(obj, source);
    }
    return obj;
  }

  /// <summary>
  /// Subclasses are rejected the same way as in the other Write overloads. Field numbering here
  /// starts at 2, and numbers 7 and 8 are never written.
  /// </summary>
  private static void Write(ContestTO obj, ProtoWriter dest) {
    if(obj.GetType() != typeof(ContestTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ContestTO), obj.GetType());
    string val_id = obj.id;
    if(val_id != null) {
      // id and contestTemplateId are left out when they are null or empty. contestStage has only a
      // null check, so an empty stage is still written.
      if(val_id != "") {
          ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoWriter.WriteString(val_id, dest);
      }
    }
    
    string val_contestTemplateId = obj.contestTemplateId;
    if(val_contestTemplateId != null) {
      if(val_contestTemplateId != "") {
          ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
          ProtoWriter.WriteString(val_contestTemplateId, dest);
      }
    }
    
    string val_contestStage = obj.contestStage;
    if(val_contestStage != null) {
      ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val_contestStage, dest);
    }
    
    // stageStartTime is written unconditionally, so a value of 0 is also present on the wire.
    long val_stageStartTime = obj.stageStartTime;
    ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoWriter.WriteInt64(val_stageStartTime, dest);
    long val_declareTime = obj.declareTime;
    if(val_declareTime != 0) {
      ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt64(val_declareTime, dest);
    }
    
    // The four progress objects go to fields 9 to 12. Each is written only when it is non-null and
    // is framed as its own sub-message.
    WarProgressTO val_warProgress = obj.warProgress;
    if(val_warProgress != null) {
      ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
      SubItemToken val_1 = ProtoWriter.StartSubItem(val_warProgress, dest);
      Write(val_warProgress, dest);
      ProtoWriter.EndSubItem(val_1, dest);
    }
    
    PTProgressTO val_ptProgress = obj.ptProgress;
    if(val_ptProgress != null) {
      ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
      SubItemToken val_2 = ProtoWriter.StartSubItem(val_ptProgress, dest);
      Write(val_ptProgress, dest);
      ProtoWriter.EndSubItem(val_2, dest);
    }
    
    KLProgressTO val_klProgress = obj.klProgress;
    if(val_klProgress != null) {
      ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
      SubItemToken val_3 = ProtoWriter.StartSubItem(val_klProgress, dest);
      Write(val_klProgress, dest);
      ProtoWriter.EndSubItem(val_3, dest);
    }
    
    EliteProgressTO val_eliteProgress = obj.eliteProgress;
    if(val_eliteProgress != null) {
      ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
      SubItemToken val_4 = ProtoWriter.StartSubItem(val_eliteProgress, dest);
      Write(val_eliteProgress, dest);
      ProtoWriter.EndSubItem(val_4, dest);
    }
    
    // Both expected end times are left out when they are 0, which is the same rule as declareTime.
    long val_expectedEndTime = obj.expectedEndTime;
    if(val_expectedEndTime != 0) {
      ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt64(val_expectedEndTime, dest);
    }
    
    long val_expectedStageEndTime = obj.expectedStageEndTime;
    if(val_expectedStageEndTime != 0) {
      ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt64(val_expectedStageEndTime, dest);
    }
    
    // A contestType of ContestTypeUnknown is left out entirely. Other members have fixed wire
    // numbers, for example RelicWar is 5 and ContestTypeUnused5 is 7. A value not listed goes to
    // ThrowEnumException after the field header has already been written.
    ContestType val_contestType = obj.contestType;
    if(val_contestType != ContestType.ContestTypeUnknown) {
      ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
      if(val_contestType == ContestType.ContestTypeUnknown) {
        ProtoWriter.WriteInt32(0, dest);
      } else if(val_contestType == ContestType.War) {
        ProtoWriter.WriteInt32(1, dest);
      } else if(val_contestType == ContestType.PersonalTournament) {
        ProtoWriter.WriteInt32(2, dest);
      } else if(val_contestType == ContestType.KingdomLeague) {
        ProtoWriter.WriteInt32(3, dest);
      } else if(val_contestType == ContestType.EliteMode) {
        ProtoWriter.WriteInt32(4, dest);
      } else if(val_contestType == ContestType.RelicWar) {
        ProtoWriter.WriteInt32(5, dest);
      } else if(val_contestType == ContestType.RelicLeague) {
        ProtoWriter.WriteInt32(6, dest);
      } else if(val_contestType == ContestType.ContestTypeUnused5) {
        ProtoWriter.WriteInt32(7, dest);
      } else {
        ProtoWriter.ThrowEnumException(dest, val_contestType);
      }
    }
    
    // rewardsProcessed is written only when it is true. A false value produces no bytes and relies
    // on the reader's default.
    bool val_rewardsProcessed = obj.rewardsProcessed;
    if(val_rewardsProcessed) {
        ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(val_rewardsProcessed, dest);
    }
    
  }
}
