/*
 * Decodes EffectTemplateTO messages and both encodes and decodes ElementalEffectTO messages in the
 * protobuf wire format, as part of the PersistenceSerializer type model. Each Read overload loops
 * over field headers until its message ends and dispatches on the field number. It creates the
 * target object only when the first field arrives, or at the end if none did, and registers it
 * with the reader through NoteObject. Nested messages are bracketed by StartSubItem/EndSubItem and
 * passed to the Read overload for their type, so field 109 of EffectTemplateTO flows into the
 * ElementalEffectTO reader below. Field numbers the switch does not list are kept as extension
 * data, and the Write method emits that data again after the known fields.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Fills obj, or a new EffectTemplateTO when obj is null, from the current message. Fields
    /// already set on a non-null obj survive unless the stream carries them again, so a caller can
    /// merge data into an existing instance. Repeated occurrences of one field apply in stream
    /// order: for scalars the last value wins, and for extensions the entries accumulate.
    /// </summary>
    private static com.torvinex.wolf.config.EffectTemplateTO Read(com.torvinex.wolf.config.EffectTemplateTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which
        // ends the loop. A positive value is the field number, and the header is already consumed
        // when the switch runs.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // Every case repeats this lazy creation, so an instance exists before any
                    // field is written into it. NoteObject registers the new instance with the
                    // reader straight after construction and before its contents are read.
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    // A null result leaves the existing id unchanged rather than clearing it.
                    if (tmp != null) obj.id = tmp;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // The current effectTime is passed in so the nested reader can add to it. On a
                    // fresh obj it is whatever the constructor left.
                    com.torvinex.wolf.config.FloatRangeTO oldval = obj.effectTime;
                    // StartSubItem bounds the reader to the length-prefixed nested message, so the
                    // inner loop stops at that message's end and not at the end of the stream.
                    // Each StartSubItem must be followed by EndSubItem with the same token, after
                    // the nested read, or the outer position is lost.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.FloatRangeTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The field is only replaced when the nested reader produced something; a null
                    // keeps the previous value.
                    if (val != null) obj.effectTime = val;
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // The SignedVariant hint makes the next varint read use zigzag decoding
                    // (sint32). For example, wire value 3 decodes to -2 and 4 decodes to 2, so the
                    // writer of this field must use the same encoding.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    obj.priority = source.ReadInt32();
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    obj.stacks = source.ReadInt32();
                    continue;
                }
                case 6: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) obj.stackKey = tmp;
                    continue;
                }
                case 7: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) obj.resistibleType = tmp;
                    continue;
                }
                case 8: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) obj.soundKey = tmp;
                    continue;
                }
                case 10: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // Repeated message field: existing entries are copied into a list so that new
                    // entries are appended, not substituted. For example, an obj with 2 entries
                    // that meets 3 more in the stream ends with 5.
                    global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> tmp = obj.extensions?.ToList();
                    if (tmp == null) tmp = new global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                    int field = source.FieldNumber;
					// This is a do-while because the header for the first entry was already
					// consumed by the outer loop. TryReadFieldHeader consumes the next header only
					// when it is also field 10, so a run of adjacent entries is read here. A later
					// non-adjacent field 10 comes back through the outer switch and is still
					// appended, because obj.extensions already holds the earlier ones.
					do {
						global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> tmpLocal = tmp;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Null is passed so each entry is built as a new object instead of being
						// merged into a shared one.
						com.torvinex.wolf.config.StringKeyStringValuePair listItem = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);tmpLocal.Add(listItem);
					} while (source.TryReadFieldHeader(field));
					// The array is rebuilt from the list on each pass through this case, so
					// obj.extensions always holds all entries read so far.
					if (tmp != null) obj.extensions = tmp.ToArray();
                    continue;
                }
                case 20: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) obj.overlay = tmp;
                    continue;
                }
                // Field numbers from 100 upward each carry a different nested effect type. All of
                // them follow the same read-and-replace-if-not-null pattern as effectTime.
                case 100: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.TickingEffectTO oldval = obj.tickingEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.TickingEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.tickingEffect = val;
                    continue;
                }
                case 101: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.DamageModifierEffectTO oldval = obj.dmgProductionModifier;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.DamageModifierEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.dmgProductionModifier = val;
                    continue;
                }
                case 102: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.DamageModifierEffectTO oldval = obj.dmgReceivingModifier;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.DamageModifierEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.dmgReceivingModifier = val;
                    continue;
                }
                case 103: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.AreaEffectTO oldval = obj.areaEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.AreaEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.areaEffect = val;
                    continue;
                }
                case 104: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.StunEffectTO oldval = obj.stunEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.StunEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.stunEffect = val;
                    continue;
                }
                case 105: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.SpeedEffectTO oldval = obj.speedEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.SpeedEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.speedEffect = val;
                    continue;
                }
                case 106: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.ResistEffectTO oldval = obj.resistEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.ResistEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.resistEffect = val;
                    continue;
                }
                case 107: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.PreferenceEffectTO oldval = obj.preferenceEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.PreferenceEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.preferenceEffect = val;
                    continue;
                }
                case 108: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.AbilityOnDestroyEffectTO oldval = obj.abilityOnDestroyEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.AbilityOnDestroyEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.abilityOnDestroyEffect = val;
                    continue;
                }
                case 109: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // The ElementalEffectTO overload is defined in this same partial class,
                    // further down. It starts from the existing elementalEffect when there is one,
                    // so its fields merge rather than reset.
                    com.torvinex.wolf.config.ElementalEffectTO oldval = obj.elementalEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.ElementalEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.elementalEffect = val;
                    continue;
                }
                case 110: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.TimedAbilityEffectTO oldval = obj.timedAbilityEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.TimedAbilityEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.timedAbilityEffect = val;
                    continue;
                }
                case 111: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.AbilityOnHealthEffectTO oldval = obj.abilityOnHealthEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.AbilityOnHealthEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.abilityOnHealthEffect = val;
                    continue;
                }
                case 112: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.SwitchOwnerEffectTO oldval = obj.switchOwnerEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.SwitchOwnerEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.switchOwnerEffect = val;
                    continue;
                }
                case 113: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) obj.feedbackGroup = tmp;
                    continue;
                }
                case 114: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.ModifyTagEffectTO oldval = obj.modifyTagEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.ModifyTagEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.modifyTagEffect = val;
                    continue;
                }
                case 115: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.ReflectDmgEffectTO oldval = obj.reflectDmgEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.ReflectDmgEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.reflectDmgEffect = val;
                    continue;
                }
                case 116: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.SleepingGuardEffectTO oldval = obj.sleepingGuardEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.SleepingGuardEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.sleepingGuardEffect = val;
                    continue;
                }
                case 117: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.DisruptEffectTO oldval = obj.disruptEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.DisruptEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.disruptEffect = val;
                    continue;
                }
                case 118: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.BombRunnerEffectTO oldval = obj.bombRunnerEffect;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.BombRunnerEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.bombRunnerEffect = val;
                    continue;
                }
                case 119: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.BonusHealthEffectTO oldval = obj.bonusHealth;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.BonusHealthEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.bonusHealth = val;
                    continue;
                }
                case 120: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) obj.overlayPool = tmp;
                    continue;
                }
                case 121: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.AbsorbSpellCastEffectTO oldval = obj.absorbSpellCast;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.AbsorbSpellCastEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.absorbSpellCast = val;
                    continue;
                }
                case 122: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    com.torvinex.wolf.config.TimeReverserEffectTO oldval = obj.timeReverser;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.TimeReverserEffectTO val = Read(oldval, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (val != null) obj.timeReverser = val;
                    continue;
                }
                // Any field number not listed, such as 2, 9 or 21, is kept as raw extension data
                // on obj rather than dropped. This lets it be written out again later. The cast
                // requires EffectTemplateTO to implement IExtensible, or it throws
                // InvalidCastException.
                default: {
					if (obj == null) {
                        obj = new com.torvinex.wolf.config.EffectTemplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, still produces a
        // default instance, so callers get a non-null result.
        if (obj == null) {
            obj = new com.torvinex.wolf.config.EffectTemplateTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    /// <summary>
    /// Emits the known ElementalEffectTO fields in ascending field-number order, followed by any
    /// extension data. The Read overload below accepts them in any order.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.ElementalEffectTO obj, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; a subclass instance makes this throw rather than
        // silently lose its extra fields.
        if (obj.GetType() != typeof(com.torvinex.wolf.config.ElementalEffectTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ElementalEffectTO), obj.GetType());
        float valManaRange = obj.manaRange;
        // Default values are not written, which keeps the output small. 0f and -0f both compare
        // equal to the default and are skipped, while NaN is unequal to everything and so is
        // written. On read, a skipped field leaves the instance's existing value in place.
        if (valManaRange != default(float)) {
            // Fixed32 is a 4-byte little-endian float and matches ReadSingle for field 1 in the
            // reader below.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valManaRange, dest);
        }
        uint valMaxMana = obj.maxMana;
        if (valMaxMana != default(uint)) {
            // A plain unsigned varint, not zigzag: 300 becomes the two bytes 0xAC 0x02, and values
            // below 128 take one byte. The reader uses ReadUInt32 with no hint to match.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(valMaxMana, dest);
        }
        float valDmgIncreaseMultiplier = obj.dmgIncreaseMultiplier;
        if (valDmgIncreaseMultiplier != default(float)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valDmgIncreaseMultiplier, dest);
        }
        float valSpeedIncreaseMultiplier = obj.speedIncreaseMultiplier;
        if (valSpeedIncreaseMultiplier != default(float)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(valSpeedIncreaseMultiplier, dest);
        }
        // Each string is written with its own field-10 header, one per element, rather than
        // packed. A null array writes nothing, and so does an empty one, so after a round trip
        // through the reader both show up as whatever the field was before.
        global::System.Collections.Generic.List<string> variableFullManaEffect = obj.fullManaEffect?.ToList();
        if (variableFullManaEffect != null) {
            foreach (string niceFullManaEffect in variableFullManaEffect)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(niceFullManaEffect, dest);
            }
        }
        global::System.Collections.Generic.List<string> variableFullManaDeathAbility = obj.fullManaDeathAbility?.ToList();
        if (variableFullManaDeathAbility != null) {
            foreach (string niceFullManaDeathAbility in variableFullManaDeathAbility)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(niceFullManaDeathAbility, dest);
            }
        }
        global::System.Collections.Generic.List<string> variableNormalManaDeathAbility = obj.normalManaDeathAbility?.ToList();
        if (variableNormalManaDeathAbility != null) {
            foreach (string niceNormalManaDeathAbility in variableNormalManaDeathAbility)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(niceNormalManaDeathAbility, dest);
            }
        }
        // Unknown fields kept by the reader are emitted last, after all known fields. A reader
        // still picks them up regardless of where they appear.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Fills obj, or a new ElementalEffectTO, from the current message. This is the counterpart of
    /// the Write method above and is also called for field 109 of EffectTemplateTO. Scalar fields
    /// take the last value seen, and the three string arrays accumulate across occurrences.
    /// </summary>
    private static com.torvinex.wolf.config.ElementalEffectTO Read(com.torvinex.wolf.config.ElementalEffectTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // Read as a 4-byte float, matching the Fixed32 header that Write emits for
                    // field 1.
                    obj.manaRange = source.ReadSingle();
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // Read as an unsigned varint. Values above uint.MaxValue are not representable
                    // in this field.
                    obj.maxMana = source.ReadUInt32();
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.dmgIncreaseMultiplier = source.ReadSingle();
                    continue;
                }
                case 6: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    obj.speedIncreaseMultiplier = source.ReadSingle();
                    continue;
                }
                case 10: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    // The existing array is copied so that new strings are appended. An obj with
                    // ["a"] that reads "b" and "c" ends with ["a","b","c"].
                    global::System.Collections.Generic.List<string> tmp = obj.fullManaEffect?.ToList();
                    if (tmp == null) tmp = new global::System.Collections.Generic.List<string>();
                    int field = source.FieldNumber;
					// The first string's header was already consumed, so this reads at least one
					// value. TryReadFieldHeader then keeps going while the next header is also
					// this field, matching the one-header-per-element layout that Write produces.
					do {
                        tmp.Add(source.ReadString());
					} while (source.TryReadFieldHeader(field));
					// The array is replaced wholesale with the combined list, so earlier and newly
					// read entries stay together in stream order.
					if (tmp != null) obj.fullManaEffect = tmp.ToArray();
                    continue;
                }
                case 11: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    global::System.Collections.Generic.List<string> tmp = obj.fullManaDeathAbility?.ToList();
                    if (tmp == null) tmp = new global::System.Collections.Generic.List<string>();
                    int field = source.FieldNumber;
					do {
                        tmp.Add(source.ReadString());
					} while (source.TryReadFieldHeader(field));
					if (tmp != null) obj.fullManaDeathAbility = tmp.ToArray();
                    continue;
                }
                case 12: {
                    if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    global::System.Collections.Generic.List<string> tmp = obj.normalManaDeathAbility?.ToList();
                    if (tmp == null) tmp = new global::System.Collections.Generic.List<string>();
                    int field = source.FieldNumber;
					do {
                        tmp.Add(source.ReadString());
					} while (source.TryReadFieldHeader(field));
					if (tmp != null) obj.normalManaDeathAbility = tmp.ToArray();
                    continue;
                }
                // Unlisted field numbers, for example 3 or 4, are kept as extension data and
                // emitted again by Write. ElementalEffectTO must implement IExtensible for the
                // cast to succeed.
                default: {
					if (obj == null) {
                        obj = new com.torvinex.wolf.config.ElementalEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty message still yields a default instance. For example, field 109 sent with zero
        // length gives EffectTemplateTO a non-null elementalEffect with every field at its
        // default.
        if (obj == null) {
            obj = new com.torvinex.wolf.config.ElementalEffectTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
