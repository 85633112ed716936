/*
 * Animates the total gold cap from its pre-upgrade value to the current one when animation marker
 * 1 arrives.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class UpgradedStorageDialog : UpgradedBuildingDialog
{
	private int thisTotalCap;


	protected override void StartPopulation()
	{
		base.StartPopulation();
		thisTotalCap = Session.Instance.Profile.Resources.GetCap(ResourceType.Gold);
		int prevTotalCap = 0;
		if(previousTemplate != null)
		{
			// The previous cap is backed out of the current one: a cap of 5000 with storage rising
			// from 1000 to 1500 gives 4500.
			prevTotalCap = thisTotalCap - (thisTemplate.goldStorage - previousTemplate.goldStorage);
		}
		else
		{
			prevTotalCap = thisTotalCap - thisTemplate.goldStorage;
		}
		UpdatedValue = prevTotalCap;
	}
	
	
	public override void OnAnimationMarker(int markIndex)
	{
		base.OnAnimationMarker(markIndex);
		if(markIndex == 1)
		{
			AnimateUpdatedValue(thisTotalCap);
		}
	}

}
