/*
 * Converts configuration objects for campaign nodes, canvases, the canvas HUD, castle level
 * requirements, cast modifiers and chest contents to and from protobuf wire format, with Write and
 * Read overloads chosen by the static type of the argument. Each Read loops over field headers and
 * creates its target object only when it is needed, registering it with the reader. It merges
 * incoming fields into any object it is given and keeps unknown fields as extension data. Each
 * message Write emits its known fields in field-number order, skips many unset or default values,
 * and then writes that extension data back out. Nested messages and lists are handled by calling
 * the overload for their element type.
 */
using System.Linq;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    // Campaign

    private static com.torvinex.wolf.config.CampaignNodeTO Read(com.torvinex.wolf.config.CampaignNodeTO value, ProtoBuf.ProtoReader reader) {
        // Holds the node type decoded from field 3. It starts as the enum's zero value and is
        // replaced only by a raw number that passes the 0 to 12 range check.
        com.torvinex.wolf.config.CampaignNodeType nodeType = default(com.torvinex.wolf.config.CampaignNodeType);
        int field;
        // ReadFieldHeader returns the next field number, or zero or less at the end of this
        // message. Each pass therefore handles one field occurrence, or one run of a repeated
        // field, and the loop ends when the enclosing sub-item or stream is used up.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The object is created only when the first field arrives, so a caller passing
                // null gets a fresh instance and a caller passing an existing one has the incoming
                // fields merged over it. NoteObject registers the new instance with the reader as
                // soon as it exists. Every branch repeats this check because any field may come
                // first.
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string id = reader.ReadString();
                // A null string leaves the current id untouched, so merging into an existing
                // object never clears it.
                if (id != null) {
                    value.id = id;
                }
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // For this repeated field, the current array is copied into a list and new entries
                // are appended after it. Rewards already on the object, or from an earlier run of
                // field 2 in the same message, are kept; for example, two existing rewards plus
                // three incoming ones give an array of five.
                System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> rewards = value.winRewards?.ToList();
                if (rewards == null) {
                    rewards = new System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO>();
                }
                // Remembering the field number lets the loop below keep reading entries while the
                // next header repeats it. TryReadFieldHeader consumes that header only when it
                // matches, so a different field is left for the outer loop.
                int rewardField = reader.FieldNumber;
                do {
                    // Each reward is a length-prefixed nested message. StartSubItem limits the
                    // reader to its bytes so the nested Read stops at its end, and EndSubItem
                    // restores the outer limit. Passing null makes the nested Read create the
                    // element.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var reward = Read((com.torvinex.wolf.config.BaseRewardTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    rewards.Add(reward);
                } while (reader.TryReadFieldHeader(rewardField));
                if (rewards != null) value.winRewards = rewards.ToArray();
                continue;
            }
            if (field == 3) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                int raw = reader.ReadInt32();
                // Enum values arrive as plain varints. Only 0 to 12 are cast to the enum; any
                // other number is passed to ThrowEnumException instead of becoming an undefined
                // enum value.
                if (raw >= 0 && raw <= 12) {
                    nodeType = (com.torvinex.wolf.config.CampaignNodeType)raw;
                } else {
                    reader.ThrowEnumException(typeof(com.torvinex.wolf.config.CampaignNodeType), raw);
                }
                value.type = nodeType;
                continue;
            }
            if (field == 4) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string campaignLevel = reader.ReadString();
                if (campaignLevel != null) {
                    value.campaignLevel = campaignLevel;
                }
                continue;
            }
            if (field == 5) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string name = reader.ReadString();
                if (name != null) {
                    value.name = name;
                }
                continue;
            }
            if (field == 6) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Map coordinates are read as 32-bit floats. A missing field leaves the current
                // coordinate unchanged, so merging keeps any position the input does not carry.
                value.mapPositionX = reader.ReadSingle();
                continue;
            }
            if (field == 7) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                value.mapPositionY = reader.ReadSingle();
                continue;
            }
            if (field == 8) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CampaignNodeTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Hint switches the pending varint to zigzag decoding, matching a writer that uses
                // SignedVariant, so small negative values stay short. For example, -3 is sent as 5
                // and 2 is sent as 4.
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                value.difficultyPower = reader.ReadInt32();
                continue;
            }
            // Any field number not handled above is kept as extension data on the object rather
            // than dropped. A Write that calls AppendExtensionData can then carry it back out
            // unchanged.
            if (value == null) {
                var created = new com.torvinex.wolf.config.CampaignNodeTO();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        // A message with no fields at all, such as an empty nested item, still yields a registered
        // default instance, so this method never returns null.
        if (value == null) {
            var created = new com.torvinex.wolf.config.CampaignNodeTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a node type as a small message of its own: a field 1 varint header (tag byte 8)
    /// followed by the number. Values outside 0 to 12 are refused through ThrowEnumException.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.CampaignNodeType value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        int raw = (int)value;
        if (raw >= 0 && raw <= 12) {
            ProtoBuf.ProtoWriter.WriteInt32(raw, writer);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        }
    }

    /// <summary>
    /// Reads only the varint at the current position, without reading a field header itself. The
    /// same 0 to 12 rule applies, and the value argument is not used.
    /// </summary>
    private static com.torvinex.wolf.config.CampaignNodeType Read(com.torvinex.wolf.config.CampaignNodeType value, ProtoBuf.ProtoReader reader) {
        com.torvinex.wolf.config.CampaignNodeType result = default(com.torvinex.wolf.config.CampaignNodeType);
        int raw = reader.ReadInt32();
        if (raw >= 0 && raw <= 12) {
            result = (com.torvinex.wolf.config.CampaignNodeType)raw;
        } else {
            reader.ThrowEnumException(typeof(com.torvinex.wolf.config.CampaignNodeType), raw);
        }
        return result;
    }

    // Canvas

    private static void Write(com.torvinex.wolf.config.CanvasConfigTO value, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is serialized. A subclass instance is rejected through
        // ThrowUnexpectedSubtype, since this format has no field that records which subtype was
        // written.
        if (value.GetType() != typeof(com.torvinex.wolf.config.CanvasConfigTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CanvasConfigTO), value.GetType());
        string id = value.id;
        // The id is written whenever it is non-null, even when it is empty. The prefab below is
        // also skipped when it is the empty string, so reading a message without field 2 leaves
        // whatever prefab the object already holds.
        if (id != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        string prefab = value.prefab;
        if (prefab != null && prefab != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(prefab, writer);
        }
        // Each effect becomes its own field 3 entry with a length-delimited body. The list copy is
        // used only for iteration, and a null or empty array writes nothing.
        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO> effects = value.environmentalEffects?.ToList();
        ProtoBuf.SubItemToken token;
        if (effects != null) {
            foreach (com.torvinex.wolf.config.EnvironmentalEffectTemplateTO effect in effects) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // StartSubItem opens the length-delimited body, the nested Write fills it, and
                // EndSubItem closes it so its length is known. The three calls must stay paired in
                // this order.
                token = ProtoBuf.ProtoWriter.StartSubItem(effect, writer);
                Write(effect, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = value.extensions?.ToList();
        if (extensions != null) {
            foreach (com.torvinex.wolf.config.StringKeyStringValuePair extension in extensions) {
                // The extension pairs use field 100, so each of their tags needs two varint bytes.
                // They are written after the ordinary fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(extension, writer);
                Write(extension, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields captured by an earlier Read are written last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the Write above. It decodes fields 1, 2, 3 and 100, merges the two lists into any
    /// existing arrays, and keeps every other field as extension data.
    /// </summary>
    private static com.torvinex.wolf.config.CanvasConfigTO Read(com.torvinex.wolf.config.CanvasConfigTO value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CanvasConfigTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string id = reader.ReadString();
                if (id != null) {
                    value.id = id;
                }
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CanvasConfigTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string prefab = reader.ReadString();
                if (prefab != null) {
                    value.prefab = prefab;
                }
                continue;
            }
            // listField is shared by the two repeated-field branches below. It only holds the
            // field number of the run currently being read.
            int listField;
            if (field == 3) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CanvasConfigTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO> effects = value.environmentalEffects?.ToList();
                if (effects == null) {
                    effects = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentalEffectTemplateTO>();
                }
                listField = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var effect = Read((com.torvinex.wolf.config.EnvironmentalEffectTemplateTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    effects.Add(effect);
                } while (reader.TryReadFieldHeader(listField));
                // The merged list replaces the array with a new one: existing effects stay first
                // and incoming effects follow in wire order.
                value.environmentalEffects = effects.ToArray();
                continue;
            }
            if (field == 100) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CanvasConfigTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Extension pairs merge the same way as the effects, with existing pairs first and
                // new ones appended in wire order.
                System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = value.extensions?.ToList();
                if (extensions == null) {
                    extensions = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                }
                listField = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var extension = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    extensions.Add(extension);
                } while (reader.TryReadFieldHeader(listField));
                if (extensions != null) value.extensions = extensions.ToArray();
                continue;
            }
            if (value == null) {
                var created = new com.torvinex.wolf.config.CanvasConfigTO();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            var created = new com.torvinex.wolf.config.CanvasConfigTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Only the notifications list, as field 3 entries, is serialized for the HUD config. Other
    /// field numbers met on read are kept as extension data and written back at the end.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.CanvasHudConfigTO value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(com.torvinex.wolf.config.CanvasHudConfigTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CanvasHudConfigTO), value.GetType());
        System.Collections.Generic.List<com.torvinex.wolf.config.DefaultNotificationTO> notifications = value.notifications?.ToList();
        if (notifications != null) {
            foreach (com.torvinex.wolf.config.DefaultNotificationTO notification in notifications) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(notification, writer);
                Write(notification, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static com.torvinex.wolf.config.CanvasHudConfigTO Read(com.torvinex.wolf.config.CanvasHudConfigTO value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Field 3 is the only field decoded by name; every other field number falls through to
            // extension data.
            if (field == 3) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CanvasHudConfigTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.config.DefaultNotificationTO> notifications = value.notifications?.ToList();
                if (notifications == null) {
                    notifications = new System.Collections.Generic.List<com.torvinex.wolf.config.DefaultNotificationTO>();
                }
                int listField = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var notification = Read((com.torvinex.wolf.config.DefaultNotificationTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    notifications.Add(notification);
                } while (reader.TryReadFieldHeader(listField));
                // Each run of field 3 appends to the notifications already present, so two
                // separate runs of two entries each produce four.
                if (notifications != null) value.notifications = notifications.ToArray();
                continue;
            }
            if (value == null) {
                var created = new com.torvinex.wolf.config.CanvasHudConfigTO();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            var created = new com.torvinex.wolf.config.CanvasHudConfigTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    // Castle

    private static void Write(com.torvinex.wolf.config.CastleLevelRequirementTO value, ProtoBuf.ProtoWriter writer) {
        // Rejects subclasses, as the other writers do, before touching any field.
        if (value.GetType() != typeof(com.torvinex.wolf.config.CastleLevelRequirementTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CastleLevelRequirementTO), value.GetType());
        int minCastleLevel = value.minCastleLevel;
        // A minCastleLevel of 0 is not written, so a Read of the result leaves the property as it
        // was. Any other value, including a negative one, is zigzag-encoded: -1 is sent as 1 and 5
        // as 10.
        if (minCastleLevel != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(minCastleLevel, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static com.torvinex.wolf.config.CastleLevelRequirementTO Read(com.torvinex.wolf.config.CastleLevelRequirementTO value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CastleLevelRequirementTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // This hint must match the SignedVariant used by Write. Without it the varint
                // would be read as a plain integer, and a stored 10 would come back as 10 instead
                // of 5.
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                value.minCastleLevel = reader.ReadInt32();
                continue;
            }
            if (value == null) {
                var created = new com.torvinex.wolf.config.CastleLevelRequirementTO();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            var created = new com.torvinex.wolf.config.CastleLevelRequirementTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    private static void Write(com.torvinex.wolf.config.CastModifierTO value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(com.torvinex.wolf.config.CastModifierTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CastModifierTO), value.GetType());
        string tag = value.tag;
        if (tag != null && tag != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tag, writer);
        }
        float damageMultiplier = value.damageMultiplier;
        // A multiplier of exactly 1 is omitted. Any other value, including 0, is written as a
        // four-byte little-endian float (Fixed32).
        if (damageMultiplier != 1f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(damageMultiplier, writer);
        }
        float effectTimeMultiplier = value.effectTimeMultiplier;
        if (effectTimeMultiplier != 1f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(effectTimeMultiplier, writer);
        }
        System.Collections.Generic.List<string> overrideSpawnTroops = value.overrideSpawnTroops?.ToList();
        if (overrideSpawnTroops != null) {
            foreach (string troop in overrideSpawnTroops) {
                // Repeated strings are not packed: every element gets its own field 5 header,
                // which is the layout the do-while loop in Read consumes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(troop, writer);
            }
        }
        System.Collections.Generic.List<string> passiveEffects = value.troopSpawnPassiveEffects?.ToList();
        if (passiveEffects != null) {
            foreach (string effect in passiveEffects) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(effect, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the CastModifier Write. Fields absent from the wire, such as a multiplier of 1 that
    /// Write skipped, keep the object's current value.
    /// </summary>
    private static com.torvinex.wolf.config.CastModifierTO Read(com.torvinex.wolf.config.CastModifierTO value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CastModifierTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string tag = reader.ReadString();
                if (tag != null) {
                    value.tag = tag;
                }
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CastModifierTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                value.damageMultiplier = reader.ReadSingle();
                continue;
            }
            if (field == 3) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CastModifierTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                value.effectTimeMultiplier = reader.ReadSingle();
                continue;
            }
            // strings and listField are reused by the field 5 and field 6 branches, and each
            // branch assigns them before use.
            System.Collections.Generic.List<string> strings;
            int listField;
            if (field == 5) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CastModifierTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Incoming troop names are appended after any already on the object; for example,
                // existing ["a"] plus incoming "b" and "c" gives ["a","b","c"].
                strings = value.overrideSpawnTroops?.ToList();
                if (strings == null) {
                    strings = new System.Collections.Generic.List<string>();
                }
                listField = reader.FieldNumber;
                do {
                    // Each pass reads one string for the current header. TryReadFieldHeader then
                    // advances only if the next field has the same number, 5 here or 6 in the
                    // branch below.
                    strings.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(listField));
                if (strings != null) value.overrideSpawnTroops = strings.ToArray();
                continue;
            }
            if (field == 6) {
                if (value == null) {
                    var created = new com.torvinex.wolf.config.CastModifierTO();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                strings = value.troopSpawnPassiveEffects?.ToList();
                if (strings == null) {
                    strings = new System.Collections.Generic.List<string>();
                }
                listField = reader.FieldNumber;
                do {
                    strings.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(listField));
                if (strings != null) value.troopSpawnPassiveEffects = strings.ToArray();
                continue;
            }
            if (value == null) {
                var created = new com.torvinex.wolf.config.CastModifierTO();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            var created = new com.torvinex.wolf.config.CastModifierTO();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    // Chest

    private static void Write(com.torvinex.wolf.config.ChestContentConfigTO value, ProtoBuf.ProtoWriter writer) {
        // Rejects subclasses, then emits fields 1 to 4 in number order, with the two asset lists
        // and the two asset names interleaved.
        if (value.GetType() != typeof(com.torvinex.wolf.config.ChestContentConfigTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ChestContentConfigTO), value.GetType());
        // Each element-sprite entry becomes its own length-delimited field 1 message; a null array
        // writes no entries.
        System.Collections.Generic.List<com.torvinex.wolf.config.ElementSpriteByTypeTO> elementAssets = value.EnhanceElementAssets?.ToList();
        ProtoBuf.SubItemToken token;
        if (elementAssets != null) {
            foreach (com.torvinex.wolf.config.ElementSpriteByTypeTO elementAsset in elementAssets) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(elementAsset, writer);
                Write(elementAsset, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        string titanAsset = value.titanAsset;
        // The titan and boost asset names are omitted when they are null or empty, so a Read
        // cannot tell those two cases apart.
        if (titanAsset != null && titanAsset != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(titanAsset, writer);
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.ResourceAssetTO> resourceAssets = value.resourceAssets?.ToList();
        if (resourceAssets != null) {
            foreach (com.torvinex.wolf.config.ResourceAssetTO resourceAsset in resourceAssets) {
                // Resource assets follow as field 3 messages, and each one is closed with
                // EndSubItem before the next header is written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(resourceAsset, writer);
                Write(resourceAsset, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        string boostAsset = value.boostAsset;
        if (boostAsset != null && boostAsset != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(boostAsset, writer);
        }
        // Extension data goes last, after field 4, as in the other message writers here.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
