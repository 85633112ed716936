/*
 * Serializes a family of config transfer objects with protobuf-net through paired static
 * Write/Read overloads on the partial PersistenceSerializer TypeModel. Each Write rejects
 * subclasses, writes known fields under fixed numbers, mostly skipping default values, and then
 * appends any unknown fields kept from an earlier read. Each Read loops over field headers and
 * creates its target lazily, registering it with the reader. It merges known fields into that
 * target and stores unrecognised ones as extension data. Nested messages are wrapped in
 * StartSubItem/EndSubItem and dispatched to the matching overload by static type, so
 * TickingEffectTO and TimedAbilityEffectTO reach other overloads, including ones shown here.
 */
using System.Linq;
#pragma warning disable 169
#pragma warning disable 627
#pragma warning disable 1591
using System;
using Privilia.WolfGame;
using com.torvinex.wolf.config;
using globalgameconfiguration;
using playerstate;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel

{
    /// <summary>
    /// Fills a StoreDirectionActionTO: field 1 sets building, field 2 sets requirement, and any
    /// other field number is kept as extension data. When a is non-null the values are merged into
    /// it; otherwise an instance is created on the first field, or at the end if there were none.
    /// </summary>
    private static com.torvinex.wolf.config.StoreDirectionActionTO Read(com.torvinex.wolf.config.StoreDirectionActionTO a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
        // the loop; a positive result is the field number that selects the branch.
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                if(num != 2)
                {
                    // Unknown fields are stored on the object by AppendExtensionData rather than
                    // skipped, so a later Write can emit them again through
                    // ProtoWriter.AppendExtensionData.
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StoreDirectionActionTO()), b);
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    // The instance is created and handed to NoteObject before its value is read,
                    // so the reader's object tracking refers to the same object the fields are
                    // written into.
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StoreDirectionActionTO()), b);
                    com.torvinex.wolf.config.StoreDirectionActionTO directionActionTo = a;
                    string str = b.ReadString();
                    // A null result leaves the current requirement unchanged, so merging into an
                    // existing instance keeps its earlier value.
                    if(str != null)
                        directionActionTo.requirement = str;
                }
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StoreDirectionActionTO()), b);
                com.torvinex.wolf.config.StoreDirectionActionTO directionActionTo = a;
                string str1 = b.ReadString();
                if(str1 != null)
                    directionActionTo.building = str1;
            }
        }
        // A message with no fields still produces a new, registered instance, so this method
        // returns a non-null object in every path.
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StoreDirectionActionTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a StringKeyStringValuePair: key (field 1) is written whenever it is non-null, even
    /// when empty, while value (field 2) is skipped for both null and the empty string. For
    /// example, key "" with value "" encodes as header 0x0A and length 0, with no field 2.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.StringKeyStringValuePair a, ProtoWriter b)
    {
        // The check uses exact type equality, so an instance of any subclass is rejected through
        // ThrowUnexpectedSubtype instead of being written as the base type.
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.StringKeyStringValuePair)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.StringKeyStringValuePair), ((object)a).GetType());
        string key = a.key;
        if(key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(key, b);
        }
        string str1 = a.value;
        // An empty value is not written, so on read the value field keeps whatever the constructed
        // or merged instance already holds.
        if(str1 != null && !(((string)str1).Equals(string.Empty)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(str1, b);
        }
        // Extension data goes last, after all known fields, so unknown fields picked up by Read
        // are carried through a read/write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a StringKeyStringValuePair: field 1 into key, field 2 into value, anything else into
    /// extension data; a repeated field number overwrites the earlier value, so the last occurrence
    /// wins.
    /// </summary>
    private static com.torvinex.wolf.config.StringKeyStringValuePair Read(com.torvinex.wolf.config.StringKeyStringValuePair a, ProtoReader b)
    {
        int num;
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                if(num != 2)
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StringKeyStringValuePair()), b);
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StringKeyStringValuePair()), b);
                    com.torvinex.wolf.config.StringKeyStringValuePair stringKeyStringValuePair = a;
                    string str = b.ReadString();
                    if(str != null)
                        stringKeyStringValuePair.value = str;
                }
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StringKeyStringValuePair()), b);
                com.torvinex.wolf.config.StringKeyStringValuePair stringKeyStringValuePair = a;
                string str1 = b.ReadString();
                if(str1 != null)
                    stringKeyStringValuePair.key = str1;
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StringKeyStringValuePair()), b);
        return a;
    }

    /// <summary>
    /// Writes a StunEffectTO whose only known field is the nested knockback range; a null knockback
    /// writes nothing for field 1.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.StunEffectTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.StunEffectTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.StunEffectTO), ((object)a).GetType());
        com.torvinex.wolf.config.FloatRangeTO knockback = a.knockback;
        if(knockback != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            // The nested FloatRangeTO is written as a length-delimited sub-message, which is why
            // its header uses WireType.String; the token from StartSubItem must be passed to
            // EndSubItem after the nested Write so the length can be completed.
            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem((object)knockback, b);
            com.torvinex.wolf.config.FloatRangeTO floatRangeTo = knockback;
            PersistenceSerializer.Write(floatRangeTo, b);
            ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a StunEffectTO: field 1 is a nested FloatRangeTO sub-message and every other field
    /// number goes to extension data.
    /// </summary>
    private static com.torvinex.wolf.config.StunEffectTO Read(com.torvinex.wolf.config.StunEffectTO a, ProtoReader b)
    {
        int num;
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StunEffectTO()), b);
                b.AppendExtensionData((IExtensible)a);
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StunEffectTO()), b);
                com.torvinex.wolf.config.StunEffectTO stunEffectTo = a;
                // The existing knockback is passed into the nested Read so its fields are merged
                // into that object rather than replacing it; the result is assigned back so a
                // newly created range is attached to the effect.
                com.torvinex.wolf.config.FloatRangeTO knockback = a.knockback;
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
                com.torvinex.wolf.config.FloatRangeTO floatRangeTo = PersistenceSerializer.Read(knockback, b);
                ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
                if(floatRangeTo != null)
                    stunEffectTo.knockback = floatRangeTo;
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.StunEffectTO()), b);
        return a;
    }

    /// <summary>
    /// SwitchOwnerEffectTO has no known fields, so apart from the subtype check only previously
    /// kept extension data is written.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.SwitchOwnerEffectTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.SwitchOwnerEffectTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SwitchOwnerEffectTO), ((object)a).GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// With no known fields, every incoming field number is stored as extension data on the
    /// instance.
    /// </summary>
    private static com.torvinex.wolf.config.SwitchOwnerEffectTO Read(com.torvinex.wolf.config.SwitchOwnerEffectTO a, ProtoReader b)
    {
        int fieldHeader;
        while((fieldHeader = b.ReadFieldHeader()) > 0)
        {
            if(a == null)
                ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchOwnerEffectTO()), b);
            b.AppendExtensionData((IExtensible)a);
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchOwnerEffectTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a SwitchRequirementTO: switchId as field 1 only when non-null and non-empty, and
    /// value as field 2 under the condition below.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.SwitchRequirementTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.SwitchRequirementTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SwitchRequirementTO), ((object)a).GetType());
        string switchId = a.switchId;
        if(switchId != null && !(((string)switchId).Equals(string.Empty)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(switchId, b);
        }
        // The flag is written only when it is false; a true value produces no field 2, so on read
        // value stays as the constructed instance sets it. For example, false encodes as header
        // 0x10 followed by byte 0x00.
        if(!a.value)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(a.value, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a SwitchRequirementTO: field 1 into switchId, field 2 into value, anything else into
    /// extension data.
    /// </summary>
    private static com.torvinex.wolf.config.SwitchRequirementTO Read(com.torvinex.wolf.config.SwitchRequirementTO a, ProtoReader b)
    {
        int num;
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                if(num != 2)
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRequirementTO()), b);
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRequirementTO()), b);
                    // Each field-2 occurrence overwrites the flag, so when the stream holds
                    // several the last one decides.
                    a.value = b.ReadBoolean();
                }
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRequirementTO()), b);
                com.torvinex.wolf.config.SwitchRequirementTO requirementTo = a;
                string str = b.ReadString();
                if(str != null)
                    requirementTo.switchId = str;
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRequirementTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a SwitchRewardTO whose only known field is playerSwitch, omitted when null or empty.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.SwitchRewardTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.SwitchRewardTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SwitchRewardTO), ((object)a).GetType());
        string playerSwitch = a.playerSwitch;
        if(playerSwitch != null && !(((string)playerSwitch).Equals(string.Empty)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(playerSwitch, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a SwitchRewardTO: field 1 into playerSwitch, other field numbers into extension data.
    /// </summary>
    private static com.torvinex.wolf.config.SwitchRewardTO Read(com.torvinex.wolf.config.SwitchRewardTO a, ProtoReader b)
    {
        int num;
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRewardTO()), b);
                b.AppendExtensionData((IExtensible)a);
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRewardTO()), b);
                com.torvinex.wolf.config.SwitchRewardTO switchRewardTo = a;
                string str = b.ReadString();
                if(str != null)
                    switchRewardTo.playerSwitch = str;
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.SwitchRewardTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a TickingEffectTO: interval as field 1, nested damage as field 2, each ability string
    /// as a separate field 3, and the caster flag as field 4.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.TickingEffectTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.TickingEffectTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.TickingEffectTO), ((object)a).GetType());
        float intervalSeconds = a.intervalSeconds;
        // The float is widened to double for the comparison: 0 and -0 both compare equal and are
        // skipped, while NaN compares unequal and is written. For example, 0.5 is written as
        // header 0x0D followed by four little-endian bytes.
        if(intervalSeconds != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(intervalSeconds, b);
        }
        com.torvinex.wolf.config.DamageInfoTO damage = a.damage;
        if(damage != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem((object)damage, b);
            com.torvinex.wolf.config.DamageInfoTO damageInfoTo = damage;
            // Dispatches to the DamageInfoTO overload inside the sub-item, so damage is nested,
            // length-prefixed, under field 2.
            PersistenceSerializer.Write(damageInfoTo, b);
            ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
        }
        // The array is copied with ToList before it is enumerated; a null array writes nothing, an
        // empty one also writes nothing, and each element gets its own field-3 header rather than
        // one packed block.
        List<string> abilities = a.abilities?.ToList();
        if(abilities != null)
        {
            using(List<string>.Enumerator enumerator = abilities.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(current, b);
                }
            }
        }
        // Like SwitchRequirementTO.value, this flag is written only when false, so true is
        // represented by leaving field 4 out.
        if(!a.useOriginalCaster)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(a.useOriginalCaster, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a TickingEffectTO field by field, merging into a if it was supplied; unknown field
    /// numbers are kept as extension data.
    /// </summary>
    private static com.torvinex.wolf.config.TickingEffectTO Read(com.torvinex.wolf.config.TickingEffectTO a, ProtoReader b)
    {
        int num;
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                if(num != 2)
                {
                    if(num != 3)
                    {
                        if(num != 4)
                        {
                            if(a == null)
                                ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TickingEffectTO()), b);
                            b.AppendExtensionData((IExtensible)a);
                        }
                        else
                        {
                            if(a == null)
                                ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TickingEffectTO()), b);
                            a.useOriginalCaster = b.ReadBoolean();
                        }
                    }
                    else
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TickingEffectTO()), b);
                        // Repeated field: the existing array is copied into a list, every
                        // consecutive field-3 string is appended, and the array is rebuilt. For
                        // example, an existing ["x"] and a stream holding "y" then "z" under field
                        // 3 gives ["x","y","z"].
                        List<string> abilities = a.abilities?.ToList();
                        if(abilities == null)
                            abilities = new List<string>();
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            string str = b.ReadString();
                            abilities.Add(str);
                        }
                        while(b.TryReadFieldHeader(fieldNumber));
                        if (abilities != null) a.abilities = abilities.ToArray();
                    }
                }
                else
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TickingEffectTO()), b);
                    com.torvinex.wolf.config.TickingEffectTO tickingEffectTo = a;
                    com.torvinex.wolf.config.DamageInfoTO damage = a.damage;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
                    // The current damage object is passed in so the nested DamageInfoTO read
                    // merges into it; the returned object is stored back on the effect.
                    com.torvinex.wolf.config.DamageInfoTO damageInfoTo = PersistenceSerializer.Read(damage, b);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
                    if(damageInfoTo != null)
                        tickingEffectTo.damage = damageInfoTo;
                }
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TickingEffectTO()), b);
                // Field 1 was written as Fixed32, so it is read back with ReadSingle as a 32-bit
                // float.
                a.intervalSeconds = b.ReadSingle();
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TickingEffectTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a TimedAbilityEffectTimingTO: minTime (1), abilities (2, one field per element),
    /// targetableFlags (3, one field per element), targetableRange (4) and targetableCount (5),
    /// each skipped at its default or null value.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.TimedAbilityEffectTimingTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.TimedAbilityEffectTimingTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.TimedAbilityEffectTimingTO), ((object)a).GetType());
        float minTime = a.minTime;
        if(minTime != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(minTime, b);
        }
        List<string> abilities = a.abilities?.ToList();
        if(abilities != null)
        {
            using(List<string>.Enumerator enumerator = abilities.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(current, b);
                }
            }
        }
        List<string> targetableFlags = a.targetableFlags?.ToList();
        if(targetableFlags != null)
        {
            using(List<string>.Enumerator enumerator = targetableFlags.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(current, b);
                }
            }
        }
        float targetableRange = a.targetableRange;
        if(targetableRange != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(targetableRange, b);
        }
        uint targetableCount = a.targetableCount;
        // The count is written as a varint and only when non-zero. For example, 3 encodes as
        // header 0x28 followed by byte 0x03.
        if(targetableCount != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(targetableCount, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a TimedAbilityEffectTimingTO; scalar fields overwrite, the two string arrays append to
    /// whatever they already contain, and other field numbers go to extension data.
    /// </summary>
    private static com.torvinex.wolf.config.TimedAbilityEffectTimingTO Read(com.torvinex.wolf.config.TimedAbilityEffectTimingTO a, ProtoReader b)
    {
        int num1;
        while((num1 = b.ReadFieldHeader()) > 0)
        {
            if(num1 != 1)
            {
                // These locals are shared by the field-2 and field-3 branches, since each branch
                // fills one list and reads one run of its own field number.
                List<string> stringList1;
                int fieldNumber;
                if(num1 != 2)
                {
                    if(num1 != 3)
                    {
                        if(num1 != 4)
                        {
                            if(num1 != 5)
                            {
                                if(a == null)
                                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
                                b.AppendExtensionData((IExtensible)a);
                            }
                            else
                            {
                                if(a == null)
                                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
                                // ReadUInt32 matches the varint written for field 5; as with the
                                // other scalars, a later occurrence replaces an earlier one.
                                uint num2 = b.ReadUInt32();
                                a.targetableCount = num2;
                            }
                        }
                        else
                        {
                            if(a == null)
                                ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
                            a.targetableRange = b.ReadSingle();
                        }
                    }
                    else
                    {
                        if(a == null)
                            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
                        // Same append pattern as for abilities, but on targetableFlags: existing
                        // entries are kept and the adjacent field-3 strings are added after them.
                        stringList1 = a.targetableFlags?.ToList();
                        if(stringList1 == null)
                            stringList1 = new List<string>();
                        fieldNumber = b.FieldNumber;
                        do
                        {
                            string str = b.ReadString();
                            stringList1.Add(str);
                        }
                        while(b.TryReadFieldHeader(fieldNumber));
                        if (stringList1 != null) a.targetableFlags = stringList1.ToArray();
                    }
                }
                else
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
                    stringList1 = a.abilities?.ToList();
                    if(stringList1 == null)
                        stringList1 = new List<string>();
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        string str = b.ReadString();
                        stringList1.Add(str);
                    }
                    while(b.TryReadFieldHeader(fieldNumber));
                    if (stringList1 != null) a.abilities = stringList1.ToArray();
                }
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
                a.minTime = b.ReadSingle();
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTimingTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a TimedAbilityEffectTO: each timing as its own length-delimited field 1 sub-message,
    /// then each fallbackAbility string as field 2; a null array writes nothing for that field.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.TimedAbilityEffectTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.TimedAbilityEffectTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.TimedAbilityEffectTO), ((object)a).GetType());
        List<com.torvinex.wolf.config.TimedAbilityEffectTimingTO> timings = a.timings?.ToList();
        if(timings != null)
        {
            using(List<com.torvinex.wolf.config.TimedAbilityEffectTimingTO>.Enumerator enumerator = timings.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    com.torvinex.wolf.config.TimedAbilityEffectTimingTO current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem((object)current, b);
                    com.torvinex.wolf.config.TimedAbilityEffectTimingTO abilityEffectTimingTo = current;
                    // Resolves to the TimedAbilityEffectTimingTO overload, so each element is
                    // written with that type's field numbering inside its own sub-item.
                    PersistenceSerializer.Write(abilityEffectTimingTo, b);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
                }
            }
        }
        List<string> fallbackAbility = a.fallbackAbility?.ToList();
        if(fallbackAbility != null)
        {
            using(List<string>.Enumerator enumerator = fallbackAbility.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(current, b);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

    /// <summary>
    /// Reads a TimedAbilityEffectTO: field 1 adds timing sub-messages, field 2 adds fallback
    /// ability strings, both appending to any existing arrays; other fields become extension data.
    /// </summary>
    private static com.torvinex.wolf.config.TimedAbilityEffectTO Read(com.torvinex.wolf.config.TimedAbilityEffectTO a, ProtoReader b)
    {
        int num;
        while((num = b.ReadFieldHeader()) > 0)
        {
            if(num != 1)
            {
                int fieldNumber;
                if(num != 2)
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTO()), b);
                    b.AppendExtensionData((IExtensible)a);
                }
                else
                {
                    if(a == null)
                        ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTO()), b);
                    // Existing fallback entries are copied first, so reading into a populated
                    // instance extends the array instead of replacing it.
                    List<string> fallbackAbility = a.fallbackAbility?.ToList();
                    if(fallbackAbility == null)
                        fallbackAbility = new List<string>();
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        string str = b.ReadString();
                        fallbackAbility.Add(str);
                    }
                    while(b.TryReadFieldHeader(fieldNumber));
                    if (fallbackAbility != null) a.fallbackAbility = fallbackAbility.ToArray();
                }
            }
            else
            {
                if(a == null)
                    ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTO()), b);
                List<com.torvinex.wolf.config.TimedAbilityEffectTimingTO> timings = a.timings?.ToList();
                if(timings == null)
                    timings = new List<com.torvinex.wolf.config.TimedAbilityEffectTimingTO>();
                int fieldNumber = b.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Each timing is read with a null target, so every element becomes a new
                    // object that is appended, even when the instance already held timings.
                    com.torvinex.wolf.config.TimedAbilityEffectTimingTO abilityEffectTimingTo = PersistenceSerializer.Read((com.torvinex.wolf.config.TimedAbilityEffectTimingTO)null, b);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
                    timings.Add(abilityEffectTimingTo);
                }
                while(b.TryReadFieldHeader(fieldNumber));
                // Rebuilding the array from the list replaces the reference held in timings, with
                // the earlier elements kept at its front.
                if (timings != null) a.timings = timings.ToArray();
            }
        }
        if(a == null)
            ProtoBuf.ProtoReader.NoteObject((object)(a = new com.torvinex.wolf.config.TimedAbilityEffectTO()), b);
        return a;
    }

    /// <summary>
    /// Writes a TimeReverserEffectTO: commandTag (1, skipped if null or empty), recLength (2) and
    /// recFreq (3) as Fixed32 floats skipped at zero, and the flags reverseHealth (4) and
    /// reversePos (5).
    /// </summary>
    private static void Write(com.torvinex.wolf.config.TimeReverserEffectTO a, ProtoWriter b)
    {
        if(!((object)a).GetType().Equals((object)typeof(com.torvinex.wolf.config.TimeReverserEffectTO)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.TimeReverserEffectTO), ((object)a).GetType());
        string commandTag = a.commandTag;
        if(commandTag != null && !(((string)commandTag).Equals(string.Empty)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(commandTag, b);
        }
        float recLength = a.recLength;
        // Zero and negative zero are both skipped here, so on read recLength keeps the constructed
        // instance's value.
        if(recLength != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(recLength, b);
        }
        float recFreq = a.recFreq;
        if(recFreq != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(recFreq, b);
        }
        // Unlike the flags in SwitchRequirementTO and TickingEffectTO, these booleans are written
        // only when true, and false is represented by an absent field. For example, reverseHealth
        // true encodes as header 0x20 followed by byte 0x01.
        if(a.reverseHealth)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(a.reverseHealth, b);
        }
        // Same rule as reverseHealth: reversePos true is written as header 0x28 with byte 0x01,
        // and false writes nothing.
        if(a.reversePos)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(a.reversePos, b);
        }
        // Any unknown fields kept from an earlier read are appended after the five known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
}
