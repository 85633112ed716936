/*
 * Holds a spell template with its rarity and level and casts it through the producer's abilities.
 * Cast first resolves the ability list with GetAbilities, which picks level-specific abilities and
 * may fill castData.Modifier. It then casts either every ability or one chosen by weighted chance,
 * each passed through AddTitanGearModifiers and CastCustomAbility. FindEligibleTargets runs the
 * same resolution and merges the targets of every ability.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class Spell
{
    public Spell(SpellTemplate template, Rarity rarity, int level)
    {
        Template = template;
        TitanRarity = rarity;
        Level = level;
    }

    public SpellTemplate Template { get; private set; }
    public Rarity TitanRarity { get; private set; }
    public int Level { get; set; }

    public void Cast(CastData castData)
    {
        var abilities = GetAbilities(castData);
        if (Template.pickOneRandomAbility)
            CastOneRandomAbility(castData, abilities);
        else
            CastAllAbilities(castData, abilities);
    }

    private void CastAllAbilities(CastData castData, AbilityTemplate[] abilities)
    {
        foreach (var ability in abilities)
        {
            var modifiedData = TitanGearEffectModifier.AddTitanGearModifiers(ability, castData);

            castData.Producer.Abilities.CastCustomAbility(ability, modifiedData, true);
        }
    }

    /// <summary>
    /// The roll is GetFloat times the summed positive chances, and each positive-chance ability
    /// subtracts its share until the roll fits. Example: chances 0.2, 0.5 and 0.3 with roll 0.6
    /// pass the first (the roll becomes 0.4) and pick the second. When no chance is positive, the
    /// first ability is used. An empty list casts nothing.
    /// </summary>
    private void CastOneRandomAbility(CastData castData, AbilityTemplate[] abilities)
    {
        var length = abilities.Length;
        if (length > 0)
        {
            var totalChance = 0f;

            for (int i = 0; i < abilities.Length; i++)
            {
                totalChance += Mathf.Max(abilities[i].chance, 0);
            }

            var roll = castData.World.Random.GetFloat() * totalChance;
            var iterator = 0;

            for (int i = 0; i < length; i++)
            {
                var chance = abilities[i].chance;
                if (chance <= 0f)
                {
                    continue;
                }
                iterator = i;

                if (roll <= chance)
                {
                    break;
                }
                roll -= chance;
            }

            var pickedAbility = abilities[iterator];
            var modifiedData = TitanGearEffectModifier.AddTitanGearModifiers(pickedAbility, castData);

            castData.Producer.Abilities.CastCustomAbility(pickedAbility, modifiedData, true);
        }
    }

    /// <summary>
    /// Merges the targets of every resolved ability in first-seen order, without duplicates. Like
    /// Cast, GetAbilities may set castData.Modifier here.
    /// </summary>
    public List<TileEntity> FindEligibleTargets(CastData castData)
    {
        var targetsList = new List<TileEntity>();
        var abilities = GetAbilities(castData);

        foreach (var ab in abilities)
        {
            var abilityTargets = new Abilities.AbilityTargets(castData.World.AbilitiesCaster.Tiles);

            var targets = abilityTargets.Find(ab, castData);
            foreach (var target in targets)
            {
                if (!targetsList.Contains(target))
                {
                    targetsList.Add(target);
                }
            }
        }

        return targetsList;
    }

    /// <summary>
    /// Level abilities replace the template's only when the level lists at least one. The modifier
    /// is filled only when castData is given and has none. With spellCurves on, a fresh
    /// CastModifier takes the level modifier's values, and the curve then overrides its damage and
    /// effect-time multipliers; if neither exists, Modifier stays null. With the flag off, the
    /// level's own modifier object is assigned.
    /// </summary>
    public AbilityTemplate[] GetAbilities(CastData castData = null)
    {
        var abilities = Template.abilities;
        var level = GetSpellLevel(Template, Level);

        if (level != null)
        {
            if (castData != null && castData.Modifier == null)
            {
                if(castData.Producer.World.Setup.GetFeatureFlag("spellCurves"))
                {
                    //create and apply a new modifier with the base modifier values from current spell level
                    var modifier = new CastModifier(Config.GameHandle.Root);
                    if (level.modifier != null)
                    {
                        modifier.tag = level.modifier.tag;
                        modifier.overrideSpawnTroops_id = level.modifier.overrideSpawnTroops_id;
                        modifier.troopSpawnPassiveEffects_id = level.modifier.troopSpawnPassiveEffects_id;
                        modifier.damageMultiplier = level.modifier.damageMultiplier;
                        modifier.effectTimeMultiplier = level.modifier.effectTimeMultiplier;
                        castData.Modifier = modifier;
                    }

                    //if curve exists on this spell, modify that new modifier with the spell curve results before applying
                    var spellCurve = Template.spellCurve;
                    if(spellCurve != null)
                    {
                        //modify the base modifier's values by the curve results
                        modifier.damageMultiplier = SpellUtils.GetDamageMultiplier(spellCurve, TitanRarity, Level);
                        modifier.effectTimeMultiplier = SpellUtils.GetEffectTimeMultiplier(spellCurve, TitanRarity, Level);
                        castData.Modifier = modifier;
                    }
                }
                else if(level.modifier != null)
                {
                    castData.Modifier = level.modifier;
                }
            }

            if (level.abilities != null && level.abilities.Length > 0)
            {
                abilities = level.abilities;
            }
        }

        return abilities;
    }

    /// <summary>
    /// Clamps to the last level, so with 5 levels a level of 9 reads index 4. A negative level or
    /// an empty levels array gives null.
    /// </summary>
    public static SpellLevel GetSpellLevel(SpellTemplate template, int level)
    {
        level = Mathf.Min(level, template.levels.Length - 1);
        if (level >= 0)
        {
            return template.levels[level];
        }

        return null;
    }
}
