/*
 * Converts several transfer objects and two enums to and from the protobuf wire format through
 * overloaded static Read and Write methods on the serializer model. Each Read loops over field
 * headers until the reader reports no more fields. It creates the target object lazily on the
 * first field and registers it with NoteObject, and it always returns a non-null object. Each
 * Write rejects subclasses, writes known fields in field-number order, then re-emits any unknown
 * fields that Read stored as extension data. Repeated members go out as one length-prefixed
 * sub-item per element, and enums map to fixed wire integers through explicit switches.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;
public sealed partial class PersistenceSerializer : TypeModel {
   /// <summary>
   /// Merges fields into the given instance, or into a new one if it is null: field 1 is a boolean,
   /// 2 a nested message, 3 an enum and 4 a signed integer.
   /// </summary>
   private static MyCanvasContextTO Read(MyCanvasContextTO instance, ProtoReader source) {
      // Declared outside the loop and set by every non-default branch of the enum switch before it
      // is assigned to selected.
      BooleanOrDontCare value = default(BooleanOrDontCare);
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop.
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
         switch (fieldNumber) {
            case 1:
               // Every case creates the instance only when a field actually arrives, and registers
               // it with NoteObject before any nested read so that the reader tracks it first.
               if (instance == null) { instance = new MyCanvasContextTO(); ProtoReader.NoteObject(instance, source); }
               instance.editMode = source.ReadBoolean();
               break;
            case 2:
               if (instance == null) { instance = new MyCanvasContextTO(); ProtoReader.NoteObject(instance, source); }
               MyCanvasContextTO obj2 = instance;
               // The existing nested object is passed in so that the nested Read merges into it
               // instead of replacing it.
               BuildingSelectorTO buildingSelectedTest = instance.buildingSelectedTest;
               // StartSubItem and EndSubItem bound the length-prefixed nested message, so the
               // inner Read stops at its end rather than at the end of the outer stream.
               SubItemToken token = ProtoReader.StartSubItem(source);
               BuildingSelectorTO obj = Read(buildingSelectedTest, source);
               ProtoReader.EndSubItem(token, source);
               if (obj != null) obj2.buildingSelectedTest = obj;
               break;
            case 3:
               int num3;
               if (instance == null) { instance = new MyCanvasContextTO(); ProtoReader.NoteObject(instance, source); }
               MyCanvasContextTO obj3 = instance;
               // Wire values map as 0 to False, 1 to True and 2 to DontCare; for example, wire
               // value 2 sets selected to DontCare, and any other number goes to the enum
               // exception helper.
               switch (num3 = source.ReadInt32()) {
                  case 0:
                     value = BooleanOrDontCare.False;
                     break;
                  case 1:
                     value = BooleanOrDontCare.True;
                     break;
                  case 2:
                     value = BooleanOrDontCare.DontCare;
                     break;
                  default:
                     source.ThrowEnumException(typeof(BooleanOrDontCare), num3);
                     break;
               }
               obj3.selected = value;
               break;
            case 4:
               if (instance == null) { instance = new MyCanvasContextTO(); ProtoReader.NoteObject(instance, source); }
               // The hint marks field 4 as zigzag-encoded, so wire varint 3 decodes to -2 and wire
               // varint 4 decodes to 2.
               source.Hint(WireType.SignedVariant);
               instance.contextTab = source.ReadInt32();
               break;
            default:
               // Unrecognised field numbers are stored on the instance as extension data, which
               // the matching Write re-emits through AppendExtensionData.
               if (instance == null) { instance = new MyCanvasContextTO(); ProtoReader.NoteObject(instance, source); }
               source.AppendExtensionData(instance);
               break;
         }
      }
      // Input with no fields still produces a new, registered object rather than null.
      if (instance == null) { instance = new MyCanvasContextTO(); ProtoReader.NoteObject(instance, source); }
      return instance;
   }
   /// <summary>
   /// The exact-type check throws for any subclass, because this writer only knows the fields
   /// declared here.
   /// </summary>
   private static void Write(NewsFeedTemplateTO instance, ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(NewsFeedTemplateTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NewsFeedTemplateTO), ((object)instance).GetType());
      string id = instance.id;
      // The id is written whenever it is non-null, including the empty string, whereas fields 2
      // and 3 below skip empty strings; an empty prefab is therefore absent on the wire and keeps
      // its default after reading.
      if (id != null) {
         ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
         ProtoWriter.WriteString(id, dest);
      }
      string feedPrefab = instance.feedPrefab;
      if (feedPrefab != null && feedPrefab != "") {
         ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
         ProtoWriter.WriteString(feedPrefab, dest);
      }
      string alertPrefab = instance.alertPrefab;
      if (alertPrefab != null && alertPrefab != "") {
         ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
         ProtoWriter.WriteString(alertPrefab, dest);
      }
      // ToList copies the collection before writing, and a null collection writes nothing for
      // field 1000.
      List<StringKeyStringValuePair> extensions = instance.extensions?.ToList();
      if (extensions != null) {
         List<StringKeyStringValuePair>.Enumerator enumerator = extensions.GetEnumerator();
         while (enumerator.MoveNext()) {
            StringKeyStringValuePair current = enumerator.Current;
            // Each element becomes its own field-1000 header followed by a length-prefixed
            // sub-message, so the repeated field is not packed.
            ProtoWriter.WriteFieldHeader(1000, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(token, dest);
         }
      }
      // Unknown fields captured during Read are appended after all known fields.
      ProtoWriter.AppendExtensionData(instance, dest);
   }
   private static NewsFeedTemplateTO Read(NewsFeedTemplateTO instance, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
         switch (fieldNumber) {
            case 1:
               if (instance == null) { instance = new NewsFeedTemplateTO(); ProtoReader.NoteObject(instance, source); }
               NewsFeedTemplateTO obj = instance;
               string obj2 = source.ReadString();
               // A null string from the reader leaves the property as it was.
               if (obj2 != null) obj.id = obj2;
               break;
            case 2:
               if (instance == null) { instance = new NewsFeedTemplateTO(); ProtoReader.NoteObject(instance, source); }
               NewsFeedTemplateTO obj3 = instance;
               string obj4 = source.ReadString();
               if (obj4 != null) obj3.feedPrefab = obj4;
               break;
            case 3:
               if (instance == null) { instance = new NewsFeedTemplateTO(); ProtoReader.NoteObject(instance, source); }
               NewsFeedTemplateTO obj5 = instance;
               string obj6 = source.ReadString();
               if (obj6 != null) obj5.alertPrefab = obj6;
               break;
            case 1000:
               if (instance == null) { instance = new NewsFeedTemplateTO(); ProtoReader.NoteObject(instance, source); }
               // Existing entries are copied and new ones are appended, so merging into an
               // instance that already holds 2 entries with a stream carrying 3 leaves 5.
               List<StringKeyStringValuePair> extensions = instance.extensions?.ToList();
               if (extensions == null) {
                  extensions = new List<StringKeyStringValuePair>();
               }
               // TryReadFieldHeader consumes the next header only if it has this same field
               // number, so consecutive field-1000 entries are read in one pass; a later, separate
               // run re-enters this case and appends again.
               int fieldNumber2 = source.FieldNumber;
               do {
                  List<StringKeyStringValuePair> obj7 = extensions;
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each element is read into a new object, because null is passed as the target.
                  StringKeyStringValuePair obj8 = Read((StringKeyStringValuePair)null, source);
                  ProtoReader.EndSubItem(token, source);
                  obj7.Add(obj8);
               } while (source.TryReadFieldHeader(fieldNumber2));
               // The list is never null here, and the array on the instance is replaced by the
               // combined contents.
               if (extensions != null) instance.extensions = extensions.ToArray();
               break;
            default:
               if (instance == null) { instance = new NewsFeedTemplateTO(); ProtoReader.NoteObject(instance, source); }
               source.AppendExtensionData(instance);
               break;
         }
      }
      if (instance == null) { instance = new NewsFeedTemplateTO(); ProtoReader.NoteObject(instance, source); }
      return instance;
   }
   /// <summary>
   /// Writes text as field 2, image as field 3 and each parameter as a field-4 sub-message; empty
   /// or null strings are omitted.
   /// </summary>
   private static void Write(NotificationActionTO instance, ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(NotificationActionTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NotificationActionTO), ((object)instance).GetType());
      string text = instance.text;
      if (text != null && text != "") {
         ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
         ProtoWriter.WriteString(text, dest);
      }
      string image = instance.image;
      if (image != null && image != "") {
         ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
         ProtoWriter.WriteString(image, dest);
      }
      // The parameter list is copied, and a null parameters collection writes no field 4.
      List<NotificationParameterTO> parameters = instance.parameters?.ToList();
      if (parameters != null) {
         List<NotificationParameterTO>.Enumerator enumerator = parameters.GetEnumerator();
         while (enumerator.MoveNext()) {
            NotificationParameterTO current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(current, dest);
            Write(current, dest);
            ProtoWriter.EndSubItem(token, dest);
         }
      }
      ProtoWriter.AppendExtensionData(instance, dest);
   }
   /// <summary>
   /// Reads fields 2 to 4 into a new or existing action; any other field number, including 1, is
   /// kept as extension data.
   /// </summary>
   private static NotificationActionTO Read(NotificationActionTO instance, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
         switch (fieldNumber) {
            case 2:
               if (instance == null) { instance = new NotificationActionTO(); ProtoReader.NoteObject(instance, source); }
               NotificationActionTO obj = instance;
               string obj2 = source.ReadString();
               if (obj2 != null) obj.text = obj2;
               break;
            case 3:
               if (instance == null) { instance = new NotificationActionTO(); ProtoReader.NoteObject(instance, source); }
               NotificationActionTO obj3 = instance;
               string obj4 = source.ReadString();
               if (obj4 != null) obj3.image = obj4;
               break;
            case 4:
               if (instance == null) { instance = new NotificationActionTO(); ProtoReader.NoteObject(instance, source); }
               // As with extensions above, incoming parameters are appended to any the instance
               // already holds rather than replacing them.
               List<NotificationParameterTO> parameters = instance.parameters?.ToList();
               if (parameters == null) {
                  parameters = new List<NotificationParameterTO>();
               }
               // Consecutive field-4 headers are consumed together; each element goes through the
               // NotificationParameterTO Read with a fresh object.
               int fieldNumber2 = source.FieldNumber;
               do {
                  List<NotificationParameterTO> obj5 = parameters;
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  NotificationParameterTO obj6 = Read((NotificationParameterTO)null, source);
                  ProtoReader.EndSubItem(token, source);
                  obj5.Add(obj6);
               } while (source.TryReadFieldHeader(fieldNumber2));
               if (parameters != null) instance.parameters = parameters.ToArray();
               break;
            default:
               if (instance == null) { instance = new NotificationActionTO(); ProtoReader.NoteObject(instance, source); }
               source.AppendExtensionData(instance);
               break;
         }
      }
      if (instance == null) { instance = new NotificationActionTO(); ProtoReader.NoteObject(instance, source); }
      return instance;
   }
   /// <summary>
   /// Writes field header 1 as a varint, then the wire integer for the enum value; no member maps
   /// to 8, so the numbering jumps from LocalStonesFull at 7 to LocalRaidComplete at 9.
   /// </summary>
   private static void Write(NotificationGroup value, ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (value) {
         case NotificationGroup.NotificationGroupUnknown:
            ProtoWriter.WriteInt32(0, dest);
            break;
         case NotificationGroup.DefenceWon:
            ProtoWriter.WriteInt32(1, dest);
            break;
         case NotificationGroup.DefenceLost:
            ProtoWriter.WriteInt32(2, dest);
            break;
         case NotificationGroup.ChatNotification:
            ProtoWriter.WriteInt32(3, dest);
            break;
         case NotificationGroup.WarStarted:
            ProtoWriter.WriteInt32(4, dest);
            break;
         case NotificationGroup.LocalBuildingComplete:
            ProtoWriter.WriteInt32(5, dest);
            break;
         case NotificationGroup.LocalUpgradeComplete:
            ProtoWriter.WriteInt32(6, dest);
            break;
         case NotificationGroup.LocalStonesFull:
            ProtoWriter.WriteInt32(7, dest);
            break;
         case NotificationGroup.LocalRaidComplete:
            ProtoWriter.WriteInt32(9, dest);
            break;
         case NotificationGroup.LocalRemindInMins:
            ProtoWriter.WriteInt32(10, dest);
            break;
         case NotificationGroup.LocalRemindAtTime:
            ProtoWriter.WriteInt32(11, dest);
            break;
         case NotificationGroup.VipInvite:
            ProtoWriter.WriteInt32(12, dest);
            break;
         case NotificationGroup.RewardReceived:
            ProtoWriter.WriteInt32(13, dest);
            break;
         default:
            // Any value without a case, such as an integer cast to the enum, is passed to the enum
            // exception helper instead of being written.
            ProtoWriter.ThrowEnumException(dest, value);
            break;
      }
   }
   /// <summary>
   /// Reads one varint at the reader's current position and maps it back to the enum; wire value 8
   /// is not listed and falls to the default branch.
   /// </summary>
   private static NotificationGroup Read(NotificationGroup value, ProtoReader source) {
      int num;
      switch (num = source.ReadInt32()) {
         case 0:
            return NotificationGroup.NotificationGroupUnknown;
         case 1:
            return NotificationGroup.DefenceWon;
         case 2:
            return NotificationGroup.DefenceLost;
         case 3:
            return NotificationGroup.ChatNotification;
         case 4:
            return NotificationGroup.WarStarted;
         case 5:
            return NotificationGroup.LocalBuildingComplete;
         case 6:
            return NotificationGroup.LocalUpgradeComplete;
         case 7:
            return NotificationGroup.LocalStonesFull;
         case 9:
            return NotificationGroup.LocalRaidComplete;
         case 10:
            return NotificationGroup.LocalRemindInMins;
         case 11:
            return NotificationGroup.LocalRemindAtTime;
         case 12:
            return NotificationGroup.VipInvite;
         case 13:
            return NotificationGroup.RewardReceived;
         default:
            source.ThrowEnumException(typeof(NotificationGroup), num);
            // This return follows the exception helper and gives the method a value on every path.
            return default(NotificationGroup);
      }
   }
   /// <summary>
   /// Writes name as field 2 and value as field 3, each only when non-null and non-empty, followed
   /// by any stored extension data.
   /// </summary>
   private static void Write(NotificationParameterTO instance, ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(NotificationParameterTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NotificationParameterTO), ((object)instance).GetType());
      string name = instance.name;
      if (name != null && name != "") {
         ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
         ProtoWriter.WriteString(name, dest);
      }
      string value = instance.value;
      if (value != null && value != "") {
         ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
         ProtoWriter.WriteString(value, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
   }
   /// <summary>
   /// Fields 2 and 3 fill name and value, and other field numbers are kept as extension data; with
   /// an empty stream, a new parameter with default strings is returned.
   /// </summary>
   private static NotificationParameterTO Read(NotificationParameterTO instance, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0) {
         switch (fieldNumber) {
            case 2:
               if (instance == null) { instance = new NotificationParameterTO(); ProtoReader.NoteObject(instance, source); }
               NotificationParameterTO obj = instance;
               string obj2 = source.ReadString();
               if (obj2 != null) obj.name = obj2;
               break;
            case 3:
               if (instance == null) { instance = new NotificationParameterTO(); ProtoReader.NoteObject(instance, source); }
               NotificationParameterTO obj3 = instance;
               string obj4 = source.ReadString();
               if (obj4 != null) obj3.value = obj4;
               break;
            default:
               if (instance == null) { instance = new NotificationParameterTO(); ProtoReader.NoteObject(instance, source); }
               source.AppendExtensionData(instance);
               break;
         }
      }
      if (instance == null) { instance = new NotificationParameterTO(); ProtoReader.NoteObject(instance, source); }
      return instance;
   }
   /// <summary>
   /// Same layout as the NotificationGroup writer, a field-1 varint, but here the wire values run
   /// contiguously from 0 to 6.
   /// </summary>
   private static void Write(NotificationPref value, ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (value) {
         case NotificationPref.NotificationPrefUnknown:
            ProtoWriter.WriteInt32(0, dest);
            break;
         case NotificationPref.DefenceNotification:
            ProtoWriter.WriteInt32(1, dest);
            break;
         case NotificationPref.AllianceNotification:
            ProtoWriter.WriteInt32(2, dest);
            break;
         case NotificationPref.OneToOneNotification:
            ProtoWriter.WriteInt32(3, dest);
            break;
         case NotificationPref.PromotionNotification:
            ProtoWriter.WriteInt32(4, dest);
            break;
         case NotificationPref.StonesNotification:
            ProtoWriter.WriteInt32(5, dest);
            break;
         case NotificationPref.BuildingNotification:
            ProtoWriter.WriteInt32(6, dest);
            break;
         default:
            ProtoWriter.ThrowEnumException(dest, value);
            break;
      }
   }
   /// <summary>
   /// Reads one varint; values 0 to 6 map to members, and anything else, such as 7 or a negative
   /// number, goes to the enum exception helper.
   /// </summary>
   private static NotificationPref Read(NotificationPref value, ProtoReader source) {
      int num;
      switch (num = source.ReadInt32()) {
         case 0:
            return NotificationPref.NotificationPrefUnknown;
         case 1:
            return NotificationPref.DefenceNotification;
         case 2:
            return NotificationPref.AllianceNotification;
         case 3:
            return NotificationPref.OneToOneNotification;
         case 4:
            return NotificationPref.PromotionNotification;
         case 5:
            return NotificationPref.StonesNotification;
         case 6:
            return NotificationPref.BuildingNotification;
         default:
            source.ThrowEnumException(typeof(NotificationPref), num);
            return default(NotificationPref);
      }
   }
}
