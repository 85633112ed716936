/*
 * Serializes an EffectTemplateTO into the protobuf wire format through protobuf-net's ProtoWriter,
 * as one part of a hand-written TypeModel. The method first rejects any subtype. It then writes
 * each scalar field only when it differs from its default, meaning a null or empty string or a
 * zero int. Each nested object is written as a length-delimited sub-message by wrapping a call to
 * the Write overload for that type between StartSubItem and EndSubItem. Fields go out in ascending
 * field-number order, and any extension data held on the template is appended last.
 */
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// The template must not be null, because GetType on null throws before anything is written.
    /// The writer must already be positioned where this message's fields belong, either at top
    /// level or inside a sub-item opened by the caller.
    /// </summary>
    private static void Write(EffectTemplateTO template, ProtoWriter writer) {
        // The check uses exact type equality, so a derived instance is refused even though it
        // would fit the parameter type. ThrowUnexpectedSubtype throws, so none of a subclass's
        // extra fields are ever silently dropped.
        if (template.GetType() != typeof(EffectTemplateTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(EffectTemplateTO), template.GetType());
        }
        // One token is shared by every nested write. Each StartSubItem is closed by its EndSubItem
        // before the next one opens, so the token never has to hold two open sub-items at once.
        ProtoBuf.SubItemToken token;

        string id = template.id;
        // Null and empty strings are both skipped, so a reader cannot tell them apart and sees the
        // field as absent either way. The same rule applies to every string field below.
        if (id != null && id != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }

        FloatRangeTO effectTime = template.effectTime;
        if (effectTime != null) {
            // WireType.String is the length-delimited wire type, which protobuf uses for
            // sub-messages as well as text. StartSubItem reserves room for the length, and
            // EndSubItem fills it in once the nested fields are written. A missing EndSubItem
            // would leave the length unset and the writer out of step.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            token = ProtoWriter.StartSubItem(effectTime, writer);
            Write(effectTime, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        int priority = template.priority;
        if (priority != 0) {
            // SignedVariant uses zigzag encoding. For example, -1 becomes 1 and 1 becomes 2, so a
            // small negative priority takes one byte instead of ten. A priority of 0 is never
            // written and reads back as the default.
            ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(priority, writer);
        }

        int stacks = template.stacks;
        // Like priority, a zero stack count is omitted.
        if (stacks != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(stacks, writer);
        }

        string stackKey = template.stackKey;
        if (stackKey != null && stackKey != "") {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(stackKey, writer);
        }

        string resistibleType = template.resistibleType;
        if (resistibleType != null && resistibleType != "") {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(resistibleType, writer);
        }

        string soundKey = template.soundKey;
        if (soundKey != null && soundKey != "") {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(soundKey, writer);
        }

        // ToList takes a snapshot of the sequence before it is written. Both a null collection and
        // an empty one produce no bytes.
        System.Collections.Generic.List<StringKeyStringValuePair> extensions = template.extensions?.ToList();
        if (extensions != null) {
            foreach (StringKeyStringValuePair pair in extensions) {
                // The header is written again for every element, which makes field 10 an unpacked
                // repeated field. A reader appends one pair per occurrence, so the order of the
                // pairs is kept.
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                token = ProtoWriter.StartSubItem(pair, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        string overlay = template.overlay;
        if (overlay != null && overlay != "") {
            // Field 20 sits after 10 and before the block that starts at 100. Writing it here
            // keeps the whole output in ascending field order.
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(overlay, writer);
        }

        TickingEffectTO tickingEffect = template.tickingEffect;
        if (tickingEffect != null) {
            // From field 100 on, each nested effect is optional and written on its own. Nothing in
            // this code stops several of them from being set on one template, and every one that
            // is non-null is emitted.
            ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
            token = ProtoWriter.StartSubItem(tickingEffect, writer);
            Write(tickingEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        DamageModifierEffectTO dmgProductionModifier = template.dmgProductionModifier;
        if (dmgProductionModifier != null) {
            // DamageModifierEffectTO appears twice, under 101 here and 102 below. Only the field
            // number tells a reader which template property a decoded message belongs to, so the
            // two numbers must not be swapped.
            ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
            token = ProtoWriter.StartSubItem(dmgProductionModifier, writer);
            Write(dmgProductionModifier, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        DamageModifierEffectTO dmgReceivingModifier = template.dmgReceivingModifier;
        if (dmgReceivingModifier != null) {
            ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
            token = ProtoWriter.StartSubItem(dmgReceivingModifier, writer);
            Write(dmgReceivingModifier, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        AreaEffectTO areaEffect = template.areaEffect;
        if (areaEffect != null) {
            ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
            token = ProtoWriter.StartSubItem(areaEffect, writer);
            Write(areaEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        StunEffectTO stunEffect = template.stunEffect;
        if (stunEffect != null) {
            ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
            token = ProtoWriter.StartSubItem(stunEffect, writer);
            Write(stunEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        SpeedEffectTO speedEffect = template.speedEffect;
        if (speedEffect != null) {
            ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
            token = ProtoWriter.StartSubItem(speedEffect, writer);
            Write(speedEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        ResistEffectTO resistEffect = template.resistEffect;
        if (resistEffect != null) {
            ProtoWriter.WriteFieldHeader(106, WireType.String, writer);
            token = ProtoWriter.StartSubItem(resistEffect, writer);
            Write(resistEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        PreferenceEffectTO preferenceEffect = template.preferenceEffect;
        if (preferenceEffect != null) {
            ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
            token = ProtoWriter.StartSubItem(preferenceEffect, writer);
            Write(preferenceEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        AbilityOnDestroyEffectTO abilityOnDestroyEffect = template.abilityOnDestroyEffect;
        if (abilityOnDestroyEffect != null) {
            ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
            token = ProtoWriter.StartSubItem(abilityOnDestroyEffect, writer);
            Write(abilityOnDestroyEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        ElementalEffectTO elementalEffect = template.elementalEffect;
        if (elementalEffect != null) {
            ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
            token = ProtoWriter.StartSubItem(elementalEffect, writer);
            Write(elementalEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        TimedAbilityEffectTO timedAbilityEffect = template.timedAbilityEffect;
        if (timedAbilityEffect != null) {
            ProtoWriter.WriteFieldHeader(110, WireType.String, writer);
            token = ProtoWriter.StartSubItem(timedAbilityEffect, writer);
            Write(timedAbilityEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        AbilityOnHealthEffectTO abilityOnHealthEffect = template.abilityOnHealthEffect;
        if (abilityOnHealthEffect != null) {
            ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
            token = ProtoWriter.StartSubItem(abilityOnHealthEffect, writer);
            Write(abilityOnHealthEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        SwitchOwnerEffectTO switchOwnerEffect = template.switchOwnerEffect;
        if (switchOwnerEffect != null) {
            ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
            token = ProtoWriter.StartSubItem(switchOwnerEffect, writer);
            Write(switchOwnerEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        string feedbackGroup = template.feedbackGroup;
        if (feedbackGroup != null && feedbackGroup != "") {
            // This plain string field sits between nested messages so that field 113 still comes
            // out in order. Like the other strings, it is skipped when empty.
            ProtoWriter.WriteFieldHeader(113, WireType.String, writer);
            ProtoWriter.WriteString(feedbackGroup, writer);
        }

        ModifyTagEffectTO modifyTagEffect = template.modifyTagEffect;
        if (modifyTagEffect != null) {
            ProtoWriter.WriteFieldHeader(114, WireType.String, writer);
            token = ProtoWriter.StartSubItem(modifyTagEffect, writer);
            Write(modifyTagEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        ReflectDmgEffectTO reflectDmgEffect = template.reflectDmgEffect;
        if (reflectDmgEffect != null) {
            ProtoWriter.WriteFieldHeader(115, WireType.String, writer);
            token = ProtoWriter.StartSubItem(reflectDmgEffect, writer);
            Write(reflectDmgEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        SleepingGuardEffectTO sleepingGuardEffect = template.sleepingGuardEffect;
        if (sleepingGuardEffect != null) {
            ProtoWriter.WriteFieldHeader(116, WireType.String, writer);
            token = ProtoWriter.StartSubItem(sleepingGuardEffect, writer);
            Write(sleepingGuardEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        DisruptEffectTO disruptEffect = template.disruptEffect;
        if (disruptEffect != null) {
            ProtoWriter.WriteFieldHeader(117, WireType.String, writer);
            token = ProtoWriter.StartSubItem(disruptEffect, writer);
            Write(disruptEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        BombRunnerEffectTO bombRunnerEffect = template.bombRunnerEffect;
        if (bombRunnerEffect != null) {
            ProtoWriter.WriteFieldHeader(118, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bombRunnerEffect, writer);
            Write(bombRunnerEffect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        BonusHealthEffectTO bonusHealth = template.bonusHealth;
        if (bonusHealth != null) {
            ProtoWriter.WriteFieldHeader(119, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bonusHealth, writer);
            Write(bonusHealth, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        string overlayPool = template.overlayPool;
        if (overlayPool != null && overlayPool != "") {
            // Field 120 follows the same null-or-empty rule as the other string fields.
            ProtoWriter.WriteFieldHeader(120, WireType.String, writer);
            ProtoWriter.WriteString(overlayPool, writer);
        }

        AbsorbSpellCastEffectTO absorbSpellCast = template.absorbSpellCast;
        if (absorbSpellCast != null) {
            ProtoWriter.WriteFieldHeader(121, WireType.String, writer);
            token = ProtoWriter.StartSubItem(absorbSpellCast, writer);
            Write(absorbSpellCast, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        TimeReverserEffectTO timeReverser = template.timeReverser;
        if (timeReverser != null) {
            // Field 122 is the highest number this method writes explicitly. Any higher or unknown
            // fields can only come from the appended extension data.
            ProtoWriter.WriteFieldHeader(122, WireType.String, writer);
            token = ProtoWriter.StartSubItem(timeReverser, writer);
            Write(timeReverser, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // protobuf-net keeps the fields it read but did not recognise as extension data on an
        // IExtensible object. Appending them last means a template that was read in and written
        // out again keeps those bytes instead of losing them.
        ProtoWriter.AppendExtensionData((IExtensible)template, writer);
    }
}
