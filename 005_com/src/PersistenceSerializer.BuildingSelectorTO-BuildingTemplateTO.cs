/*
 * Converts three building config objects to and from protobuf wire format, using protobuf-net's
 * ProtoReader and ProtoWriter directly, as part of the PersistenceSerializer type model. Each Read
 * walks field headers in a loop and dispatches on the field number. It creates the target object
 * lazily on the first field, or at the end if there were no fields, and stores unknown fields as
 * extension data. Each Write first checks for an exact runtime type. It then emits a field only
 * when its value differs from that field's default, and it ends by re-emitting any stored
 * extension data. Nested messages are bracketed by StartSubItem/EndSubItem calls, and the matching
 * overloads of Read and Write handle their contents.
 */
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel {
  /// <summary>
  /// Fills an existing selector or builds a new one from the current message. The selector has
  /// string, nested-range and two tri-state enum fields, and the method returns the object that
  /// received the data.
  /// </summary>
  private static com.torvinex.wolf.config.BuildingSelectorTO Read(com.torvinex.wolf.config.BuildingSelectorTO instance, ProtoBuf.ProtoReader source) {
    // Shared by cases 3 and 5. Each of those cases reassigns it before use, because an unknown
    // enum number throws instead of falling through.
    com.torvinex.wolf.config.BooleanOrDontCare tmpBoolean = default(com.torvinex.wolf.config.BooleanOrDontCare);
    int num;
    // ReadFieldHeader returns 0 at the end of the stream, or at the end of the current
    // sub-message's bounds, which ends the loop.
    while ((num = source.ReadFieldHeader()) > 0) {
      ProtoBuf.SubItemToken tmpsubtoken;
      switch (num) {
        case 1:
          // The object is created only when the first field arrives. NoteObject records the new
          // object with the reader before any of its fields are filled.
          if (instance == null) {
            com.torvinex.wolf.config.BuildingSelectorTO tmp = new com.torvinex.wolf.config.BuildingSelectorTO();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          com.torvinex.wolf.config.BuildingSelectorTO tmpinstance = instance;
          string tmpvalue = source.ReadString();
          // A null string leaves the field's earlier value in place rather than clearing it.
          if (tmpvalue != null) { tmpinstance.upgradePath = tmpvalue; }
          break;
        case 2:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingSelectorTO tmp_1 = new com.torvinex.wolf.config.BuildingSelectorTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_1, source);
            instance = tmp_1;
          }
          com.torvinex.wolf.config.BuildingSelectorTO tmpinstance_1 = instance;
          // The current levelRange is passed in, so incoming range fields merge into that object
          // instead of replacing it wholesale.
          com.torvinex.wolf.config.IntRangeTO tmpvalue_1 = instance.levelRange;
          // StartSubItem limits the reader to the length-prefixed nested message, so the inner
          // Read stops at its end. The EndSubItem call must follow, or the outer loop would read
          // from the wrong position.
          tmpsubtoken = ProtoBuf.ProtoReader.StartSubItem(source);
          com.torvinex.wolf.config.IntRangeTO tmpitem = Read(tmpvalue_1, source);
          ProtoBuf.ProtoReader.EndSubItem(tmpsubtoken, source);
          // If the nested Read returns null, the existing levelRange is kept.
          if (tmpitem != null) { tmpinstance_1.levelRange = tmpitem; }
          break;
        case 3:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingSelectorTO tmp_2 = new com.torvinex.wolf.config.BuildingSelectorTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_2, source);
            instance = tmp_2;
          }
          com.torvinex.wolf.config.BuildingSelectorTO tmpinstance_2 = instance;
          int tmpvalue_2 = default(int);
          tmpvalue_2 = source.ReadInt32();
          // Wire numbers map to enum members explicitly. For example, wire 1 gives True and wire 2
          // gives False, while wire 0 gives the enum's zero value.
          switch (tmpvalue_2) {
            case 0: tmpBoolean = 0; break;
            case 1: tmpBoolean = com.torvinex.wolf.config.BooleanOrDontCare.True; break;
            case 2: tmpBoolean = com.torvinex.wolf.config.BooleanOrDontCare.False; break;
            default:
              // A number outside 0..2, such as 3, makes the reader throw, so the assignment below
              // is not reached with a stale value.
              source.ThrowEnumException(typeof(com.torvinex.wolf.config.BooleanOrDontCare), tmpvalue_2);
              break;
          }
          tmpinstance_2.underConstruction = tmpBoolean;
          break;
        case 4:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingSelectorTO tmp_3 = new com.torvinex.wolf.config.BuildingSelectorTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_3, source);
            instance = tmp_3;
          }
          com.torvinex.wolf.config.BuildingSelectorTO tmpinstance_3 = instance;
          string tmpvalue_3 = source.ReadString();
          if (tmpvalue_3 != null) { tmpinstance_3.tag = tmpvalue_3; }
          break;
        case 5:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingSelectorTO tmp_4 = new com.torvinex.wolf.config.BuildingSelectorTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_4, source);
            instance = tmp_4;
          }
          com.torvinex.wolf.config.BuildingSelectorTO tmpinstance_4 = instance;
          int tmpvalue_4 = default(int);
          tmpvalue_4 = source.ReadInt32();
          // readyToFinish uses the same 0/1/2 mapping as underConstruction in case 3.
          switch (tmpvalue_4) {
            case 0: tmpBoolean = 0; break;
            case 1: tmpBoolean = com.torvinex.wolf.config.BooleanOrDontCare.True; break;
            case 2: tmpBoolean = com.torvinex.wolf.config.BooleanOrDontCare.False; break;
            default:
              source.ThrowEnumException(typeof(com.torvinex.wolf.config.BooleanOrDontCare), tmpvalue_4);
              break;
          }
          tmpinstance_4.readyToFinish = tmpBoolean;
          break;
        default:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingSelectorTO tmp_5 = new com.torvinex.wolf.config.BuildingSelectorTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_5, source);
            instance = tmp_5;
          }
          // Unrecognised field numbers are kept on the instance. A later Write that calls
          // AppendExtensionData can then emit them again, so they survive a round trip.
          source.AppendExtensionData(instance);
          break;
      }
    }
    // An empty message still yields a fresh default object rather than null.
    if (instance == null) {
      com.torvinex.wolf.config.BuildingSelectorTO tmp_6 = new com.torvinex.wolf.config.BuildingSelectorTO();
      ProtoBuf.ProtoReader.NoteObject(tmp_6, source);
      instance = tmp_6;
    }
    return instance;
  }
  /// <summary>
  /// Emits a building's runtime state as strings, 64-bit times and 32-bit counters. Fields equal to
  /// null, "" or 0 are left out, so the Read overload leaves them at whatever the instance already
  /// holds.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.BuildingStateTO instance, ProtoBuf.ProtoWriter dest) {
    global::System.Type type = instance.GetType();
    // Only the exact type is accepted. A subclass instance throws here instead of being written
    // with only the base fields.
    if (type != typeof(com.torvinex.wolf.config.BuildingStateTO)) {
      TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BuildingStateTO), type);
    }
    string tmpvalue = instance.upgradeTargetId;
    // Both null and "" are skipped. After a round trip, an empty string therefore comes back as
    // the field's existing value, not necessarily "".
    if (tmpvalue != null && tmpvalue != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue, dest);
    } 
    long tmpvalue_1 = instance.upgradeStartTime;
    if (tmpvalue_1 != (long)0) {
      // SignedVariant uses zigzag encoding, so small negative numbers stay short: -1 is written as
      // 1 and 1 is written as 2. The Read side must hint the same wire type to decode them
      // correctly.
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(tmpvalue_1, dest);
    } 
    long tmpvalue_2 = instance.lastHarvestTime;
    if (tmpvalue_2 != (long)0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(tmpvalue_2, dest);
    } 
    string tmpvalue_3 = instance.boost;
    if (tmpvalue_3 != null && tmpvalue_3 != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_3, dest);
    } 
    long tmpvalue_4 = instance.boostExpiry;
    if (tmpvalue_4 != (long)0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(tmpvalue_4, dest);
    } 
    int tmpvalue_5 = instance.charges;
    // A zero count is omitted just like the zero times, so a reader cannot tell whether the value
    // was absent or zero.
    if (tmpvalue_5 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_5, dest);
    } 
    long tmpvalue_6 = instance.chargedTime;
    if (tmpvalue_6 != (long)0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(tmpvalue_6, dest);
    } 
    string tmpvalue_7 = instance.titanId;
    if (tmpvalue_7 != null && tmpvalue_7 != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_7, dest);
    } 
    int tmpvalue_8 = instance.titanLevel;
    if (tmpvalue_8 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_8, dest);
    } 
    // Extension data goes last, after all the known fields. It holds the unknown fields captured
    // by an earlier Read of this instance.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads building state fields into the given instance, or into a new one. It uses the same lazy
  /// creation, extension handling and empty-message rule as the selector Read above.
  /// </summary>
  private static com.torvinex.wolf.config.BuildingStateTO Read(com.torvinex.wolf.config.BuildingStateTO instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance = instance;
          string tmpvalue = source.ReadString();
          if (tmpvalue != null) { tmpinstance.upgradeTargetId = tmpvalue; }
          break;
        case 2:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_1 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_1, source);
            instance = tmp_1;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_1 = instance;
          // Hint tells the reader the field was written as SignedVariant, so ReadInt64 applies
          // zigzag decoding. Without it, a stored 1 would read back as 1 instead of -1.
          source.Hint(ProtoBuf.WireType.SignedVariant);
          tmpinstance_1.upgradeStartTime = source.ReadInt64();
          break;
        case 4:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_2 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_2, source);
            instance = tmp_2;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_2 = instance;
          source.Hint(ProtoBuf.WireType.SignedVariant);
          tmpinstance_2.lastHarvestTime = source.ReadInt64();
          break;
        case 6:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_3 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_3, source);
            instance = tmp_3;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_3 = instance;
          string tmpvalue_1 = source.ReadString();
          // As with upgradeTargetId, a null string leaves the existing boost untouched.
          if (tmpvalue_1 != null) { tmpinstance_3.boost = tmpvalue_1; }
          break;
        case 7:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_4 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_4, source);
            instance = tmp_4;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_4 = instance;
          source.Hint(ProtoBuf.WireType.SignedVariant);
          tmpinstance_4.boostExpiry = source.ReadInt64();
          break;
        case 8:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_5 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_5, source);
            instance = tmp_5;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_5 = instance;
          // charges and titanLevel are written with WriteInt32 as SignedVariant, so they need the
          // same hint as the 64-bit times.
          source.Hint(ProtoBuf.WireType.SignedVariant);
          tmpinstance_5.charges = source.ReadInt32();
          break;
        case 9:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_6 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_6, source);
            instance = tmp_6;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_6 = instance;
          source.Hint(ProtoBuf.WireType.SignedVariant);
          tmpinstance_6.chargedTime = source.ReadInt64();
          break;
        case 10:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_7 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_7, source);
            instance = tmp_7;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_7 = instance;
          string tmpvalue_2 = source.ReadString();
          if (tmpvalue_2 != null) { tmpinstance_7.titanId = tmpvalue_2; }
          break;
        case 11:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_8 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_8, source);
            instance = tmp_8;
          }
          com.torvinex.wolf.config.BuildingStateTO tmpinstance_8 = instance;
          source.Hint(ProtoBuf.WireType.SignedVariant);
          tmpinstance_8.titanLevel = source.ReadInt32();
          break;
        default:
          if (instance == null) {
            com.torvinex.wolf.config.BuildingStateTO tmp_9 = new com.torvinex.wolf.config.BuildingStateTO();
            ProtoBuf.ProtoReader.NoteObject(tmp_9, source);
            instance = tmp_9;
          }
          // Any field number not handled above is stored as extension data rather than discarded.
          source.AppendExtensionData(instance);
          break;
      }
    }
    // A message with no fields still returns a non-null default state object.
    if (instance == null) {
      com.torvinex.wolf.config.BuildingStateTO tmp_10 = new com.torvinex.wolf.config.BuildingStateTO();
      ProtoBuf.ProtoReader.NoteObject(tmp_10, source);
      instance = tmp_10;
    }
    return instance;
  }
  /// <summary>
  /// Writes a building template by field number. It handles scalars, a nested entity, repeated
  /// nested messages and strings, two enums, and floats, and each field is skipped when it equals
  /// its own default.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.BuildingTemplateTO instance, ProtoBuf.ProtoWriter dest) {
    global::System.Type type = instance.GetType();
    if (type != typeof(com.torvinex.wolf.config.BuildingTemplateTO)) {
      TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BuildingTemplateTO), type);
    }
    ProtoBuf.SubItemToken tmptoken;
    string tmpvalue = instance.id;
    // Unlike the other strings in this method, id is skipped only when null, so an empty id is
    // still written as field 1.
    if (tmpvalue != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue, dest);
    } 
    com.torvinex.wolf.config.EntityTemplateTO tmpvalue_1 = instance.entity;
    if (tmpvalue_1 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      // StartSubItem reserves a length prefix for the nested entity, and EndSubItem fills it in
      // once the nested Write finishes. The two calls must stay paired around the nested Write.
      tmptoken = ProtoBuf.ProtoWriter.StartSubItem(tmpvalue_1, dest);
      Write(tmpvalue_1, dest);
      ProtoBuf.ProtoWriter.EndSubItem(tmptoken, dest);
    } 
    int tmpvalue_2 = instance.defensiveValue;
    if (tmpvalue_2 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_2, dest);
    } 
    int tmpvalue_3 = instance.width;
    if (tmpvalue_3 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_3, dest);
    } 
    int tmpvalue_4 = instance.height;
    if (tmpvalue_4 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_4, dest);
    } 
    int tmpvalue_5 = instance.goldStorage;
    if (tmpvalue_5 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_5, dest);
    } 
    // The collection is copied to a list before writing. A null collection writes nothing, and an
    // empty one also writes nothing, so both read back the same way.
    System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> listValue = instance.extensions?.ToList();
    if (listValue != null) {
      System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> tmpvalue_6 = listValue;
      foreach (com.torvinex.wolf.config.StringKeyStringValuePair tmpitem in tmpvalue_6) {
        {
          // Each element gets its own field 10 header and length-prefixed body. A reader rebuilds
          // the list by appending one item per occurrence.
          ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
          tmptoken = ProtoBuf.ProtoWriter.StartSubItem(tmpitem, dest);
          Write(tmpitem, dest);
          ProtoBuf.ProtoWriter.EndSubItem(tmptoken, dest);
        }
      }
      
    } 
    int tmpvalue_7 = instance.mana;
    if (tmpvalue_7 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_7, dest);
    } 
    string tmpvalue_8 = instance.shopCategory;
    if (tmpvalue_8 != null && tmpvalue_8 != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_8, dest);
    } 
    string tmpvalue_9 = instance.uiImage;
    if (tmpvalue_9 != null && tmpvalue_9 != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_9, dest);
    } 
    string tmpvalue_10 = instance.providesTroop;
    if (tmpvalue_10 != null && tmpvalue_10 != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_10, dest);
    } 
    com.torvinex.wolf.config.ResourceType tmpvalue_11 = instance.productionResource;
    // Zero is the default and is never written, so the case 0 branch below is only reached if the
    // guard changes.
    if (tmpvalue_11 != (com.torvinex.wolf.config.ResourceType)0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
      // Values 0..9 are written as the same number, using a plain varint rather than zigzag. For
      // example, (ResourceType)3 writes 3, while a value such as 12 throws through
      // ThrowEnumException.
      switch (((int)tmpvalue_11)) {
        case 0: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
        case 1: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
        case 2: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
        case 3: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
        case 4: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
        case 5: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
        case 6: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
        case 7: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
        case 8: ProtoBuf.ProtoWriter.WriteInt32(8, dest); break;
        case 9: ProtoBuf.ProtoWriter.WriteInt32(9, dest); break;
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpvalue_11);
          break;
      }
    } 
    float tmpvalue_12 = instance.productionResourcePerSec;
    // The float comparison treats -0.0f as equal to 0, so it is skipped, while NaN compares
    // unequal to 0 and is written.
    if (tmpvalue_12 != (float)(0)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_12, dest);
    } 
    int tmpvalue_13 = instance.productionResourceCap;
    if (tmpvalue_13 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_13, dest);
    } 
    int tmpvalue_14 = instance.maxTitanLevel;
    if (tmpvalue_14 != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(tmpvalue_14, dest);
    } 
    System.Collections.Generic.List<string> listValue_1 = instance.sprites?.ToList();
    if (listValue_1 != null) {
      System.Collections.Generic.List<string> tmpvalue_15 = listValue_1;
      foreach (string tmpitem_1 in tmpvalue_15) {
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(tmpitem_1, dest);
        }
      }
      
    } 
    float tmpvalue_16 = instance.depthOffset;
    // The default for depthOffset is -1, not 0. A value of 0 is therefore written explicitly, and
    // only exactly -1 is omitted.
    if (tmpvalue_16 != (float)(-1)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_16, dest);
    } 
    float tmpvalue_17 = instance.turningSpeed;
    if (tmpvalue_17 != (float)(0)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_17, dest);
    } 
    float tmpvalue_18 = instance.defensivePower;
    if (tmpvalue_18 != (float)(0)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_18, dest);
    } 
    string tmpvalue_19 = instance.banner;
    if (tmpvalue_19 != null && tmpvalue_19 != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_19, dest);
    } 
    uint tmpvalue_20 = instance.requiresBuilder;
    // requiresBuilder defaults to 1, so 1 is omitted and 0 is written. providesBuilder below uses
    // the usual default of 0.
    if (tmpvalue_20 != (uint)1) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(tmpvalue_20, dest);
    } 
    uint tmpvalue_21 = instance.providesBuilder;
    if (tmpvalue_21 != (uint)0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(tmpvalue_21, dest);
    } 
    string tmpvalue_22 = instance.fxGroup;
    // The default string here is "default". A null value or "default" is skipped, but an empty
    // string is written.
    if (tmpvalue_22 != null && tmpvalue_22 != "default") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(tmpvalue_22, dest);
    } 
    // Each charge entry is written as its own length-prefixed field 30 sub-message, in list order.
    System.Collections.Generic.List<com.torvinex.wolf.config.BuildingChargeTO> listValue_2 = instance.charges?.ToList();
    if (listValue_2 != null) {
      System.Collections.Generic.List<com.torvinex.wolf.config.BuildingChargeTO> tmpvalue_23 = listValue_2;
      foreach (com.torvinex.wolf.config.BuildingChargeTO tmpitem_2 in tmpvalue_23) {
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
          tmptoken = ProtoBuf.ProtoWriter.StartSubItem(tmpitem_2, dest);
          Write(tmpitem_2, dest);
          ProtoBuf.ProtoWriter.EndSubItem(tmptoken, dest);
        }
      }
      
    } 
    com.torvinex.wolf.config.BuildingType tmpvalue_24 = instance.type;
    if (tmpvalue_24 != (com.torvinex.wolf.config.BuildingType)0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
      // Named members map to fixed wire numbers 0..17, for example Castle writes 9 and Decoration
      // writes 17. The wire number depends on this switch, not on the enum's numeric value. A
      // value with no listed member throws.
      switch (tmpvalue_24) {
        case com.torvinex.wolf.config.BuildingType.UndefinedBuildingType:
          ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Default:
          ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Production:
          ProtoBuf.ProtoWriter.WriteInt32(2, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Storage:
          ProtoBuf.ProtoWriter.WriteInt32(3, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Titan:
          ProtoBuf.ProtoWriter.WriteInt32(4, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.TroopUnlock:
          ProtoBuf.ProtoWriter.WriteInt32(5, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.TroopUpgrade:
          ProtoBuf.ProtoWriter.WriteInt32(6, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.TroopPortal:
          ProtoBuf.ProtoWriter.WriteInt32(7, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.TitanDefence:
          ProtoBuf.ProtoWriter.WriteInt32(8, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Castle:
          ProtoBuf.ProtoWriter.WriteInt32(9, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Chargable:
          ProtoBuf.ProtoWriter.WriteInt32(10, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Obstacle:
          ProtoBuf.ProtoWriter.WriteInt32(11, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.TitanBattleTroop:
          ProtoBuf.ProtoWriter.WriteInt32(12, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.AlliancePortal:
          ProtoBuf.ProtoWriter.WriteInt32(13, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Chargeable:
          ProtoBuf.ProtoWriter.WriteInt32(14, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Tavern:
          ProtoBuf.ProtoWriter.WriteInt32(15, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.StatuePlinth:
          ProtoBuf.ProtoWriter.WriteInt32(16, dest);
          break;
        case com.torvinex.wolf.config.BuildingType.Decoration:
          ProtoBuf.ProtoWriter.WriteInt32(17, dest);
          break;
        default:
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpvalue_24);
          break;
      }
    } 
    float tmpvalue_25 = instance.titanBattleTroopChargeTime;
    // The three trailing float fields use Fixed32, so each non-zero value takes exactly four bytes
    // after its header.
    if (tmpvalue_25 != (float)(0)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_25, dest);
    } 
    float tmpvalue_26 = instance.portraitZoom;
    if (tmpvalue_26 != (float)(0)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_26, dest);
    } 
    float tmpvalue_27 = instance.portraitYOffset;
    if (tmpvalue_27 != (float)(0)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(tmpvalue_27, dest);
    } 
    // Stored unknown fields are appended after every known field, so data read from a newer layout
    // is written back unchanged.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
}
