/*
 * Animates hourly production from the previous level's rate (or 0) to the new rate at marker 1;
 * for example, 0.5 per second shows as 1800.
 */
using UnityEngine;

public class UpgradedProductionDialog : UpgradedBuildingDialog
{
	protected override void StartPopulation()
	{
		base.StartPopulation();
		UpdatedValue = (previousTemplate != null ? (int)(previousTemplate.productionResourcePerSec * 3600.0f) : 0);
	}
	
	
	public override void OnAnimationMarker(int markIndex)
	{
		base.OnAnimationMarker(markIndex);
		if(markIndex == 1)
		{
			AnimateUpdatedValue((int)(thisTemplate.productionResourcePerSec * 3600.0f));
		}
	}
}
