/*
 * Serializes ability configuration data with protobuf-net by hand, one static Write/Read overload
 * pair per type, chosen by the static type of the argument. Three enums (AbilityAnimationType,
 * AbilityTag, AbilityTargets) are mapped member by member to explicit integer keys. Two message
 * types (AbilityOnDestroyEffectTO, AbilityOnHealthEffectTO) are written field by field, with
 * fields that hold their default value left out. Each message Read loops over incoming field
 * headers and merges them into an existing instance, or into one it creates on the first field.
 * Fields the reader does not recognise are kept as extension data, and the matching Write appends
 * them again, so unknown fields survive a read and write round trip.
 */
using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021

using com.torvinex.wolf.config;
    public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes a field-1 varint header and then a fixed key for each named member, so the wire
        /// number comes from these constants and not from the enum's underlying value. For example,
        /// Idle is written as 2 and Travel as 9. A value that matches no named member goes to
        /// ThrowEnumException.
        /// </summary>
        private static void Write(com.torvinex.wolf.config.AbilityAnimationType value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The Read overload below maps these same numbers back, so changing a key here makes
            // previously stored data decode to a different member or fail.
            if (value == com.torvinex.wolf.config.AbilityAnimationType.Attack) { global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.SecondaryAttack) { global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Idle) { global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Celebrate) { global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Yawn) { global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Prey) { global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Talk) { global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Sleep) { global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Awake) { global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.Travel) { global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.UnsetAnimation) { global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType11) { global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType12) { global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType13) { global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType14) { global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType15) { global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType16) { global::ProtoBuf.ProtoWriter.WriteInt32((int)16, dest); }
            else if (value == com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType17) { global::ProtoBuf.ProtoWriter.WriteInt32((int)17, dest); }
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }

        /// <summary>
        /// Reads only the integer key, with no field header, and maps it back to a member using the
        /// same table as Write. The incoming value is replaced on a match. A key outside 0 to 17,
        /// for example 18, goes to ThrowEnumException.
        /// </summary>
        private static com.torvinex.wolf.config.AbilityAnimationType Read(com.torvinex.wolf.config.AbilityAnimationType value, global::ProtoBuf.ProtoReader source)
        {
            int key = source.ReadInt32();
            {
                if (key == 0) { value = com.torvinex.wolf.config.AbilityAnimationType.Attack; }
                else if (key == 1) { value = com.torvinex.wolf.config.AbilityAnimationType.SecondaryAttack; }
                else if (key == 2) { value = com.torvinex.wolf.config.AbilityAnimationType.Idle; }
                else if (key == 3) { value = com.torvinex.wolf.config.AbilityAnimationType.Celebrate; }
                else if (key == 4) { value = com.torvinex.wolf.config.AbilityAnimationType.Yawn; }
                else if (key == 5) { value = com.torvinex.wolf.config.AbilityAnimationType.Prey; }
                else if (key == 6) { value = com.torvinex.wolf.config.AbilityAnimationType.Talk; }
                else if (key == 7) { value = com.torvinex.wolf.config.AbilityAnimationType.Sleep; }
                else if (key == 8) { value = com.torvinex.wolf.config.AbilityAnimationType.Awake; }
                else if (key == 9) { value = com.torvinex.wolf.config.AbilityAnimationType.Travel; }
                else if (key == 10) { value = com.torvinex.wolf.config.AbilityAnimationType.UnsetAnimation; }
                else if (key == 11) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType11; }
                else if (key == 12) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType12; }
                else if (key == 13) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType13; }
                else if (key == 14) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType14; }
                else if (key == 15) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType15; }
                else if (key == 16) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType16; }
                else if (key == 17) { value = com.torvinex.wolf.config.AbilityAnimationType.AbilityAnimationType17; }
                else source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityAnimationType), key);
            }
            return value;
        }

        /// <summary>
        /// Accepts only the exact AbilityOnDestroyEffectTO type. It writes abilities as repeated
        /// field 1, giveExtraMana as field 2, bonusManaOnDestruction as field 3 and
        /// useOriginalCaster as field 4, and then appends any retained unknown fields.
        /// </summary>
        private static void Write(com.torvinex.wolf.config.AbilityOnDestroyEffectTO data, global::ProtoBuf.ProtoWriter dest)
        {
            // Subtypes are not handled by this overload, so a derived instance is rejected here
            // before anything is written.
            if(data.GetType() != typeof(com.torvinex.wolf.config.AbilityOnDestroyEffectTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AbilityOnDestroyEffectTO), data.GetType());
            {
                // A null abilities collection gives a null list, and an empty one gives an empty
                // list, so in both cases nothing is written for field 1. A reader therefore cannot
                // tell null from empty.
                System.Collections.Generic.List<string> tmp = data.abilities?.ToList();
                if(tmp != null)
                {
                for(int i = 0; i < tmp.Count; ++i)
                {
                    string obj = tmp[i];
                    {
                        // Each string gets its own header (not packed), so ["a","b"] becomes two
                        // separate field-1 entries.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(obj, dest);
                    }
                }
                }
            }
            {
                bool tmp = data.giveExtraMana;
                // false is the default and is omitted, so a reader leaves the field as the target
                // object already has it.
                if(tmp != (bool)(default(bool)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                uint tmp = data.bonusManaOnDestruction;
                // Zero is omitted. Only a non-zero amount reaches the stream.
                if(tmp != (uint)(default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            {
                bool tmp = data.useOriginalCaster;
                // This field's default is true, so only false is written. When field 4 is missing,
                // the reader keeps whatever value the target instance holds.
                if(tmp != (bool)(true))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            // Re-emits unknown fields that a Read stored on this instance.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
        }

        /// <summary>
        /// Reads field headers until ReadFieldHeader returns zero, which marks the end of the
        /// message or sub-item. Known fields are assigned as they arrive, and later occurrences
        /// overwrite earlier scalar values. The passed-in value may be an existing instance to
        /// merge into. When it is null, an instance is created on the first field encountered.
        /// </summary>
        private static com.torvinex.wolf.config.AbilityOnDestroyEffectTO Read(com.torvinex.wolf.config.AbilityOnDestroyEffectTO value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    {
                        if (value == null)
                        {
                            // NoteObject registers the newly created instance with the reader
                            // before its fields are filled.
                            global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnDestroyEffectTO(), source);
                        }
                        // Existing entries are kept and new strings are appended. For example, an
                        // instance holding ["x"] that reads "y" then "z" ends with ["x","y","z"].
                        System.Collections.Generic.List<string> tmp = value.abilities?.ToList();
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<string>();
                        }
                        // Remembers the current field number so the loop below can consume a run
                        // of consecutive entries for the same field.
                        int field1 = source.FieldNumber;
                        // do/while is used because the outer loop has already consumed the header
                        // of the first element, so one string is always read before any further
                        // header check.
                        do
                        {
                            string obj = source.ReadString();
                            tmp.Add(obj);
                        } while (source.TryReadFieldHeader(field1));
                        // Replaces the collection with a new array built from the merged list.
                        if (tmp != null) value.abilities = tmp.ToArray();
                    }
                    continue;
                }
                if (num == 2)
                {
                    {
                        if (value == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnDestroyEffectTO(), source);
                        }
                        value.giveExtraMana = source.ReadBoolean();
                    }
                    continue;
                }
                if (num == 3)
                {
                    {
                        if (value == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnDestroyEffectTO(), source);
                        }
                        value.bonusManaOnDestruction = source.ReadUInt32();
                    }
                    continue;
                }
                if (num == 4)
                {
                    {
                        if (value == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnDestroyEffectTO(), source);
                        }
                        // Write emits field 4 only for false, so this line normally sets false. A
                        // stream from another writer could still carry true.
                        value.useOriginalCaster = source.ReadBoolean();
                    }
                    continue;
                }

                // An unrecognised field number is stored as extension data on the instance rather
                // than discarded, so Write can append it again later.
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnDestroyEffectTO(), source);
                source.AppendExtensionData(value);
            }
            // A message with no fields still returns a freshly constructed instance, not null.
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnDestroyEffectTO(), source);
            return value;
        }

        /// <summary>
        /// Accepts only the exact AbilityOnHealthEffectTO type. It writes healthRange as nested
        /// message field 1, percentage as field 2, ammo as field 3, abilities as repeated field 4,
        /// and abilityFromParent and abilityToParent as string fields 5 and 6.
        /// </summary>
        private static void Write(com.torvinex.wolf.config.AbilityOnHealthEffectTO data, global::ProtoBuf.ProtoWriter dest)
        {
            if(data.GetType() != typeof(com.torvinex.wolf.config.AbilityOnHealthEffectTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AbilityOnHealthEffectTO), data.GetType());
            {
                com.torvinex.wolf.config.FloatRangeTO tmp = data.healthRange;
                if(tmp != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested FloatRangeTO so that its
                    // length prefix can be written. The token from StartSubItem has to be handed
                    // back to EndSubItem, and the FloatRangeTO overload of Write fills the body in
                    // between.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                bool tmp = data.percentage;
                // As with useOriginalCaster, true is the default and is skipped. Only false is
                // written.
                if(tmp != (bool)(true))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            {
                uint tmp = data.ammo;
                if(tmp != (uint)(default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            {
				// Same handling as the destroy-effect abilities: null or empty writes nothing, and
				// each string gets its own field-4 header.
				System.Collections.Generic.List<string> tmp = data.abilities?.ToList();
                if(tmp != null)
                {
                for(int i = 0; i < tmp.Count; ++i)
                {
                    string obj = tmp[i];
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(obj, dest);
                    }
                }
                }
            }
            {
                string tmp = data.abilityFromParent;
                // Both null and the empty string are omitted, so on reading the target keeps its
                // current value for this field.
                if(tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                string tmp = data.abilityToParent;
                if(tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(data, dest);
        }

        /// <summary>
        /// Uses the same header loop, lazy creation and extension-data fallback as the
        /// AbilityOnDestroyEffectTO reader. Field 1 is decoded as a nested FloatRangeTO, and field
        /// 4 appends to any existing abilities.
        /// </summary>
        private static com.torvinex.wolf.config.AbilityOnHealthEffectTO Read(com.torvinex.wolf.config.AbilityOnHealthEffectTO value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    {
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                        // StartSubItem limits reading to the length of the nested message, so the
                        // inner Read loop stops at the end of healthRange instead of running on
                        // into this message's later fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passes the current healthRange so that incoming nested fields can merge
                        // into an existing range.
                        com.torvinex.wolf.config.FloatRangeTO tmp = Read(value.healthRange, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // healthRange is replaced only when the nested Read produced an object.
                        if(tmp != null) value.healthRange = tmp;
                    }
                    continue;
                }
                if (num == 2)
                {
                    {
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                        value.percentage = source.ReadBoolean();
                    }
                    continue;
                }
                if (num == 3)
                {
                    {
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                        value.ammo = source.ReadUInt32();
                    }
                    continue;
                }
                if (num == 4)
                {
                    {
                        if (value == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                        }
                        // Like field 1 of the destroy effect, strings are appended to the existing
                        // abilities, and consecutive field-4 entries are drained by the do/while
                        // below.
                        System.Collections.Generic.List<string> tmp = value.abilities?.ToList();
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<string>();
                        }
                        int field4 = source.FieldNumber;
                        do
                        {
                            string obj = source.ReadString();
                            tmp.Add(obj);
                        } while (source.TryReadFieldHeader(field4));
                        if (tmp != null) value.abilities = tmp.ToArray();
                    }
                    continue;
                }
                if (num == 5)
                {
                    {
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                        // The string is assigned only when ReadString returns non-null, so a null
                        // result leaves the previous abilityFromParent in place.
                        string tmp = source.ReadString();
                        if(tmp != null) value.abilityFromParent = tmp;
                    }
                    continue;
                }
                if (num == 6)
                {
                    {
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                        string tmp = source.ReadString();
                        if(tmp != null) value.abilityToParent = tmp;
                    }
                    continue;
                }

                // Unknown field numbers fall through to here and are kept as extension data.
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
                source.AppendExtensionData(value);
            }
            // An empty message still yields a new instance, not null.
            if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new com.torvinex.wolf.config.AbilityOnHealthEffectTO(), source);
            return value;
        }

        /// <summary>
        /// AbilityTag keys start at 1, not 0: Primary is 1 and ManualCast is 5. No named member is
        /// written as 0, and any unnamed value goes to ThrowEnumException.
        /// </summary>
        private static void Write(com.torvinex.wolf.config.AbilityTag value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            if (value == com.torvinex.wolf.config.AbilityTag.Primary) { global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); }
            else if (value == com.torvinex.wolf.config.AbilityTag.SpawnAnyDir) { global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); }
            else if (value == com.torvinex.wolf.config.AbilityTag.SpawnOnTarget) { global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); }
            else if (value == com.torvinex.wolf.config.AbilityTag.PreferenceOnly) { global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); }
            else if (value == com.torvinex.wolf.config.AbilityTag.ManualCast) { global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); }
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }

        /// <summary>
        /// Maps keys 1 to 5 back to members. A key of 0, or anything above 5, is rejected through
        /// ThrowEnumException.
        /// </summary>
        private static com.torvinex.wolf.config.AbilityTag Read(com.torvinex.wolf.config.AbilityTag value, global::ProtoBuf.ProtoReader source)
        {
            int key = source.ReadInt32();
            {
                if (key == 1) { value = com.torvinex.wolf.config.AbilityTag.Primary; }
                else if (key == 2) { value = com.torvinex.wolf.config.AbilityTag.SpawnAnyDir; }
                else if (key == 3) { value = com.torvinex.wolf.config.AbilityTag.SpawnOnTarget; }
                else if (key == 4) { value = com.torvinex.wolf.config.AbilityTag.PreferenceOnly; }
                else if (key == 5) { value = com.torvinex.wolf.config.AbilityTag.ManualCast; }
                else source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTag), key);
            }
            return value;
        }

        /// <summary>
        /// Writes a field-1 varint header and then the key for the member: Enemy as 0, Friendly as
        /// 1, Self as 2. Any other value goes to ThrowEnumException.
        /// </summary>
        private static void Write(com.torvinex.wolf.config.AbilityTargets value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            if (value == com.torvinex.wolf.config.AbilityTargets.Enemy) { global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); }
            else if (value == com.torvinex.wolf.config.AbilityTargets.Friendly) { global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); }
            else if (value == com.torvinex.wolf.config.AbilityTargets.Self) { global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); }
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }

        /// <summary>
        /// Reads the bare integer key and maps 0, 1 and 2 back to Enemy, Friendly and Self. For
        /// example, a key of 3 is rejected through ThrowEnumException.
        /// </summary>
        private static com.torvinex.wolf.config.AbilityTargets Read(com.torvinex.wolf.config.AbilityTargets value, global::ProtoBuf.ProtoReader source)
        {
            int key = source.ReadInt32();
            {
                if (key == 0) { value = com.torvinex.wolf.config.AbilityTargets.Enemy; }
                else if (key == 1) { value = com.torvinex.wolf.config.AbilityTargets.Friendly; }
                else if (key == 2) { value = com.torvinex.wolf.config.AbilityTargets.Self; }
                else source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTargets), key);
            }
            return value;
        }

    }


#pragma warning restore CS1591, CS0612, CS3021
