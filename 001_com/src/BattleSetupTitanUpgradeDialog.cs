/*
 * Presents the upgrade of one titan from a given level to the next: the cost, the two level
 * labels, and a grid of rows listing what changes. SetTitan must run before anything else, since
 * the cost property and every row read the template and level it stores. The rows are added in
 * order: mana first, then spells that become unlocked, then each upgraded spell followed by its
 * changed stats. Stat bars are scaled against the value the same stat has at the highest level.
 * Confirming runs the cost through Requirements.Act, whose callback queues the upgrade command and
 * closes the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(LabelSymbol))]
public class BattleSetupTitanUpgradeDialog : BaseDialog
{
    public ButtonSymbol UpgradeButton;

    public UILabel CurrentLevelLabel;

    public UILabel NextLevelLabel;

    public ResourceAmountSymbol UpgradeCostSymbol;

    public SAUIGrid DiffsTable;

    public BarSymbol ManaDiffPrefab;
    public BarSymbol StatDiffPrefab;
    public LabelSymbol SpellUpgradePrefab;
    public LabelSymbol SpellUnlockPrefab;

    /// <summary>
    /// Required component. Slot 0 holds the titan's title and slot 1 holds the upgrade description.
    /// </summary>
    private LabelSymbol labels;
    com.torvinex.wolf.config.TitanTemplate titanTemplate;
    int upgradeLevel;

    com.torvinex.wolf.config.Resource upgradeCost 
    {
        get 
        {
            // The level number is used directly as an index into levels, so it must be below
            // levels.Length.
            return titanTemplate.upgradePath.levels[upgradeLevel].cost;
        }
    }

    private void Awake()
    {
		labels = GetComponent<LabelSymbol>();
        Dialog.CloseClicked = this.Close;
        
		if(this.UpgradeButton != null)
		{
			this.UpgradeButton.OnClick += this.UpgradeButtonClicked;
		}
    }

	protected override string GetTrackingAppFunnelPage()
	{ 
		return "battle_titan_upgrade"; 
	}

	private void UpgradeButtonClicked(ButtonSymbol button)
	{
		// The callback passed to Requirements.Act sends the command for the level stored by
		// SetTitan and then closes the dialog.
		Requirements.Act(upgradeCost, (result)=>
		{
			comms.UpgradeTitanCommand.TryCreateAndEnqueue(titanTemplate, upgradeLevel);

			this.Close();
		});
	}

	public void SetTitan(com.torvinex.wolf.config.TitanTemplate titan, int nextLevel)
	{
        this.titanTemplate = titan;
		this.upgradeLevel = nextLevel;

		// The dialog always shows a one-step upgrade. For example, nextLevel 3 shows Level 2 to
		// Level 3 and charges levels[3].cost.
		int currentLevel = nextLevel - 1;

		string title = Lang.Tran(titan.name);

		CurrentLevelLabel.text = Lang.Tran("level-n", new Dictionary<string, string>() { {"Level", currentLevel.ToString()} });
		NextLevelLabel.text = Lang.Tran("level-n", new Dictionary<string, string>() { {"Level", nextLevel.ToString()} });
		
		UpgradeCostSymbol.SetCost(this.upgradeCost, false);

		labels.SetText(title, 0);
		labels.SetText(Lang.Tran("titan-upgrade-desc", new Dictionary<string, string>() {{"titan", title}, {"level", nextLevel.ToString() } }), 1);

		ShowDiffs(titan, currentLevel, nextLevel);
	}

	public void ShowDiffs(com.torvinex.wolf.config.TitanTemplate titan, int currentLevel, int nextLevel)
	{
		// The grid is reinitialised before any rows are added, so the mana row comes first and the
		// spell rows follow.
		DiffsTable.InitGrid();

		ShowManaDiff(titan, currentLevel, nextLevel);
		ShowSpellDiffs(titan, currentLevel, nextLevel);
	}

	public void ShowManaDiff(com.torvinex.wolf.config.TitanTemplate titan, int currentLevel, int nextLevel)
	{
		if(this.ManaDiffPrefab != null)
		{
			com.torvinex.wolf.config.TitanUpgradePathLevel[] levels = titan.upgradePath.levels;

			// Mana at a level is startingMana plus that level's extraMana. With startingMana 10
			// and extraMana of 2, 4 and 8 at the current, next and last levels, the values are 12,
			// 14 and 18. The last of these is the cap for the bar.
			float manaCurrent = titan.startingMana + levels[currentLevel].extraMana;
			float manaNext = titan.startingMana + levels[nextLevel].extraMana;
			float manaLevelMax = titan.startingMana + levels[levels.Length - 1].extraMana;

			TryShowStatDiff(Lang.Tran("stat-mana"), manaCurrent, manaNext, manaLevelMax, ManaDiffPrefab.gameObject); 
		}
	}

	private void ShowSpellDiffs(com.torvinex.wolf.config.TitanTemplate titan, int currentLevel, int nextLevel)
	{
		List<Spell> oldSpells = TitanUtils.GetSpells(titan, currentLevel, titan.baseRarity, false);
		List<Spell> newSpells = TitanUtils.GetSpells(titan, nextLevel, titan.baseRarity, false);

		List<Spell> unlockedSpells = new List<Spell>();
		Dictionary<Spell, Spell> upgradedSpells = new Dictionary<Spell, Spell>();

		foreach (Spell newSpell in newSpells)
		{
			// Spells are matched by template id, so a spell counts as the same across levels even
			// when its level differs.
			Spell matchingOld = oldSpells.Find((s) => { return s.Template.id == newSpell.Template.id; });

			if(matchingOld != null)
			{
				// A matched spell whose level stays the same or drops gets no row. Spells present
				// only at the current level are not shown.
				if(newSpell.Level > matchingOld.Level)
				{
					upgradedSpells.Add(matchingOld, newSpell);
				}
			}
			else
			{
				unlockedSpells.Add(newSpell);
			}
		}

		// All unlocks are listed before any upgrade, whatever their order in newSpells.
		foreach(Spell spell in unlockedSpells)
		{
			ShowSpell(spell.Template, SpellUnlockPrefab.gameObject);
		}

		foreach(KeyValuePair<Spell, Spell> oldToNew in upgradedSpells)
		{
			ShowSpell(oldToNew.Value.Template, SpellUpgradePrefab.gameObject);
			// Each upgraded spell's portrait row is followed directly by its own stat rows.
			ShowSpellDiffs(oldToNew.Key, oldToNew.Value);
		}
	}

	private void ShowSpellDiffs(Spell old, Spell upgraded)
    {
		com.torvinex.wolf.config.Rarity rarity = TitanUtils.GetRarity(titanTemplate);
        List<com.torvinex.wolf.config.EntityStat> upgradedStats = GenerateStats(upgraded);
		List<com.torvinex.wolf.config.EntityStat> oldStats = GenerateStats(old);
		
		foreach(com.torvinex.wolf.config.EntityStat newStat in upgradedStats)
		{
			// Stats are matched by name. A stat that exists only on the old spell is not shown.
			com.torvinex.wolf.config.EntityStat matchingStat = oldStats.Find((a) => { return a.name == newStat.name; });
			if(matchingStat != null)
			{
				TryShowStatDiff(EntityStatDisplayUtils.GetLocalisedName(newStat), matchingStat.value, newStat.value, GetStatCap(upgraded, rarity , newStat), this.StatDiffPrefab.gameObject); 
			}
			else
			{
				// A stat new to this level has no old value to compare, so it gets a plain bar
				// with no difference.
				ShowStat(EntityStatDisplayUtils.GetLocalisedName(newStat), newStat.value, GetStatCap(upgraded,rarity , newStat) , this.StatDiffPrefab.gameObject);
			}
		}
	} 

	public static List<com.torvinex.wolf.config.EntityStat> GenerateStats(Spell spell)
	{
		List<com.torvinex.wolf.config.EntityStat> stats = new List<com.torvinex.wolf.config.EntityStat>();
                       
		// The result is the stats of every ability of the spell, followed by the two multipliers
		// from the cast modifier of its level.
		com.torvinex.wolf.config.AbilityTemplate[] abilities = spell.GetAbilities(null);
		if (abilities != null)
		{
			for (int index = 0; index < abilities.Length; index++)
			{
				stats.AddRange(abilities[index].stats);
			}
		}

		// The index is clamped to the last level, so a spell at Level 7 whose template has 5
		// levels reads levels[4].
		int levelIndex = Mathf.Min(spell.Level, spell.Template.levels.Length - 1);
		com.torvinex.wolf.config.CastModifier modifier = spell.Template.levels[levelIndex].modifier;
		
		if(modifier != null)
		{
			stats.Add(EntityStatDisplayUtils.CreateStat("stat-damage-multiplier", modifier.damageMultiplier));
			stats.Add(EntityStatDisplayUtils.CreateStat("stat-effect-time-multiplier", modifier.effectTimeMultiplier));
		}

		return stats;
	}

    private static float GetStatCap(Spell spell, com.torvinex.wolf.config.Rarity rarity, com.torvinex.wolf.config.EntityStat stat)
    {
		// Builds a spell at the last level index and reads the stat with the same name. If there
		// is no such stat, the current value is used, so the bar shows as full.
		Spell maxLevelSpell = new Spell(spell.Template, rarity, spell.Template.levels.Length - 1);
        List<com.torvinex.wolf.config.EntityStat> stats = GenerateStats(maxLevelSpell);
		com.torvinex.wolf.config.EntityStat maxStat = stats.Find( (a) => { return a.name == stat.name; });

		return maxStat != null ? maxStat.value : stat.value;
    }

	private void ShowSpell(com.torvinex.wolf.config.SpellTemplate template, GameObject prefab)
    {
        // The new row is added as a child and appended to the end of the grid, so rows appear in
        // the order of the calls.
        GameObject newSpell = NGUITools.AddChild(DiffsTable.gameObject, prefab);
        DiffsTable.AddToEnd(newSpell);

        PortraitPanelSymbol panel = newSpell.GetComponent<PortraitPanelSymbol>();
        if (panel != null)
        {
			newSpell.GetComponent<PortraitPanelSymbol>().SetTemplate(template);
        }
    }

	private void TryShowStatDiff(string text, float current, float next, float cap, GameObject diffPrefab)
	{
		float diff = next - current;
		
		// Values that do not change produce no row at all.
		if(diff != 0)
		{
			BarSymbol bar = ShowStat(text, current, cap, diffPrefab);
			bar.SetSecondaryValue(next);

			// The label shows the current value followed by the coloured signed change. For
			// example, 12 to 14 reads as 12 and then a green +2. A drop is shown in red and keeps
			// its own minus sign.
			bar.InternalValueLabel.text = current + " " + GetDiffPrefix(diff) + StringUtils.AddCommasToFloat(diff, 1);
		}
	}

	private BarSymbol ShowStat(string text, float current, float cap, GameObject statPrefab)
	{
        BarSymbol bar = NGUITools.AddChild(DiffsTable.gameObject, statPrefab).GetComponent<BarSymbol>();
        DiffsTable.AddToEnd(bar.gameObject);

		bar.SetValue(current, cap);
		// The secondary value starts equal to the current value. TryShowStatDiff then moves it to
		// the next value.
		bar.SetSecondaryValue(current);
		bar.InternalTitleLabel.text = text;
		bar.InternalValueLabel.text = current.ToString();

		return bar;
	}

	private string GetDiffPrefix(float diff)
	{
		// The prefixes are NGUI colour codes for red and green. Only gains get an explicit plus,
		// because negative numbers already carry a minus.
		return diff < 0 ? "[FF0000]" : "[00FF00]+";
	}
}
