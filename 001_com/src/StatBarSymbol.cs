using com.torvinex.wolf.config;
using Holoville.HOTween;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bar for one entity stat: the main bar holds the stat at this level and the secondary bar the
/// stat at the next level, both against the stat at the template's highest level.
/// </summary>
public class StatBarSymbol : BarSymbol
{
	[SymbolInternal]
	public GameObject InternalTooltip;

	[SymbolInternal]
	public UILabel InternalTooltipLabel;

	/// <summary>
	/// The main value, settable on its own so a tween can run it up to the secondary value.
	/// </summary>
	public float DisplayedMainValue
	{
		get { return mainValue; }
		set { SetValue(value, maxValue); }
	}

	/// <summary>
	/// An empty text hides the tooltip.
	/// </summary>
	public void SetTooltip(string text)
	{
		GameObjectUtils.SetActiveIfExists(InternalTooltip, !string.IsNullOrEmpty(text));
		PopulateUtil.Populate(InternalTooltipLabel, text);
	}

	/// <summary>
	/// Runs the main bar up to the next-level value.
	/// </summary>
	public void AnimateToNextStat()
	{
		HOTween.To(this, 0.75f, "DisplayedMainValue", SecondaryValue);
	}

	/// <summary>
	/// One bar per stat of template, in order; bars beyond the stats are hidden.
	/// </summary>
	public static void PopulateStats(List<StatBarSymbol> bars, EntityTemplate template, EntityStatSettings settings)
	{
		List<EntityStat> stats = EntityStatDisplayUtils.GenerateStats(template, settings);
		Populate(bars, template, settings, stats, stats);
	}

	/// <summary>
	/// Shows each stat of template against the next level's. With onlyChanged, stats that stay
	/// the same at the next level get no bar.
	/// </summary>
	public static void PopulateUpgradeStats(List<StatBarSymbol> bars, EntityTemplate template, EntityStatSettings settings, bool onlyChanged)
	{
		List<EntityStat> thisStats = EntityStatDisplayUtils.GenerateStats(template, settings);
		EntityTemplate nextTemplate = template != null ? EntityConfigUtils.FindNextLevel(template) : null;
		List<EntityStat> nextStats = nextTemplate != null ? EntityStatDisplayUtils.GenerateStats(nextTemplate, settings) : thisStats;
		if (onlyChanged)
		{
			List<string> changed = EntityStatDisplayUtils.GetChangedStatNames(thisStats, nextStats);
			thisStats = thisStats.FindAll(s => changed.Contains(s.name));
		}
		Populate(bars, template, settings, thisStats, nextStats);
	}

	private static void Populate(List<StatBarSymbol> bars, EntityTemplate template, EntityStatSettings settings, List<EntityStat> thisStats, List<EntityStat> nextStats)
	{
		if (bars == null)
		{
			return;
		}
		// A full bar means the stat at the highest level.
		List<EntityStat> maxStats = template != null ? EntityStatDisplayUtils.GenerateStats(EntityConfigUtils.FindMaxLevel(template, false), settings) : new List<EntityStat>();
		for (int i = 0; i < bars.Count; i++)
		{
			StatBarSymbol bar = bars[i];
			if (!bar)
			{
				continue;
			}
			EntityStat stat = i < thisStats.Count ? thisStats[i] : null;
			if (stat == null)
			{
				bar.gameObject.SetActive(false);
				continue;
			}
			bar.gameObject.SetActive(true);
			EntityStat nextStat = EntityStatDisplayUtils.FindStat(nextStats, stat.name);
			EntityStat maxStat = EntityStatDisplayUtils.FindStat(maxStats, stat.name);
			float max = maxStat != null ? maxStat.value : stat.value;

			bar.Title = stat.GetLocalisedName();
			bar.SetValue(stat.value, max);
			bar.SetSecondaryValue(nextStat != null ? nextStat.value : stat.value);
			PopulateUtil.Populate(bar.InternalValueLabel, EntityStatDisplayUtils.GenerateDiffValueString(stat, nextStat));
			bar.SetTooltip(stat.GetTooltipString(nextStat));
		}
	}
}
