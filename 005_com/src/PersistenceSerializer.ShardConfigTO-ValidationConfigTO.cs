/*
 * Converts four server-configuration transfer objects and the key/value pair type they share to
 * and from protocol buffer wire format, using protobuf-net's ProtoWriter and ProtoReader as part
 * of a TypeModel. Each Write first checks the exact runtime type. It then emits fields in
 * ascending field-number order, leaving out nulls and, for most fields, a default value. It writes
 * the list of key/value pairs as length-delimited sub-messages and ends by replaying unknown
 * fields kept from an earlier read. Each Read dispatches on field headers until the message ends,
 * creates its object lazily and registers it with the reader, stores unknown field numbers as
 * extension data, and returns an empty instance when no field arrived. The containers reach
 * StringKeyStringValuePair only through its own Write and Read overloads, so its field layout is
 * shared by all of them.
 */
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes only the body of a ShardConfigTO, with no length prefix of its own. Fields 1 to 5 go
  /// out in order, then each extension pair under field 99, then any retained unknown fields.
  /// </summary>
  private static void Write(global::com.torvinex.wolf.serverconfig.ShardConfigTO obj, global::ProtoBuf.ProtoWriter writer) {
    // The exact type comparison makes a derived instance throw instead of being written with only
    // these fields. obj must not be null, because GetType on a null reference throws
    // NullReferenceException.
    if (((obj.GetType() != typeof(global::com.torvinex.wolf.serverconfig.ShardConfigTO)))) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.ShardConfigTO), obj.GetType());
    }
    global::System.String field1 = obj.id;
    if ((((global::System.Object) field1) == null)) {
    } else {
      // Null and empty are both skipped, so a reader cannot tell them apart. In either case field
      // 1 is absent, and id keeps whatever the reader's instance already holds.
      if ((((field1) == (""))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field1, writer);
      }
    }
    global::System.String field2 = obj.languageCode;
    if ((((global::System.Object) field2) == null)) {
    } else {
      if ((((field2) == (""))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
      }
    }
    global::System.String field3 = obj.countryCode;
    if ((((global::System.Object) field3) == null)) {
    } else {
      if ((((field3) == (""))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field3, writer);
      }
    }
    global::System.String field4 = obj.chatShardPrefix;
    if ((((global::System.Object) field4) == null)) {
    } else {
      if ((((field4) == (""))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field4, writer);
      }
    }
    // Zero is the omitted value. For example, 0 emits nothing, while 12 emits the header byte 40
    // (field 5, varint type) followed by the one-byte varint 12.
    global::System.UInt32 field5 = obj.chatShards;
    if ((((field5) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field5, writer);
    }
    // A null list writes nothing, and an empty list also writes nothing because the loop body
    // never runs. Each pair becomes its own field-99 entry rather than one packed block.
    global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = obj.extensions;
    if ((((global::System.Object) extensions) == null)) {
    } else {
      foreach (global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair item in extensions)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.String, writer);
        // StartSubItem opens a length-delimited nested message and returns a token that EndSubItem
        // needs in order to close it. The two calls must stay paired around the inner Write, or
        // the length prefix and the byte stream fall out of step.
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Replays unrecognised fields that Read stored on this object through AppendExtensionData, so
    // fields this code does not know survive a read followed by a write.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a ShardConfigTO body until ReadFieldHeader returns zero at the end of the current
  /// message or sub-message. obj may be null or an existing instance. Fields present in the stream
  /// overwrite it, and absent fields are left as they were.
  /// </summary>
  private static global::com.torvinex.wolf.serverconfig.ShardConfigTO Read(global::com.torvinex.wolf.serverconfig.ShardConfigTO obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((((fieldNumber = reader.ReadFieldHeader()) > 0))) {
      if ((((fieldNumber) == (1)))) {
        if ((((global::System.Object) obj) == null)) {
          // The instance is created on the first field seen rather than up front, and NoteObject
          // registers it with the reader before its fields are filled in. Every branch repeats
          // this check because any field number may arrive first.
          global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
        }
        global::com.torvinex.wolf.serverconfig.ShardConfigTO target = obj;
        global::System.String field1 = reader.ReadString();
        // A string is assigned only when ReadString returns non-null. A present but empty string
        // does overwrite the field with empty.
        if ((((global::System.Object) field1) == null)) {
        } else {
          target.id = field1;
        }
      } else {
        if ((((fieldNumber) == (2)))) {
          if ((((global::System.Object) obj) == null)) {
            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
          }
          global::com.torvinex.wolf.serverconfig.ShardConfigTO target = obj;
          global::System.String field2 = reader.ReadString();
          if ((((global::System.Object) field2) == null)) {
          } else {
            target.languageCode = field2;
          }
        } else {
          if ((((fieldNumber) == (3)))) {
            if ((((global::System.Object) obj) == null)) {
              global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
            }
            global::com.torvinex.wolf.serverconfig.ShardConfigTO target = obj;
            global::System.String field3 = reader.ReadString();
            if ((((global::System.Object) field3) == null)) {
            } else {
              target.countryCode = field3;
            }
          } else {
            if ((((fieldNumber) == (4)))) {
              if ((((global::System.Object) obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
              }
              global::com.torvinex.wolf.serverconfig.ShardConfigTO target = obj;
              global::System.String field4 = reader.ReadString();
              if ((((global::System.Object) field4) == null)) {
              } else {
                target.chatShardPrefix = field4;
              }
            } else {
              if ((((fieldNumber) == (5)))) {
                if ((((global::System.Object) obj) == null)) {
                  global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
                }
                // Read as a varint with no range check. An explicit 0 in the stream sets
                // chatShards to 0, even though Write never emits 0.
                obj.chatShards = reader.ReadUInt32();
              } else {
                if ((((fieldNumber) == (99)))) {
                  if ((((global::System.Object) obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
                  }
                  var list = obj.extensions;
                  if ((((global::System.Object) list) == null)) {
                    list = (new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>());
                  }
                  // The current field number is captured so the do-while can keep consuming
                  // consecutive repeats of the same field without going back through the outer
                  // dispatch. A repeat that appears after some other field is picked up on a later
                  // pass of the outer loop.
                  var extensionField = reader.FieldNumber;
                  do {
                    var items = list;
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the pair reader create a fresh instance, so each entry is
                    // a new object, even when its sub-message is empty.
                    var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair) null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                  } while ((reader.TryReadFieldHeader(extensionField)));
                } else {
                  if ((((global::System.Object) obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
                  }
                  // Any field number not matched above is kept on obj as extension data instead of
                  // raising an error, and the matching Write replays it.
                  reader.AppendExtensionData(obj);
                }
              }
            }
          }
        }
      }
    }
    // For an empty message the loop body never runs, so an empty instance is created here. This
    // means Read does not return null, even when it was given null.
    if ((((global::System.Object) obj) == null)) {
      global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.ShardConfigTO()), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes one key/value pair, which has only fields 1 and 2 plus retained unknown fields. The
  /// container Writes wrap each call in a sub-item.
  /// </summary>
  private static void Write(global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair obj, global::ProtoBuf.ProtoWriter writer) {
    if (((obj.GetType() != typeof(global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)))) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair), obj.GetType());
    }
    // key is skipped only when null. An empty key is still written, unlike value, which is also
    // skipped when empty. A pair whose key and value are both empty therefore produces just two
    // bytes, 10 and 0 (field 1 header, zero length), before any retained unknown fields.
    global::System.String field1 = obj.key;
    if ((((global::System.Object) field1) == null)) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(field1, writer);
    }
    global::System.String field2 = obj.value;
    if ((((global::System.Object) field2) == null)) {
    } else {
      if ((((field2) == (""))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Uses the same lazy creation and unknown-field handling as the ShardConfigTO reader, with only
  /// fields 1 and 2 recognised. The container readers always call this with null.
  /// </summary>
  private static global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair Read(global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((((fieldNumber = reader.ReadFieldHeader()) > 0))) {
      if ((((fieldNumber) == (1)))) {
        if ((((global::System.Object) obj) == null)) {
          global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair()), reader);
        }
        global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair target = obj;
        global::System.String field1 = reader.ReadString();
        if ((((global::System.Object) field1) == null)) {
        } else {
          target.key = field1;
        }
      } else {
        if ((((fieldNumber) == (2)))) {
          if ((((global::System.Object) obj) == null)) {
            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair()), reader);
          }
          global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair target = obj;
          global::System.String field2 = reader.ReadString();
          if ((((global::System.Object) field2) == null)) {
          } else {
            target.value = field2;
          }
        } else {
          if ((((global::System.Object) obj) == null)) {
            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair()), reader);
          }
          // Unknown fields inside a pair stay on that pair and are replayed by its Write.
          reader.AppendExtensionData(obj);
        }
      }
    }
    if ((((global::System.Object) obj) == null)) {
      global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair()), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes a SystemConfigTO, whose three counters treat 1 rather than 0 as the value to leave out.
  /// </summary>
  private static void Write(global::com.torvinex.wolf.serverconfig.SystemConfigTO obj, global::ProtoBuf.ProtoWriter writer) {
    if (((obj.GetType() != typeof(global::com.torvinex.wolf.serverconfig.SystemConfigTO)))) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.SystemConfigTO), obj.GetType());
    }
    // A value of 1 is omitted, so it survives a round trip only if a newly constructed
    // SystemConfigTO already holds 1. For example, 1 writes nothing, 0 writes header byte 8 and
    // varint 0, and 3 writes header byte 8 and varint 3.
    global::System.UInt32 field1 = obj.numOfPTRewardProcessorsPerNode;
    if ((((field1) == (1u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field1, writer);
    }
    global::System.UInt32 field2 = obj.numOfWarRewardProcessorsPerNode;
    if ((((field2) == (1u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field2, writer);
    }
    global::System.UInt32 field3 = obj.numOfKLRewardProcessorsPerNode;
    if ((((field3) == (1u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field3, writer);
    }
    // Extension pairs use field 99 here, as they do in ShardConfigTO and ValidationConfigTO.
    global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = obj.extensions;
    if ((((global::System.Object) extensions) == null)) {
    } else {
      foreach (global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair item in extensions)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a SystemConfigTO. A counter absent from the stream keeps whatever the instance holds,
  /// and an omitted 1 depends on that.
  /// </summary>
  private static global::com.torvinex.wolf.serverconfig.SystemConfigTO Read(global::com.torvinex.wolf.serverconfig.SystemConfigTO obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((((fieldNumber = reader.ReadFieldHeader()) > 0))) {
      if ((((fieldNumber) == (1)))) {
        if ((((global::System.Object) obj) == null)) {
          global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.SystemConfigTO()), reader);
        }
        // Any uint is accepted as sent, including 0 and 1, with no range check.
        obj.numOfPTRewardProcessorsPerNode = reader.ReadUInt32();
      } else {
        if ((((fieldNumber) == (2)))) {
          if ((((global::System.Object) obj) == null)) {
            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.SystemConfigTO()), reader);
          }
          obj.numOfWarRewardProcessorsPerNode = reader.ReadUInt32();
        } else {
          if ((((fieldNumber) == (3)))) {
            if ((((global::System.Object) obj) == null)) {
              global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.SystemConfigTO()), reader);
            }
            obj.numOfKLRewardProcessorsPerNode = reader.ReadUInt32();
          } else {
            if ((((fieldNumber) == (99)))) {
              if ((((global::System.Object) obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.SystemConfigTO()), reader);
              }
              var list = obj.extensions;
              if ((((global::System.Object) list) == null)) {
                list = (new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>());
              }
              // Consecutive field-99 entries are read in one pass, as in the ShardConfigTO reader.
              var extensionField = reader.FieldNumber;
              do {
                var items = list;
                var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair) null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                items.Add(item);
              } while ((reader.TryReadFieldHeader(extensionField)));
            } else {
              if ((((global::System.Object) obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.SystemConfigTO()), reader);
              }
              // Unknown field numbers are stored as extension data on obj rather than rejected.
              reader.AppendExtensionData(obj);
            }
          }
        }
      }
    }
    if ((((global::System.Object) obj) == null)) {
      global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.SystemConfigTO()), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes a TroopMigrationTO. Unlike the other containers, its extension pairs use field 10, and
  /// field numbers 5 to 9 are unused here.
  /// </summary>
  private static void Write(global::com.torvinex.wolf.serverconfig.TroopMigrationTO obj, global::ProtoBuf.ProtoWriter writer) {
    if (((obj.GetType() != typeof(global::com.torvinex.wolf.serverconfig.TroopMigrationTO)))) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.TroopMigrationTO), obj.GetType());
    }
    // id is written even when empty, because only null skips it. oldTroop below follows the same
    // rule.
    global::System.String field1 = obj.id;
    if ((((global::System.Object) field1) == null)) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(field1, writer);
    }
    global::System.String field2 = obj.version;
    if ((((global::System.Object) field2) == null)) {
    } else {
      // version is left out when it equals the default string shown and is written otherwise,
      // including when empty. A reader that receives no field 2 keeps the version its new instance
      // holds.
      if ((((field2) == ("0.16.0-eo"))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
      }
    }
    global::System.String field3 = obj.oldTroop;
    if ((((global::System.Object) field3) == null)) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(field3, writer);
    }
    // newTroop is skipped when null or empty, unlike oldTroop, which is skipped only when null.
    global::System.String field4 = obj.newTroop;
    if ((((global::System.Object) field4) == null)) {
    } else {
      if ((((field4) == (""))))
      {
      } else {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(field4, writer);
      }
    }
    global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = obj.extensions;
    if ((((global::System.Object) extensions) == null)) {
    } else {
      foreach (global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair item in extensions)
      {
        // Field 10 must match the number the TroopMigrationTO reader checks. If the numbers
        // differed, the pairs would land in unknown-field data instead of in extensions.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a TroopMigrationTO using the same dispatch pattern, with extensions recognised under
  /// field 10.
  /// </summary>
  private static global::com.torvinex.wolf.serverconfig.TroopMigrationTO Read(global::com.torvinex.wolf.serverconfig.TroopMigrationTO obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((((fieldNumber = reader.ReadFieldHeader()) > 0))) {
      if ((((fieldNumber) == (1)))) {
        if ((((global::System.Object) obj) == null)) {
          global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
        }
        global::com.torvinex.wolf.serverconfig.TroopMigrationTO target = obj;
        global::System.String field1 = reader.ReadString();
        if ((((global::System.Object) field1) == null)) {
        } else {
          target.id = field1;
        }
      } else {
        if ((((fieldNumber) == (2)))) {
          if ((((global::System.Object) obj) == null)) {
            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
          }
          global::com.torvinex.wolf.serverconfig.TroopMigrationTO target = obj;
          global::System.String field2 = reader.ReadString();
          if ((((global::System.Object) field2) == null)) {
          } else {
            target.version = field2;
          }
        } else {
          if ((((fieldNumber) == (3)))) {
            if ((((global::System.Object) obj) == null)) {
              global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
            }
            global::com.torvinex.wolf.serverconfig.TroopMigrationTO target = obj;
            global::System.String field3 = reader.ReadString();
            if ((((global::System.Object) field3) == null)) {
            } else {
              target.oldTroop = field3;
            }
          } else {
            if ((((fieldNumber) == (4)))) {
              if ((((global::System.Object) obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
              }
              global::com.torvinex.wolf.serverconfig.TroopMigrationTO target = obj;
              global::System.String field4 = reader.ReadString();
              if ((((global::System.Object) field4) == null)) {
              } else {
                target.newTroop = field4;
              }
            } else {
              // Pairs arrive under field 10 for this type, so a pair sent under 99 falls through
              // to the unknown-field branch below.
              if ((((fieldNumber) == (10)))) {
                if ((((global::System.Object) obj) == null)) {
                  global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
                }
                var list = obj.extensions;
                if ((((global::System.Object) list) == null)) {
                  list = (new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>());
                }
                var extensionField = reader.FieldNumber;
                do {
                  var items = list;
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                  var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair) null, reader);
                  global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  items.Add(item);
                } while ((reader.TryReadFieldHeader(extensionField)));
              } else {
                if ((((global::System.Object) obj) == null)) {
                  global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
                }
                reader.AppendExtensionData(obj);
              }
            }
          }
        }
      }
    }
    // An empty message still yields a new instance here, holding only its constructor values.
    if ((((global::System.Object) obj) == null)) {
      global::ProtoBuf.ProtoReader.NoteObject((obj = new global::com.torvinex.wolf.serverconfig.TroopMigrationTO()), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes a ValidationConfigTO: fourteen uint values and three flags under fields 1 to 17, then
  /// pairs under 99, then retained unknown fields.
  /// </summary>
  private static void Write(global::com.torvinex.wolf.serverconfig.ValidationConfigTO obj, global::ProtoBuf.ProtoWriter writer) {
    if (((obj.GetType() != typeof(global::com.torvinex.wolf.serverconfig.ValidationConfigTO)))) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.ValidationConfigTO), obj.GetType());
    }
    // Every uint in this method skips 0, so on the wire a zero tolerance cannot be told apart from
    // one that was never set. For example, timeToleranceSecs of 30 writes header byte 8 and varint
    // 30, two bytes in all.
    global::System.UInt32 field1 = obj.timeToleranceSecs;
    if ((((field1) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field1, writer);
    }
    global::System.UInt32 field2 = obj.goldTolerance;
    if ((((field2) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field2, writer);
    }
    global::System.UInt32 field3 = obj.platinumTolerance;
    if ((((field3) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field3, writer);
    }
    global::System.UInt32 field4 = obj.premiumTolerance;
    if ((((field4) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field4, writer);
    }
    global::System.UInt32 field5 = obj.tokenTolerance;
    if ((((field5) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field5, writer);
    }
    global::System.UInt32 field6 = obj.hackingTimeToleranceSecs;
    if ((((field6) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field6, writer);
    }
    global::System.UInt32 field7 = obj.hackingGoldTolerance;
    if ((((field7) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field7, writer);
    }
    global::System.UInt32 field8 = obj.hackingPlatinumTolerance;
    if ((((field8) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field8, writer);
    }
    global::System.UInt32 field9 = obj.hackingPremiumTolerance;
    if ((((field9) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field9, writer);
    }
    global::System.UInt32 field10 = obj.hackingTokenTolerance;
    if ((((field10) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field10, writer);
    }
    // Field numbers do not follow the names: stonesTolerance is 11 and hackingStonesTolerance is
    // 12, placed after the hacking block at 6 to 10.
    global::System.UInt32 field11 = obj.stonesTolerance;
    if ((((field11) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field11, writer);
    }
    global::System.UInt32 field12 = obj.hackingStonesTolerance;
    if ((((field12) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field12, writer);
    }
    // A flag is written only when true, as varint 1 under its field number. False produces no
    // bytes, so a reader gets false only from the instance's own starting value.
    global::System.Boolean field13 = obj.strictEnvClassifier;
    if ((field13)) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteBoolean(field13, writer);
    }
    global::System.Boolean field14 = obj.battleTroopValidation;
    if ((field14)) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteBoolean(field14, writer);
    }
    // Field 15 is a uint placed between flags 14 and 16. The output order follows field numbers,
    // not the kind of value.
    global::System.UInt32 field15 = obj.hackingDestructionTolerance;
    if ((((field15) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field15, writer);
    }
    global::System.Boolean field16 = obj.hackingBattleCastleDestroyedCheck;
    if ((field16)) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteBoolean(field16, writer);
    }
    // Written as any uint value, with no upper bound such as 100 enforced here.
    global::System.UInt32 field17 = obj.hackingBattleGoldPercentageTolerance;
    if ((((field17) == (0u)))) {
    } else {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(field17, writer);
    }
    global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions = obj.extensions;
    if ((((global::System.Object) extensions) == null)) {
    } else {
      foreach (global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair item in extensions)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Unknown fields are appended last, after the field-99 pairs, so their position in the output
    // can differ from where they appeared in the input.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
}
