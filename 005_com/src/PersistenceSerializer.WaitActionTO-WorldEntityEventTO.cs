using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// The writer emits known fields in tag order, then re-emits any unknown fields captured on
    /// read. A value that equals its default is omitted completely.
    /// </summary>
    private static void Write(WaitActionTO value, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would carry members this writer cannot
        // encode, so it throws instead of silently dropping them.
        if (value.GetType() != typeof(WaitActionTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WaitActionTO), value.GetType());
        {
            float tmp = value.seconds;
            // The check skips both 0f and -0f, since they compare equal, and a missing field
            // leaves the instance's current value. NaN never equals 0, so NaN is always written.
            if (tmp != default(float))
            {
                // Field numbers are the wire contract and must never be reused. Field 2 has no
                // case in Read, so a stream holding it keeps it as extension data.
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(tmp, writer);
            }
        }
        {
            bool tmp = value.worldBound;
            // Only false is written here, because true is treated as this field's default. A
            // missing field 3 is never assigned on read, so a stored true comes back only if a new
            // WaitActionTO already holds true.
            if (tmp != true)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(tmp, writer);
            }
        }
        // Fields captured by the default branch of Read are written back here, so data from a
        // newer schema survives a read-write round trip.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WaitActionTO Read(WaitActionTO value, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created lazily on the first field and registered with the
                    // reader at once, before any of its fields are filled.
                    if (value == null) { value = new WaitActionTO(); ProtoReader.NoteObject(value, reader); }
                    value.seconds = reader.ReadSingle();
                    break;
                case 3:
                    if (value == null) { value = new WaitActionTO(); ProtoReader.NoteObject(value, reader); }
                    value.worldBound = reader.ReadBoolean();
                    break;
                default:
                    if (value == null) { value = new WaitActionTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // Even an empty message yields a fresh instance, so Read never returns null.
        if (value == null) { value = new WaitActionTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WarMapContextTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WarMapContextTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WarMapContextTO), value.GetType());
        // This type has no known fields, so its whole content round-trips through extension data.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WarMapContextTO Read(WarMapContextTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Every field header lands here and is kept unchanged.
                default:
                    if (value == null) { value = new WarMapContextTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WarMapContextTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WorldAbilityActionTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WorldAbilityActionTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WorldAbilityActionTO), value.GetType());
        {
            AbilityTargets tmp = value.caster;
            // The skip compares against the enum's zero value, while the number sent comes from
            // the name switch below. If own is not the zero member, own is still written as 0 and
            // a default value is left out.
            if (tmp != default(AbilityTargets))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Wire numbers are tied to member names, not to the enum's numeric values.
                // Reordering or renumbering AbilityTargets leaves the format unchanged, but a
                // value outside these three names throws instead of being written.
                switch (tmp)
                {
                    case AbilityTargets.Enemy: ProtoWriter.WriteInt32((int)0, writer); break;
#if SERIALIZER_011_SHAPES // AbilityTargets.Enemy repeats label value 0 after the enum remap; the first case is kept
                    case AbilityTargets.Enemy: ProtoWriter.WriteInt32((int)1, writer); break;
#endif
                    case AbilityTargets.Self: ProtoWriter.WriteInt32((int)2, writer); break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, tmp);
                        break;
                }
            }
        }
        {
            float tmp = value.x;
            if (tmp != default(float))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(tmp, writer);
            }
        }
        {
            float tmp = value.y;
            if (tmp != default(float))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(tmp, writer);
            }
        }
        if (value.abilities != null)
        {
            // Each string gets its own header with tag 5, so an empty list writes nothing. After
            // reading, an empty list cannot be told apart from a null one.
            List<string> scratch = value.abilities?.ToList();
            foreach (string tmp in scratch)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WorldAbilityActionTO Read(WorldAbilityActionTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) { value = new WorldAbilityActionTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        int raw = reader.ReadInt32();
                        // This is the reverse of the writer's name-to-number table and must stay
                        // in step with it. Any number other than 0 to 2 throws rather than
                        // producing an undefined enum value.
                        switch (raw)
                        {
                            case 0: value.caster = AbilityTargets.Enemy; break;
                            case 1: value.caster = AbilityTargets.Enemy; break;
                            case 2: value.caster = AbilityTargets.Self; break;
                            default:
                                reader.ThrowEnumException(typeof(AbilityTargets), raw);
                                break;
                        }
                    }
                    break;
                case 2:
                    if (value == null) { value = new WorldAbilityActionTO(); ProtoReader.NoteObject(value, reader); }
                    value.x = reader.ReadSingle();
                    break;
                case 3:
                    if (value == null) { value = new WorldAbilityActionTO(); ProtoReader.NoteObject(value, reader); }
                    value.y = reader.ReadSingle();
                    break;
                case 5:
                    if (value == null) { value = new WorldAbilityActionTO(); ProtoReader.NoteObject(value, reader); }
                    List<string> list = value.abilities?.ToList();
                    if (list == null) list = new List<string>();
                    // The first item's header was already consumed by the switch.
                    // TryReadFieldHeader consumes only further headers with tag 5, so a different
                    // tag is left for the outer loop.
                    do
                    {
                        list.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(5));
                    if (list != null) value.abilities = list.ToArray();
                    break;
                default:
                    if (value == null) { value = new WorldAbilityActionTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WorldAbilityActionTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WorldAbsoluteDragPointTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WorldAbsoluteDragPointTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WorldAbsoluteDragPointTO), value.GetType());
        {
            PositionTO tmp = value.position;
            if(tmp != null)
            {
                // A nested message uses the length-delimited wire type. StartSubItem and
                // EndSubItem must pair up around the inner Write so the length prefix is filled
                // in.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
                Write(tmp, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WorldAbsoluteDragPointTO Read(WorldAbsoluteDragPointTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) { value = new WorldAbsoluteDragPointTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        WorldAbsoluteDragPointTO obj = value;
                        PositionTO oldVal = obj.position;
                        // The existing position is passed in, so the nested fields merge into it
                        // instead of replacing it. The sub-item bounds stop the inner loop at the
                        // end of this field.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PositionTO newVal = Read(oldVal, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // A null result leaves the current position in place.
                        if (newVal != null) obj.position = newVal;
                    }
                     break;
                default:
                    if (value == null) { value = new WorldAbsoluteDragPointTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WorldAbsoluteDragPointTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WorldBattleParamsActionTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WorldBattleParamsActionTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WorldBattleParamsActionTO), value.GetType());
        {
            BooleanOrDontCare tmp = value.loseIfNoTroopsLeft;
            // A dont_care value is skipped, so a missing field means dont_care only if the
            // instance already holds dont_care. The same rule applies to fields 2 and 3 below.
            if (tmp != BooleanOrDontCare.DontCare)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Each branch writes the same numbers 0, 1 and 2 as the reader expects. The
                // dont_care branch is unreachable here because that value is filtered out above.
                switch (tmp)
                {
                    case BooleanOrDontCare.False: ProtoWriter.WriteInt32((int)0, writer); break;
                    case BooleanOrDontCare.True: ProtoWriter.WriteInt32((int)1, writer); break;
                    case BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32((int)2, writer); break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, tmp);
                        break;
                }
            }
        }
        {
            BooleanOrDontCare tmp = value.showResultScreen;
            if (tmp != BooleanOrDontCare.DontCare)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                switch (tmp)
                {
                    case BooleanOrDontCare.False: ProtoWriter.WriteInt32((int)0, writer); break;
                    case BooleanOrDontCare.True: ProtoWriter.WriteInt32((int)1, writer); break;
                    case BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32((int)2, writer); break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, tmp);
                        break;
                }
            }
        }
        {
            BooleanOrDontCare tmp = value.winFromCastleDestroy;
            if (tmp != BooleanOrDontCare.DontCare)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                switch (tmp)
                {
                    case BooleanOrDontCare.False: ProtoWriter.WriteInt32((int)0, writer); break;
                    case BooleanOrDontCare.True: ProtoWriter.WriteInt32((int)1, writer); break;
                    case BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32((int)2, writer); break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, tmp);
                        break;
                }
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WorldBattleParamsActionTO Read(WorldBattleParamsActionTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) { value = new WorldBattleParamsActionTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0: value.loseIfNoTroopsLeft = BooleanOrDontCare.False; break;
                            case 1: value.loseIfNoTroopsLeft = BooleanOrDontCare.True; break;
                            case 2: value.loseIfNoTroopsLeft = BooleanOrDontCare.DontCare; break;
                            default:
                                reader.ThrowEnumException(typeof(BooleanOrDontCare), raw);
                                break;
                        }
                    }
                    break;
                case 2:
                    if (value == null) { value = new WorldBattleParamsActionTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0: value.showResultScreen = BooleanOrDontCare.False; break;
                            case 1: value.showResultScreen = BooleanOrDontCare.True; break;
                            case 2: value.showResultScreen = BooleanOrDontCare.DontCare; break;
                            default:
                                reader.ThrowEnumException(typeof(BooleanOrDontCare), raw);
                                break;
                        }
                    }
                    break;
                case 3:
                    if (value == null) { value = new WorldBattleParamsActionTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0: value.winFromCastleDestroy = BooleanOrDontCare.False; break;
                            case 1: value.winFromCastleDestroy = BooleanOrDontCare.True; break;
                            case 2: value.winFromCastleDestroy = BooleanOrDontCare.DontCare; break;
                            default:
                                reader.ThrowEnumException(typeof(BooleanOrDontCare), raw);
                                break;
                        }
                    }
                    break;
                default:
                    if (value == null) { value = new WorldBattleParamsActionTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WorldBattleParamsActionTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WorldBuildingDragPointTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WorldBuildingDragPointTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WorldBuildingDragPointTO), value.GetType());
        {
            BuildingSelectorTO tmp = value.selector;
            if(tmp != null)
            {
                // This follows the same length-delimited nesting as in WorldAbsoluteDragPointTO,
                // with the selector as the nested message.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
                Write(tmp, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WorldBuildingDragPointTO Read(WorldBuildingDragPointTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) { value = new WorldBuildingDragPointTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        WorldBuildingDragPointTO obj = value;
                        BuildingSelectorTO oldVal = obj.selector;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The existing selector is merged into, not replaced.
                        BuildingSelectorTO newVal = Read(oldVal, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (newVal != null) obj.selector = newVal;
                    }
                     break;
                default:
                    if (value == null) { value = new WorldBuildingDragPointTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WorldBuildingDragPointTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WorldDeployEventTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WorldDeployEventTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WorldDeployEventTO), value.GetType());
        {
            BooleanOrDontCare tmp = value.isSpell;
            // Here the skipped value is no, not dont_care as in WorldBattleParamsActionTO. Each
            // field has its own default, so a missing field 1 leaves isSpell at whatever the
            // instance already holds.
            if (tmp != BooleanOrDontCare.False)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                switch (tmp)
                {
                    case BooleanOrDontCare.False: ProtoWriter.WriteInt32((int)0, writer); break;
                    case BooleanOrDontCare.True: ProtoWriter.WriteInt32((int)1, writer); break;
                    case BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32((int)2, writer); break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, tmp);
                        break;
                }
            }
        }
        {
            string tmp = value.deployId;
            // Null and "" are both skipped, so after a round trip they cannot be told apart. The
            // reader leaves deployId at the instance's initial value.
            if (tmp != null && tmp != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        {
            bool tmp = value.worldBound;
            // Unlike WaitActionTO.worldBound, this field's default is false, so only true is
            // written.
            if (tmp != default(bool))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(tmp, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WorldDeployEventTO Read(WorldDeployEventTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) { value = new WorldDeployEventTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0: value.isSpell = BooleanOrDontCare.False; break;
                            case 1: value.isSpell = BooleanOrDontCare.True; break;
                            case 2: value.isSpell = BooleanOrDontCare.DontCare; break;
                            default:
                                reader.ThrowEnumException(typeof(BooleanOrDontCare), raw);
                                break;
                        }
                    }
                    break;
                case 2:
                    if (value == null) { value = new WorldDeployEventTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        WorldDeployEventTO obj = value;
                        string newVal = reader.ReadString();
                        // The field is assigned only when the reader returns a string.
                        if (newVal != null) obj.deployId = newVal;
                    }
                    break;
                case 3:
                    if (value == null) { value = new WorldDeployEventTO(); ProtoReader.NoteObject(value, reader); }
                    value.worldBound = reader.ReadBoolean();
                    break;
                default:
                    if (value == null) { value = new WorldDeployEventTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WorldDeployEventTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
    private static void Write(WorldEntityEventTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(WorldEntityEventTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(WorldEntityEventTO), value.GetType());
        {
            EntityEventType tmp = value.type;
            // The value clicked is treated as the default and omitted, so only mapped is written
            // as 1.
            if (tmp != EntityEventType.Killed)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                switch (tmp)
                {
                    case EntityEventType.Killed: ProtoWriter.WriteInt32((int)0, writer); break;
                    case EntityEventType.Selected: ProtoWriter.WriteInt32((int)1, writer); break;
                    // Values other than clicked and mapped cannot be encoded and throw.
                    default:
                        ProtoWriter.ThrowEnumException(writer, tmp);
                        break;
                }
            }
        }
        {
            EntitySelectorTO tmp = value.selector;
            if(tmp != null)
            {
                // The entity selector is nested as a length-delimited sub-message under tag 2.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
                Write(tmp, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    private static WorldEntityEventTO Read(WorldEntityEventTO value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) { value = new WorldEntityEventTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0: value.type = EntityEventType.Killed; break;
                            case 1: value.type = EntityEventType.Selected; break;
                            // Only 0 and 1 are defined. Any other number throws instead of being
                            // kept as extension data.
                            default:
                                reader.ThrowEnumException(typeof(EntityEventType), raw);
                                break;
                        }
                    }
                    break;
                case 2:
                    if (value == null) { value = new WorldEntityEventTO(); ProtoReader.NoteObject(value, reader); }
                    {
                        WorldEntityEventTO obj = value;
                        EntitySelectorTO oldVal = obj.selector;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Repeated tag-2 fields merge into the same selector, because each read
                        // starts from the current value.
                        EntitySelectorTO newVal = Read(oldVal, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (newVal != null) obj.selector = newVal;
                    }
                     break;
                default:
                    if (value == null) { value = new WorldEntityEventTO(); ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) { value = new WorldEntityEventTO(); ProtoReader.NoteObject(value, reader); }
        return value;
    }
}
