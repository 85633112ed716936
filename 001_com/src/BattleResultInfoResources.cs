/*
 * Collects battle resources and, optionally, winning chests, filters the resources to
 * allowedResources, and lays them out in the resourceSymbols slots. The GameObject is active only
 * when the item count equals the slot count, or is at most the slot count when allowLess is set.
 * Percentage and flat offence bonuses are moved into a postfix, chests follow the resources, and
 * unused slots are hidden.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoResources : BattleResultInfo {
	[SerializeField]
	private ResourceType[] allowedResources;

	[SerializeField]
	private bool looted;

	[SerializeField]
	internal bool allowChest;

	[SerializeField]
	internal bool allowLess;

	[SerializeField]
	internal ResourceAmountSymbol[] resourceSymbols = new ResourceAmountSymbol[0];

	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		// Chests are only offered to a winning user. A loss leaves chests null, so no chest slots
		// are counted.
		List<ClientChestTemplate> chests = director.UserWon ? director.Setup.Rewards.WinningChests : null;
		TileWorld world = director.World;
		bool onDefence = director.UserOnDefense;
		bool userWon = director.UserWon;

		// Negatives are allowed because the looting defence branch spends the stolen resources
		// from this empty store.
		StoredResources rewardResources = new StoredResources {
			NegativeAllowed = true
		};

		if(onDefence)
		{
			// Looting results on defence do show up only if looting is enabled. Otherwise we shoud show chest and honor gained
			if(looted) {
				rewardResources.Spend(director.StolenResources);
			} else {
				// The non-looting defence view adds resources only for replays. It adds the
				// defence rewards and any honour change. For a won defence in a survival event
				// still running at the battle's finish time, it also adds the event win resources.
				ReplayWorldSetup replaySetup = world.Setup as ReplayWorldSetup;
				if (replaySetup != null) {
					rewardResources.Add(replaySetup.DefenceRewards);
					if(replaySetup.resultTo.defenderHonourChange != 0) {
						rewardResources.Add(ResourceType.Honour, replaySetup.resultTo.defenderHonourChange);
					}

					SurvivalEvents survivalEvents = Session.Instance.Profile != null ? Session.Instance.Profile.SurvivalEvents : null;
					if(userWon && replaySetup.resultTo.defenderWinResourcesFromEvents != null
						&& !string.IsNullOrEmpty(replaySetup.resultTo.survivalEventId)
						&& survivalEvents != null
						&& survivalEvents.IsEventStillRunningAtTime(replaySetup.resultTo.survivalEventId, replaySetup.resultTo.finishedTimestamp)) {
						foreach(Resource eventResource in survivalEvents.ExtractWinResourcesForEvents(replaySetup.resultTo.defenderWinResourcesFromEvents)) {
							rewardResources.Add(eventResource);
						}
					}
				}
			}
		}
		else
		{
			// Attack: keep stolen and display reward (e.g. boss)
			rewardResources.Add(director.StolenResources);

			rewardResources.Add( director.Setup.GetAttackerRewardResourcesForDisplay( userWon, true, director.GetBattleFinishedTimeStamp() ) );
		}

		// Keeps only resource types listed in allowedResources, so an empty array filters out
		// every resource.
		List<Resource> resList = rewardResources.GetList().FindAll(
			delegate(Resource rr) { return Array.Exists(allowedResources, delegate(ResourceType ar) { return (ar == rr.type); }); });

		int numResourcesChests = resList.Count;
		if(allowChest && chests != null) {
			numResourcesChests += chests.Count;
		}

		bool viewActive;
		if(allowLess) {
			// For example, 2 resources plus 1 chest with 3 slots is active either way. With 4
			// slots, it is active only when allowLess is set.
			viewActive = numResourcesChests <= resourceSymbols.Length;
		} else {
			viewActive = numResourcesChests == resourceSymbols.Length;
		}

		gameObject.SetActive (viewActive);

		Logger.InfoCh("UI", "BattleResultInfoResources.Setup "+name+" active="+gameObject.activeSelf+" numResources="+numResourcesChests+" == resourceSymbols.Length "+resourceSymbols.Length+" rewardResources.Count="+resList.Count+" resourceSymbols.Length="+resourceSymbols.Length+" allowChest="+allowChest+" showChest="+chests);

		int resourceSymbolIndex = 0;

		//show resources
		for(int resIndex = 0; resIndex < resList.Count; resIndex++) {
			Resource rr = resList[resIndex];
			// Zero amounts take no slot, although they were counted for viewActive.
			if(rr.amount != 0) {
				//too many resources
				if(resourceSymbolIndex >= resourceSymbols.Length) {
					break;
				}

				ResourceAmountSymbol resourceSymbol = resourceSymbols[resourceSymbolIndex];
				resourceSymbol.gameObject.SetActive(true);

				// Resources with bonus are displayed without bonus at first. The idea is to reveal bonus value later (2.20.1) and show on top of the original value
				float bonusPart = world.Setup.GetOffenceBonusResourceMultiplier(rr.type);
				if(bonusPart != 0f) {
					int totalWithBonus = rr.amount;
					// The total is split back into base and bonus. With amount 120 and bonusPart
					// 0.2, the base is 100 and the postfix shows +20.
					rr.amount = (int)(rr.amount / (1 + bonusPart));
					int bonusValue = totalWithBonus - rr.amount;

					// Show plus bonusValue without animation
					if(bonusValue > 0) {
						resourceSymbol.AmountPostfix = " [00FF00]+" + StringUtils.AddCommasToNumber(bonusValue);
					}
				}

				// Flat bonus applied after that and will be animated on the battle result dialog
				int flatBonus = world.Setup.GetOffenceBonusResourceAdditions(rr.type);
				if(flatBonus != 0) {
					// A flat bonus replaces the amount and the postfix with the helper's values,
					// overwriting any percentage postfix set just above.
					ConfigUtils.AmountAndPostfix amountPrefix = ConfigUtils.GetBonusResourceAdditionValues(rr.amount, flatBonus);
					rr.amount = amountPrefix.Amount;

					resourceSymbol.AmountPostfix = amountPrefix.Postfix;
				}

				resourceSymbol.SetType(rr.type);

				// Animate
				resourceSymbol.SetAmount(0, false);
				resourceSymbol.SetAmount(rr.amount, true);

				if(!userWon) {
					resourceSymbol.ShowFull(true);
				}

				resourceSymbolIndex++;
			}
		}

		int chestIndex = 0;
		if(allowChest && chests != null) {
			//show chests
			for(; resourceSymbolIndex < resourceSymbols.Length && chestIndex < chests.Count; chestIndex++, resourceSymbolIndex++) {
				ResourceAmountSymbol resourceSymbol = resourceSymbols[resourceSymbolIndex];
				resourceSymbol.gameObject.SetActive(true);
				resourceSymbol.SetChest(chests[chestIndex]);
				if(!userWon) {
					resourceSymbol.ShowFull(true);
				}
			}
		}

		//disable the rest
		for(int resIndex = resourceSymbolIndex; resIndex < resourceSymbols.Length; resIndex++) {
			resourceSymbols[resIndex].gameObject.SetActive(false);
		}
	}
}
