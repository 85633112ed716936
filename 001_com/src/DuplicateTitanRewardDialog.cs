/*
 * When it starts, reads the first reward from the RewardDialog on the same object. For a
 * titan-level reward, it shows that titan as unlocked beside its duplicate material.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

public class DuplicateTitanRewardDialog : MonoBehaviour
{
	[SerializeField]
	private PortraitPanelSymbol titanPortrait;
	[SerializeField]
	private PortraitPanelSymbol matPortrait;

	private void Start ()
	{
		RewardDialog rewardDialog = gameObject.GetComponent<RewardDialog>();
		if (rewardDialog != null)
		{
			RewardDialog.RewardDialogCollection collection = rewardDialog.GetRewardCollection();
			if (collection != null)
			{
				// Assumes at least one reward count and at least one reward in it. Only the first
				// of each is shown.
				RewardDialog.RewardCount rewardCount = collection.rewardCounts.First();
				if (rewardCount != null)
				{
					List <RewardTO> rewards = rewardCount.rewards;
					if (rewards != null)
					{
						Populate(rewards[0]);
					}
				}
			}
		}
	}

	private void Populate(RewardTO reward)
	{
		// Any reward other than a titan-level reward leaves both portraits untouched.
		if (reward.rewardTemplate is TitanLevelReward)
		{
			TitanTemplate titan = Config.Shared.GetTitanById(((TitanLevelReward)reward.rewardTemplate).titan_id);
			if (titan != null)
			{
				titanPortrait.SetTemplate(titan, PortraitPanelSymbol.TitanLockedType.AsUnlocked);
				matPortrait.SetTemplate(titan.duplicateTitanMaterial, 1);
			}
		}
	}
}
