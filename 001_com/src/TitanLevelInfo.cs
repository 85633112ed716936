/*
 * Fills one info panel (icon, title, description, flavour and an optional tooltip) with what
 * changes when a titan reaches a given level. UpdateInfo compares that level with the one below in
 * a fixed priority: spells, then mana, then battle troop, then defence building. The first
 * comparison that finds a change fills the panel, sets the key returned by GetInfoKey and ends the
 * chain. If none finds a change, the panel is cleared and the key becomes empty.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

[System.Serializable]
public class TitanLevelInfo
{
    [SerializeField] private UIScalingSprite Icon;
    [SerializeField] private UILabel TitleText;
    [SerializeField] private UILabel DescriptionText;
    [SerializeField] private UILabel FlavorText;
    [SerializeField] private SpellTooltipAnchor ToolTip;

    /// <summary>
    /// Names what the panel shows: mana, spell_, troop_ or defense_ followed by an id, or an empty
    /// string; it is null before the first UpdateInfo.
    /// </summary>
    private string infoKey;

    /// <summary>
    /// level is treated as the next level and level minus one as the previous level, so both must
    /// fall within the upgrade path's level list, which ShowManaDiff indexes directly.
    /// </summary>
    public void UpdateInfo(TitanTemplate titanTemplate, int level)
    {
        if (ShowSpellDiff(titanTemplate, level))
        {
            return;
        }

        if (ShowManaDiff(titanTemplate, level))
        {
            return;
        }
        
        if (ShowBattleTroopDiff(titanTemplate, level))
        {
            return;
        }
        
        if (ShowDefenceBuildingDiff(titanTemplate, level))
        {
            return;
        }
        
        ShowEmpty();
    }

    private bool ShowManaDiff(TitanTemplate titanTemplate, int nextLevel)
    {
        int prevLevel = nextLevel-1;
        var levels = titanTemplate.upgradePath.levels;
        // Mana at a level is the starting mana plus that level's extra mana; starting mana 3 with
        // extra 1 before and 2 after gives 4 and 5, so the panel shows a rise from 4 to 5. Equal
        // or lower mana counts as no change.
        int prevMana = titanTemplate.startingMana + levels[prevLevel].extraMana;
        int newMana = titanTemplate.startingMana + levels[nextLevel].extraMana;

        if (newMana > prevMana)
        {
            infoKey = "mana";

            ResourceLoader.Instance.LoadInto(Icon, Config.Shared.uiConfig.titanManaSprite);
            TitleText.Populate(Lang.Tran("manaIncreaseTooltip"));
            DescriptionText.Populate(Lang.Tran("manaIncreaseDetail", new Dictionary<string, string>
            {
                {"prev", prevMana.ToString()},
                {"new", newMana.ToString()}
            }));
            FlavorText.Populate(string.Empty);

            if (ToolTip != null)
            {
                ToolTip.SetManaChange(prevMana, newMana);
            }

            return true;
        }

        return false;
    }
    
    private bool ShowSpellDiff(TitanTemplate titanTemplate, int nextLevel)
    {
        int prevLevel = nextLevel-1;
        Rarity rarity = titanTemplate.GetRarity();
        List<Spell> prevSpells = titanTemplate.GetSpells(prevLevel, rarity, false);
        List<Spell> newSpells = titanTemplate.GetSpells(nextLevel, rarity, false);
        
        List<Spell> newlyUnlocked = new List<Spell>();
        // A spell counts as newly unlocked if it is absent at the previous level, matched by
        // template id, or present there at a lower level; only the first such spell is shown.
        foreach (var newSpell in newSpells)
        {
            Spell prevSpell = prevSpells.Find((Spell s) =>
            {
                return s.Template.id == newSpell.Template.id;
            });
            if (prevSpell == null || newSpell.Level > prevSpell.Level)
            {
                newlyUnlocked.Add(newSpell);
            }
        }
        
        if (newlyUnlocked.Count > 0)
        {
            Spell spell = newlyUnlocked[0];
            infoKey = "spell_"+spell.Template.id;

            spell.Template.LoadUiImageInto(Icon);

            TitleText.Populate(Lang.Tran(spell.Template.name));
            DescriptionText.Populate(SpellUtils.GetDetailTextForSpell(spell));
            FlavorText.Populate(Lang.Tran(spell.Template.flavourText));
            if (ToolTip != null)
            {
                ToolTip.SetSpell(spell);
            }

            return true;
        }

        return false;
    }

    private bool ShowBattleTroopDiff(TitanTemplate titanTemplate, int nextLevel)
    {
        if(titanTemplate.battleTroop == null) 
        {
            return false;
        }

        TitanUpgradePathLevel pathLevel = titanTemplate.GetUpgradePathLevel(nextLevel);
        // Only levels whose path entry carries battle troop effects are considered.
        if (pathLevel == null || pathLevel.battleTroopEffects.Length == 0)
        {
            return false;
        }
        
        List<EntityStat> stats =  titanTemplate.GetBattleTroopStats(nextLevel);
        if (stats.Count > 0)
        {
            infoKey = "troop_"+titanTemplate.battleTroop.id;

            ResourceLoader.Instance.LoadInto(Icon, titanTemplate.battleTroop.uiImage);

            TitleText.Populate(Lang.Tran(titanTemplate.battleTroop.name));
            string s = string.Empty;
            // Only stats changed by an effect are listed, one per line; if stats exist but none
            // was changed, the panel still counts as filled, with an empty description.
            foreach(var stat in stats)
            {
                if(stat.modifiedByEffect)
                {
                    s += stat.GetLocalisedName() + ": " + stat.GetLocalisedValue() + "\n";
                }
            }
            DescriptionText.Populate(s);
            FlavorText.Populate(string.Empty);
            if (ToolTip != null)
            {
                ToolTip.SetStats(titanTemplate.battleTroop, stats);
            }

            return true;
        }

        return false;
    }

    private bool ShowDefenceBuildingDiff(TitanTemplate titanTemplate, int nextLevel)
    {
        DefensiveAbilityTemplate template = titanTemplate.defensiveAbility;
        if(template == null || template.ability == null)
        {
            return false;
        }

        TitanUpgradePathLevel pathLevel = titanTemplate.GetUpgradePathLevel(nextLevel);
        // Shown whenever the level has defence building effects; the detail text for both the
        // description and the tooltip is built from those effects.
        if(pathLevel == null || pathLevel.defenceBuildingEffects.Length == 0)
        {
            return false;
        }

        infoKey = "defense_"+template.id;
        
        ResourceLoader.Instance.LoadInto(Icon, template.uiImage);

        TitleText.Populate(Lang.Tran(template.title));
        DescriptionText.Populate(template.GetDetailTextForDefensiveAbility(pathLevel.defenceBuildingEffects));
        FlavorText.Populate(string.Empty);
        if (ToolTip != null)
        {
            ToolTip.SetTexts(Lang.Tran(template.title), template.GetDetailTextForDefensiveAbility(pathLevel.defenceBuildingEffects), string.Empty);
        }

        return true;
    }
    
    private void ShowEmpty()
    {
        // The icon object is deactivated rather than given an empty image.
        Icon.gameObject.SetActive(false);
        TitleText.text = string.Empty;
        DescriptionText.text = string.Empty;
        if (FlavorText != null)
        {
            FlavorText.text = string.Empty;
        }
        if (ToolTip != null)
        {
            ToolTip.SetTexts(string.Empty, string.Empty, string.Empty);
        }
        
        infoKey = string.Empty;
    }
    
    public string GetInfoKey()
    {
        return infoKey;
    }
}
