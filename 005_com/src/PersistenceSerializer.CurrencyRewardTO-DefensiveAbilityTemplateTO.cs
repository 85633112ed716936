/*
 * Converts several config objects to and from protobuf wire format with protobuf-net's low-level
 * reader and writer. Each object Write first rejects subclasses, then emits only non-default
 * fields in ascending field-number order, frames nested objects with StartSubItem/EndSubItem
 * tokens, and finally re-emits any unknown fields stored on the object. Each Read loops over field
 * headers until the reader reports zero and creates its target the first time any field arrives.
 * Field numbers it does not recognise are kept as extension data, so a later Write can reproduce
 * them. Repeated fields are gathered into a list across headers of the same number and stored back
 * as arrays, and the overloads call each other for nested types.
 */
using System.Linq;
using PBR = ProtoBuf.ProtoReader;
using PBW = ProtoBuf.ProtoWriter;
using PBM = ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : PBM.TypeModel
{
    /// <summary>
    /// Fills the object passed in or, when it is null, a new one, so a caller can merge wire data
    /// into an existing instance; field 1 holds the nested resource.
    /// </summary>
    private static com.torvinex.wolf.config.CurrencyRewardTO Read(com.torvinex.wolf.config.CurrencyRewardTO obj, PBR source)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current sub-item or stream, which is what
        // ends this loop; any positive number selects a branch below.
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    {
                        // The instance is created lazily and registered with NoteObject right
                        // away, before its nested data is read, so that the reader knows about it
                        // while its members are still being filled.
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.CurrencyRewardTO(), source);
                        // The current resource is handed to the nested Read so it can merge into
                        // it; obj.resource is only replaced when that call returns non-null.
                        com.torvinex.wolf.config.ResourceTO regField = obj.resource, newField;
                        // StartSubItem consumes the length prefix, and the token it returns must
                        // reach EndSubItem, which closes the nested region once the inner Read has
                        // finished reading it.
                        var tok = PBR.StartSubItem(source);
                        newField = Read(regField, source);
                        PBR.EndSubItem(tok, source);
                        if (newField != null) obj.resource = newField;
                    }
                    break;
                default:
                    {
                        // Unknown field numbers are stored on the object rather than dropped, so
                        // AppendExtensionData in the matching Write can put them back on the wire.
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.CurrencyRewardTO(), source);
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        // A message with no fields at all still yields a fresh instance here, so this method never
        // returns null.
        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.CurrencyRewardTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes the schedule as field 1 (id), repeated field 2 (rewards) and repeated field 100
    /// (key-value extensions).
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DailyRewardScheduleTO obj, PBW dest)
    {
        // Only this exact type is accepted; a subclass instance throws here instead of being
        // written with just the base fields.
        if (obj.GetType() != typeof(com.torvinex.wolf.config.DailyRewardScheduleTO)) PBM.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.DailyRewardScheduleTO), obj.GetType());
        string regField = obj.id;
        // Null and empty ids are both left off the wire, so an empty id comes back after a round
        // trip as whatever the constructor sets.
        if (regField != null && regField != "")
        {
            PBW.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField, dest);
        }
        // Each reward gets its own field-2 header and length-prefixed body rather than one packed
        // block; a null or empty array writes nothing. For example, three rewards produce three
        // separate field-2 entries.
        if (obj.rewards != null) { System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> list = obj.rewards?.ToList(); System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> cat = list; foreach (com.torvinex.wolf.config.BaseRewardTO oneItem in cat) { PBW.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); var tok = PBW.StartSubItem(oneItem, dest); Write(oneItem, dest); PBW.EndSubItem(tok, dest); } }
        // Extensions use the same one-entry-per-pair layout under field 100, with each pair
        // written by its own Write overload.
        if (obj.extensions != null) { System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list = obj.extensions?.ToList(); System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> cat = list; foreach (com.torvinex.wolf.config.StringKeyStringValuePair oneItem in cat) { PBW.WriteFieldHeader(100, ProtoBuf.WireType.String, dest); var tok = PBW.StartSubItem(oneItem, dest); Write(oneItem, dest); PBW.EndSubItem(tok, dest); } }
        // Fields kept from an earlier Read that this type does not know are appended after all
        // known fields.
        PBW.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a schedule, merging into obj when one is given; repeated fields append to arrays
    /// already present rather than replacing them.
    /// </summary>
    private static com.torvinex.wolf.config.DailyRewardScheduleTO Read(com.torvinex.wolf.config.DailyRewardScheduleTO obj, PBR source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DailyRewardScheduleTO(), source);
                        string regField = obj.id, newField;
                        // A null read leaves id untouched, and reassignment is skipped when the
                        // reader hands back the very same string instance.
                        if ((newField = source.ReadString()) != null && !ReferenceEquals(newField, regField)) obj.id = newField;
                    }
                    break;
                case 2:
                    {
                        // The existing rewards are copied into a list and each new entry is
                        // appended to it. After one item, TryReadFieldHeader(2) consumes the next
                        // header only when it is also field 2, so the run stops at the first
                        // different field and leaves that header for the outer loop. For example,
                        // headers 2,2,100,2 add two rewards, then the extension, then one more
                        // reward on a second pass through this case, for three in all. Each entry
                        // is read with a null target, so it becomes a new object.
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DailyRewardScheduleTO(), source); System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> field2 = obj.rewards?.ToList(); if (field2 == null) field2 = new System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO>(); int categoryCount = source.FieldNumber; do { var tok = PBR.StartSubItem(source); field2.Add(Read((com.torvinex.wolf.config.BaseRewardTO)null, source)); PBR.EndSubItem(tok, source); } while (source.TryReadFieldHeader(categoryCount)); if (field2 != null) obj.rewards = field2.ToArray();
                    }
                    break;
                case 100:
                    {
                        // Same list-and-run logic for field 100, appending key-value pairs to any
                        // extensions already on the object.
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DailyRewardScheduleTO(), source); System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> field2 = obj.extensions?.ToList(); if (field2 == null) field2 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>(); int categoryCount = source.FieldNumber; do { var tok = PBR.StartSubItem(source); field2.Add(Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source)); PBR.EndSubItem(tok, source); } while (source.TryReadFieldHeader(categoryCount)); if (field2 != null) obj.extensions = field2.ToArray();
                    }
                    break;
                default:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DailyRewardScheduleTO(), source);
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DailyRewardScheduleTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes min and max as fixed32 floats (fields 1 and 2), the type string (field 3) and the
    /// percentage flag (field 4).
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DamageInfoTO obj, PBW dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.DamageInfoTO)) PBM.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.DamageInfoTO), obj.GetType());
        float regField = obj.min;
        // Zero is treated as unset and skipped; because -0F == 0F in C#, negative zero is also
        // skipped, while NaN compares unequal and is written.
        if (regField != 0F)
        {
            PBW.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
            PBW.WriteSingle(regField, dest);
        }
        float regField2 = obj.max;
        if (regField2 != 0F)
        {
            PBW.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            PBW.WriteSingle(regField2, dest);
        }
        string regField3 = obj.type;
        if (regField3 != null && regField3 != "")
        {
            PBW.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField3, dest);
        }
        bool regField4 = obj.percentage;
        // Only true is written; false is the wire default and leaves no bytes.
        if (regField4)
        {
            PBW.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            PBW.WriteBoolean(regField4, dest);
        }
        PBW.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Scalar fields simply overwrite, so if a field number appears twice in the input the last
    /// value wins.
    /// </summary>
    private static com.torvinex.wolf.config.DamageInfoTO Read(com.torvinex.wolf.config.DamageInfoTO obj, PBR source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageInfoTO(), source);
                        // The value is read as a four-byte fixed32 float, matching the Fixed32
                        // header used by the Write overload.
                        obj.min = (float)source.ReadSingle();
                    }
                    break;
                case 2:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageInfoTO(), source);
                        obj.max = (float)source.ReadSingle();
                    }
                    break;
                case 3:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageInfoTO(), source);
                        string regField3 = obj.type, newField3;
                        if ((newField3 = source.ReadString()) != null && !ReferenceEquals(newField3, regField3)) obj.type = newField3;
                    }
                    break;
                case 4:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageInfoTO(), source);
                        obj.percentage = (bool)source.ReadBoolean();
                    }
                    break;
                default:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageInfoTO(), source);
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageInfoTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes the enum on its own as field 1 varint, mapping each member explicitly to wire values
    /// 0, 1 and 2; any other value, such as a cast from an out-of-range integer, throws.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DamageModifierDirection obj, PBW dest)
    {
        PBW.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (obj == com.torvinex.wolf.config.DamageModifierDirection.DamageOnly) PBW.WriteInt32((int)0, dest);
        else if (obj == com.torvinex.wolf.config.DamageModifierDirection.HealOnly) PBW.WriteInt32((int)1, dest);
        else if (obj == com.torvinex.wolf.config.DamageModifierDirection.DamageOrHeal) PBW.WriteInt32((int)2, dest);
        else PBW.ThrowEnumException(dest, obj);
    }
    /// <summary>
    /// The obj argument is ignored; the value comes only from the next int32 on the wire.
    /// </summary>
    private static com.torvinex.wolf.config.DamageModifierDirection Read(com.torvinex.wolf.config.DamageModifierDirection obj, PBR source)
    {
        com.torvinex.wolf.config.DamageModifierDirection result;
        int enumValue = source.ReadInt32();
        switch (enumValue)
        {
            case 0: result = com.torvinex.wolf.config.DamageModifierDirection.DamageOnly; break;
            case 1: result = com.torvinex.wolf.config.DamageModifierDirection.HealOnly; break;
            case 2: result = com.torvinex.wolf.config.DamageModifierDirection.DamageOrHeal; break;
            default:
                // Wire numbers outside 0 to 2 throw; the assignment after the call only keeps
                // result definitely assigned.
                source.ThrowEnumException(typeof(com.torvinex.wolf.config.DamageModifierDirection), enumValue); result = default(com.torvinex.wolf.config.DamageModifierDirection); break;
        }
        return result;
    }
    /// <summary>
    /// Writes the modifier: flag (1), value (2), damage types (3), target types (4), direction (5)
    /// and trigger abilities (10).
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DamageModifierEffectTO obj, PBW dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.DamageModifierEffectTO)) PBM.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.DamageModifierEffectTO), obj.GetType());
        bool regField = obj.additive;
        if (regField)
        {
            PBW.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            PBW.WriteBoolean(regField, dest);
        }
        float regField2 = obj.value;
        if (regField2 != 0F)
        {
            PBW.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            PBW.WriteSingle(regField2, dest);
        }
        // Each string in the list becomes its own field-3 entry; unlike the single string fields,
        // empty strings inside the list are still written.
        if (obj.damageTypes != null) { System.Collections.Generic.List<string> list = obj.damageTypes?.ToList(); System.Collections.Generic.List<string> cat = list; foreach (string oneItem in cat) { PBW.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); PBW.WriteString(oneItem, dest); } }
        if (obj.targetTypes != null) { System.Collections.Generic.List<string> list = obj.targetTypes?.ToList(); System.Collections.Generic.List<string> cat = list; foreach (string oneItem in cat) { PBW.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); PBW.WriteString(oneItem, dest); } }
        com.torvinex.wolf.config.DamageModifierDirection regField3 = obj.direction;
        // The direction is skipped when it equals the enum's zero value; on read, an absent field
        // 5 then leaves direction as it was.
        if (regField3 != default(com.torvinex.wolf.config.DamageModifierDirection))
        {
            PBW.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            // The same explicit member-to-number mapping as the standalone enum Write, nested here
            // as field 5.
            if (regField3 == com.torvinex.wolf.config.DamageModifierDirection.DamageOnly) PBW.WriteInt32((int)0, dest);
            else if (regField3 == com.torvinex.wolf.config.DamageModifierDirection.HealOnly) PBW.WriteInt32((int)1, dest);
            else if (regField3 == com.torvinex.wolf.config.DamageModifierDirection.DamageOrHeal) PBW.WriteInt32((int)2, dest);
            else PBW.ThrowEnumException(dest, regField3);
        }

        // Trigger abilities use field 10; numbers 6 to 9 fall into the default branch on read and
        // end up as extension data.
        if (obj.triggerAbilities != null) { System.Collections.Generic.List<string> list = obj.triggerAbilities?.ToList(); System.Collections.Generic.List<string> cat = list; foreach (string oneItem in cat) { PBW.WriteFieldHeader(10, ProtoBuf.WireType.String, dest); PBW.WriteString(oneItem, dest); } }
        PBW.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a modifier, merging into obj when given; the three string arrays are extended, not
    /// replaced.
    /// </summary>
    private static com.torvinex.wolf.config.DamageModifierEffectTO Read(com.torvinex.wolf.config.DamageModifierEffectTO obj, PBR source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source);
                        obj.additive = (bool)source.ReadBoolean();
                    }
                    break;
                case 2:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source);
                        obj.value = (float)source.ReadSingle();
                    }
                    break;
                case 3:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source);
                        // Existing damage types are copied into a list, and consecutive field-3
                        // strings are appended until a different header appears, after which the
                        // combined list is stored back as an array.
                        System.Collections.Generic.List<string> field4 = obj.damageTypes?.ToList(); if (field4 == null) field4 = new System.Collections.Generic.List<string>(); int categoryCount = source.FieldNumber;
                        do { field4.Add((string)source.ReadString()); } while (source.TryReadFieldHeader(categoryCount)); if (field4 != null) obj.damageTypes = field4.ToArray();
                    }
                    break;
                case 4:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source); System.Collections.Generic.List<string> field4 = obj.targetTypes?.ToList(); if (field4 == null) field4 = new System.Collections.Generic.List<string>(); int categoryCount = source.FieldNumber;
                        do { field4.Add((string)source.ReadString()); } while (source.TryReadFieldHeader(categoryCount)); if (field4 != null) obj.targetTypes = field4.ToArray();
                    }
                    break;
                case 5:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source);
                        // The direction is decoded inline with the same 0, 1, 2 mapping; an
                        // unknown number throws and direction keeps its prior value.
                        int enumValue = source.ReadInt32();
                        switch (enumValue)
                        {
                            case 0: obj.direction = com.torvinex.wolf.config.DamageModifierDirection.DamageOnly; break;
                            case 1: obj.direction = com.torvinex.wolf.config.DamageModifierDirection.HealOnly; break;
                            case 2: obj.direction = com.torvinex.wolf.config.DamageModifierDirection.DamageOrHeal; break;
                            default:
                                source.ThrowEnumException(typeof(com.torvinex.wolf.config.DamageModifierDirection), enumValue); break;
                        }
                    }
                    break;
                case 10:
                    {
                        // Same run-reading for field 10, appending to any trigger abilities
                        // already present.
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source); System.Collections.Generic.List<string> field4 = obj.triggerAbilities?.ToList(); if (field4 == null) field4 = new System.Collections.Generic.List<string>(); int categoryCount = source.FieldNumber;
                        do { field4.Add((string)source.ReadString()); } while (source.TryReadFieldHeader(categoryCount)); if (field4 != null) obj.triggerAbilities = field4.ToArray();
                    }
                    break;
                default:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source);
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DamageModifierEffectTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes both times as unsigned varints; a value of zero is treated as unset and not written.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DateTimeRequirementTO obj, PBW dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.DateTimeRequirementTO)) PBM.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.DateTimeRequirementTO), obj.GetType());
        ulong regField = obj.startTime;
        if (regField != 0)
            { PBW.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); PBW.WriteUInt64(regField, dest); }
        ulong regField2 = obj.endTime;
        if (regField2 != 0)
            { PBW.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); PBW.WriteUInt64(regField2, dest); }
        PBW.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the two unsigned values; a missing field leaves the existing value, or the
    /// constructor's on a new instance.
    /// </summary>
    private static com.torvinex.wolf.config.DateTimeRequirementTO Read(com.torvinex.wolf.config.DateTimeRequirementTO obj, PBR source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DateTimeRequirementTO(), source);
                        obj.startTime = (ulong)source.ReadUInt64();
                    }
                    break;
                case 2:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DateTimeRequirementTO(), source);
                        obj.endTime = (ulong)source.ReadUInt64();
                    }
                    break;
                default:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DateTimeRequirementTO(), source);
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DateTimeRequirementTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes four optional strings as fields 1 to 4, each skipped when null or empty.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DefaultNotificationTO obj, PBW dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.DefaultNotificationTO)) PBM.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.DefaultNotificationTO), obj.GetType());
        string regField = obj.prefab;
        if (regField != null && regField != "")
        {
            PBW.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField, dest);
        }
        string regField2 = obj.url;
        if (regField2 != null && regField2 != "")
        {
            PBW.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField2, dest);
        }
        string regField3 = obj.title;
        if (regField3 != null && regField3 != "")
        {
            PBW.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField3, dest);
        }
        string regField4 = obj.subtitle;
        if (regField4 != null && regField4 != "")
        {
            PBW.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField4, dest);
        }
        PBW.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the four strings; a null read or the same string instance leaves the member unchanged.
    /// </summary>
    private static com.torvinex.wolf.config.DefaultNotificationTO Read(com.torvinex.wolf.config.DefaultNotificationTO obj, PBR source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DefaultNotificationTO(), source);
                        string regField = obj.prefab, newField;
                        if ((newField = source.ReadString()) != null && !ReferenceEquals(newField, regField)) obj.prefab = newField;
                    }
                    break;
                case 2:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DefaultNotificationTO(), source);
                        string regField2 = obj.url, newField2;
                        if ((newField2 = source.ReadString()) != null && !ReferenceEquals(newField2, regField2)) obj.url = newField2;
                    }
                    break;
                case 3:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DefaultNotificationTO(), source);
                        string regField3 = obj.title, newField3;
                        if ((newField3 = source.ReadString()) != null && !ReferenceEquals(newField3, regField3)) obj.title = newField3;
                    }
                    break;
                case 4:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DefaultNotificationTO(), source);
                        string regField4 = obj.subtitle, newField4;
                        if ((newField4 = source.ReadString()) != null && !ReferenceEquals(newField4, regField4)) obj.subtitle = newField4;
                    }
                    break;
                default:
                    {
                        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DefaultNotificationTO(), source);
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        if (obj == null) PBR.NoteObject(obj = new com.torvinex.wolf.config.DefaultNotificationTO(), source);
        return obj;
    }
    /// <summary>
    /// Writes seven optional strings (fields 1 to 7), repeated damage info (8), repeated durations
    /// (9) and extensions (100).
    /// </summary>
    private static void Write(com.torvinex.wolf.config.DefensiveAbilityTemplateTO obj, PBW dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.DefensiveAbilityTemplateTO)) PBM.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.DefensiveAbilityTemplateTO), obj.GetType());
        string regField = obj.id;
        if (regField != null && regField != "")
        {
            PBW.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField, dest);
        }
        string regField2 = obj.ability;
        if (regField2 != null && regField2 != "")
        {
            PBW.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField2, dest);
        }
        string regField3 = obj.colour;
        if (regField3 != null && regField3 != "")
        {
            PBW.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField3, dest);
        }
        string regField4 = obj.title;
        if (regField4 != null && regField4 != "")
        {
            PBW.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField4, dest);
        }
        string regField5 = obj.desc;
        if (regField5 != null && regField5 != "")
        {
            PBW.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField5, dest);
        }
        string regField6 = obj.uiImage;
        if (regField6 != null && regField6 != "")
        {
            PBW.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField6, dest);
        }
        string regField7 = obj.detailText;
        if (regField7 != null && regField7 != "")
        {
            PBW.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            PBW.WriteString(regField7, dest);
        }
        // Each damage entry is framed as its own length-prefixed sub-item and written by the
        // DamageInfoTO Write above, so its zero-value skipping applies inside.
        if (obj.displayDamages != null) { System.Collections.Generic.List<com.torvinex.wolf.config.DamageInfoTO> list = obj.displayDamages?.ToList(); System.Collections.Generic.List<com.torvinex.wolf.config.DamageInfoTO> cat = list; foreach (com.torvinex.wolf.config.DamageInfoTO oneItem in cat) { PBW.WriteFieldHeader(8, ProtoBuf.WireType.String, dest); var tok = PBW.StartSubItem(oneItem, dest); Write(oneItem, dest); PBW.EndSubItem(tok, dest); } }
        // Durations are written unpacked, each with its own fixed32 header, and zero elements are
        // not skipped. For example, [0, 1.5] produces two field-9 entries.
        if (obj.displayDurations != null) { System.Collections.Generic.List<float> list = obj.displayDurations?.ToList(); System.Collections.Generic.List<float> cat = list; foreach (float oneItem in cat) { PBW.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest); PBW.WriteSingle(oneItem, dest); } }
        if (obj.extensions != null) { System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list = obj.extensions?.ToList(); System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> cat = list; foreach (com.torvinex.wolf.config.StringKeyStringValuePair oneItem in cat) { PBW.WriteFieldHeader(100, ProtoBuf.WireType.String, dest); var tok = PBW.StartSubItem(oneItem, dest); Write(oneItem, dest); PBW.EndSubItem(tok, dest); } }
        // Stored unknown fields follow the extensions, keeping their content for the next reader.
        PBW.AppendExtensionData(obj, dest);
    }
}
