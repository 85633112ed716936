using System.Collections.Generic;
using com.torvinex.wolf.config;
using Fabric;
using TorviNex.Lang;
using TorviNex.Logger;
using UnityEngine;

/// <summary>
/// Extends TooltipAnchor to allow setting specific spell and mana options that differ from the default tooltip
/// It also provides a method to get more details about summon spells to allow a player to bring up a troop detail dialog.
/// This is used in various dialogs that display information about spell a player has but can be easily extended to 
/// new uses
/// </summary>
public class SpellTooltipAnchor : TooltipAnchor
{
    /// <summary>
    /// Only one of spell, mana change or override texts is live at a time; every setter clears the
    /// others through ResetData first.
    /// </summary>
    private Spell tooltipSpell;

    /// <summary>
    /// Both stay 0 after a reset, so the mana tooltip only shows once SetManaChange stores a
    /// strictly larger new value.
    /// </summary>
    private int manaPrev;
    private int manaNew;

    private string overrideTitle;
    private string overrideDesc;
    private string overrideSecondDesc;

    /// <summary>
    /// If there is an override tooltip content, show that otherwise choose to show:
    /// - Spell details
    /// - Mana details
    /// - Stats
    /// </summary>
    public override void ShowTooltip()
    {		
        // Override texts win over spell and mana data; a title alone or a description alone is
        // enough to pick them.
        if (!string.IsNullOrEmpty(overrideTitle) || !string.IsNullOrEmpty(overrideDesc))
        {
            ShowTexts();
        }
        else if (tooltipSpell != null)
        {
            ShowSpellTooltip();
        }
        else if (manaNew > manaPrev)
        {
            ShowManaTooltip();
        }
        else
        {
            base.ShowTooltip();
        }
    }

    /// <summary>
    /// Iterate over a spell and its sub abilities to find a summon ability and get its data  
    /// </summary>
    /// <param name="zeroHpIsNull">hps on zero are summons which will be suppressed when false</param>
    /// <returns>template data for a found summon or null</returns>
    public TroopTemplate GetSpellSummon(bool zeroHpIsNull = true)
    {
        // Clamps the spell's level to the last configured entry, e.g. level 7 with 5 levels reads
        // levels[4]; an empty levels array gives -1 and throws.
        int spellLevel = Mathf.Min(tooltipSpell.Level, tooltipSpell.Template.levels.Length - 1);
        TroopTemplate summonTroopTemplate = null;

        SpellLevel spellLevelInstance = tooltipSpell.Template.levels[spellLevel];
        if (spellLevelInstance != null && spellLevelInstance.modifier != null
          && spellLevelInstance.modifier.overrideSpawnTroops != null
          && spellLevelInstance.modifier.overrideSpawnTroops.Length > 0)
        {
            // A level-specific spawn override takes precedence over anything found in the
            // abilities, and only its first entry is used.
            summonTroopTemplate = spellLevelInstance.modifier.overrideSpawnTroops[0];
        }

        if (summonTroopTemplate == null && tooltipSpell.Template.abilities != null)
        {
            summonTroopTemplate = GetSpawnTroopRecursive(tooltipSpell.Template.abilities, zeroHpIsNull);
        }

        return summonTroopTemplate;
    }

