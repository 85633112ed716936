/*
 * Builds the localized flavour text and detail tooltip for spells and defensive abilities by
 * filling numbered placeholder keys (dmg1, heal1, dur1, summon1, and so on) that Lang.Tran
 * substitutes into configured text. Spell detail text starts in
 * DeriveTextDetailReplacementsForSpell, which picks the level template and damage/duration
 * multipliers and then hands them to DeriveTextDetailReplacements for the shared formatting.
 * GetAbilityList flattens a spell's abilities, their child abilities and any abilities reached
 * through effects, which feeds both summon descriptions and the titan gear tooltip. The two
 * SpellCurve extensions turn rarity and level into multipliers.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

//	Common area for spell based logic (mostly spell detailText/flavourText)

public static class SpellUtils
{
	/// <summary>Returns translated flavor text for the spell</summary>
	public static string GetFlavourTextForSpell(Spell spell)
	{
		// Any missing link in the chain yields an empty string rather than an exception.
		if (spell != null && spell.Template != null && !string.IsNullOrEmpty(spell.Template.flavourText))
		{
			return Lang.Tran(spell.Template.flavourText);
		}

		return string.Empty;
	}
	
	/// <summary>
	/// Returns translated detail text for the spell.  Utilizes spell upgrade information to update the
	/// damage draw detail loaded from the config (which is essentially just a list of floats to draw out variables)
	/// </summary>
	public static string GetDetailTextForSpell(Spell spell)
	{
		if (spell != null && spell.Template != null && !string.IsNullOrEmpty(spell.Template.detailText))
		{
			// Replacements are derived before translation because the detail text refers to the
			// generated keys.
			Dictionary<string, string> replacements = DeriveTextDetailReplacementsForSpell(spell);
			
			string spellDetailText = Lang.Tran(spell.Template.detailText, replacements);

			string gearBonus = string.Empty;

			// The gear bonus is appended only when the feature flag is on and a session with a
			// profile exists; otherwise the translated detail text is returned alone.
			if (TitanGear.IsFeatureFlagEnabled() && Session.HasInstance && Session.HasProfile)
			{
				TitanTemplate titan = TitanUtils.GetTitanThatUsesSpell(spell);

				IList<TitanGearTO> gear = Session.Instance.Profile.TitanGear.GetAllGear();

				// Uses the same clamped level as the replacement pass so the gear tooltip and
				// damage numbers describe the same level template.
				int useLevel = GetSpellLevelToUse(spell, spell.Level);
				SpellLevel spellLevel = GetLevelTemplate(spell, useLevel);

				// All three must be present; a spell no titan uses gets no gear section.
				if (titan != null && gear != null && spellLevel != null)
				{
					AbilityTemplate[] abilities = GetAbilityList(spell, spellLevel);

					gearBonus = TitanGear.CreateTooltipDescription(gear, abilities, titan);
				}
			}

			string combinedToolTip = spellDetailText + gearBonus;

			return combinedToolTip;
		}

		return string.Empty;
	}

	private static int GetSpellLevelToUse(Spell spell, int lvl)
	{
		// Caps the level at the last configured index, e.g. with 5 levels a spell at level 7 reads
		// index 4 while level 2 reads index 2.
		return Mathf.Min(lvl, spell.Template.levels.Length - 1);
	}

	private static SpellLevel GetLevelTemplate(Spell spell, int useLevel)
	{
		// The level template is only looked up when the spell and template exist; the index comes
		// from GetSpellLevelToUse.
		return (spell != null && spell.Template != null) ? spell.Template.levels[useLevel] : null;
	}

	private static AbilityTemplate[] GetAbilityList(Spell spell, SpellLevel levelTemplate)
	{
		if (spell == null || spell.Template == null)
		{
			return null;
		}

		// Order of the result: spell abilities, abilities reached from their effects,
		// level-template abilities and their effect abilities, then child abilities with their
		// effect abilities. Entries are not deduplicated, so an ability reached by two paths
		// appears twice.
		List<AbilityTemplate> abilities = new List<AbilityTemplate>(16);

		abilities.AddRange(spell.Template.abilities);

		for (int i = 0; i < spell.Template.abilities.Length; i++)
		{
			AbilityTemplate ability = spell.Template.abilities[i];

			GetAbilitiesFromEffect(ability.effects, abilities);
		}

		if (levelTemplate != null && levelTemplate.abilities != null && levelTemplate.abilities.Length > 0)
		{
			abilities.AddRange(levelTemplate.abilities);

			for (int i = 0; i < levelTemplate.abilities.Length; i++)
			{
				AbilityTemplate ability = levelTemplate.abilities[i];

				GetAbilitiesFromEffect(ability.effects, abilities);
			}
		}

		for (int i = 0; i < spell.Template.abilities.Length; i++)
		{
			AbilityTemplate[] children = spell.Template.abilities[i].childAbilities;

			if (children != null)
			{
				abilities.AddRange(children);

				for (int j = 0; j < children.Length; j++)
				{
					AbilityTemplate ability = children[j];

					// The parent passed here is the top-level ability, not the child, so a child
					// effect that points back at its owning ability skips it.
					GetAbilitiesFromEffect(ability.effects, abilities, spell.Template.abilities[i]);
				}
			}
		}

		return abilities.ToArray();
	}

	/// <summary>
	/// Walks four kinds of effect that carry abilities and appends each found ability, then
	/// recurses into that ability's own effects.
	/// </summary>
	private static void GetAbilitiesFromEffect(EffectTemplate[] effects, List<AbilityTemplate> abilities, AbilityTemplate parent = null)
	{
		if (effects == null)
		{
			return;
		}

		for (int i = 0; i < effects.Length; i++)
		{
			EffectTemplate effect = effects[i];

			if (effect.abilityOnDestroyEffect != null)
			{
				foreach (AbilityTemplate ability in effect.abilityOnDestroyEffect.abilities)
				{
					// Skips an ability equal to the one whose effects are being walked, so an
					// ability listing itself is not added again.
					if (ability == parent)
						continue;

					abilities.Add(ability);

					GetAbilitiesFromEffect(ability.effects, abilities, ability);
				}
			}

			if (effect.tickingEffect != null)
			{
				foreach (AbilityTemplate ability in effect.tickingEffect.abilities)
				{
					if (ability == parent)
						continue;

					abilities.Add(ability);

					GetAbilitiesFromEffect(ability.effects, abilities, ability);
				}
			}

			if (effect.dmgProductionModifier != null)
			{
				foreach (AbilityTemplate ability in effect.dmgProductionModifier.triggerAbilities)
				{
					if (ability == parent)
						continue;

					abilities.Add(ability);

					GetAbilitiesFromEffect(ability.effects, abilities, ability);
				}
			}

			if (effect.dmgReceivingModifier != null)
			{
				foreach (AbilityTemplate ability in effect.dmgReceivingModifier.triggerAbilities)
				{
					if (ability == parent)
						continue;

					abilities.Add(ability);

					GetAbilitiesFromEffect(ability.effects, abilities, ability);
				}
			}
		}
	}

	private static Dictionary<string, string> DeriveTextDetailReplacementsForSpell(Spell spell)
	{
		if (spell == null || spell.Template == null)
		{
			return new Dictionary<string, string>();
		}

		int level = spell.Level;

		if (spell.Template.levels == null)
		{
			return new Dictionary<string, string>();
		}

		int useLevel = GetSpellLevelToUse(spell, level);

		SpellLevel levelTemplate = GetLevelTemplate(spell, useLevel);

		float damageMultiplier = 1f;
		float durationMultiplier = 1f;
		TroopTemplate[] overridenSpawns = null;

		// Without a modifier both multipliers stay at 1 and no spawn override applies.
		if (levelTemplate != null && levelTemplate.modifier != null)
		{
			damageMultiplier = levelTemplate.modifier.damageMultiplier;
			durationMultiplier = levelTemplate.modifier.effectTimeMultiplier;
			overridenSpawns = levelTemplate.modifier.overrideSpawnTroops;
		}

		// When spell curves are enabled they replace the modifier's damage and duration
		// multipliers, computed from the raw level rather than the clamped one; spawn overrides
		// still come from the modifier.
		if (FeatureFlags.CheckFlag("spellCurves") && spell.Template.spellCurve != null)
		{
			SpellCurve spellCurve = spell.Template.spellCurve;

			damageMultiplier = spellCurve.GetDamageMultiplier(spell.TitanRarity, level);
			durationMultiplier = spellCurve.GetEffectTimeMultiplier(spell.TitanRarity, level);
		}

		Dictionary<string, string> replacements = DeriveTextDetailReplacements(spell.Template.displayDamages, spell.Template.displayDurations.ToList(), damageMultiplier, durationMultiplier, spell.Template, level);

		List<string> summons = new List<string>();

		// An override list with at least one troop replaces all summon text derived from the
		// abilities.
		bool spawnOverride = overridenSpawns != null && overridenSpawns.Length > 0;

		if (!spawnOverride)
		{
			AbilityTemplate[] templates = GetAbilityList(spell, levelTemplate);

			foreach(AbilityTemplate template in templates)
			{
				if (template != null)
				{
					// One summon line is produced per ability that spawns troops, numbered in
					// GetAbilityList order as summon1, summon2 and so on.
					string	descreption = GetSummonsString(template.spawnTroops, useLevel);

					if (!string.IsNullOrEmpty(descreption))
					{
						summons.Add(descreption);
					}
				}
			}
		}
		else
		{
			string descreption = GetSummonsString(overridenSpawns, useLevel);

			if (!string.IsNullOrEmpty(descreption))
			{
				summons.Add(descreption);
			}
		}

		AddReplacements(replacements, summons, "summon");

		// Mana cost is added last under the fixed key cost.
		replacements["cost"] = StringUtils.AddCommasToNumber(spell.Template.mana);

		return replacements;
	}

	public static string GetDetailTextForDefensiveAbility(this DefensiveAbilityTemplate defAbility, EffectTemplate[] effects)
	{
		if (defAbility != null)
		{
			Dictionary<string, string> replacements = DeriveTextDetailReplacementsForSpellAbility(defAbility, effects);
			
			return Lang.Tran(defAbility.detailText, replacements);
		}

		return string.Empty;
	}

	private static Dictionary<string, string> DeriveTextDetailReplacementsForSpellAbility(DefensiveAbilityTemplate defAbility, EffectTemplate[] effects)
	{
		if (defAbility == null || defAbility.ability == null)
		{
			return new Dictionary<string, string>();
		}

		float damageMultiplier = 1f;

		// Only multiplicative damage modifiers count; additive ones are ignored, e.g. values 1.5
		// and 2 give a multiplier of 3.
		foreach (EffectTemplate effect in effects)
		{
			if (effect.dmgProductionModifier != null && !effect.dmgProductionModifier.additive)
			{
				damageMultiplier *= effect.dmgProductionModifier.value;
			}
		}

		// Defensive abilities pass no duration multiplier or spell template, so durations are
		// unscaled and no steal or scaling bonus text is built.
		return DeriveTextDetailReplacements(defAbility.displayDamages, defAbility.displayDurations.ToList(), damageMultiplier);
	}

	/// <summary>
	/// For each display damage, scales min and max by the multiplier and produces four strings
	/// (damage, raw damage, heal, raw heal) from the same numbers; durations are scaled the same
	/// way. The lists become numbered keys through AddReplacements.
	/// </summary>
	private static Dictionary<string, string> DeriveTextDetailReplacements(DamageInfo[] displayDamages, List<float> displayDurations, float damageMultiplier = 1f, float durationMultiplier = 1f, SpellTemplate spellTemplate = null, int spellLevel = 0)
	{
		Dictionary<string, string> replacements = new Dictionary<string, string>();

		List<string> damages = new List<string>();
		List<string> heals = new List<string>();
		List<string> durations = new List<string>();
		List<string> raw_damages = new List<string>();
		List<string> raw_heals = new List<string>();
		List<string> raw_durations = new List<string>();

		for (int i = 0; i < displayDamages.Length; i++)
		{
			DamageInfo damageInfo = displayDamages[i];
			if (damageInfo != null)
			{
				float baseMin = damageInfo.min;
				float baseMax = damageInfo.max;
				
				float min = baseMin;
				float max = baseMax;

				// Example: min 100, max 150 with multiplier 1.2 become 120 and 180.
				min *= damageMultiplier;
				max *= damageMultiplier;

				string minString = StringUtils.AddCommasToNumber(min);
				string maxString = StringUtils.AddCommasToNumber(max);
				
				string	rawDamageBonus = string.Empty;
				
				if (spellTemplate != null)
				{
					foreach (AbilityTemplate ability in spellTemplate.abilities)
					{
						// Bonus text appears only when the ability's scaling range is not flat.
						// When several abilities qualify, the last one in the loop sets
						// rawDamageBonus, and a gold bonus replaces a lunar one from the same
						// ability.
						if (ability.lunarScaling != null && ability.lunarScaling.minDamageMultiplier != ability.lunarScaling.maxDamageMultiplier)
						{
							float	averageDamage = (min + max) * 0.5f;
							
							float	lunarScaling = EntityLunarScaling.GetLunarScale(ServerTime.Now);
							float	scaleFactor = Mathf.Lerp(ability.lunarScaling.minDamageMultiplier, ability.lunarScaling.maxDamageMultiplier, lunarScaling);
							// Example: min 120 and max 180 average to 150; a lerp from 1 to 2 at
							// scale 0.5 gives 1.5, so the bonus is 150 × 1.5 − 150 = 75.
							float	bonusDamage = averageDamage * scaleFactor - averageDamage;
							
							rawDamageBonus = Lang.Tran("damageBonus", new Dictionary<string, string>() {{ "value" , StringUtils.AddCommasToNumber(bonusDamage) }} , " +(" + bonusDamage + ")");
						}

						if (ability.goldScaling != null && ability.goldScaling.minDamageMultiplier != ability.goldScaling.maxDamageMultiplier)
						{
							float	averageDamage = (min + max) * 0.5f;
							
							float	goldScaling = EntityGoldScaling.GetGoldScaling(TileWorld.Primary.Setup.UserPlayer.Profile);
							float	scaleFactor = Mathf.Lerp(ability.goldScaling.minDamageMultiplier, ability.goldScaling.maxDamageMultiplier, goldScaling);
							float	bonusDamage = averageDamage * scaleFactor - averageDamage;
							
							rawDamageBonus = Lang.Tran("damageBonusGold", new Dictionary<string, string>() {{ "value" , StringUtils.AddCommasToNumber(bonusDamage) }} , " +(" + bonusDamage + ")");
						}
					}
				}

				// Comparing the formatted strings means values that format identically are shown
				// as a single amount rather than a range.
				if (minString != maxString)
				{
					damages.Add(Lang.Tran("damageRange", new Dictionary<string, string>() { { "min", minString }, { "max", maxString }, { "bonus", rawDamageBonus } }, "[min] - [max]"));
					raw_damages.Add(Lang.Tran("damageRangeRaw", new Dictionary<string, string>() { { "min", minString }, { "max", maxString }, { "bonus", rawDamageBonus } }, "[min] - [max]"));
					heals.Add(Lang.Tran("healingRange", new Dictionary<string, string>() { { "min", minString }, { "max", maxString }, { "bonus", rawDamageBonus } }, "[min] - [max]"));
					raw_heals.Add(Lang.Tran("healingRangeRaw", new Dictionary<string, string>() { { "min", minString }, { "max", maxString }, { "bonus", rawDamageBonus } }, "[min] - [max]"));
				}
				else
				{
					damages.Add(Lang.Tran("damageQuant", new Dictionary<string, string>() { { "amount", minString }, { "bonus", rawDamageBonus } }, "[amount]"));
					raw_damages.Add(Lang.Tran("damageQuantRaw", new Dictionary<string, string>() { { "amount", minString }, { "bonus", rawDamageBonus } }, "[amount]"));
					heals.Add(Lang.Tran("healingQuant", new Dictionary<string, string>() { { "amount", minString }, { "bonus", rawDamageBonus } }, "[amount]"));
					raw_heals.Add(Lang.Tran("healingQuantRaw", new Dictionary<string, string>() { { "amount", minString }, { "bonus", rawDamageBonus } }, "[amount]"));
				}
			}
		}

		// dmg and dam are two key names for the same list, so texts may use either; rdam and rdmg
		// below work the same way for the raw strings.
		AddReplacements(replacements, damages, "dmg");
		AddReplacements(replacements, damages, "dam");
		AddReplacements(replacements, heals, "heal");
		
		AddReplacements(replacements, raw_damages, "rdam");
		AddReplacements(replacements, raw_damages, "rdmg");
		AddReplacements(replacements, raw_heals, "rheal");

		for (int i = 0; i < displayDurations.Count; i++)
		{
			// Example: a display duration of 4 with multiplier 1.5 gives 6 seconds.
			float duration = displayDurations[i] * durationMultiplier;

			string	rawTimeBonus = string.Empty;

			if (spellTemplate != null)
			{
				foreach (AbilityTemplate ability in spellTemplate.abilities)
				{
					// Same last-match rule as the damage bonus, but it uses the effect-time
					// scaling bounds and formats with two decimals.
					if (ability.lunarScaling != null && ability.lunarScaling.minEffectTimeMultiplier != ability.lunarScaling.maxEffectTimeMultiplier)
					{
						float	lunarScaling = EntityLunarScaling.GetLunarScale(ServerTime.Now);
						float	scaleFactor = Mathf.Lerp(ability.lunarScaling.minEffectTimeMultiplier, ability.lunarScaling.maxEffectTimeMultiplier, lunarScaling);
						float	bonusTime = duration * scaleFactor - duration;


						rawTimeBonus = Lang.Tran("damageBonus", new Dictionary<string,string>() {{ "value", StringUtils.AddCommasToFloat(bonusTime, 2) }} , " +(" + bonusTime + ")");
					}

					if (ability.goldScaling != null && ability.goldScaling.minEffectTimeMultiplier != ability.goldScaling.maxEffectTimeMultiplier)
					{
						float	goldScaling = EntityGoldScaling.GetGoldScaling(TileWorld.Primary.Setup.UserPlayer.Profile);
						float	scaleFactor = Mathf.Lerp(ability.goldScaling.minEffectTimeMultiplier, ability.goldScaling.maxEffectTimeMultiplier, goldScaling);
						float	bonusTime = duration * scaleFactor - duration;
							
						rawTimeBonus = Lang.Tran("damageBonusGold", new Dictionary<string,string>() {{ "value", StringUtils.AddCommasToFloat(bonusTime, 2) }} , " +(" + bonusTime + ")");
					}
				}
			}

			durations.Add(Lang.Tran("castDuration", new Dictionary<string, string>() { { "time", StringUtils.AddCommasToFloat(duration, 2) }, { "bonus", rawTimeBonus } }, "[time] seconds"));
			raw_durations.Add(Lang.Tran("castDurationRaw", new Dictionary<string, string>() { { "time", StringUtils.AddCommasToFloat(duration, 2) }, { "bonus", rawTimeBonus } }, "[time] seconds"));
		}

		AddReplacements(replacements, durations, "dur");
		AddReplacements(replacements, raw_durations, "rdur");

		if (spellTemplate != null)
		{
			int			numOfSpellsToSteal = 0;
			int			stealLevel = 0;
			int			stealLevelOffset = 0;

			foreach (AbilityTemplate ability in spellTemplate.abilities)
			{
				// If more than one ability steals, the last one's count and offset are kept.
				if (ability.stealTowerSpell != null)
				{
					numOfSpellsToSteal = (int)ability.stealTowerSpell.numOfSpellsToSteal;
					stealLevelOffset = ability.stealTowerSpell.spellLevelOffest;

					// spellLevel here is the caller's unclamped level, or 0 when no spell template
					// is passed.
					stealLevel = spellLevel + stealLevelOffset;
				}
			}

			// The stolen level never drops below 1, e.g. level 3 with offset −5 gives −2, which
			// becomes 1.
			if (stealLevel < 1)
			{
				stealLevel = 1;
			}

			AddReplacement(replacements, "stealCount", numOfSpellsToSteal.ToString());
			AddReplacement(replacements, "stealLevel", stealLevel.ToString());
			AddReplacement(replacements, "stealLevelOffset", stealLevelOffset.ToString());
			AddReplacement(replacements, "stealLevelOffsetAbs", Mathf.Abs(stealLevelOffset).ToString());
		}

		// The lunar and gold scales are written as percentages on every call, e.g. a scale of 0.35
		// becomes 35; the gold value reads the primary world's user player profile.
		float lunarScale = EntityLunarScaling.GetLunarScale(ServerTime.Now) * 100f;
		AddReplacement(replacements, "LunarScale", StringUtils.AddCommasToFloat(lunarScale, 2));

        float goldScale = EntityGoldScaling.GetGoldScaling(TileWorld.Primary.Setup.UserPlayer.Profile) * 100f;
        AddReplacement(replacements, "GoldScale", StringUtils.AddCommasToFloat(goldScale, 2));

		return replacements;
	}

	private static void AddReplacement(Dictionary<string, string> replacements, string key, string value)
	{
		// Overwrites any existing value for the key.
		replacements[key] = value;
	}

	/// <summary>
	/// Numbering starts at 1, e.g. texts ["a", "b"] with name dmg produce dmg1 = a and dmg2 = b; an
	/// empty list adds nothing.
	/// </summary>
	private static void AddReplacements(Dictionary<string, string> replacements, List<string> texts, string textName)
	{
		int i = 1;

		foreach (string text in texts)
		{
			replacements[textName + i] = text;
			i++;
		}
	}

	private static string GetSummonsString(TroopTemplate[] spawnTroops, int spellLevel)
	{
		if (spawnTroops != null && spawnTroops.Length > 0)
		{
			// Only the first troop's name is used, while the count is the whole array length, e.g.
			// three entries give count 3 with the first troop's name. The level shown is the
			// clamped spell level passed in.
			string name  = Lang.Tran(spawnTroops[0].name);
			string level = spellLevel.ToString();
			
			return Lang.Tran("SummonTroopAmount",
					new Dictionary<string, string>() {{"count", StringUtils.AddCommasToNumber(spawnTroops.Length)},
					{"name" , name },
					{"level", level } },
					"x[count] [name] (Level [level])");
		}
		
		// A null or empty troop list yields an empty string, which callers drop.
		return string.Empty;
	}

	public static float GetDamageMultiplier(this SpellCurve spellCurve, Rarity rarity, int level)
	{
		// A null rarity uses curve 0; otherwise the rarity's index is capped at the last curve. An
		// empty curve array gives −1 and the method returns 1.
		int curveIndex = rarity == null ? 0 : Mathf.Min(rarity.spellCurveIndex, spellCurve.curvesByRarity.Length - 1);

		if (curveIndex >= 0)
		{
			IntRange levelRange = Config.Shared.globals.spellLevelRange;
			// Maps the level into 0 to 1 over the global spell level range, e.g. range 1 to 11 and
			// level 6 gives 0.5; levels outside the range clamp to the ends.
			float	normalizedLevel = Mathf.Clamp01((float)(level - levelRange.min) / (float)(levelRange.max - levelRange.min));

			SpellCurveForRarity curvesForRarity = spellCurve.curvesByRarity[curveIndex];
			
			// The normalized level is raised to the curve exponent before interpolation, e.g. 0.5
			// with exponent 2 gives 0.25, and a lerp from 1 to 3 at 0.25 gives 1.5.
			return Mathf.Lerp(curvesForRarity.damageMultiplierMin, curvesForRarity.damageMultiplierMax, Mathf.Pow(normalizedLevel, curvesForRarity.damageMultplierCurve));
		}
	
		return 1f;
	}
	
	public static float GetEffectTimeMultiplier(this SpellCurve spellCurve, Rarity rarity, int level)
	{
		// Same index selection as GetDamageMultiplier, including the fallback of 1 when no curve
		// can be picked.
		int curveIndex = rarity == null ? 0 : Mathf.Min(rarity.spellCurveIndex, spellCurve.curvesByRarity.Length - 1);

		if (curveIndex >= 0)
		{
			IntRange levelRange = Config.Shared.globals.spellLevelRange;
			float	normalizedLevel = Mathf.Clamp01((float)(level - levelRange.min) / (float)(levelRange.max - levelRange.min));

			SpellCurveForRarity curvesForRarity = spellCurve.curvesByRarity[curveIndex];
			
			// Same shape as the damage curve but with the effect-time minimum, maximum and
			// exponent.
			return Mathf.Lerp(curvesForRarity.effectTimeMultiplierMin, curvesForRarity.effectTimeMultiplierMax, Mathf.Pow(normalizedLevel, curvesForRarity.effectTimeMultiplierCurve));
		}
	
		return 1f;
	}
}
