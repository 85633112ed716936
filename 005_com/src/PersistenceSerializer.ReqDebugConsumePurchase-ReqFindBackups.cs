/// <summary>Holds the custom serializer for the persistence types</summary>
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Decodes a ReqDebugConsumePurchase. When a non-null instance is passed in, the decoded fields
  /// are merged onto it. When it is null, an instance is created the first time any field header
  /// appears. The loop ends when ReadFieldHeader returns 0, which means the message or stream has
  /// run out.
  /// </summary>
  private static global::com.torvinex.wolf.admin.ReqDebugConsumePurchase Read(global::com.torvinex.wolf.admin.ReqDebugConsumePurchase instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // The decoded enum is kept in a local declared outside the loop and copied onto the instance
    // after each field 1. If field 1 occurs more than once, the last occurrence wins.
    global::com.torvinex.wolf.commands.StoreType storeType = default;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The instance is created lazily and registered with the reader through NoteObject
          // before any field is assigned to it. Every case repeats this guard, so whichever field
          // arrives first triggers creation.
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDebugConsumePurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // The wire value is read as an Int32 and mapped explicitly rather than cast. For
          // example, a wire value of 1 yields APP_STORE, and a wire value of 2 reaches the default
          // branch.
          int num2 = source.ReadInt32();
          switch (num2)
          {
            case 0:
              storeType = global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY;
              break;
            case 1:
              storeType = global::com.torvinex.wolf.commands.StoreType.APP_STORE;
              break;
            default:
              // Any number other than 0 or 1 raises the reader's enum exception. Execution
              // therefore does not reach the assignment below with an unmapped value.
              source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.StoreType), num2);
              break;
          }
          instance.storeType = storeType;
          break;
        case 2:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDebugConsumePurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.bundleId = source.ReadString();
          break;
        case 3:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDebugConsumePurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // A repeated field 3 overwrites the earlier string. An empty string on the wire is
          // stored as an empty string, not as null.
          instance.clide = source.ReadString();
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDebugConsumePurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Field numbers this reader does not know are kept as extension data on the instance
          // rather than dropped. A later Write can then append them back unchanged.
          source.AppendExtensionData(instance);
          break;
      }
    }
    // An empty message still produces a registered new instance, so this method does not return
    // null.
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDebugConsumePurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqDeleteAlliance instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted. A subclass instance is routed to ThrowUnexpectedSubtype,
    // because this writer emits only the base type's fields and would silently lose any others.
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqDeleteAlliance))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqDeleteAlliance), instance.GetType());
    // A null allianceId is omitted from the output. An empty string, however, is still written
    // with a header, unlike the clide check in the ReqFindBackups writer.
    if (instance.allianceId != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(instance.allianceId, dest);
    }
    // Extension data captured by an earlier Read is appended after the known fields. This lets
    // unknown fields survive a read-then-write round trip.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqDeleteAlliance Read(global::com.torvinex.wolf.admin.ReqDeleteAlliance instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // If field 1 appears more than once, the last string read is the one kept.
          instance.allianceId = source.ReadString();
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteAlliance(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqDeleteReports instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqDeleteReports))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqDeleteReports), instance.GetType());
    // A null ids list writes nothing for field 1. A non-null list writes one field-1 header and
    // string per element, so ["a","b"] produces two separate field-1 entries in list order.
    if (instance.ids != null)
    {
      foreach (var item in instance.ids)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(item, dest);
      }
    }
    // The reason field is written every time, even for ReportReasonUnknown (wire 0). By contrast,
    // the logLevel and backupType writers skip their zero-valued member.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    // The switch maps each enum member to a fixed wire number from 0 to 3, so the wire format does
    // not depend on the enum's underlying values.
    switch (instance.reason)
    {
      case global::com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case global::com.torvinex.wolf.commands.ReportReason.OffensiveChat:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case global::com.torvinex.wolf.commands.ReportReason.OffensivePlayerName:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case global::com.torvinex.wolf.commands.ReportReason.OffensiveAllianceName:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        // Any reason value outside the four listed members raises the writer's enum exception
        // instead of emitting a number.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.reason);
        break;
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqDeleteReports Read(global::com.torvinex.wolf.admin.ReqDeleteReports instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    global::com.torvinex.wolf.commands.ReportReason reason = default;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReports(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Entries are accumulated into the list held by the instance, or into a new list when
          // that is null. Each string read is added in stream order.
          var ids = instance.ids;
          if (ids == null) ids = new global::System.Collections.Generic.List<string>();
          // The current field number is captured so that the loop below can keep consuming entries
          // only while the next header repeats the same number.
          int fieldNumber = source.FieldNumber;
          // A do-while is used because the first header has already been consumed by the outer
          // loop, so one string must be read before any further header is tested.
          // TryReadFieldHeader stops at the first header with a different number, which is left
          // for the outer loop to handle. For example, headers 1,1,2 add two ids and then fall
          // through to case 2.
          do
          {
            ids.Add(source.ReadString());
          } while (source.TryReadFieldHeader(fieldNumber));
          break;
        case 2:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReports(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Wire values 0 through 3 map to the four ReportReason members in the same order used by
          // Write. Any other number raises the enum exception.
          int num2 = source.ReadInt32();
          switch (num2)
          {
            case 0:
              reason = global::com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown;
              break;
            case 1:
              reason = global::com.torvinex.wolf.commands.ReportReason.OffensiveChat;
              break;
            case 2:
              reason = global::com.torvinex.wolf.commands.ReportReason.OffensivePlayerName;
              break;
            case 3:
              reason = global::com.torvinex.wolf.commands.ReportReason.OffensiveAllianceName;
              break;
            default:
              source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.ReportReason), num2);
              break;
          }
          // The reason is assigned only after the switch, so a rejected number never reaches the
          // instance.
          instance.reason = reason;
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReports(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReports(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqDeleteReward instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqDeleteReward))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqDeleteReward), instance.GetType());
    // Each string field is written only when it is non-null. Null clide or rewardId values are
    // therefore absent from the output, and Read leaves them untouched on the instance.
    if (instance.clide != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
    }
    if (instance.rewardId != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(instance.rewardId, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqDeleteReward Read(global::com.torvinex.wolf.admin.ReqDeleteReward instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.clide = source.ReadString();
          break;
        case 2:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Fields 1 and 2 are independent, and either can arrive first. A repeated field
          // overwrites the earlier value.
          instance.rewardId = source.ReadString();
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqDeleteReward(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqEditAllianceInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqEditAllianceInfo))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqEditAllianceInfo), instance.GetType());
    if (instance.allianceId != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(instance.allianceId, dest);
    }
    // Each boolean is written only when true, so false produces no bytes. On Read, a missing
    // boolean leaves whatever value the new or passed-in instance already holds.
    if (instance.whiteListed)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.whiteListed, dest);
    }
    if (instance.clearReports)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.clearReports, dest);
    }
    if (instance.hidden)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.hidden, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqEditAllianceInfo Read(global::com.torvinex.wolf.admin.ReqEditAllianceInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditAllianceInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.allianceId = source.ReadString();
          break;
        case 2:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditAllianceInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // ReadBoolean decodes the varint written by WriteBoolean. For each of fields 2 to 4, the
          // last occurrence in the stream determines the value.
          instance.whiteListed = source.ReadBoolean();
          break;
        case 3:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditAllianceInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.clearReports = source.ReadBoolean();
          break;
        case 4:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditAllianceInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.hidden = source.ReadBoolean();
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditAllianceInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditAllianceInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqEditPlayerInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqEditPlayerInfo))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqEditPlayerInfo), instance.GetType());
    if (instance.clide != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
    }
    // The five flags follow the same rule as in the alliance writer. Each flag uses its own field
    // number from 2 to 6 and is written only when true.
    if (instance.debug)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.debug, dest);
    }
    if (instance.muted)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.muted, dest);
    }
    if (instance.whiteListed)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.whiteListed, dest);
    }
    if (instance.banned)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.banned, dest);
    }
    if (instance.clearReports)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(instance.clearReports, dest);
    }
    // A logLevel of Log_None is omitted entirely. As a result, the Log_None case in the switch
    // below is never reached from this writer, and a reader sees a missing field 7.
    if (instance.logLevel != global::com.torvinex.wolf.model.LogLevel.Log_None)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      // Log_Debug is written as 1. Any other value besides Log_None raises the writer's enum
      // exception after the field header has already been emitted.
      switch (instance.logLevel)
      {
        case global::com.torvinex.wolf.model.LogLevel.Log_None:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case global::com.torvinex.wolf.model.LogLevel.Log_Debug:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.logLevel);
          break;
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqEditPlayerInfo Read(global::com.torvinex.wolf.admin.ReqEditPlayerInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // logLevel is held outside the loop, like the other decoded enums. It defaults to the enum's
    // default value until a field 7 is decoded.
    global::com.torvinex.wolf.model.LogLevel logLevel = default;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.clide = source.ReadString();
          break;
        case 2:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.debug = source.ReadBoolean();
          break;
        case 3:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.muted = source.ReadBoolean();
          break;
        case 4:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.whiteListed = source.ReadBoolean();
          break;
        case 5:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.banned = source.ReadBoolean();
          break;
        case 6:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.clearReports = source.ReadBoolean();
          break;
        case 7:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Wire 0 maps to Log_None and wire 1 to Log_Debug. Any other number raises the enum
          // exception, so only these two members can be read back.
          int num2 = source.ReadInt32();
          switch (num2)
          {
            case 0:
              logLevel = global::com.torvinex.wolf.model.LogLevel.Log_None;
              break;
            case 1:
              logLevel = global::com.torvinex.wolf.model.LogLevel.Log_Debug;
              break;
            default:
              source.ThrowEnumException(typeof(global::com.torvinex.wolf.model.LogLevel), num2);
              break;
          }
          instance.logLevel = logLevel;
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqEditPlayerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqExpirePromoCodes instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqExpirePromoCodes))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqExpirePromoCodes), instance.GetType());
    if (instance.codes != null)
    {
      // Each code in the list is written as its own field-1 string entry. A null list writes
      // nothing, and an empty list also writes nothing.
      foreach (var item in instance.codes)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(item, dest);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqExpirePromoCodes Read(global::com.torvinex.wolf.admin.ReqExpirePromoCodes instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqExpirePromoCodes(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Repeated codes are collected with the same pattern as ids in the ReqDeleteReports
          // reader. A do-while loop consumes consecutive field-1 headers, and the first
          // non-matching header is left for the outer switch.
          var codes = instance.codes;
          if (codes == null) codes = new global::System.Collections.Generic.List<string>();
          int fieldNumber = source.FieldNumber;
          do
          {
            codes.Add(source.ReadString());
          } while (source.TryReadFieldHeader(fieldNumber));
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqExpirePromoCodes(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqExpirePromoCodes(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  private static void Write(global::com.torvinex.wolf.admin.ReqFindBackups instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (!instance.GetType().Equals(typeof(global::com.torvinex.wolf.admin.ReqFindBackups))) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqFindBackups), instance.GetType());
    // Unlike the other writers in this class, this one also omits clide when it is an empty
    // string. A null clide and an empty clide therefore produce the same bytes.
    if (instance.clide != null && instance.clide != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(instance.clide, dest);
    }
    // Field number 2 is not used by this message. aroundBackupDate is written on every call as an
    // Int64 varint, even when it is 0, so field 3 is always present in the output.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(instance.aroundBackupDate, dest);
    // BackupType.Unknown is skipped, so the Unknown branch in the switch below is never taken from
    // this writer.
    if (instance.backupType != global::com.torvinex.wolf.admin.BackupType.Unknown)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      // Members are mapped to fixed wire numbers 1 to 6 in declaration order. For example,
      // TopAlliances is written as 6 and PlayerExport as 1. Any other value raises the enum
      // exception.
      switch (instance.backupType)
      {
        case global::com.torvinex.wolf.admin.BackupType.Unknown:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case global::com.torvinex.wolf.admin.BackupType.PlayerExport:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        case global::com.torvinex.wolf.admin.BackupType.TopPlayers:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
          break;
        case global::com.torvinex.wolf.admin.BackupType.SamplePlayers:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
          break;
        case global::com.torvinex.wolf.admin.BackupType.PlayerSnapshot:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
          break;
        case global::com.torvinex.wolf.admin.BackupType.AllianceExport:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
          break;
        case global::com.torvinex.wolf.admin.BackupType.TopAlliances:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance.backupType);
          break;
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  private static global::com.torvinex.wolf.admin.ReqFindBackups Read(global::com.torvinex.wolf.admin.ReqFindBackups instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    global::com.torvinex.wolf.admin.BackupType backupType = default;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqFindBackups(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // A field-1 header is read back even when its string is empty. When field 1 is absent,
          // any clide already on the passed-in instance is left unchanged.
          instance.clide = source.ReadString();
          break;
        // No case exists for field 2. A field-2 header therefore goes to the default branch and is
        // stored as extension data.
        case 3:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqFindBackups(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // ReadInt64 mirrors the WriteInt64 call, so a negative value round-trips with the same
          // number.
          instance.aroundBackupDate = source.ReadInt64();
          break;
        case 4:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqFindBackups(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Wire values 0 to 6 are mapped back to the same members the writer used, so wire 6
          // becomes TopAlliances. Any number outside that range raises the enum exception before
          // the assignment below.
          int num2 = source.ReadInt32();
          switch (num2)
          {
            case 0:
              backupType = global::com.torvinex.wolf.admin.BackupType.Unknown;
              break;
            case 1:
              backupType = global::com.torvinex.wolf.admin.BackupType.PlayerExport;
              break;
            case 2:
              backupType = global::com.torvinex.wolf.admin.BackupType.TopPlayers;
              break;
            case 3:
              backupType = global::com.torvinex.wolf.admin.BackupType.SamplePlayers;
              break;
            case 4:
              backupType = global::com.torvinex.wolf.admin.BackupType.PlayerSnapshot;
              break;
            case 5:
              backupType = global::com.torvinex.wolf.admin.BackupType.AllianceExport;
              break;
            case 6:
              backupType = global::com.torvinex.wolf.admin.BackupType.TopAlliances;
              break;
            default:
              source.ThrowEnumException(typeof(global::com.torvinex.wolf.admin.BackupType), num2);
              break;
          }
          instance.backupType = backupType;
          break;
        default:
          if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqFindBackups(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    // A message with no fields still yields a fresh, registered ReqFindBackups.
    if (instance == null) { instance = new global::com.torvinex.wolf.admin.ReqFindBackups(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
}
