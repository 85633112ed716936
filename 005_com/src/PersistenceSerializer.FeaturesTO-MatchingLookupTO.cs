/*
 * Converts four server-config record types to and from the protobuf wire format using
 * protobuf-net's low-level ProtoReader and ProtoWriter, as part of a custom TypeModel. Each Read
 * method loops over field headers, creates the target object lazily on the first field, fills
 * known members by field number, and stores unrecognised fields as extension data. Each Write
 * method checks the exact runtime type, emits only members that differ from their skip value,
 * writes repeated extension pairs as nested messages, and ends by replaying stored extension data.
 * Nested elements are handled by calling the matching overloaded Read or Write between a
 * StartSubItem and EndSubItem pair.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a FeaturesTO from the current message. With a null instance it returns a new
    /// object even when the message has no fields. Repeated fields 7, 16 and 99 are read through
    /// the EnvironmentBoolTO and StringKeyStringValuePair overloads of Read.
    /// </summary>
    static global::com.torvinex.wolf.serverconfig.FeaturesTO Read(global::com.torvinex.wolf.serverconfig.FeaturesTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        // ends the loop; field numbers are always positive.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created only on the first field and passed to NoteObject
                        // so protobuf-net's reference tracking knows about it; every case and the
                        // final check repeat this guard, so a caller-supplied instance is filled
                        // in place.
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).GlobalChatDisabled = source.ReadBoolean();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).MatchMakingDisabled = source.ReadBoolean();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).OnlineStatusDisabled = source.ReadBoolean();
                        continue;
                    }
                case 4:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).PushNotificationsDisabled = source.ReadBoolean();
                        continue;
                    }
                case 5:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        var obj = (global::com.torvinex.wolf.serverconfig.FeaturesTO)instance;
                        // ReadString may give null; the guard keeps the member's current value in
                        // that case instead of overwriting it.
                        var val = source.ReadString();
                        if (val != null) obj.barracksAndBlacksmithMinClientVersion = val;
                        continue;
                    }
                case 6:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).rotateStartVillage = source.ReadBoolean();
                        continue;
                    }
                case 7:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        // Items are appended to whichever list obj refers to, either the one
                        // already on the member or a fresh local list.
                        var obj = ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).allianceRedisLeaderboard ?? new List<global::com.torvinex.wolf.serverconfig.EnvironmentBoolTO>();
                        // Keeps field 7's number so that consecutive entries with the same number
                        // can be read in this one pass.
                        var num2 = source.FieldNumber;
                        do
                        {
                            var list = obj;
                            // Each list element is a length-prefixed nested message; StartSubItem
                            // limits the reader to its bytes and EndSubItem must follow the nested
                            // Read to restore the outer limit.
                            var subItemToken2 = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a new element, even for an
                            // empty sub-message.
                            var item = Read((global::com.torvinex.wolf.serverconfig.EnvironmentBoolTO)null, source);
                            ProtoReader.EndSubItem(subItemToken2, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num2));
                        continue;
                    }
                // Field 8 and fields 10 to 12 have no case here, so they reach the default branch
                // and are kept as extension data.
                case 9:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).newRoomTimes = source.ReadBoolean();
                        continue;
                    }
                case 13:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).eowynDataMigration = source.ReadBoolean();
                        continue;
                    }
                case 14:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).swrveAnalytics = source.ReadBoolean();
                        continue;
                    }
                case 15:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).battleSessionDisabled = source.ReadBoolean();
                        continue;
                    }
                case 16:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        // Same repeated-message pattern as field 7, reading EnvironmentBoolTO
                        // items under field 16.
                        var obj = ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).profileExtraSplit ?? new List<global::com.torvinex.wolf.serverconfig.EnvironmentBoolTO>();
                        var num3 = source.FieldNumber;
                        do
                        {
                            var list = obj;
                            var subItemToken3 = ProtoReader.StartSubItem(source);
                            var item = Read((global::com.torvinex.wolf.serverconfig.EnvironmentBoolTO)null, source);
                            ProtoReader.EndSubItem(subItemToken3, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num3));
                        continue;
                    }
                case 99:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        // Field 99 carries key/value extension pairs for this type; the lookup
                        // types below use field 100 for the same kind of list.
                        var obj = ((global::com.torvinex.wolf.serverconfig.FeaturesTO)instance).extensions ?? new List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
                        var num4 = source.FieldNumber;
                        do
                        {
                            var list = obj;
                            var subItemToken4 = ProtoReader.StartSubItem(source);
                            // Each pair is decoded by the StringKeyStringValuePair overload of
                            // Read within its own sub-item bounds.
                            var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, source);
                            ProtoReader.EndSubItem(subItemToken4, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num4));
                        continue;
                    }
                default:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
                        // Any field number without a case is copied into the instance's extension
                        // storage, so Write can emit it again through AppendExtensionData.
                        source.AppendExtensionData((IExtensible)instance);
                        continue;
                    }
            }
        }
        // Reached when the message had no fields at all; still yields a fresh, noted instance
        // rather than null.
        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.FeaturesTO(), source);
        return instance;
    }
    /// <summary>
    /// Writes a HonourLookupTO as fields 1 to 5 plus repeated field 100 pairs, skipping each member
    /// that equals its skip value.
    /// </summary>
    static void Write(global::com.torvinex.wolf.serverconfig.HonourLookupTO instance, ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass would have its extra members silently
        // dropped, so ThrowUnexpectedSubtype is raised instead.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.serverconfig.HonourLookupTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.HonourLookupTO), instance.GetType());
        }

        var val = instance.id;
        // A null or empty id produces no field 1, so on read the id stays at whatever the new
        // instance starts with.
        if (val is null || val == "")
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        var num = instance.fromHonour;
        // Zero is not written; a missing field 2 on read leaves fromHonour as constructed.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        var num2 = instance.honourTransferK;
        // The skip value for this member is 30, not 0: a value of 30 writes nothing, while 0 or 31
        // writes field 3. A message without field 3 therefore relies on the new instance already
        // holding 30 to round-trip.
        if (num2 != 30)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        var num3 = instance.minEffectiveOffensivePower;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }
        var num4 = instance.minEffectiveDefensivePower;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num4, dest);
        }
        var list = instance.extensions;
        // A null list writes nothing; an empty list also writes nothing because the loop has no
        // items.
        if (list is null) { }
        else
        {
            foreach (var obj in (List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>)list)
            {
                // Each pair gets its own field 100 header with the length-delimited wire type, so
                // repeated pairs appear as separate entries rather than a packed block.
                ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                // StartSubItem reserves the length prefix that EndSubItem fills in after the
                // nested Write has emitted the pair's fields.
                var val2 = ProtoWriter.StartSubItem(obj, dest);
                Write((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)obj, dest);
                ProtoWriter.EndSubItem(val2, dest);
            }
        }
        // Unknown fields collected by Read are written after all known ones, so they survive a
        // read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Mirror of the HonourLookupTO writer: fields 1 to 5 set scalar members, field 100 fills the
    /// extension pair list, anything else becomes extension data.
    /// </summary>
    static global::com.torvinex.wolf.serverconfig.HonourLookupTO Read(global::com.torvinex.wolf.serverconfig.HonourLookupTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        var obj = (global::com.torvinex.wolf.serverconfig.HonourLookupTO)instance;
                        var val = source.ReadString();
                        // A null string from the reader leaves id untouched.
                        if (val != null) obj.id = val;
                        continue;
                    }
                case 2:
                    {
                        // ReadUInt32 decodes the plain varint written with WireType.Variant by the
                        // writer.
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.HonourLookupTO)instance).fromHonour = source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.HonourLookupTO)instance).honourTransferK = source.ReadUInt32();
                        continue;
                    }
                case 4:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.HonourLookupTO)instance).minEffectiveOffensivePower = source.ReadUInt32();
                        continue;
                    }
                case 5:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.HonourLookupTO)instance).minEffectiveDefensivePower = source.ReadUInt32();
                        continue;
                    }
                case 100:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        // Same repeated-message pattern as in FeaturesTO, but under field 100; the
                        // loop continues while the next header is also 100.
                        var obj = ((global::com.torvinex.wolf.serverconfig.HonourLookupTO)instance).extensions ?? new List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
                        var num2 = source.FieldNumber;
                        do
                        {
                            var list = obj;
                            var subItemToken2 = ProtoReader.StartSubItem(source);
                            var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, source);
                            ProtoReader.EndSubItem(subItemToken2, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num2));
                        continue;
                    }
                default:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
                        // Unmatched fields, including any with numbers 6 to 99, are preserved as
                        // extension data.
                        source.AppendExtensionData((IExtensible)instance);
                        continue;
                    }
            }
        }
        // An empty message still produces a new HonourLookupTO.
        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.HonourLookupTO(), source);
        return instance;
    }
    /// <summary>
    /// Writes an IntRangeTO's min and max as zigzag-encoded signed varints, which keep small
    /// negative numbers short.
    /// </summary>
    static void Write(global::com.torvinex.wolf.serverconfig.IntRangeTO instance, ProtoWriter dest)
    {
        // Exact-type check as in the other writers; a subclass would throw here.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.serverconfig.IntRangeTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.IntRangeTO), instance.GetType());
        }

        var num = instance.min;
        // Zero is skipped. With zigzag, -1 is sent as 1, 1 as 2 and -2 as 3, so values near zero
        // of either sign take one byte.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        var num2 = instance.max;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads min and max back; the wire type must match what the writer used for the values to
    /// decode correctly.
    /// </summary>
    static global::com.torvinex.wolf.serverconfig.IntRangeTO Read(global::com.torvinex.wolf.serverconfig.IntRangeTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.IntRangeTO(), source);
                        var obj = (global::com.torvinex.wolf.serverconfig.IntRangeTO)instance;
                        // Hint switches the reader to SignedVariant so ReadInt32 undoes the zigzag
                        // mapping; without it a stored 1 would come back as 1 instead of -1.
                        source.Hint(WireType.SignedVariant);
                        obj.min = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.IntRangeTO(), source);
                        var obj = (global::com.torvinex.wolf.serverconfig.IntRangeTO)instance;
                        // Same zigzag hint as field 1, applied before reading max.
                        source.Hint(WireType.SignedVariant);
                        obj.max = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.IntRangeTO(), source);
                        // Any field other than 1 or 2 is kept as extension data.
                        source.AppendExtensionData((IExtensible)instance);
                        continue;
                    }
            }
        }
        // An empty message yields a range with the constructor's values.
        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.IntRangeTO(), source);
        return instance;
    }
    /// <summary>
    /// Writes a MatchingDefensiveSkillModifierLookupTO: id, fromDefensivePower, a float modifier
    /// and the field 100 extension pairs.
    /// </summary>
    static void Write(global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO), instance.GetType());
        }

        var val = instance.id;
        // Null or empty id is left out, as in the other lookup writers.
        if (val is null || val == "")
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        var num = instance.fromDefensivePower;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        var num2 = instance.modifier;
        // The float is compared exactly against the literal 0.4f, so only that exact bit pattern
        // is skipped; any other value, including 0, is written.
        if (num2 != 0.4f)
        {
            // Fixed32 stores the float as four bytes in IEEE 754 single-precision form, matching
            // ReadSingle on the read side.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num2, dest);
        }
        var list = instance.extensions;
        if (list is null) { }
        else
        {
            foreach (var obj in (List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>)list)
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                // Length prefix for each extension pair, completed by EndSubItem after the nested
                // Write.
                var val2 = ProtoWriter.StartSubItem(obj, dest);
                Write((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)obj, dest);
                ProtoWriter.EndSubItem(val2, dest);
            }
        }
        // Stored unknown fields go out last, after the known members.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads fields 1 to 3 and 100 into a MatchingDefensiveSkillModifierLookupTO, creating it on
    /// demand.
    /// </summary>
    static global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO Read(global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO(), source);
                        var obj = (global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)instance;
                        var val = source.ReadString();
                        // Keeps the existing id if the reader returns null.
                        if (val != null) obj.id = val;
                        continue;
                    }
                case 2:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)instance).fromDefensivePower = source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        // ReadSingle consumes the four Fixed32 bytes written for field 3.
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO(), source);
                        ((global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)instance).modifier = source.ReadSingle();
                        continue;
                    }
                case 100:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO(), source);
                        // Pairs under field 100 are added to the list held in obj, one nested
                        // message per entry.
                        var obj = ((global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)instance).extensions ?? new List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
                        var num2 = source.FieldNumber;
                        do
                        {
                            var list = obj;
                            var subItemToken2 = ProtoReader.StartSubItem(source);
                            var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, source);
                            ProtoReader.EndSubItem(subItemToken2, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num2));
                        continue;
                    }
                default:
                    {
                        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO(), source);
                        // Fields without a case are kept as extension data.
                        source.AppendExtensionData((IExtensible)instance);
                        continue;
                    }
            }
        }
        // An empty message still returns a new, noted instance.
        if (instance is null) ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO(), source);
        return instance;
    }
    /// <summary>
    /// Writes a MatchingLookupTO: id on field 1, fromOffensivePower on field 2, then the members m0
    /// through m100 on fields 11 through 31, then extension pairs on field 100; field numbers 3 to
    /// 10 are not written here.
    /// </summary>
    static void Write(global::com.torvinex.wolf.serverconfig.MatchingLookupTO instance, ProtoWriter dest)
    {
        // Exact-type check; a subclass throws rather than losing its extra members.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.serverconfig.MatchingLookupTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.MatchingLookupTO), instance.GetType());
        }

        var val = instance.id;
        // Field 1 is omitted for a null or empty id.
        if (val is null || val == "")
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        var num = instance.fromOffensivePower;
        // A zero fromOffensivePower writes nothing.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        // The m members map to consecutive field numbers in steps of five in their names: m0 to
        // 11, m05 to 12, m50 to 21, m100 to 31. Each is skipped when zero and written as a plain
        // unsigned varint otherwise.
        var num2 = instance.m0;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        var num3 = instance.m05;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }
        var num4 = instance.m10;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num4, dest);
        }
        var num5 = instance.m15;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num5, dest);
        }
        var num6 = instance.m20;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num6, dest);
        }
        var num7 = instance.m25;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num7, dest);
        }
        var num8 = instance.m30;
        if (num8 != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num8, dest);
        }
        var num9 = instance.m35;
        if (num9 != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num9, dest);
        }
        var num10 = instance.m40;
        if (num10 != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num10, dest);
        }
        var num11 = instance.m45;
        if (num11 != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num11, dest);
        }
        // Midpoint of the sequence: m50 goes to field 21, ten numbers after m0's field 11.
        var num12 = instance.m50;
        if (num12 != 0)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num12, dest);
        }
        var num13 = instance.m55;
        if (num13 != 0)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num13, dest);
        }
        var num14 = instance.m60;
        if (num14 != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num14, dest);
        }
        var num15 = instance.m65;
        if (num15 != 0)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num15, dest);
        }
        var num16 = instance.m70;
        if (num16 != 0)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num16, dest);
        }
        var num17 = instance.m75;
        if (num17 != 0)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num17, dest);
        }
        var num18 = instance.m80;
        if (num18 != 0)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num18, dest);
        }
        var num19 = instance.m85;
        if (num19 != 0)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num19, dest);
        }
        var num20 = instance.m90;
        if (num20 != 0)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num20, dest);
        }
        var num21 = instance.m95;
        if (num21 != 0)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num21, dest);
        }
        // Last member of the sequence, m100, on field 31; the next field written is 100.
        var num22 = instance.m100;
        if (num22 != 0)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num22, dest);
        }
        var list = instance.extensions;
        // A null extension list writes nothing, as in the other writers.
        if (list is null) { }
        else
        {
            foreach (var obj in (List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>)list)
            {
                // Each pair is its own field 100 entry wrapped in a length-prefixed sub-item.
                ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                var val2 = ProtoWriter.StartSubItem(obj, dest);
                Write((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)obj, dest);
                ProtoWriter.EndSubItem(val2, dest);
            }
        }
        // Extension data captured on read is appended after all known fields and pairs.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
}
