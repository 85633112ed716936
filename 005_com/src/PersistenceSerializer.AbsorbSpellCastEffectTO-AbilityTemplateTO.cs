/*
 * Converts ability configuration objects to and from the protocol buffers wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. The Write method emits an absorb-effect
 * object's seven fields by number, skips any value equal to its type default, and then re-emits
 * any unknown fields kept from an earlier read. Both Read methods run the same loop: they pull
 * field headers until the reader returns zero, create the target object on the first field if the
 * caller passed none, and merge each value into that object. Repeated fields are appended to
 * arrays already present. Nested messages are bracketed by StartSubItem and EndSubItem and decoded
 * by other Read overloads.
 */
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fields go out in ascending number order, 1 through 7. A field is written only when it
    /// differs from its type default (0, false, null or empty string), so an object with every
    /// field at its default produces only its extension data. On reading, an omitted field leaves
    /// whatever value the freshly constructed object already holds.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.AbsorbSpellCastEffectTO obj, ProtoWriter dest) {
        // The check requires the exact type, not merely an assignable one. A derived instance
        // could carry members this method does not write, so it is rejected with an exception
        // rather than being silently written as the base type.
        if (obj.GetType() != typeof(com.torvinex.wolf.config.AbsorbSpellCastEffectTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AbsorbSpellCastEffectTO), obj.GetType());
        {
            // Zero is the default and is not written. For example, chains = 3 produces a field-1
            // varint header followed by the varint 3, and chains = 0 produces no bytes at all.
            uint chains = obj.chains;
            if(chains != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(chains, dest);
            }
        }
        {
            // A boolean is written only when true. A stored false and an absent field therefore
            // read back the same way.
            bool addChains = obj.addChains;
            if(addChains != false)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(addChains, dest);
            }
        }
        {
            // Null and "" are both omitted, so the bytes cannot tell them apart. After a round
            // trip, either case comes back as whatever value the constructor leaves in
            // absorbEffectPrefab.
            string absorbEffectPrefab = obj.absorbEffectPrefab;
            if (absorbEffectPrefab != null)
            {
                if(!(absorbEffectPrefab == ""))
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString((string)absorbEffectPrefab, dest);
                }
            }
        }
        {
            // Each of startingStacks and maximumStacks is tested only against zero. This method
            // does not compare the two values with each other.
            uint startingStacks = obj.startingStacks;
            if(startingStacks != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(startingStacks, dest);
            }
        }
        {
            uint maximumStacks = obj.maximumStacks;
            if(maximumStacks != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(maximumStacks, dest);
            }
        }
        {
            // ToList copies the sequence first, so the loop walks a snapshot of the collection. A
            // null collection writes nothing, and so does an empty one.
            global::System.Collections.Generic.List<string> newAbilities = obj.newAbilities?.ToList();
            if (newAbilities != null)
            {
                global::System.Collections.Generic.IEnumerator<string> enumerator = ((global::System.Collections.Generic.IEnumerable<string>)newAbilities).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string ability = enumerator.Current;
                    {
                        // Each element gets its own field-6 header, which is the unpacked form of
                        // a repeated string. For example, two abilities become two consecutive
                        // field-6 entries, and the do/while in the matching Read collects them
                        // back into one array.
                        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                        ProtoWriter.WriteString((string)ability, dest);
                    }
                }
            }
        }
        {
            bool showStacksInMana = obj.showStacksInMana;
            if(showStacksInMana != false)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(showStacksInMana, dest);
            }
        }
        // This re-emits fields that an earlier Read stored through AppendExtensionData because no
        // case matched them. As a result, field numbers this code does not know survive a read
        // followed by a write.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The method merges stream contents into the object passed in, or into a new one if null is
    /// passed. Scalars and strings are overwritten. Repeated fields are appended to the existing
    /// arrays. Nested messages are handed their current value so their own Read starts from it.
    /// </summary>
    private static com.torvinex.wolf.config.AbilityTemplateTO Read(com.torvinex.wolf.config.AbilityTemplateTO obj, ProtoReader source) {
        int key;
        // ReadFieldHeader returns 0 at the end of the stream, or at the end of the current
        // sub-item when this call is nested, and that ends the loop. A field number may appear
        // more than once, and each appearance goes through its case again.
        while ((key = source.ReadFieldHeader()) > 0) switch (key)
        {
            case 1:
                // The object is created lazily on the first field and registered with NoteObject
                // for the reader's object tracking. The same guard repeats in every case because
                // any field may arrive first.
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string id = source.ReadString();
                    
                    // A null result leaves the current id in place instead of clearing it.
                    if (id != null)
                        obj.id = id;
                }
                break;
            case 2:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                // A float field simply overwrites the current value, so when a field appears twice
                // the last occurrence wins. castTime, postCastTime, cooldown, spawnDistance and
                // projectileHeight all follow this rule.
                obj.chance = source.ReadSingle();
                break;
            case 3:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // The existing array is copied into a list and new values are appended.
                    // Targets already on a passed-in object, or read earlier in this stream, are
                    // therefore kept. For example, an existing [1] plus incoming [0, 2] gives [1,
                    // 0, 2].
                    global::System.Collections.Generic.List<com.torvinex.wolf.config.AbilityTargets> targets = obj.targets?.ToList();
                    if (targets == null)
                        targets = new global::System.Collections.Generic.List<com.torvinex.wolf.config.AbilityTargets>();
                    // Both encodings of a repeated enum are accepted. Any wire type other than
                    // String means one varint per field header (unpacked). String means a single
                    // length-delimited block of varints (packed).
                    if (source.WireType != WireType.String)
                    {
                        // The field number is remembered so that TryReadFieldHeader consumes the
                        // next header only if it repeats this same field. Consecutive entries are
                        // gathered in one pass, and any other header is left for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            com.torvinex.wolf.config.AbilityTargets target = default(com.torvinex.wolf.config.AbilityTargets);
                            int value = source.ReadInt32();
                            // Only 0, 1 and 2 are accepted. Any other number, for example 3 or -1,
                            // throws through ThrowEnumException instead of being stored as an
                            // undefined enum value. Each case casts the very number it matched.
                            switch(value) {
                                case 0:
                                    target = (com.torvinex.wolf.config.AbilityTargets)0;
                                    break;
                                case 1:
                                    target = (com.torvinex.wolf.config.AbilityTargets)1;
                                    break;
                                case 2:
                                    target = (com.torvinex.wolf.config.AbilityTargets)2;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTargets), value);
                                    break;
                            }
                            targets.Add(target);
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // The packed block is read as a sub-item. StartSubItem sets the reader's
                        // limit to the block length, and HasSubValue stays true until those bytes
                        // are used. For example, a three-byte block holding three one-byte varints
                        // yields three targets.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            com.torvinex.wolf.config.AbilityTargets target = default(com.torvinex.wolf.config.AbilityTargets);
                            int value = source.ReadInt32();
                            switch(value) {
                                case 0:
                                    target = (com.torvinex.wolf.config.AbilityTargets)0;
                                    break;
                                case 1:
                                    target = (com.torvinex.wolf.config.AbilityTargets)1;
                                    break;
                                case 2:
                                    target = (com.torvinex.wolf.config.AbilityTargets)2;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTargets), value);
                                    break;
                            }
                            targets.Add(target);
                        }
                        // EndSubItem takes the token returned by StartSubItem and restores the
                        // enclosing message's limit, so the outer loop continues from the right
                        // place.
                        ProtoReader.EndSubItem(token, source);
                    } if (targets != null) obj.targets = targets.ToArray();
                }
                break;
            case 4:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                obj.castTime = source.ReadSingle();
                break;
            case 5:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                obj.postCastTime = source.ReadSingle();
                break;
            case 6:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                obj.cooldown = source.ReadSingle();
                break;
            case 7:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // For a nested message, the token bounds the reader to the sub-message's
                    // length. The nested Read loop then sees header 0 at that boundary and
                    // returns.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The current range is passed in so the nested Read starts from it rather than
                    // from null. The result is assigned back only when it is non-null, so an
                    // existing range is never replaced by null.
                    com.torvinex.wolf.config.FloatRangeTO range = Read(obj.range, source);
                    ProtoReader.EndSubItem(token, source);
                    if (range != null)
                        obj.range = range;
                }
                break;
            case 8:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.config.FloatRangeTO areaRange = Read(obj.areaRange, source);
                    ProtoReader.EndSubItem(token, source);
                    if (areaRange != null)
                        obj.areaRange = areaRange;
                }
                break;
            case 9:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // Repeated strings are handled only in the unpacked form, with one field-9
                    // header per element. Protocol buffers define no packed encoding for strings,
                    // so no second branch is needed.
                    global::System.Collections.Generic.List<string> preferences = obj.preferences?.ToList();
                    if (preferences == null)
                        preferences = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    // Consecutive field-9 entries are read in this pass. Any later,
                    // non-consecutive field-9 entries re-enter this case and still append, because
                    // the array assigned below is copied into the list again first.
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        preferences.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (preferences != null) obj.preferences = preferences.ToArray();
                }
                break;
            case 10:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    global::System.Collections.Generic.List<com.torvinex.wolf.config.AbilityTag> tags = obj.tags?.ToList();
                    if (tags == null)
                        tags = new global::System.Collections.Generic.List<com.torvinex.wolf.config.AbilityTag>();
                    if (source.WireType != WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            com.torvinex.wolf.config.AbilityTag tag = default(com.torvinex.wolf.config.AbilityTag);
                            int value = source.ReadInt32();
                            // AbilityTag accepts only 1 through 5, so a value of 0 in the stream
                            // throws. AbilityTargets, by contrast, accepts 0.
                            switch(value) {
                                case 1:
                                    tag = (com.torvinex.wolf.config.AbilityTag)1;
                                    break;
                                case 2:
                                    tag = (com.torvinex.wolf.config.AbilityTag)2;
                                    break;
                                case 3:
                                    tag = (com.torvinex.wolf.config.AbilityTag)3;
                                    break;
                                case 4:
                                    tag = (com.torvinex.wolf.config.AbilityTag)4;
                                    break;
                                case 5:
                                    tag = (com.torvinex.wolf.config.AbilityTag)5;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTag), value);
                                    break;
                            }
                            tags.Add(tag);
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // This is the packed form of the tags, read the same way as the packed
                        // targets above.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            com.torvinex.wolf.config.AbilityTag tag = default(com.torvinex.wolf.config.AbilityTag);
                            int value = source.ReadInt32();
                            switch(value) {
                                case 1:
                                    tag = (com.torvinex.wolf.config.AbilityTag)1;
                                    break;
                                case 2:
                                    tag = (com.torvinex.wolf.config.AbilityTag)2;
                                    break;
                                case 3:
                                    tag = (com.torvinex.wolf.config.AbilityTag)3;
                                    break;
                                case 4:
                                    tag = (com.torvinex.wolf.config.AbilityTag)4;
                                    break;
                                case 5:
                                    tag = (com.torvinex.wolf.config.AbilityTag)5;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTag), value);
                                    break;
                            }
                            tags.Add(tag);
                        }
                        ProtoReader.EndSubItem(token, source);
                    } if (tags != null) obj.tags = tags.ToArray();
                }
                break;
            case 11:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // Each stat is a nested message, and new stats accumulate onto any existing
                    // array like the other repeated fields.
                    global::System.Collections.Generic.List<com.torvinex.wolf.config.EntityStatTO> stats = obj.stats?.ToList();
                    if (stats == null)
                        stats = new global::System.Collections.Generic.List<com.torvinex.wolf.config.EntityStatTO>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read with a null starting object, so every entry is
                        // built fresh instead of merging into an earlier one.
                        com.torvinex.wolf.config.EntityStatTO stat = Read((com.torvinex.wolf.config.EntityStatTO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        stats.Add(stat);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    // No null test is needed here, because the list was created above whenever the
                    // existing array was missing.
                    obj.stats = stats.ToArray();
                }
                break;
            case 12:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // Key/value pairs keep stream order, and duplicate keys are not merged. Each
                    // pair is appended as a separate element, just as stats are.
                    global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
                    if (extensions == null)
                        extensions = new global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.StringKeyStringValuePair extension = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        extensions.Add(extension);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (extensions != null) obj.extensions = extensions.ToArray();
                }
                break;
            case 13:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string resistibleType = source.ReadString();
                    
                    if (resistibleType != null)
                        obj.resistibleType = resistibleType;
                }
                break;
            case 14:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                obj.maxTargets = source.ReadUInt32();
                break;
            case 15:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // troopAnimation accepts 0 through 17. The switch only rejects out-of-range
                    // numbers such as 18 or -1; every accepted value is cast unchanged.
                    int animation = source.ReadInt32();
                    switch(animation) {
                        case 0:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)0;
                            break;
                        case 1:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)1;
                            break;
                        case 2:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)2;
                            break;
                        case 3:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)3;
                            break;
                        case 4:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)4;
                            break;
                        case 5:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)5;
                            break;
                        case 6:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)6;
                            break;
                        case 7:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)7;
                            break;
                        case 8:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)8;
                            break;
                        case 9:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)9;
                            break;
                        case 10:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)10;
                            break;
                        case 11:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)11;
                            break;
                        case 12:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)12;
                            break;
                        case 13:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)13;
                            break;
                        case 14:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)14;
                            break;
                        case 15:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)15;
                            break;
                        case 16:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)16;
                            break;
                        case 17:
                            obj.troopAnimation = (com.torvinex.wolf.config.AbilityAnimationType)17;
                            break;
                        default:
                            source.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityAnimationType), animation);
                            break;
                    }
                }
                break;
            case 16:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    int manaBar = source.ReadInt32();
                    // ManaBarMode accepts only 1 and 2, so a field-16 value of 0 throws. To keep
                    // the object's initial manaBar, the stream has to leave field 16 out entirely.
                    switch(manaBar) {
                        case 1:
                            obj.manaBar = (com.torvinex.wolf.config.ManaBarMode)1;
                            break;
                        case 2:
                            obj.manaBar = (com.torvinex.wolf.config.ManaBarMode)2;
                            break;
                        default:
                            source.ThrowEnumException(typeof(com.torvinex.wolf.config.ManaBarMode), manaBar);
                            break;
                    }
                }
                break;
            // There is no case for 17 or 18. Those numbers fall to the default branch and are kept
            // as extension data.
            case 19:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string soundKey = source.ReadString();
                    
                    if (soundKey != null)
                        obj.soundKey = soundKey;
                }
                break;
            case 20:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string castOverlay = source.ReadString();
                    
                    if (castOverlay != null)
                        obj.castOverlay = castOverlay;
                }
                break;
            case 21:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    global::System.Collections.Generic.List<string> targetableFlags = obj.targetableFlags?.ToList();
                    if (targetableFlags == null)
                        targetableFlags = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        targetableFlags.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (targetableFlags != null) obj.targetableFlags = targetableFlags.ToArray();
                }
                break;
            // Field numbers jump from 21 to 100, so anything in between also lands in the default
            // branch.
            case 100:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The current damage object is passed in and merged in the same way as range.
                    // A null result leaves obj.damage unchanged.
                    com.torvinex.wolf.config.DamageInfoTO damage = Read(obj.damage, source);
                    ProtoReader.EndSubItem(token, source);
                    if (damage != null)
                        obj.damage = damage;
                }
                break;
            case 101:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    // effects, spawnTroops, spawnProjectiles and childAbilities all use the same
                    // append pattern as preferences. Entries already on the object are kept, and
                    // entries from the stream follow them in order.
                    global::System.Collections.Generic.List<string> effects = obj.effects?.ToList();
                    if (effects == null)
                        effects = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        effects.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (effects != null) obj.effects = effects.ToArray();
                }
                break;
            case 102:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    global::System.Collections.Generic.List<string> spawnTroops = obj.spawnTroops?.ToList();
                    if (spawnTroops == null)
                        spawnTroops = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        spawnTroops.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (spawnTroops != null) obj.spawnTroops = spawnTroops.ToArray();
                }
                break;
            case 103:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    global::System.Collections.Generic.List<string> spawnProjectiles = obj.spawnProjectiles?.ToList();
                    if (spawnProjectiles == null)
                        spawnProjectiles = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        spawnProjectiles.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (spawnProjectiles != null) obj.spawnProjectiles = spawnProjectiles.ToArray();
                }
                break;
            case 104:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                obj.spawnDistance = source.ReadSingle();
                break;
            case 105:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    global::System.Collections.Generic.List<string> childAbilities = obj.childAbilities?.ToList();
                    if (childAbilities == null)
                        childAbilities = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        childAbilities.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (childAbilities != null) obj.childAbilities = childAbilities.ToArray();
                }
                break;
            case 106:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                obj.projectileHeight = source.ReadSingle();
                break;
            case 107:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string feedbackGroup = source.ReadString();
                    
                    if (feedbackGroup != null)
                        obj.feedbackGroup = feedbackGroup;
                }
                break;
            case 108:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string castOverlayPool = source.ReadString();
                    
                    if (castOverlayPool != null)
                        obj.castOverlayPool = castOverlayPool;
                }
                break;
            case 109:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                {
                    string triggerCommand = source.ReadString();
                    
                    if (triggerCommand != null)
                        obj.triggerCommand = triggerCommand;
                }
                break;
            default:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
                // A field without a case is copied raw into the object's extension data instead of
                // being discarded. This lets a later Write of the object emit it again.
                source.AppendExtensionData(obj);
                break;
        }
        // An empty stream or empty sub-message never enters the loop. This line still creates and
        // registers an object, so the method never returns null.
        if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbilityTemplateTO(), source);
        return obj;
    }
    /// <summary>
    /// This mirrors the Write method above, using the same seven field numbers with the same wire
    /// types. Fields that Write omitted because they held defaults leave the constructor's values
    /// in place.
    /// </summary>
    private static com.torvinex.wolf.config.AbsorbSpellCastEffectTO Read(com.torvinex.wolf.config.AbsorbSpellCastEffectTO obj, ProtoReader source) {
        int key;
        // The loop ends when ReadFieldHeader returns 0. When this call is nested, that happens at
        // the end of the enclosing sub-item.
        while ((key = source.ReadFieldHeader()) > 0) switch (key)
        {
            case 1:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                // uint fields overwrite the current value. If field 1 arrives twice, for example
                // with 2 and then 5, chains ends as 5.
                obj.chains = source.ReadUInt32();
                break;
            case 2:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                // Write emits field 2 only when addChains is true. Receiving the field therefore
                // normally sets true, and its absence leaves the constructed value.
                obj.addChains = source.ReadBoolean();
                break;
            case 3:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                {
                    // A null string keeps the current prefab rather than clearing it.
                    string absorbEffectPrefab = source.ReadString();
                    
                    if (absorbEffectPrefab != null)
                        obj.absorbEffectPrefab = absorbEffectPrefab;
                }
                break;
            case 4:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                obj.startingStacks = source.ReadUInt32();
                break;
            case 5:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                obj.maximumStacks = source.ReadUInt32();
                break;
            case 6:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                {
                    // Abilities accumulate onto the existing array. If the passed-in object
                    // already holds two and the stream carries one, the result holds three.
                    // Write's consecutive field-6 entries are gathered by a single pass of the
                    // do/while.
                    global::System.Collections.Generic.List<string> newAbilities = obj.newAbilities?.ToList();
                    if (newAbilities == null)
                        newAbilities = new global::System.Collections.Generic.List<string>();
                    int fieldNumber;
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        newAbilities.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber));
                    if (newAbilities != null) obj.newAbilities = newAbilities.ToArray();
                }
                break;
            case 7:
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                // The same rule applies as for addChains: Write sends field 7 only when the value
                // is true.
                obj.showStacksInMana = source.ReadBoolean();
                break;
            default:
                // Unknown field numbers are stored as extension data, and Write's
                // AppendExtensionData call emits them again.
                if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
                source.AppendExtensionData(obj);
                break;
        }
        // The object is created even when no field was read, so callers always receive a non-null
        // instance.
        if ((object)obj == null) ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.AbsorbSpellCastEffectTO(), source);
        return obj;
    }
}