    /// <summary>
    /// Recursively search a spell's sub abilities for summon information.
    /// The top level spell abilities are checked for:
    /// - ability data 
    /// - ability is a child ability, which itself is a mechanism for summons
    /// - ability has effects - on destruction? - ticking - damage modified etc which have child abilities of their own
    /// </summary>
    /// <param name="abilities">array of abilities</param>
    /// <param name="zeroHpIsNull">hps on zero are summons which will be suppressed when false</param>
    /// <param name="parentAbility">the parent ability, defaults to null</param>
    /// <returns>troop template details for spell summon or null</returns>
    private TroopTemplate GetSpawnTroopRecursive(AbilityTemplate[] abilities, bool zeroHpIsNull, AbilityTemplate parentAbility = null)
    {
        if (abilities == null)
        {
            return null;
        }

        var abilitiesCount = abilities.Length;

        for (int abilitiesIndex = 0; abilitiesIndex < abilitiesCount; abilitiesIndex++) 
        {
            AbilityTemplate abilityTemplate = abilities[abilitiesIndex];
            if (abilityTemplate == null)
            {
                continue;
            }

            // Skipping the ability that led here stops an ability listed among its own children or
            // effect triggers from recursing straight back into itself; longer cycles are not
            // caught.
            if (abilityTemplate == parentAbility)
            {
                continue;
            }

            var spawnTroops = abilityTemplate.spawnTroops;
            if (spawnTroops != null)
            {
                for (int spawnTroopsLength = spawnTroops.Length, spawnTroopsIndex = 0; spawnTroopsIndex < spawnTroopsLength; spawnTroopsIndex++)
                {
                    var troop = spawnTroops[spawnTroopsIndex];
                    if (troop == null)
                    {
                        continue;
                    }

                    // With zeroHpIsNull true a 0 hp spawn is passed over and the search goes on,
                    // so a later troop with hp can still be returned.
                    if (!zeroHpIsNull || troop.hp != 0)
                    {
                        return troop;
                    }
                }
            }

            // check the abilities effects
            foreach (EffectTemplate effect in abilityTemplate.effects)
            {
                // check effect on destroy
                if (effect.abilityOnDestroyEffect != null)
                {
                    TroopTemplate onDestroyTroop = GetSpawnTroopRecursive(effect.abilityOnDestroyEffect.abilities, zeroHpIsNull, abilityTemplate);
                    if (onDestroyTroop != null)
                    {
                        return onDestroyTroop;
                    }
                }

                // check ticking effects
                if (effect.tickingEffect != null)
                {
                    TroopTemplate tickingTroop = GetSpawnTroopRecursive(effect.tickingEffect.abilities, zeroHpIsNull, abilityTemplate);
                    if (tickingTroop != null)
                    {
                        return tickingTroop;
                    }
                }

                // check dmg modifiers for production
                if (effect.dmgProductionModifier != null)
                {
                    TroopTemplate dmgProductionTroop = GetSpawnTroopRecursive(effect.dmgProductionModifier.triggerAbilities, zeroHpIsNull, abilityTemplate);
                    if (dmgProductionTroop != null)
                    {
                        return dmgProductionTroop;
                    }
                }

                // check dmg modifiers for receiving
                if (effect.dmgReceivingModifier != null)
                {
                    TroopTemplate dmgReceivingTroop = GetSpawnTroopRecursive(effect.dmgReceivingModifier.triggerAbilities, zeroHpIsNull, abilityTemplate);
                    if (dmgReceivingTroop != null)
                    {
                        return dmgReceivingTroop;
                    }
                }
            }

            // child abilities?
            if (abilityTemplate.childAbilities == null)
            {
                continue;
            }

            TroopTemplate childTroop = GetSpawnTroopRecursive(abilityTemplate.childAbilities, zeroHpIsNull, abilityTemplate);
            if (childTroop != null)
            {
                return childTroop;
            }
        }

        return null;
    }

    /// <summary>
    /// Show a troop detail dialog with the tooltip's spell summon details.
    /// Defaults to not show the zero hp (i.e. no hp shown) troop templates 
    /// </summary>
    public void ShowSummonTroopDialog()
    {
        TroopTemplate summonTroop = GetSpellSummon();
        if (summonTroop != null)
        {			
            // Uses the same clamped level as GetSpellSummon so the passive effects match the level
            // the summon came from.
            int spellLevel = Mathf.Min(tooltipSpell.Level, tooltipSpell.Template.levels.Length - 1);
            EffectTemplate[] effects = tooltipSpell.Template.levels[spellLevel].modifier?.troopSpawnPassiveEffects;
            // An empty effects array is treated as none, which also makes the dialog get -1
            // instead of the spell level.
            if (effects != null && effects.Length <= 0)
            {
                effects = null;
            }

            TroopDetailDialog dialog = TroopDetailDialog.Show();			
            dialog.SetTemplate(summonTroop, true, effects, effects != null ? spellLevel : -1);
        }
    }

    private void ShowManaTooltip()
    {
        Analytics.TrackEvent("app.tooltip", "ig_item", "mana_increase_tooltip");
        UnityAsset prefab = Config.Shared.uiConfig.defaultTooltipPrefab;
        var tooltipPrefab = (GameObject)ResourceLoader.Instance.Load(prefab, false);
        if (!tooltipPrefab)
        {
            Logger.WarnCh("config", "Failed to load prefab " + prefab);
            return;
        }

        var text = Lang.Tran("manaIncreaseTooltip", "Mana Increased");

        // put in the prev -> new context
        var tranContext = new Dictionary<string, string>();
        // These keys fill the [prev] and [new] placeholders of the fallback text, e.g. 3 and 5
        // give "from 3 to 5".
        tranContext.Add("prev", manaPrev.ToString());
        tranContext.Add("new", manaNew.ToString());

        var desc = Lang.Tran("manaIncreaseDetail", tranContext, "Starting mana increased from [prev] to [new]");
        CreateToolTip(tooltipPrefab, text, desc);
    }

