/*
 * Holds the percentage multipliers that titan gear applies to one ability cast, and attaches them
 * to cast data. AddTitanGearModifiers is the entry point. After its guards pass, it clones the
 * cast data and gives the clone a fresh modifier whose values all default to 1. It then runs each
 * Add* helper. Each helper asks TitanGear for one kind of modifier from the attacker's gear and
 * the ability, and replaces the default only when a result exists. Readers query the damage, walk
 * and cast multipliers directly, and the per-effect production and ticking multipliers by effect
 * template id.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class TitanGearEffectModifier 
{
    /// <summary>
    /// 1 is the neutral multiplier, returned for anything that was never set or is not found.
    /// </summary>
    private const float defaultOutput = 1f;
    public float WalkSpeedPercentModifier { get { return walkSpeedPercentModifier; } }
    public float CastSpeedPercentModifier { get { return castSpeedPercentModifier; } }

    private float damagePercentModifier = defaultOutput;
    /// <summary>
    /// Both lookups are keyed by effect template id. They start empty, so a query made before any
    /// setter runs falls back to 1.
    /// </summary>
    private Dictionary<string, float> damageProductionLookup = new Dictionary<string, float>();
    private Dictionary<string, float> damageTickingEffectLookup = new Dictionary<string, float>();
    private float walkSpeedPercentModifier = defaultOutput;
    private float castSpeedPercentModifier = defaultOutput;

    public TitanGearEffectModifier()
    {
    }

    public float GetDamagePercentModifier()
    {
        return damagePercentModifier;
    }

    public float GetDamageProductionPercentModifierForEffect(EffectTemplate effectTemplate)
    {
        return GetFromDictionary(damageProductionLookup, effectTemplate);
    }

    public float GetDamageTickingEffectPercentModifierForEffect(EffectTemplate effectTemplate)
    {
        return GetFromDictionary(damageTickingEffectLookup, effectTemplate);
    }

    public void SetDamagePercentModifier(float damagePercentModifier)
    {
        this.damagePercentModifier = damagePercentModifier;
    }

    public void SetWalkSpeedPercentageModifier(float walkSpeedPercentModifier)
    {
        this.walkSpeedPercentModifier = walkSpeedPercentModifier;
    }

    public void SetCastSpeedPercentageModifier(float castSpeedPercentModifier)
    {
        this.castSpeedPercentModifier = castSpeedPercentModifier;
    }

    /// <summary>
    /// Stores the given dictionary itself rather than a copy, so later changes the caller makes to
    /// it are seen here.
    /// </summary>
    public void SetDamageProductionPercentModifier(Dictionary<string, float> damageProductionLookup)
    {
        this.damageProductionLookup = damageProductionLookup;
    }

    public void SetDamageTickingEffectPercentageModifier(Dictionary<string, float> damageTickingEffectLookup)
    {
        this.damageTickingEffectLookup = damageTickingEffectLookup;
    }

    /// <summary>
    /// A null template and an id with no entry both give 1. The explicit fallback after TryGetValue
    /// is needed because a failed TryGetValue leaves resultValue at 0. For example, an id mapped to
    /// 1.2 returns 1.2, while an unmapped id returns 1.
    /// </summary>
    private float GetFromDictionary(Dictionary<string, float> lookup, EffectTemplate effectTemplate)
    {
        if (effectTemplate == null)
            return defaultOutput;

        float resultValue = defaultOutput;
        if (lookup.TryGetValue(effectTemplate.id, out resultValue))
            return resultValue;

        return defaultOutput;
    }

    public static CastData AddTitanGearModifiers(AbilityTemplate ability, CastData originalCastData)
    {
		// Each guard returns the input untouched in one of these cases: null data, data that
		// already carries a modifier, no world or setup, the titanGearEnabled flag off, or no
		// attacker state. Because of the second case, a second call does not stack gear effects.
		if (originalCastData == null) {
			return originalCastData;
		}
        if(originalCastData.TitanGearModifier != null)
        {
            return originalCastData;
        }
        if(originalCastData.World == null || originalCastData.World.Setup == null)
        {
            return originalCastData;
        }
        if(!originalCastData.World.Setup.GetFeatureFlag("titanGearEnabled"))
        {
            return originalCastData;
        }
        WorldAttackerState attackerState = originalCastData.World.AttackerState;
        if (attackerState == null)
        {
            return originalCastData;
        }
        // The TitanGear calculators take an ability array, so the single ability is wrapped in a
        // one-element array.
        AbilityTemplate[] abilities = new AbilityTemplate[] { ability };
        // The modifier is set on the clone, not on originalCastData.
        CastData castDataModified = originalCastData.Clone();
        // The helpers below dereference TitanGearModifier, so it must be assigned before they run.
        castDataModified.TitanGearModifier = new TitanGearEffectModifier();
        AddTitanGearDamageModifiers(castDataModified, abilities, attackerState);
        AddTitanGearDamageProductionModifiers(castDataModified, abilities, attackerState);
        AddTitanGearDamageTickModifiers(castDataModified, abilities, attackerState);
        AddTitanGearWalkSpeedModifiers(castDataModified, abilities, attackerState);
        AddTitanGearCastSpeedModifiers(castDataModified, abilities, attackerState);
        return castDataModified;
    }

    private static void AddTitanGearDamageModifiers(CastData castData,  AbilityTemplate[] abilities, WorldAttackerState attackerState)
    {
        var calculatedDamageMod = TitanGear.CalculateAbilityDamagePercentModifer(attackerState.TitanGearUsed, abilities);
        // With no value, the damage multiplier stays at its default of 1.
        if(calculatedDamageMod != null && calculatedDamageMod.HasValue)
        {
            castData.TitanGearModifier.SetDamagePercentModifier(calculatedDamageMod.Value);       
        }
    }

    public static void AddTitanGearDamageProductionModifiers(CastData castData, AbilityTemplate[] abilities, WorldAttackerState attackerState)
    {
        var calculatedDamageMod = TitanGear.CalculateDamageProductionPercentModifier(attackerState.TitanGearUsed, abilities);
        // A null or empty result leaves the empty lookup in place, so every effect keeps reading
        // 1.
        if(calculatedDamageMod != null && calculatedDamageMod.Count > 0)
        {
            castData.TitanGearModifier.SetDamageProductionPercentModifier(calculatedDamageMod);
        }
    }

    public static void AddTitanGearDamageTickModifiers(CastData castData, AbilityTemplate[] abilities, WorldAttackerState attackerState)
    {
        var calculatedDamageMod = TitanGear.CalculateTickingEffectDamagePercentModifier(attackerState.TitanGearUsed, abilities);
        if(calculatedDamageMod != null && calculatedDamageMod.Count > 0)
        {
            castData.TitanGearModifier.SetDamageTickingEffectPercentageModifier(calculatedDamageMod);
        }
    }

    public static void AddTitanGearWalkSpeedModifiers(CastData castData,  AbilityTemplate[] abilities, WorldAttackerState attackerState)
    {
        var calculatedWalkSpeed = TitanGear.CalculateWalkSpeedPercentModifier(attackerState.TitanGearUsed, abilities);
        // Walk speed and cast speed follow the same rule: with no value, the multiplier stays at
        // 1.
        if(calculatedWalkSpeed != null && calculatedWalkSpeed.HasValue)
        {
            castData.TitanGearModifier.SetWalkSpeedPercentageModifier(calculatedWalkSpeed.Value);   
        }
    }

    public static void AddTitanGearCastSpeedModifiers(CastData castData,  AbilityTemplate[] abilities, WorldAttackerState attackerState)
    {
        var calculatedCastSpeed = TitanGear.CalculateCastSpeedPercentModifier(attackerState.TitanGearUsed, abilities);
        if(calculatedCastSpeed != null && calculatedCastSpeed.HasValue)
        {
            castData.TitanGearModifier.SetCastSpeedPercentageModifier(calculatedCastSpeed.Value);
        }
    }
}
