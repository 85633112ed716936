/*
 * Converts a set of world-related config objects (world events, game-event actions, mana changes,
 * map context, pause actions, triggers and two enums) to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each message type gets a static Write/Read pair, and
 * nested messages are handled by calling the matching overload inside a length-prefixed sub-item.
 * Read builds its target lazily on the first field and registers it with NoteObject. Field numbers
 * a Read does not recognise are kept as extension data on the object, and the matching Write emits
 * them again at the end, so unknown fields survive a read-then-write round trip. The enum
 * overloads map only the listed integer values; any other value makes ThrowEnumException fire on
 * both sides.
 */
using System.Linq;
using System;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes a WorldEventTO as up to five optional nested messages, fields 5 to 9, each holding
    /// one event property. A property that is null writes nothing, so an object with all five null
    /// produces only its extension data. More than one property can be set at once; nothing here
    /// enforces that only one is present.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldEventTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact WorldEventTO type is accepted. A derived instance is sent to
        // ThrowUnexpectedSubtype instead of being written with this layout, because its extra
        // members would otherwise be silently dropped.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldEventTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldEventTO), instance.GetType());
        // One token variable is reused by every block below. This works because each StartSubItem
        // is closed by its EndSubItem before the next block opens another.
        global::ProtoBuf.SubItemToken token;
        {
            // Field 5 carries WorldGameEvent. The pattern here (header, StartSubItem, nested
            // Write, EndSubItem) is repeated for each property.
            global::com.torvinex.wolf.config.WorldGameEventTO obj = instance.WorldGameEvent;
            if(obj != null)
            {
                // WireType.String marks a length-delimited record. StartSubItem and EndSubItem
                // bracket the nested bytes so that the length prefix covers exactly what the
                // nested Write emits. Reordering or dropping either call would corrupt the length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                PersistenceSerializer.Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Field 6 carries WorldEntityEvent, using the same null check and sub-item bracketing
            // as field 5.
            global::com.torvinex.wolf.config.WorldEntityEventTO obj = instance.WorldEntityEvent;
            if(obj != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                PersistenceSerializer.Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Field 7 carries EvaluateContextEvent.
            global::com.torvinex.wolf.config.EvaluateContextEventTO obj = instance.EvaluateContextEvent;
            if(obj != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                PersistenceSerializer.Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Field 8 carries WorldDeployEvent.
            global::com.torvinex.wolf.config.WorldDeployEventTO obj = instance.WorldDeployEvent;
            if(obj != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                PersistenceSerializer.Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Field 9 carries WorldManaChangeEvent, whose own layout is defined by the
            // WorldManaChangeEventTO overload further down.
            global::com.torvinex.wolf.config.WorldManaChangeEventTO obj = instance.WorldManaChangeEvent;
            if(obj != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                PersistenceSerializer.Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Writes back any fields that Read stored via AppendExtensionData. They are placed after
        // the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the enclosing
    /// sub-item or stream. When instance is null, the object is created on the first field. If no
    /// field appears at all, an empty object is created after the loop, so the result is never
    /// null.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldEventTO Read(global::com.torvinex.wolf.config.WorldEventTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                // Any field number other than 5 to 9 (for example 1 or 10) is not decoded. Instead
                // it is stored on the instance as extension data so that Write can re-emit it. The
                // position of this label in the switch has no effect on matching.
                default:
                    // Creating the object and calling NoteObject right away registers it with the
                    // reader before any nested data is read. Every branch repeats this same lazy
                    // creation.
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 5:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        // _instance captures the target before the nested read. The result is
                        // assigned through it afterwards.
                        global::com.torvinex.wolf.config.WorldEventTO _instance = instance;
                        // The current child value is passed into the nested Read so that data
                        // merges into an existing object rather than replacing it. If field 5
                        // appears twice in one message, the second record fills in the object
                        // built from the first.
                        global::com.torvinex.wolf.config.WorldGameEventTO _val = instance.WorldGameEvent;
                        // StartSubItem reads the length prefix and limits the nested Read to those
                        // bytes. EndSubItem then checks that they were fully consumed and restores
                        // the outer limit.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.WorldGameEventTO value = PersistenceSerializer.Read(_val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Only a non-null result overwrites the property, so an existing child is
                        // not cleared by this step.
                        if(value != null)
                        {
                            _instance.WorldGameEvent = value;
                        }
                    }
                    break;
                case 6:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldEventTO _instance = instance;
                        // Same merge pattern as field 5, applied to WorldEntityEvent.
                        global::com.torvinex.wolf.config.WorldEntityEventTO _val = instance.WorldEntityEvent;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.WorldEntityEventTO value = PersistenceSerializer.Read(_val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(value != null)
                        {
                            _instance.WorldEntityEvent = value;
                        }
                    }
                    break;
                case 7:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldEventTO _instance = instance;
                        // Same merge pattern, applied to EvaluateContextEvent for field 7.
                        global::com.torvinex.wolf.config.EvaluateContextEventTO _val = instance.EvaluateContextEvent;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.EvaluateContextEventTO value = PersistenceSerializer.Read(_val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(value != null)
                        {
                            _instance.EvaluateContextEvent = value;
                        }
                    }
                    break;
                case 8:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldEventTO _instance = instance;
                        // Same merge pattern, applied to WorldDeployEvent for field 8.
                        global::com.torvinex.wolf.config.WorldDeployEventTO _val = instance.WorldDeployEvent;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.WorldDeployEventTO value = PersistenceSerializer.Read(_val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(value != null)
                        {
                            _instance.WorldDeployEvent = value;
                        }
                    }
                    break;
                case 9:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldEventTO _instance = instance;
                        // Same merge pattern, applied to WorldManaChangeEvent for field 9.
                        global::com.torvinex.wolf.config.WorldManaChangeEventTO _val = instance.WorldManaChangeEvent;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.WorldManaChangeEventTO value = PersistenceSerializer.Read(_val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(value != null)
                        {
                            _instance.WorldManaChangeEvent = value;
                        }
                    }
                    break;
            }
        // Reached when the message had no fields, for example a zero-length sub-item. It
        // guarantees the caller gets an object rather than null.
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldEventTO obj = new global::com.torvinex.wolf.config.WorldEventTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Writes a WorldGameEventActionTO as a single enum field 1, followed by extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldGameEventActionTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Rejects derived runtime types in the same way as every other message Write in this
        // class.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldGameEventActionTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldGameEventActionTO), instance.GetType());
        {
            global::com.torvinex.wolf.config.WorldGameEventType val = instance.type;
            // The Init value is treated as the default and not written. On reading, a missing
            // field 1 leaves type at whatever the newly constructed object holds.
            if(val != global::com.torvinex.wolf.config.WorldGameEventType.Init)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Each known member is written as its integer value in varint form. A value
                // outside the three listed members, such as a cast integer with no named member,
                // reaches ThrowEnumException after the field header has been written.
                switch(val)
                {
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                    case global::com.torvinex.wolf.config.WorldGameEventType.Init:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.Init, dest);
                        break;
                    case global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress, dest);
                        break;
                    case global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished, dest);
                        break;
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes field 1 into type and stores every other field number as extension data. The loop,
    /// lazy creation and final null fallback match the other message readers.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldGameEventActionTO Read(global::com.torvinex.wolf.config.WorldGameEventActionTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldGameEventActionTO obj = new global::com.torvinex.wolf.config.WorldGameEventActionTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldGameEventActionTO _instance = instance;
                        // The raw integer is mapped explicitly rather than cast. For example, wire
                        // 2 becomes BattleFinished, while wire 3 or -1 goes to ThrowEnumException.
                        int enumValue = source.ReadInt32();
                        switch(enumValue)
                        {
                            default:
                                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.WorldGameEventType), enumValue);
                                break;
                            case 0:
                                _instance.type = global::com.torvinex.wolf.config.WorldGameEventType.Init;
                                break;
                            case 1:
                                _instance.type = global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress;
                                break;
                            case 2:
                                _instance.type = global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished;
                                break;
                        }
                    }
                    break;
                // Unknown field numbers are stored for re-emission. Field 1 is the only number
                // decoded here.
                default:
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldGameEventActionTO obj = new global::com.torvinex.wolf.config.WorldGameEventActionTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldGameEventActionTO obj = new global::com.torvinex.wolf.config.WorldGameEventActionTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Writes WorldGameEventTO with exactly the same layout as WorldGameEventActionTO: enum field
    /// 1, omitted when Init, then extension data. Bytes written for one type therefore decode as
    /// the other.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldGameEventTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldGameEventTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldGameEventTO), instance.GetType());
        {
            global::com.torvinex.wolf.config.WorldGameEventType val = instance.type;
            // As in the action type, Init is not written, so a round trip relies on the
            // constructed default for a missing field.
            if(val != global::com.torvinex.wolf.config.WorldGameEventType.Init)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                switch(val)
                {
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                    case global::com.torvinex.wolf.config.WorldGameEventType.Init:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.Init, dest);
                        break;
                    case global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress, dest);
                        break;
                    case global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished, dest);
                        break;
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads WorldGameEventTO field 1 through the same explicit integer-to-member mapping. Any
    /// other field is stored as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldGameEventTO Read(global::com.torvinex.wolf.config.WorldGameEventTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldGameEventTO obj = new global::com.torvinex.wolf.config.WorldGameEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldGameEventTO _instance = instance;
                        // The accepted wire values are 0 (Init), 1 (BattleInProgress) and 2
                        // (BattleFinished). Any other value throws.
                        int enumValue = source.ReadInt32();
                        switch(enumValue)
                        {
                            default:
                                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.WorldGameEventType), enumValue);
                                break;
                            case 0:
                                _instance.type = global::com.torvinex.wolf.config.WorldGameEventType.Init;
                                break;
                            case 1:
                                _instance.type = global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress;
                                break;
                            case 2:
                                _instance.type = global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished;
                                break;
                        }
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldGameEventTO obj = new global::com.torvinex.wolf.config.WorldGameEventTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldGameEventTO obj = new global::com.torvinex.wolf.config.WorldGameEventTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare WorldGameEventType under field header 1. Unlike the message writers above, it
    /// emits the header even for Init, so a zero-valued enum is still present on the wire.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldGameEventType instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // An undefined value reaches ThrowEnumException after the header is already written.
        switch(instance)
        {
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
            case global::com.torvinex.wolf.config.WorldGameEventType.Init:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.Init, dest);
                break;
            case global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress, dest);
                break;
            case global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished, dest);
                break;
        }
    }
    /// <summary>
    /// Reads a bare WorldGameEventType by taking one Int32 from the current position, with no field
    /// loop. The incoming instance argument plays no part in the result.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldGameEventType Read(global::com.torvinex.wolf.config.WorldGameEventType instance, global::ProtoBuf.ProtoReader source)
    {
        int enumValue = source.ReadInt32();
        // The mapping is 0 to Init, 1 to BattleInProgress and 2 to BattleFinished. For example,
        // reading 1 returns BattleInProgress.
        switch(enumValue)
        {
            default:
                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.WorldGameEventType), enumValue);
                // Gives this path the return value that C# requires. It is used only if
                // ThrowEnumException returns without throwing.
                return default(global::com.torvinex.wolf.config.WorldGameEventType);
            case 0:
                return global::com.torvinex.wolf.config.WorldGameEventType.Init;
            case 1:
                return global::com.torvinex.wolf.config.WorldGameEventType.BattleInProgress;
            case 2:
                return global::com.torvinex.wolf.config.WorldGameEventType.BattleFinished;
        }
    }
    /// <summary>
    /// Writes a WorldManaChangeEventTO whose only known field is newMana, an IntRangeTO nested as
    /// length-delimited field 1. A null newMana writes nothing for that field.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldManaChangeEventTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldManaChangeEventTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldManaChangeEventTO), instance.GetType());
        {
            global::com.torvinex.wolf.config.IntRangeTO obj = instance.newMana;
            if(obj != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // The nested IntRangeTO bytes are bracketed by StartSubItem and EndSubItem so that
                // the length prefix matches them.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                PersistenceSerializer.Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into newMana and keeps every other field number as extension data. The result
    /// is never null.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldManaChangeEventTO Read(global::com.torvinex.wolf.config.WorldManaChangeEventTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldManaChangeEventTO obj = new global::com.torvinex.wolf.config.WorldManaChangeEventTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldManaChangeEventTO _instance = instance;
                        // The existing newMana is handed to the nested Read so that repeated field
                        // 1 records merge into one IntRangeTO instead of replacing it.
                        global::com.torvinex.wolf.config.IntRangeTO _val = instance.newMana;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.IntRangeTO value = PersistenceSerializer.Read(_val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Only a non-null nested result is assigned, which leaves the previous
                        // range in place otherwise.
                        if(value != null)
                        {
                            _instance.newMana = value;
                        }
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldManaChangeEventTO obj = new global::com.torvinex.wolf.config.WorldManaChangeEventTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldManaChangeEventTO obj = new global::com.torvinex.wolf.config.WorldManaChangeEventTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// WorldMapContextTO has no fields of its own. After the subtype check, only previously
    /// captured extension data is written, so a newly constructed object encodes to zero bytes.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldMapContextTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldMapContextTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldMapContextTO), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field number is routed to extension data because no field is declared. Decoding and
    /// re-encoding therefore preserves whatever fields the source carried.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldMapContextTO Read(global::com.torvinex.wolf.config.WorldMapContextTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                default:
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldMapContextTO obj = new global::com.torvinex.wolf.config.WorldMapContextTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // An empty sub-item ends the loop immediately. The object is then created here so that the
        // result is still non-null.
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldMapContextTO obj = new global::com.torvinex.wolf.config.WorldMapContextTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Writes WorldPauseActionTO as one boolean field 1, followed by extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldPauseActionTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldPauseActionTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldPauseActionTO), instance.GetType());
        {
            var val = instance.pause;
            // Only true is written. False is left off the wire, so reading that back leaves pause
            // at the value set by the constructor.
            if(val == true)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the pause flag from field 1 and stores every other field as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldPauseActionTO Read(global::com.torvinex.wolf.config.WorldPauseActionTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldPauseActionTO obj = new global::com.torvinex.wolf.config.WorldPauseActionTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        // A boolean is assigned directly, with no merge step. If field 1 repeats,
                        // the last value read wins.
                        instance.pause = source.ReadBoolean();
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldPauseActionTO obj = new global::com.torvinex.wolf.config.WorldPauseActionTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldPauseActionTO obj = new global::com.torvinex.wolf.config.WorldPauseActionTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Writes a WorldTriggerTO. Field 1 is name, 5 is events (repeated WorldEventTO), 6 is
    /// requirement and 7 is actions (repeated BaseActionTO). Numbers 2 to 4 are not used here; on
    /// reading, any such field ends up in extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldTriggerTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.config.WorldTriggerTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.WorldTriggerTO), instance.GetType());
        {
            string val = instance.name;
            // Both null and "" are skipped. A trigger with an empty name therefore reads back with
            // whatever name the constructor assigns, and null and empty cannot be told apart after
            // a round trip.
            if(val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // The collection is copied with ToList before writing. A null collection writes
            // nothing, and an empty one also writes nothing, so the two read back the same.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.WorldEventTO> list = instance.events?.ToList();
            if(list != null)
            {
                foreach(var item in list)
                {
                    // Each element gets its own field 5 header and length prefix (the repeated,
                    // unpacked form). For example, three events produce three consecutive field 5
                    // records.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    PersistenceSerializer.Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // requirement follows the same null-or-empty rule as name and is written as field 6.
            string val = instance.requirement;
            if(val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // actions are written as repeated field 7 records. Each item goes to the BaseActionTO
            // overload of Write.
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> list = instance.actions?.ToList();
            if(list != null)
            {
                foreach(var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    PersistenceSerializer.Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads name and requirement as strings, gathers repeated events and actions into arrays, and
    /// keeps unknown fields as extension data. The result is never null.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldTriggerTO Read(global::com.torvinex.wolf.config.WorldTriggerTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldTriggerTO obj = new global::com.torvinex.wolf.config.WorldTriggerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldTriggerTO _instance = instance;
                        // A string read for field 1 replaces name. Repeated field 1 records leave
                        // the last one.
                        string value = source.ReadString();
                        if(value != null)
                        {
                            _instance.name = value;
                        }
                    }
                    break;
                case 5:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldTriggerTO obj = new global::com.torvinex.wolf.config.WorldTriggerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        // The existing events array is copied into the list first, so new records
                        // are appended rather than replacing it. For example, an instance that
                        // already holds 2 events and then reads 3 field 5 records ends with 5.
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.WorldEventTO> fieldValue = instance.events?.ToList() ?? new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.WorldEventTO>();
                        // The current field number is saved so that the loop below keeps reading
                        // only while the following header carries the same number.
                        int field = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only if it matches field.
                        // Consecutive field 5 records are therefore read in one pass, and a
                        // different header is left for the outer while loop.
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read with a null instance, so every entry is a newly
                            // created WorldEventTO and never a merge into an earlier one.
                            global::com.torvinex.wolf.config.WorldEventTO tmp = PersistenceSerializer.Read((global::com.torvinex.wolf.config.WorldEventTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            // The result of Read is added to the list. A record that is an empty
                            // sub-item still adds an empty WorldEventTO.
                            fieldValue.Add(tmp);
                        } while(source.TryReadFieldHeader(field)); if (fieldValue != null) instance.events = fieldValue.ToArray();
                    }
                    break;
                case 6:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldTriggerTO obj = new global::com.torvinex.wolf.config.WorldTriggerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        global::com.torvinex.wolf.config.WorldTriggerTO _instance = instance;
                        // requirement takes the same string handling as name, for field 6.
                        string value = source.ReadString();
                        if(value != null)
                        {
                            _instance.requirement = value;
                        }
                    }
                    break;
                case 7:
                    {
                        if(instance == null)
                        {
                            global::com.torvinex.wolf.config.WorldTriggerTO obj = new global::com.torvinex.wolf.config.WorldTriggerTO();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            instance = obj;
                        }
                        // actions accumulate on top of any existing array in the same way as
                        // events, but for field 7.
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> fieldValue = instance.actions?.ToList() ?? new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each action is decoded through the BaseActionTO overload with a null
                            // instance, so each record creates its own object.
                            global::com.torvinex.wolf.config.BaseActionTO tmp = PersistenceSerializer.Read((global::com.torvinex.wolf.config.BaseActionTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            fieldValue.Add(tmp);
                        } while(source.TryReadFieldHeader(field)); if (fieldValue != null) instance.actions = fieldValue.ToArray();
                    }
                    break;
                // Field numbers other than 1, 5, 6 and 7 are kept as extension data so that Write
                // can append them again.
                default:
                    if(instance == null)
                    {
                        global::com.torvinex.wolf.config.WorldTriggerTO obj = new global::com.torvinex.wolf.config.WorldTriggerTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // A trigger sub-item with no fields still yields a newly created instance.
        if(instance == null)
        {
            global::com.torvinex.wolf.config.WorldTriggerTO obj = new global::com.torvinex.wolf.config.WorldTriggerTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare WorldType under field header 1, including UnknownWorldType. Only the five
    /// listed members have a case, and any other value throws through ThrowEnumException.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.WorldType instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Each case writes the member's own integer value, so the wire numbers depend on how the
        // enum is declared. Read below only accepts 0, 1, 2, 4 and 5.
        switch(instance)
        {
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
            case global::com.torvinex.wolf.config.WorldType.UnknownWorldType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldType.UnknownWorldType, dest);
                break;
            case global::com.torvinex.wolf.config.WorldType.CanvasWorldType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldType.CanvasWorldType, dest);
                break;
            case global::com.torvinex.wolf.config.WorldType.BattleWorldType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldType.BattleWorldType, dest);
                break;
            case global::com.torvinex.wolf.config.WorldType.ReplayWorldType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldType.ReplayWorldType, dest);
                break;
            case global::com.torvinex.wolf.config.WorldType.VisitWorldType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.WorldType.VisitWorldType, dest);
                break;
        }
    }
    /// <summary>
    /// Reads a bare WorldType as one Int32, with no field loop. The instance argument does not
    /// affect the result.
    /// </summary>
    private static global::com.torvinex.wolf.config.WorldType Read(global::com.torvinex.wolf.config.WorldType instance, global::ProtoBuf.ProtoReader source)
    {
        int enumValue = source.ReadInt32();
        // The accepted values are 0, 1, 2, 4 and 5. A wire value of 3, or anything else not
        // listed, goes to ThrowEnumException; for example, reading 4 returns ReplayWorldType.
        switch(enumValue)
        {
            default:
                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.WorldType), enumValue);
                // This return satisfies C#'s rule that every path returns a value. It is reached
                // only if ThrowEnumException does not throw.
                return default(global::com.torvinex.wolf.config.WorldType);
            case 0:
                return global::com.torvinex.wolf.config.WorldType.UnknownWorldType;
            case 1:
                return global::com.torvinex.wolf.config.WorldType.CanvasWorldType;
            case 2:
                return global::com.torvinex.wolf.config.WorldType.BattleWorldType;
            // The value 4 maps to ReplayWorldType. The numbering skips 3, which this reader
            // rejects.
            case 4:
                return global::com.torvinex.wolf.config.WorldType.ReplayWorldType;
            case 5:
                return global::com.torvinex.wolf.config.WorldType.VisitWorldType;
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