    private void ShowSpellTooltip()
    {            		
        Analytics.TrackEvent("app.tooltip", "ig_item", tooltipSpell.Template.id + "_tooltip");

        UnityAsset prefab = Config.Shared.uiConfig.spellTooltip;
        // Falls back to the shared default prefab when no dedicated spell tooltip prefab is
        // configured.
        if (prefab == null)
        {
            prefab = Config.Shared.uiConfig.defaultTooltipPrefab;
        }

        var tooltipPrefab = (GameObject)ResourceLoader.Instance.Load(prefab, false);
        if (!tooltipPrefab)
        {
            Logger.WarnCh("config", "Failed to load prefab " + prefab);
            return;
        }
        
        string topText = Lang.Tran("spell-with-rank", new Dictionary<string, string>
        {
            { "spell", Lang.Tran(tooltipSpell.Template.name) },
            { "rank", StringUtils.AddCommasToNumber(tooltipSpell.Level) }
        });

        CreateToolTip(tooltipPrefab, topText, SpellUtils.GetDetailTextForSpell(tooltipSpell), SpellUtils.GetFlavourTextForSpell(tooltipSpell));
    }

    private void ShowTexts()
    {
        UnityAsset prefab = Config.Shared.uiConfig.defaultTooltipPrefab;
        var tooltipPrefab = (GameObject)ResourceLoader.Instance.Load(prefab, false);
        if (!tooltipPrefab)
        {
            Logger.WarnCh("config", "Failed to load prefab " + prefab);
            return;
        }

        CreateToolTip(tooltipPrefab, overrideTitle, overrideDesc, overrideSecondDesc);
    }

    /// <summary>
    /// Unlike the base ShowTooltip this does not bail out when the overlay already holds a tooltip,
    /// so the new one is added beside any existing one.
    /// </summary>
    private void CreateToolTip(GameObject tooltipPrefab, string title, string desc,string secondaryDesc="")
    {
        TooltipOverlay overlay = TooltipOverlay.Show(TooltipOverlay.DismissFrom.MouseUp);
        GameObject tooltipObj = NGUITools.AddChild(overlay.gameObject, tooltipPrefab);

        // Destroying the previous Tooltip component here removes only that component, not its game
        // object.
        if (DisplayedTooltip)
        {
            Destroy(DisplayedTooltip);
        }

        DisplayedTooltip = tooltipObj.GetComponent<Tooltip>();
        DisplayedTooltip.SetUpTextDirectly(title, desc, secondaryDesc);

        // Positions immediately so the box does not draw for a frame at the overlay origin before
        // Update moves it.
        UpdatePosition();
    }

    /// <summary>
    /// Used as an entry point to say this tooltip is intended to show a spell
    /// Resets any prior tooltip context
    /// </summary>
    public void SetSpell(Spell spell)
    {
        ResetData();
        tooltipSpell = spell;
    }

    /// <summary>
    /// Used as an entry point to say this tooltip is intended to show a change in mana
    /// Resets any prior tooltip context
    /// </summary>
    public void SetManaChange(int previous, int newMana)
    {
        ResetData();
        manaPrev = previous;
        manaNew = newMana;
    }
    
    /// <summary>
    /// This is used widely to show information about troops, it's associated with a button that looks like an i inside a circle
    /// To add statistics to it, we need to give it information about the troops entity stats
    /// </summary>
    public void SetStats(EntityTemplate entityTemplate, List<EntityStat> stats)
    {
        // Each stat becomes one "name: value" line with a trailing newline; an empty stats list
        // yields an empty description.
        string desc = string.Empty;
        foreach (var stat in stats)
        {
            desc += EntityStatDisplayUtils.GetLocalisedName(stat) + ": " + EntityStatDisplayUtils.GetLocalisedValue(stat) + "\n";
        }

        // Goes through SetTexts so stats are shown as override texts and clear any spell or mana
        // data.
        SetTexts(EntityConfigUtils.GetName(entityTemplate), desc, string.Empty);
    }

    /// <summary>
    /// This is used by any dialogs requiring static texts to display
    /// You can optionally pass a secondDesc in position 3
    /// </summary>
    public void SetTexts(string title, string desc, string secondDesc)
    {
        ResetData();

        this.overrideTitle = title;
        this.overrideDesc = desc;
        this.overrideSecondDesc = secondDesc;
    }

    /// <summary>
    /// Because our tooltips objects stay in memory, we need to reset the data between usages
    /// </summary>
    private void ResetData()
    {
        // Zeroing both mana values keeps the manaNew > manaPrev check false until a new change is
        // set.
        manaNew = 0;
        manaPrev = 0;
        tooltipSpell = null;
        overrideTitle = null;
        overrideDesc = null;
        overrideSecondDesc = null;
    }
}
