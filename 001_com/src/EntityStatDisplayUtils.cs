/*
 * Builds the list of EntityStat entries that the UI shows for an entity template, and formats
 * those stats as localized strings, including level-to-level differences. GenerateStats is the
 * entry point. It chooses which of a live entity's active effects count, respecting stack keys and
 * limits, and lets each write its multipliers and additions into the EntityStatSettings. It then
 * derives health, damage or titan cooldown, and building- or troop-specific stats, and finally
 * appends any template stats not already produced. The settings object is the shared state between
 * these steps: effects write into it and every populate method reads from it, so effects must be
 * applied before any stat is computed. The second half locates stats, including nested sub-stats,
 * compares two stat lists, and renders values with commas, unit keys and colour tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AbilityTag = com.torvinex.wolf.config.AbilityTag;
using AbilityTemplate = com.torvinex.wolf.config.AbilityTemplate;
using AlliancePortalTemplate = com.torvinex.wolf.config.AlliancePortalTemplate;
using BuildingTemplate = com.torvinex.wolf.config.BuildingTemplate;
using BuildingType = com.torvinex.wolf.config.BuildingType;
using EffectTemplate = com.torvinex.wolf.config.EffectTemplate;
using EntityStat = com.torvinex.wolf.config.EntityStat;
using EntityTemplate = com.torvinex.wolf.config.EntityTemplate;
using FloatRange = com.torvinex.wolf.config.FloatRange;
using ProjectileTemplate = com.torvinex.wolf.config.ProjectileTemplate;
using ResourceType = com.torvinex.wolf.config.ResourceType;
using StatRangeName = com.torvinex.wolf.config.StatRangeName;
using TroopTemplate = com.torvinex.wolf.config.TroopTemplate;

/// <summary>
/// Static helpers and EntityStat extension methods with no state of their own; all per-call state
/// travels in the EntityStatSettings argument.
/// </summary>
public static class EntityStatDisplayUtils
{
    /// <summary>
    /// Returns an empty list for a null template. A null settings is replaced by a fresh one. When
    /// resetSettings is false, whatever the settings already hold is kept and the entity's effects
    /// are applied on top of it.
    /// </summary>
    public static List<EntityStat> GenerateStats(EntityTemplate template, EntityStatSettings settings = null, bool resetSettings = true)
    {
        var result = new List<EntityStat>();
        if (template == null)
        {
            return result;
        }
        if (settings == null)
        {
            settings = new EntityStatSettings();
        }
        if (resetSettings)
        {
            settings.ResetActiveEffects();
        }

        // Get the template stats.
        EntityStat[] templateStats = template.stats;
        // if there are no stats displayed at this level, look for data on the template lower levels.
        if (templateStats == null || templateStats.Length == 0)
        {
            // templateStats can still be null after this fallback; the final merge loop guards it
            // with an empty array.
            EntityTemplate firstLevel = ConfigUtils.GetFirstLevelOfEntity(template);
            if (firstLevel != null)
            {
                templateStats = firstLevel.stats;
            }
        }

        // get the active effects from the settings.
        if (settings.Entity != null)
        {
            List<EntityEffect> effectToApply;

            // Exclude the Entitys passive Effects as they should be applied via the template.
            var activeEffects = settings.Entity.Effects.List.FindAll(eff => !eff.Template.passiveEffects.Contains(eff.EffectTemplate));
            // Collects effects without a stack key directly, plus the highest-priority effects
            // from each stack group chosen below.
            effectToApply = new List<EntityEffect>();
            // stackKey -> [effect type -> [EntityEffects]]
            var effectMapping = new Dictionary<string, Dictionary<Type, List<EntityEffect>>>();
            // The first effect seen for a stack key fixes that key's limit; later effects with the
            // same key but a different stacks value do not change it.
            var stackKeyToStackLimit = new Dictionary<string, int>();
            activeEffects.ForEach((eff) => {
                // determine whether this effect should stack with others.
                string stackKey = null;
                // Effects with no EffectTemplate or an empty stackKey skip grouping and are always
                // applied, with no limit.
                if (eff.EffectTemplate != null && !string.IsNullOrEmpty(eff.EffectTemplate.stackKey))
                {
                    stackKey = eff.EffectTemplate.stackKey;
                }
                if (!string.IsNullOrEmpty(stackKey))
                {
                    if (!stackKeyToStackLimit.ContainsKey(stackKey))
                    {
                        stackKeyToStackLimit.Add(stackKey, eff.EffectTemplate.stacks);
                    }
                    Dictionary<Type, List<EntityEffect>> effectsByType = null;
                    if (effectMapping.ContainsKey(stackKey))
                    {
                        effectsByType = effectMapping[stackKey];
                    }
                    else
                    {
                        effectsByType = new Dictionary<Type, List<EntityEffect>>();
                        effectMapping.Add(stackKey, effectsByType);
                    }
                    // Grouping is by stack key and then by runtime effect type, so the limit
                    // applies per key and type pair. For example, with limit 2, three type-A
                    // effects and one type-B effect under the same key yield two A plus one B,
                    // three in total.
                    Type effectType = eff.GetType();
                    List<EntityEffect> effectsOfSubType = null;
                    if (effectsByType.ContainsKey(effectType))
                    {
                        effectsOfSubType = effectsByType[effectType];
                    }
                    else
                    {
                        effectsOfSubType = new List<EntityEffect>();
                        effectsByType.Add(effectType, effectsOfSubType);
                    }
                    effectsOfSubType.Add(eff);
                }
                else
                {
                    effectToApply.Add(eff);
                }
            });
            foreach (KeyValuePair<string, Dictionary<Type, List<EntityEffect>>> kp in effectMapping)
            {
                string stackKey = kp.Key;
                Dictionary<Type, List<EntityEffect>> stackDictionary = kp.Value;
                foreach (KeyValuePair<Type, List<EntityEffect>> innerKp in stackDictionary)
                {
                    List<EntityEffect> stackedEffects = innerKp.Value;
                    // apply highest priority effects based on stack limit.
                    stackedEffects.Sort((a, b) => b.EffectTemplate.priority.CompareTo(a.EffectTemplate.priority));
                    int stackLimit = 0;
                    if (stackKeyToStackLimit.ContainsKey(stackKey))
                    {
                        stackLimit = stackKeyToStackLimit[stackKey];
                    }
                    // A limit of 0 or below applies nothing from the group. For example, limit 3
                    // with five effects of priorities 1 to 5 applies those with 5, 4 and 3.
                    int count = Mathf.Min(stackLimit, stackedEffects.Count);
                    for (int i = 0; i < count; i++)
                    {
                        effectToApply.Add(stackedEffects[i]);
                    }
                }
            }
            // Every chosen effect writes into settings here, before any stat below reads
            // EffHealthAdd, EffDmgMulti, EffCastSpeedMulti or EffWalkSpeedMulti.
            effectToApply.ForEach(eff => eff.ApplyToEntityStatSetting(settings));
        }

        // Health
        bool overrideHealthDisplay = settings.EffHealthAdd > 0f || settings.EffHealthMulti > 0f;
        float templateHealthValue = template.hp;
        float healthValue = templateHealthValue;

        // Only the first passive effect carrying bonusHealth is used. It either adds its value or
        // multiplies by it.
        EffectTemplate passive = Array.Find(template.passiveEffects, p => p != null && p.bonusHealth != null);
        if (passive != null)
        {
            if (passive.bonusHealth.additive)
            {
                healthValue += passive.bonusHealth.value;
            }
            else
            {
                healthValue *= passive.bonusHealth.value;
            }
        }
        // The effect multiplier scales the raw template hp, not the passive-boosted value. For
        // example, hp 1000 with passive ×1.5 gives 1500; EffHealthAdd 100 gives 1600;
        // EffHealthMulti 0.2 adds 200, giving 1800.
        healthValue += settings.EffHealthAdd;
        healthValue += templateHealthValue * settings.EffHealthMulti;
        // The defensive perk applies only to buildings and multiplies the running total.
        // Continuing the example, a modifier of 0.1 turns 1800 into 1980.
        if (settings.Entity != null && settings.Entity.Building != null && settings.Entity.Owner.PlayerInfo.Perks != null)
        {
            float defensiveHPModifierValue = settings.Entity.Owner.PlayerInfo.Perks.GetDefensiveHPModifierValue();
            if (defensiveHPModifierValue > 0f)
            {
                healthValue *= 1f + defensiveHPModifierValue;
                overrideHealthDisplay = true;
            }
        }
        if (healthValue != 0f)
        {
            // The name suffix comes from the template's runtime type, so TroopTemplate yields
            // "troop" after the prefix. A health of exactly zero produces no health stat.
            EntityStat healthStat = CreateStat(EntityStatNames.HEALTH_PREFIX + template.GetType().Name.Replace("Template", string.Empty).ToLower(), SAMath.Round(healthValue));
            healthStat.modifiedByEffect |= overrideHealthDisplay;
            result.Add(healthStat);
        }
        // The else branch is reached only when HasTitanDefence is true, which already implies
        // Entity and TitanJunction are set; in that case a titan cooldown is shown instead of
        // damage.
        if (ShouldShowDamageStats(settings))
        {
            PopulateDamageStats(result, template, settings);
        }
        else if (settings.Entity != null && settings.Entity.TitanJunction != null)
        {
            AbilityTemplate titanAbility = settings.Entity.Abilities.PrimaryAbility;
            if (titanAbility != null)
            {
                // Cooldown shrinks as the cast speed multiplier grows, but is flagged as modified
                // only for multipliers above 1, so a slowdown is not highlighted.
                EntityStat titanCoolDown = CreateStat(EntityStatNames.COOLDOWN, titanAbility.cooldown / settings.EffCastSpeedMulti);
                titanCoolDown.modifiedByEffect = settings.EffCastSpeedMulti > 1f;
                titanCoolDown.SetLessIsBetter();

                var castTimeIncreaseStat = Array.Find(templateStats, x => x.name == EntityStatNames.CAST_SPEED_INCREASE);
                if (castTimeIncreaseStat != null)
                {
                    // CAST_SPEED_INCREASE is read as a percentage. For example, cooldown 30 with
                    // multiplier 1.5 gives 20, and an increase of 20 divides that by 1.2, giving
                    // about 16.67.
                    titanCoolDown.value /= (1f + castTimeIncreaseStat.value * 0.01f);
                }
                result.Add(titanCoolDown);
            }
        }

        // Type-specific stats are appended after health and damage, which fixes their display
        // order.
        if (template is BuildingTemplate)
        {
            PopulateBuildingStats(result, (BuildingTemplate)template, settings);
        }
        if (template is TroopTemplate)
        {
            PopulateTroopStats(result, (TroopTemplate)template, settings);
        }

        // Any current stats which are not overriden by the manual data should be added in.
        foreach (EntityStat manualStat in templateStats ?? new EntityStat[0])
        {
            if (!result.Exists(s => s.name == manualStat.name))
            {
                result.Add(manualStat);
            }
        }
        return result;
    }

    private static bool ShouldShowDamageStats(EntityStatSettings settings)
    {
        return !HasTitanDefence(settings);
    }

    /// <summary>
    /// All four conditions must hold: a live entity, a junction, the TitanDefence building type and
    /// an occupying titan.
    /// </summary>
    private static bool HasTitanDefence(EntityStatSettings settings)
    {
        TileEntity tileEntity = settings.Entity;
        return (tileEntity != null && tileEntity.TitanJunction != null && tileEntity.TitanJunction.Type == BuildingType.TitanDefence && tileEntity.TitanJunction.Titan != null);
    }
    
    private static void PopulateBuildingStats(List<EntityStat> result, BuildingTemplate buildingTemplate, EntityStatSettings settings = null)
    {
        if (buildingTemplate.productionResource == ResourceType.Gold && buildingTemplate.productionResourcePerSec > 0f)
        {
            // Production per second is shown per hour. For example, 0.5 per second displays as
            // 1800. The cap is shown only for gold producers.
            result.Add(CreateStat("stat-gold-generation", buildingTemplate.productionResourcePerSec * 3600f));
            if (buildingTemplate.productionResourceCap > 0)
            {
                result.Add(CreateStat("stat-resource-cap", buildingTemplate.productionResourceCap));
            }
        }
        if (buildingTemplate.goldStorage > 0)
        {
            result.Add(CreateStat("stat-maximum-storage", buildingTemplate.goldStorage));
        }
        if (buildingTemplate.maxTitanLevel > 0)
        {
            result.Add(CreateStat("stat-maximum-titan-level", buildingTemplate.maxTitanLevel));
        }
        if (buildingTemplate.banner != null)
        {
            result.Add(CreateStat("stat-num-troops", buildingTemplate.banner.numTroopSlots));
        }
        if (buildingTemplate.titanBattleTroopChargeTime > 0f && buildingTemplate.type == BuildingType.TitanBattleTroop)
        {
            result.Add(CreateStat("stat-titan-troop-chargetime", buildingTemplate.titanBattleTroopChargeTime).SetLessIsBetter());
        }
        if (buildingTemplate.type == BuildingType.AlliancePortal)
        {
            // Portal space comes from the portal template for the building's level, or 0 when that
            // template or its banner is missing.
            AlliancePortalTemplate allianceTemplate = ConfigUtils.GetAlliancePortalLevel(buildingTemplate.level);
            result.Add(CreateStat("stat-allianceportal-space", allianceTemplate != null && allianceTemplate.banner != null ? allianceTemplate.banner.numTroopSlots : 0));

            UserProfile profile = UserProfile.Current;
            if (profile != null)
            {
                // When the user's allowance is below the building level, a second stat shows the
                // smaller slot count of the user's own level.
                int userPortalLevel = profile.DonatedTroops.GetUserPortalLevelAllowance();
                if (userPortalLevel < buildingTemplate.level)
                {
                    // find the template for the users current portal level. this is the capped value.
                    AlliancePortalTemplate userTemeplate = ConfigUtils.GetAlliancePortalLevel(userPortalLevel);
                    result.Add(CreateStat("stat-allianceportal-underspace", userTemeplate != null && userTemeplate.banner != null ? userTemeplate.banner.numTroopSlots : 0));
                }
            }
        }
    }

    private static void PopulateTroopStats(List<EntityStat> result, TroopTemplate troopTemplate, EntityStatSettings settings = null)
    {
        // settings is dereferenced here without a null check; GenerateStats always passes a
        // non-null instance.
        result.Add(CreateStat("stat-troop-size", troopTemplate.bannerSlotsRequired));
        EntityStat walkSpeedStat = CreateStat(EntityStatNames.WALK_SPEED, troopTemplate.speed);
        // Walk speed is scaled and highlighted only when the effect multiplier differs from 1.
        if (settings.EffWalkSpeedMulti != 1f)
        {
            walkSpeedStat.value *= settings.EffWalkSpeedMulti;
            walkSpeedStat.modifiedByEffect = true;
        }
        result.Add(walkSpeedStat);
    }

    private static void PopulateDamageStats(List<EntityStat> result, EntityTemplate template, EntityStatSettings settings)
    {
        float valueMin = 0f;
        float valueMax = 0f;
        bool single = true;
        string damageType = null;

        AbilityTemplate primaryAbility = null;
        // A live titan junction uses the entity's current primary ability. Otherwise the first
        // ability tagged Primary is used, falling back to the first ability listed.
        if (settings.Entity != null && settings.Entity.TitanJunction != null)
        {
            primaryAbility = settings.Entity.Abilities.PrimaryAbility;
        }
        else if (template.abilities != null && template.abilities.Length > 0)
        {
            primaryAbility = Array.Find(template.abilities, a => a.tags.Contains(AbilityTag.Primary));
            if (primaryAbility == null)
            {
                primaryAbility = template.abilities[0];
            }
        }

        // if we have a manual damage stat show that first.
        if (template.upgradePath != null)
        {
            // A non-zero base damage range from the upgrade path takes precedence and is typed as
            // physical. It keeps single-target display and skips the ability search below.
            FloatRange damageStat = template.upgradePath.baseDamageStat;
            if (damageStat != null)
            {
                if (damageStat.min != 0f || damageStat.max != 0f)
                {
                    valueMin = damageStat.min;
                    valueMax = damageStat.max;
                    damageType = Lang.Tran("dmgtype-physical", string.Empty);
                }
            }
        }
        // The search order is the ability's own damage, then the first spawned projectile's
        // payload, then the first on-destroy ability of that projectile. The payload path leaves
        // single as true and damageType null.
        if (valueMin == 0f && valueMax == 0f && primaryAbility != null)
        {
            TileWorld world = settings.Entity != null ? settings.Entity.World : null;
            Abilities.AbilityDamage ad = new Abilities.AbilityDamage(world);

            // Look for damage or payload damage on the primary ability of the entity.
            if (ad.HasDamage(primaryAbility.damage))
            {
                valueMin = primaryAbility.damage.min;
                valueMax = primaryAbility.damage.max;
                // An area range turns the stat into splash damage instead of single-target damage.
                if (ConfigUtils.HasRange(primaryAbility.areaRange))
                {
                    single = false;
                }
                damageType = primaryAbility.damage.type;
            }
            // Check entity spawned projectiles
            else if (primaryAbility.spawnProjectiles.Length > 0 && primaryAbility.spawnProjectiles[0] != null)
            {
                ProjectileTemplate projectileTemplate = primaryAbility.spawnProjectiles[0];
                if (ad.HasDamage(projectileTemplate.payloadDamage))
                {
                    valueMin = projectileTemplate.payloadDamage.min;
                    valueMax = projectileTemplate.payloadDamage.max;
                }
                else if (projectileTemplate.abilitiesOnDestroy.Length > 0)
                {
                    AbilityTemplate destroyAbility = projectileTemplate.abilitiesOnDestroy[0];
                    if (ad.HasDamage(destroyAbility.damage))
                    {
                        valueMin = destroyAbility.damage.min;
                        valueMax = destroyAbility.damage.max;
                        if (ConfigUtils.HasRange(destroyAbility.areaRange))
                        {
                            single = false;
                        }
                        damageType = destroyAbility.damage.type;
                    }
                }
            }
        }
        // A zero range on both ends falls through to the cooldown-only branch at the end.
        if (valueMin != 0f || valueMax != 0f)
        {
            // Only a passive damage modifier with no target types, meaning it applies to all
            // targets, counts, and one that is a first-attack bonus is ignored.
            EffectTemplate dmgModifier = Array.Find(template.passiveEffects, p => p != null && p.dmgProductionModifier != null && p.dmgProductionModifier.targetTypes.Length <= 0);
            if (dmgModifier != null && !dmgModifier.dmgProductionModifier.firstAttackOnEachEntityBonus)
            {
                if (dmgModifier.dmgProductionModifier.additive)
                {
                    valueMin += dmgModifier.dmgProductionModifier.value;
                    valueMax += dmgModifier.dmgProductionModifier.value;
                }
                else
                {
                    valueMin *= dmgModifier.dmgProductionModifier.value;
                    valueMax *= dmgModifier.dmgProductionModifier.value;
                }
            }

            if (primaryAbility != null)
            {
                // The attack period used for DPS is the cast time plus the longer of post-cast
                // time and cooldown. For example, 0.5 + max(0.5, 1.5) gives 2.0.
                float castTime = primaryAbility.castTime + Mathf.Max(primaryAbility.postCastTime, primaryAbility.cooldown);

                EntityStat dmgStat = CreateStat(single ? EntityStatNames.DAMAGE_SINGLE : EntityStatNames.DAMAGE_SPLASH, valueMin, valueMax);
                if (settings.EffDmgMulti != 1)
                {
                    // The locals are updated together with the stat so that the DPS below uses the
                    // multiplied damage.
                    dmgStat.value = valueMin = valueMin * settings.EffDmgMulti;
                    dmgStat.maxValue = valueMax = valueMax * settings.EffDmgMulti;
                    dmgStat.modifiedByEffect = true;
                }

                EntityStat speedStat = CreateStat(EntityStatNames.CAST_SPEED, castTime);
                // The value shown is attacks per second without cooldown, scaled by the
                // multiplier. For example, 0.5 + 0.5 gives 1 per second, and a multiplier of 1.25
                // gives 1.25.
                speedStat.value = 1 / (primaryAbility.castTime + primaryAbility.postCastTime) * settings.EffCastSpeedMulti;
                // The attack period is shortened by the same multiplier. For example, 2.0 / 1.25
                // gives 1.6.
                castTime = castTime / settings.EffCastSpeedMulti;
                if (settings.EffCastSpeedMulti != 1)
                {
                    speedStat.modifiedByEffect = true;
                }

                // DPS is the midpoint of min and max damage per attack period. For example, damage
                // 10 to 20 over a period of 2 gives 5 and 10, so 7.5.
                float dpsMin = valueMin / castTime;
                float dpsMax = valueMax / castTime;
                float dps = (dpsMin + dpsMax) / 2f;
                EntityStat dpsStat = CreateStat(EntityStatNames.DPS, dps);
                if (dmgStat.modifiedByEffect || speedStat.modifiedByEffect)
                {
                    dpsStat.modifiedByEffect = true;
                }

                EntityStat dmgTypeStat = null;
                // Only add the damage type if you have a string to represent it.
                if (!string.IsNullOrEmpty(damageType) && template is BuildingTemplate)
                {
                    // The damage type is shown only for buildings, and only when a localization
                    // key exists for it; otherwise the omission is logged.
                    string key = "dmgtype-" + damageType;
                    if (Lang.HasTran(key))
                    {
                        dmgTypeStat = CreateStat("stats-att-dmgtype", Lang.Tran(key));
                    }
                    else
                    {
                        Logger.InfoCh("UI", "No localization for damage type: " + damageType + " will not be showing the stat.");
                    }
                }

                EntityStat rangeStat = null;
                // Projectile abilities show a min-to-max range when it is a proper range, or else
                // the larger single value. Abilities without projectiles show the translated melee
                // text.
                if (primaryAbility.spawnProjectiles.Length > 0)
                {
                    if (primaryAbility.range.min > 0 && primaryAbility.range.max > primaryAbility.range.min)
                    {
                        rangeStat = CreateStat(EntityStatNames.RANGE, primaryAbility.range.min, primaryAbility.range.max);
                    }
                    else
                    {
                        rangeStat = CreateStat(EntityStatNames.RANGE, Mathf.Max(primaryAbility.range.min, primaryAbility.range.max));
                    }
                }
                else
                {
                    rangeStat = CreateStat(EntityStatNames.RANGE, Lang.Tran("stats-att-melee"));
                }

                // DPS is always listed. Its companions are nested as tooltip sub-stats or appended
                // as top-level stats depending on SubstatDisplay, and any other display type
                // leaves them out.
                result.Add(dpsStat);
                if (settings.SubstatDisplay == EntityStatSettings.SubStateDisplayType.ToolTip)
                {
                    if (dmgTypeStat != null)
                    {
                        dpsStat.subStats = new EntityStat[]
                        {
                            speedStat,
                            dmgStat,
                            rangeStat,
                            dmgTypeStat
                        };
                    }
                    else
                    {
                        dpsStat.subStats = new EntityStat[]
                        {
                            speedStat,
                            dmgStat,
                            rangeStat
                        };
                    }
                }
                else if (settings.SubstatDisplay == EntityStatSettings.SubStateDisplayType.Unroll)
                {
                    result.Add(dmgStat);
                    result.Add(speedStat);
                    result.Add(rangeStat);
                    if (dmgTypeStat != null)
                    {
                        result.Add(dmgTypeStat);
                    }
                }
            }
            else
            {
                // Without a primary ability there is no period to divide by, so only the raw
                // damage range is shown.
                result.Add(CreateStat(EntityStatNames.DAMAGE, valueMin, valueMax));
            }
        }
        else if (primaryAbility != null && primaryAbility.cooldown > 0)
        {
            // Uses the same cooldown rule as the titan branch in GenerateStats, but without the
            // percentage increase.
            EntityStat cooldown = CreateStat(EntityStatNames.COOLDOWN, primaryAbility.cooldown / settings.EffCastSpeedMulti);
            cooldown.modifiedByEffect = settings.EffCastSpeedMulti > 1f;
            cooldown.SetLessIsBetter();
            result.Add(cooldown);
        }
    }

    /// <summary>
    /// Create a stat.
    /// </summary>
    private static EntityStat CreateStat(string name, string str)
    {
        // A value of -1 marks a text-only stat, which GetLocalisedValue returns verbatim instead
        // of translating.
        EntityStat stat = CreateStat(name);
        stat.value = -1;
        stat.textValue = str;
        return stat;
    }

    /// <summary>
    /// Create a stat.
    /// </summary>
    public static EntityStat CreateStat(string name, float value = 0f, float maxValue = 0f)
    {
        // The first statRangeNames entry matching the name, with min <= value < max, supplies
        // textValue. GetLocalisedValue later translates that as a localization key.
        EntityStat stat = new EntityStat(Config.GameHandle.Root);
        stat.name = name;
        stat.value = value;
        stat.maxValue = maxValue;
        foreach (StatRangeName range in Config.Shared.uiConfig.statRangeNames)
        {
            if (range.statName == name && range.valueRange != null && value >= range.valueRange.min && value < range.valueRange.max)
            {
                stat.textValue = range.statValueText;
                break;
            }
        }
        return stat;
    }

    // Finds a stat in the given stat array.
    public static EntityStat FindStat(EntityStat[] stats, string name, bool includeSubStats = true)
    {
        // Depth-first search in which a stat is checked before its sub-stats and the first match
        // wins. Nested calls always search deeper levels.
        for (int i = 0; i < stats.Length; i++)
        {
            EntityStat stat = stats[i];
            if (stat.name == name)
            {
                return stat;
            }
            else
            {
                if (includeSubStats && stat.subStats != null)
                {
                    EntityStat subStat = FindStat(stat.subStats, name);
                    if (subStat != null)
                    {
                        return subStat;
                    }
                }
            }
        }
        return null;
    }

    // Finds a stat in the given stat list.
    public static EntityStat FindStat(List<EntityStat> stats, string name, bool includeSubStats = true)
    {
        // Same search as the array overload, starting from a list.
        foreach (EntityStat s in stats)
        {
            if (s.name == name)
            {
                return s;
            }
            else
            {
                if (includeSubStats && s.subStats != null)
                {
                    EntityStat subStat = FindStat(s.subStats, name);
                    if (subStat != null)
                    {
                        return subStat;
                    }
                }
            }
        }
        return null;
    }

    public static List<string> GetChangedStatNames(List<EntityStat> thisStats, List<EntityStat> nextStats)
    {
        // Reports names in nextStats that are missing from thisStats or whose formatted string
        // differs, so a change in the modified highlight also counts. Stats present only in
        // thisStats are not reported.
        return nextStats.Where((nextStat) =>
        {
            EntityStat stat = FindStat(thisStats, nextStat.name);
            return (stat == null || stat.GetLocalisedValue() != nextStat.GetLocalisedValue());
        }).Select(s => s.name).ToList();
    }

    public static string GenerateDiffValueString(EntityStat thisStat, EntityStat nextStat)
    {
        // A missing thisStat counts as 0, so the whole next value becomes the difference. A
        // missing nextStat copies the current values, so the difference is 0 and the early return
        // is taken.
        float value = thisStat != null ? thisStat.value : 0f;
        float maxValue = thisStat != null ? thisStat.maxValue : 0f;
        float nextValue = nextStat != null ? nextStat.value : value;
        float nextMaxValue = nextStat != null ? nextStat.maxValue : maxValue;

        bool nextLessIsBetter = nextStat != null ? nextStat.lessIsBetter : false;
        bool thisLessIsBetter = thisStat != null ? thisStat.lessIsBetter : false;
        // The next level's lessIsBetter flag decides colouring when it is present.
        bool lessIsBetter = nextStat != null ? nextLessIsBetter : thisLessIsBetter;

        float diffValue = nextValue - value;
        float diffMaxValue = nextMaxValue - maxValue;
        if (diffValue == 0f)
        {
            return thisStat != null ? thisStat.GetLocalisedValue() : string.Empty;
        }
        else
        {
            string diffString = thisStat != null ? thisStat.GetLocalisedValue() : string.Empty;
            // average is true, so a ranged difference shows its midpoint. For example, 10-20
            // moving to 12-24 gives differences 2 and 4, displayed as +3.
            string diffValueString = nextStat.LocaliseValue(diffValue, diffMaxValue, true);

            // Increases are gold with a plus sign even on less-is-better stats. Decreases are gold
            // only when less is better and red otherwise.
            if (diffValue > 0f)
            {
                diffString += " [F9D385]+" + diffValueString + "[-]";
            }
            else if (diffValue < 0f && lessIsBetter)
            {
                diffString += " [F9D385]" + diffValueString + "[-]";
            }
            else
            {
                diffString += " [FF0000]" + diffValueString + "[-]";
            }
            return diffString;
        }
    }

    /// <summary>
    /// Inserts each stat's sub-stats directly after it and advances i past them, so inserted
    /// sub-stats are not expanded again. For example, [A{a1,a2}, B] becomes [A, a1, a2, B]. Parents
    /// keep their subStats arrays.
    /// </summary>
    public static void UnrollSubStats(List<EntityStat> stats)
    {
        for (int i = 0; i < stats.Count; i++)
        {
            EntityStat stat = stats[i];
            if (stat.subStats != null)
            {
                foreach (EntityStat subStat in stat.subStats)
                {
                    i++;
                    stats.Insert(i, subStat);
                }
            }
        }
    }

    /// <summary>
    /// With nextStats, only stats found in both are listed, each with its difference. Without it,
    /// every stat is listed with its current value. Lines are joined with newlines.
    /// </summary>
    public static string CombinedStatsString(EntityStat[] stats, EntityStat[] nextStats = null)
    {
        List<string> parts = new List<string>();
        if (nextStats != null && nextStats.Length > 0)
        {
            foreach (EntityStat stat in stats)
            {
                EntityStat nextStat = FindStat(nextStats, stat.name);
                if (nextStat != null)
                {
                    parts.Add(String.Format("{0}: {1}", stat.GetLocalisedName(), GenerateDiffValueString(stat, nextStat)));
                }
            }
        }
        else
        {
            foreach (EntityStat stat in stats)
            {
                parts.Add(stat.GetLocalisedName() + ": " + stat.GetLocalisedValue());
            }
        }
        return string.Join("\n", parts.ToArray());
    }

    public static string GetLocalisedName(this EntityStat stat)
    {
        return Lang.Tran(stat.name);
    }

    public static string GetLocalisedValue(this EntityStat stat)
    {
        // For this stat name, textValue is always treated as a localization key, even when value
        // is negative.
        if (stat.name == "stat-griffin-element") // Special case
        {
            return Lang.Tran(stat.textValue);
        }
        // No text gives numeric formatting. A negative value means literal text set by
        // CreateStat(name, str). Otherwise textValue is a key from statRangeNames.
        if (string.IsNullOrEmpty(stat.textValue))
        {
            return stat.LocaliseValue(stat.value, stat.maxValue);
        }
        else if (stat.value < 0f)
        {
            return stat.textValue;
        }
        return Lang.Tran(stat.textValue);
    }

    public static string LocaliseValue(this EntityStat stat, float value, float maxValue = 0f, bool average = false)
    {
        // Averaging collapses a range to its midpoint, so 10 and 20 become 15, which then prints
        // as a single value.
        if (average && maxValue != 0f && maxValue != value)
        {
            value = maxValue = (value + maxValue) * 0.5f;
        }
        string localisedValue;
        // A maxValue of 0 means the stat has no range.
        if (maxValue == 0f || value == maxValue)
        {
            localisedValue = stat.LocaliseValue(StringUtils.AddCommasToFloat(value, 2));
        }
        else
        {
            localisedValue = stat.LocaliseValue(StringUtils.AddCommasToFloat(value, 2) + " - " + StringUtils.AddCommasToFloat(maxValue, 2));
        }
        return stat.WrapColorIfModifier(localisedValue);
    }

    private static string WrapColorIfModifier(this EntityStat stat, string value)
    {
        // Effect-modified values are wrapped in a green colour tag.
        return stat.modifiedByEffect ? ("[00FF00]" + value + "[-]") : value;
    }

    private static string LocaliseValue(this EntityStat stat, string value)
    {
        // When a unit template exists for the stat's type, the formatted number is passed in as
        // its "value" parameter; otherwise the bare number is returned.
        string key = "stat-value-" + stat.type.ToString().ToLower();
        if (Lang.HasTran(key))
        {
            return Lang.Tran(key, new Dictionary<string, string>() { { "value", value } });
        }
        return value;
    }

    /// <summary>
    /// An explicit tooltip wins. Otherwise the stat and its sub-stats form rows, diffed against
    /// nextStat's rows matched by name. Returns null when there is neither a tooltip nor sub-stats.
    /// </summary>
    public static string GetTooltipString(this EntityStat stat, EntityStat nextStat = null)
    {
        if (!string.IsNullOrEmpty(stat.tooltip))
        {
            return stat.tooltip;
        }
        else if (stat.subStats != null && stat.subStats.Length > 0)
        {
            int count = 1;
            if (stat.subStats != null)
            {
                count += stat.subStats.Length;
            }
            var subStats = new EntityStat[count];
            subStats[0] = stat;
            for (int i = 0; i < count - 1; i++)
            {
                subStats[i + 1] = stat.subStats[i];
            }
            if (nextStat != null)
            {
                int nextCount = 1;
                if (nextStat.subStats != null)
                {
                    nextCount += nextStat.subStats.Length;
                }
                var nextSubStats = new EntityStat[nextCount];
                nextSubStats[0] = nextStat;
                for (int i = 0; i < nextCount - 1; i++)
                {
                    nextSubStats[i + 1] = nextStat.subStats[i];
                }
                return CombinedStatsString(subStats, nextSubStats);
            }
            else
            {
                return CombinedStatsString(subStats);
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the same stat so the call can be chained onto CreateStat.
    /// </summary>
    public static EntityStat SetLessIsBetter(this EntityStat stat)
    {
        stat.lessIsBetter = true;
        return stat;
    }
}
