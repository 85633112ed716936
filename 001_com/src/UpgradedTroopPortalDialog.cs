/*
 * Animates troop slots for an upgraded portal. Slots below the previous unlock count start
 * unlocked and the rest start locked. After a one-second pause, each newly unlocked slot is
 * revealed every half second while the displayed count rises by one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class UpgradedTroopPortalDialog : UpgradedBuildingDialog
{
	[SerializeField] private List<PortalTroopUpgradeSlot> slots;


	protected override void StartPopulation()
	{
		base.StartPopulation();
		StartCoroutine(AnimationSeq());
	}
	
	
	private IEnumerator AnimationSeq()
	{
		int prevUnlocked = (previousTemplate != null && previousTemplate.banner != null ? previousTemplate.banner.numTroopSlots : 0);
		// If the new template has no banner, the count stays at the previous value and no slot is
		// revealed. With 2 slots before and 4 after, slots 2 and 3 are revealed.
		int thisUnlocked = (thisTemplate.banner != null ? thisTemplate.banner.numTroopSlots : prevUnlocked);
		
		for(int i = 0; i < slots.Count; i ++)
		{
			PortalTroopUpgradeSlot s = slots[i];
			if(s)
			{
				if(i < prevUnlocked)
				{
					s.SetUnlocked(string.Empty);
				}
				else
				{
					s.SetLocked(string.Empty);
				}
			}
		}
		
		UpdatedValue = prevUnlocked;
		yield return new WaitForSeconds(1.0f);
		for(int i = prevUnlocked; i < thisUnlocked; i ++)
		{
			PortalTroopUpgradeSlot s = slots[i];
			if(s)
			{
				s.SetNewUnlock(string.Empty);
				UpdatedValue ++;
				yield return new WaitForSeconds(0.5f);
			}
		}
	}
	
	
	public override void OnAnimationMarker(int markIndex)
	{
		base.OnAnimationMarker(markIndex);
	}
}
