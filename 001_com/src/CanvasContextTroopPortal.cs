/*
 * Upgrade panel for a troop portal that shows a row of banner troop slots as unlocked at this
 * level, unlocked by the next upgrade, or locked. Clicking a slot the next level unlocks
 * highlights the upgrade button for 1.5 seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;


public class CanvasContextTroopPortal : CanvasContextUpgrade
{
	[SerializeField]
	private List<PortalTroopUpgradeSlot> slots;
	
	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);

		TroopTemplate portalTroopTemplate = null;
		CanvasSquadYard squadYard = entity.FindComponent<CanvasSquadYard>();
		// Slots show the player's own level of the yard's troop only when that troop needs exactly
		// one banner slot; otherwise the troop stays null.
		if(squadYard != null && squadYard.troop != null && squadYard.troop.bannerSlotsRequired == 1)
		{
			portalTroopTemplate = UserProfile.Current.Troops.GetMyTroopLevel(squadYard.troop.id, null);
		}
		
		int currentTroopSlots = this.buildingTemplate.banner != null ? this.buildingTemplate.banner.numTroopSlots : 0;
		BuildingTemplate nextLevelTemplate = EntityConfigUtils.FindNextLevel(this.buildingTemplate);
		int nextTroopSlots = nextLevelTemplate != null && nextLevelTemplate.banner != null ? nextLevelTemplate.banner.numTroopSlots : 0;
		
		bool shouldPopulate = true;
		// During construction the slots of the level being built appear as next unlocks and none
		// as unlocked. If the next level doesn't change the slot count, the slot row and stats
		// tooltip are hidden.
		if(this.CurrentEntity.Building.BeingBuilt)
		{
			nextTroopSlots = currentTroopSlots;
			currentTroopSlots = 0;
		}
		else if(nextTroopSlots == currentTroopSlots)
		{
			shouldPopulate = false;
		}
		
		// When the slots are shown, they replace the stat bars, which are hidden.
		if(shouldPopulate && this.StatBars != null)
		{
			foreach(var stat in this.StatBars)
			{
				if(stat)
				{
					stat.gameObject.SetActive(false);
				}
			}
		}
		GameObjectUtils.SetActiveIfExists(this.StatsTooltip, shouldPopulate);
		
		for(int i = 0; i < this.slots.Count; ++i)
		{ 
			var slot = this.slots[i];
			
			if(slot)
			{
				if(!shouldPopulate)
				{
					slot.gameObject.SetActive(false);
				}
				else
				{
					slot.troop = portalTroopTemplate;
					slot.gameObject.SetActive(true);
					// With 2 current and 3 next slots, slots 0–1 are unlocked, slot 2 is the
					// clickable next unlock, and the rest are locked.
					if(i < currentTroopSlots)
					{
						slot.OnClick = null;
						slot.SetUnlocked(string.Empty);
					}
					else if(i < nextTroopSlots)
					{
						slot.OnClick = OnSlotClicked;
						slot.SetNextUnlock(string.Empty);
					}
					else
					{
						slot.OnClick = null;
						slot.SetLocked(string.Empty);
					}
				}
			}
		}
	}
	
	void OnSlotClicked(PortalTroopUpgradeSlot slot)
	{
		if(this.UpgradeButton)
		{
			Vector2 position = Vector2.zero;
			ActionHighlightOverlay overlay = ActionHighlightOverlay.CreateForUi(this.UpgradeButton.transform, position);
			if(overlay)
			{
				overlay.LifeLeft = 1.5f;
			}
		}
	}
}
