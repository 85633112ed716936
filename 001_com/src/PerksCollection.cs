/*
 * Holds a de-duplicated list of perk templates and lazily folds the eligible ones into cached
 * tables: summed value modifiers, per-titan-element totals, offensive and defensive squad perks,
 * and home canvas perks. Every add, remove or clear calls Invalidate, which drops the caches and
 * raises Invalidated. The next getter then rebuilds all tables at once from Perks. Subclasses can
 * widen Perks and narrow IsEligible, and the rebuild uses both.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using System.Linq;
using System;

public class PerksCollection
{
	protected List<PerkTemplate> _perks = new List<PerkTemplate>();

	public PerksCollection( List<PerkTemplate> initialPerks = null)
	{
		if ( initialPerks != null)
			Add( initialPerks);
	}

	public PerksCollection( string[] initialPerks)
	{
		if ( initialPerks != null)
			Add( initialPerks);
	}

    //State
    private Dictionary<PerkModifierType, float> modifierValues = null;
    /// <summary>
    /// Not cleared by Invalidate, but always recreated in RebuildModifiers, which runs whenever
    /// modifierValues is null.
    /// </summary>
    private Dictionary<string, int> titanModifierValues = null;
    private List<TroopModifierPerk> activeOffensiveSquadPerks = null;
    private Dictionary<string, TroopTemplate[]> activeDefensiveSquadPerks = null;
    private List<CanvasModifierPerk> activeCanvasPerks = null;

    //Management
    public event Action Invalidated;

    public void Add( PerksCollection perksCollection)
    {
        Add(perksCollection.Perks);
    }

    public void Add(string[] perkIds)
    {
        foreach (string perkId in perkIds)
            Add(perkId);
    }

	/// <summary>
	/// Ids not found in the shared config are skipped without error.
	/// </summary>
	public void Add( string perkId)
	{
		PerkTemplate p = Config.Shared.GetPerkById( perkId);
		if (p != null)
			Add( p);
	}

	public void Add( List<PerkTemplate> perksToAdd)
	{
		perksToAdd.ForEach( Add);
	}

	public void Add( PerkTemplate[] perksToAdd)
	{
		if ( perksToAdd == null)
			return;

		for ( int i = 0; i < perksToAdd.Length; ++i)
			Add( perksToAdd[ i]);
	}

	public void Add( PerkTemplate perk)
	{
		// Duplicates are checked against the virtual Perks list, so a subclass that extends Perks
		// also blocks those entries; a refused or null perk does not invalidate.
		if ( perk != null && !Perks.Contains( perk))
		{
			_perks.Add( perk);
            Invalidate();
		}
	}

	public void Remove( PerkTemplate[] perks)
	{
		if ( perks == null)
			return;

		for ( int i = 0; i < perks.Length; ++i)
			Remove( perks[ i]);
	}

	public void Remove( List<PerkTemplate> perks)
	{
		perks.ForEach( Remove);
	}

	/// <summary>
	/// Invalidates even when the perk was not present.
	/// </summary>
	public void Remove( PerkTemplate perk)
	{
		_perks.Remove( perk);
        Invalidate();
	}

	public void Clear()
	{
		_perks.Clear();
        Invalidate();
	}

    //Modifiers
    public virtual void Invalidate()
    {
        // Nulling modifierValues and activeCanvasPerks is what makes the next getter rebuild.
        modifierValues = null;
        activeOffensiveSquadPerks = null;
        activeDefensiveSquadPerks = null;
        activeCanvasPerks = null;

        if (Invalidated != null)
            Invalidated();
    }

    protected virtual void EnsureModifiersExists()
    {
        if (modifierValues == null)
            RebuildModifiers();
    }

    protected virtual void EnsureCanvasExists()
    { 
        if (activeCanvasPerks == null)
            RebuildModifiers();
    }

    /// <summary>
    /// Rebuilds all five tables together, so whichever Ensure method triggered it, the others are
    /// fresh too. Each eligible perk lands in at most one table, chosen by the first type test it
    /// matches.
    /// </summary>
    private void RebuildModifiers()
    {
        modifierValues = new Dictionary<PerkModifierType, float>();
        titanModifierValues = new Dictionary<string, int>();
        activeOffensiveSquadPerks = new List<TroopModifierPerk>();
        activeDefensiveSquadPerks = new Dictionary<string, TroopTemplate[]>();
        activeCanvasPerks = new List<CanvasModifierPerk>();

        foreach (PerkTemplate perk in Perks)
        {
            if (IsEligible(perk))
            {
                if (perk is ValueModifierPerk)
                    ApplyModifierPerk(perk as ValueModifierPerk);
                else if (perk is TitanValueModifierPerk)
                    ApplyTitanPerk(perk as TitanValueModifierPerk);
                else if (perk is TroopModifierPerk)
                    ApplyTroopPerk(perk as TroopModifierPerk);
                else if (perk is CanvasModifierPerk)
                    ApplyCanvasPerk(perk as CanvasModifierPerk);
            }
        }
    }

    /// <summary>
    /// The base accepts every perk; PlayerPerks overrides this with requirement checks.
    /// </summary>
    protected virtual bool IsEligible(PerkTemplate perk)
    {
        return true;
    }

    /// <summary>
    /// Perks of the same type sum: two +0.1 perks give 0.2.
    /// </summary>
    private void ApplyModifierPerk(ValueModifierPerk modifier)
    {
        if (modifierValues.ContainsKey(modifier.perkType))
            modifierValues[modifier.perkType] += modifier.value;
        else
            modifierValues[modifier.perkType] = modifier.value;
    }

    private void ApplyTitanPerk(TitanValueModifierPerk titanPerk)
    {
        // Keys combine the type and element names, so the same perk type on different elements
        // totals separately.
        string key = GenerateTitanModifierKey(titanPerk.perkType, titanPerk.titanElement);

        if (titanModifierValues.ContainsKey(key))
            titanModifierValues[key] += (int)titanPerk.value;
        else
            titanModifierValues[key] = (int)titanPerk.value;
    }

    private void ApplyTroopPerk(TroopModifierPerk troopPerk)
    {
        // Offensive perks are kept whole; defensive ones expand into troops. Example: a value 2
        // perk of troop A on path P makes [A, A], and a later value 1 perk of troop B on P resizes
        // it to [A, A, B]. Other perk types are ignored here.
        if (troopPerk.perkType == PerkModifierType.ExtraOffensiveSquad)
            activeOffensiveSquadPerks.Add(troopPerk);
        else if (troopPerk.perkType == PerkModifierType.ExtraDefensiveSquad)
        {
            // Update squad paths for this troop up to the amount of this perk
            string updatePathId = troopPerk.upgradePath.id;
            int multiplier = troopPerk.value;

            TroopTemplate[] squad;
            int index;
            if (activeDefensiveSquadPerks.ContainsKey(updatePathId))
            {
                squad = activeDefensiveSquadPerks[updatePathId];
                int previousSquadSize = squad.Length;
                Array.Resize(ref squad, previousSquadSize + multiplier);
                index = previousSquadSize;
            }
            else
            {
                squad = new TroopTemplate[multiplier];
                index = 0;
            }

            for (int i = index; i < index + multiplier; i++)
                squad[i] = troopPerk.troopType;

            activeDefensiveSquadPerks[updatePathId] = squad;
        }
    }

    private void ApplyCanvasPerk(CanvasModifierPerk canvasPerk)
    {
        // A canvas not usable as home is logged but still added.
        if (!canvasPerk.canvas.useAsHome)
            Logger.ErrorCh("CanvasPerks", "Unable to be used as Home Base", canvasPerk.id);

        activeCanvasPerks.Add(canvasPerk);
    }

    //Getters
    public float GetModifierValue(PerkModifierType type, float defaultValue = 0)
    {
        // Rebuilds if invalidated. Returns defaultValue only when no eligible perk had this type;
        // a summed total of 0 is returned as 0.
        EnsureModifiersExists();
        return modifierValues.ContainsKey(type) ? modifierValues[type] : defaultValue;
    }

    public float GetMultipliedValue( PerkModifierType type, float currentValue)
    {
        // The summed modifier is a fraction: 0.25 turns 100 into 125, and with no modifier the
        // value is unchanged.
        float multiplier = GetModifierValue( type);
        return currentValue * (1 + multiplier);
    }

    public float GetAddedValue(PerkModifierType type, float currentValue)
    {
        float addValue = GetModifierValue(type);
        return currentValue + addValue;
    }

    public int GetAddedValue(PerkModifierType type, int currentValue)
    {
        // The float sum is cast to int, dropping the fraction toward zero: 2.7 adds 2.
        return currentValue + (int)GetModifierValue(type);
    }

    public uint GetAddedValue(PerkModifierType type, uint currentValue)
    {
        return currentValue + (uint)GetModifierValue(type);
    }

    public int GetTitanModifierValue(PerkModifierType type, TitanElementType element)
    {
        EnsureModifiersExists();

        string key = GenerateTitanModifierKey(type, element);
        int value;
        // A missing key leaves value at 0.
        titanModifierValues.TryGetValue(key, out value);
        return value;
    }

    private string GenerateTitanModifierKey(PerkModifierType type, TitanElementType element)
    {
        string key = type.ToString() + "_" + element.ToString();
        return key;
    }

    public List<TroopModifierPerk> GetActiveOffensiveSquadPerks()
    {
        EnsureModifiersExists();
        return activeOffensiveSquadPerks;
    }

    public TroopTemplate[] GetDefensiveOffensiveSquad(string updatePathId)
    {
        EnsureModifiersExists();

        TroopTemplate[] squad;
        // Null when no defensive perk targets this path.
        activeDefensiveSquadPerks.TryGetValue(updatePathId, out squad);

        return squad;
    }
 
    public float GetDefensiveHPModifierValue()
    {
        float value = GetModifierValue(PerkModifierType.DefensiveHpMultiplier);
        value += GetModifierValue(PerkModifierType.DefensiveHpMultiplierNonAlliance);
        return (value);
    }

    public float GetDefensiveHPMultiplierPerk()
    {
        float health = GetMultipliedValue(PerkModifierType.DefensiveHpMultiplier, 1);
        health += 1 - GetMultipliedValue(PerkModifierType.DefensiveHpMultiplierNonAlliance, 1);

        return health;
    }

    public CanvasConfig GetCanvasPerk()
    {
        // Only the first canvas perk in Perks order is used; later ones are ignored.
        EnsureCanvasExists();

        if (activeCanvasPerks != null && activeCanvasPerks.Count > 0)
        {
            return activeCanvasPerks[0].canvas;
        }

        return null;
    }

    public List<string> GetIds()
    {
        // Ids come from Perks, so a subclass's extended list is included.
        return Perks.ConvertAll(t => t.id);
    }

	public virtual List<PerkTemplate> Perks
	{
		get
		{ 
			return _perks;
		}
	}
}
