/*
 * Shows stat bars for an upgraded entity. Each bar starts at the stat's previous value, measured
 * against the value at max level. Once its animation marker has been reached, the bar tweens
 * toward the new value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using Holoville.HOTween;

public class UpgradedDefaultDialog : UpgradedBuildingDialog
{
	[SerializeField] private List<StatBarSymbol> statBars;


	protected override void StartPopulation()
	{
		base.StartPopulation();
		StartCoroutine(StatBarsSequence(previousTemplate, thisTemplate));
	}
	
	
	protected IEnumerator StatBarsSequence(EntityTemplate fromTemplate, EntityTemplate toTemplate)
	{
		// With no previous template the list is empty, so every bar's starting value comes out as
		// 0.
		List<EntityStat> prevStats = fromTemplate != null ? EntityStatDisplayUtils.GenerateStats(fromTemplate, null, true) : new List<EntityStat>();
		List<EntityStat> thisStats = EntityStatDisplayUtils.GenerateStats(toTemplate, null, true);
		List<EntityStat> maxStats = EntityStatDisplayUtils.GenerateStats(EntityConfigUtils.FindMaxLevel(toTemplate, false), null, true);
		List<string> changedStatNames = EntityStatDisplayUtils.GetChangedStatNames(prevStats, thisStats);
		// Only stats that changed between the two levels are kept. The i-th remaining max stat
		// feeds the i-th bar, and bars without a matching stat are hidden.
		maxStats = maxStats.FindAll(s => changedStatNames.Contains(s.name));
		for(int i = 0; i < statBars.Count; i ++)
		{
			StatBarSymbol bar = statBars[i];
			if(bar)
			{
				EntityStat maxStat = maxStats != null && maxStats.Count > i ? maxStats[i] : null;
				if(maxStat == null)
				{
					bar.gameObject.SetActive(false);
				}
				else
				{
					bar.gameObject.SetActive(true);
					float prevValue = GetValue(prevStats, maxStat);
					float thisValue = GetValue(thisStats, maxStat);
					bar.Title = EntityStatDisplayUtils.GetLocalisedName(maxStat);
					bar.SetValue(prevValue, maxStat.value);
					bar.SetSecondaryValue(thisValue, 0);
					bar.SetTooltip(string.Empty);
				}
			}
		}
		
		for(int i = 0; i < statBars.Count; i ++)
		{
			StatBarSymbol bar = statBars[i];
			if(bar)
			{
				// Bar i waits until lastAnimationMarkerIndex reaches i+1, so the first bar
				// animates after marker 1 and the second after marker 2.
				while(lastAnimationMarkerIndex < i + 1)
				{
					yield return null;
				}
				HOTween.To(bar, 0.75f, "DisplayedMainValue", bar.SecondaryValue);
			}
		}
	}


	/// <summary>
	/// Finds the stat by the max stat's name; a stat absent from the list counts as 0.
	/// </summary>
	private float GetValue(List<EntityStat> stats, EntityStat maxStat)
	{
		EntityStat stat = EntityStatDisplayUtils.FindStat(stats, maxStat.name, true);
		return stat != null ? stat.value : 0.0f;
	}
}
