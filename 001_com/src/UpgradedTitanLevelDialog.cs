/*
 * Counts the displayed max titan level up from the previous template's value (or 0 without one) to
 * the new value at marker 1.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class UpgradedTitanLevelDialog : UpgradedBuildingDialog
{
	protected override void StartPopulation()
	{
		base.StartPopulation();
		UpdatedValue = (previousTemplate != null ? previousTemplate.maxTitanLevel : 0);
	}
	
	
	public override void OnAnimationMarker(int markIndex)
	{
		base.OnAnimationMarker(markIndex);
		if(markIndex == 1)
		{
			AnimateUpdatedValue(thisTemplate.maxTitanLevel);
		}
	}

}
