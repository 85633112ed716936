/*
 * Lists entries from the profile's recent defences in a pooled table, walking backwards from the
 * end of the list, and hides the holder when there are none.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class BattleResultInfoRecentDefences : BattleResultInfo {
	[SerializeField]
	private GameObject RecentDefencesHolder;

	[SerializeField]
	private SAPooledUITable RecentDefencesGrid;

	[SerializeField]
	private BattleLogItem RecentDefenceItem;

	[SerializeField]
	private int MaxRecentDefencesToShow;

	public override void Setup(BattleDirector director) {
		// Without the grid or the item template, nothing happens, not even hiding the holder.
		if (RecentDefencesGrid != null && RecentDefenceItem != null) {
			//get list of recent defences
			List<BattleResultTO> currentDefences = Session.Instance.Profile.Records.RecentDefences;
			//grab list of up to MaxRecentDefencesToShow to show to the user
			List<BattleResultTO> defencesToShow = new List<BattleResultTO>();
			// The loop starts one below latestDefenceIndex. For example, 10 defences with
			// MaxRecentDefencesToShow of 3 give indexes 8, 7 and 6, while a single defence shows
			// nothing.
			int latestDefenceIndex = currentDefences.Count - 1;
			int minimumDefenceToShowIndex = UnityEngine.Mathf.Max((latestDefenceIndex - MaxRecentDefencesToShow), 0);
			for(int i = latestDefenceIndex - 1; i >= minimumDefenceToShowIndex; i--) {
				defencesToShow.Add(currentDefences[i]);
			}

			RecentDefencesHolder.SetActiveIfExists(defencesToShow.Count > 0);
			if(defencesToShow.Count > 0) {
				//populate table with those defences
				RecentDefencesGrid.Populate<BattleLogItem, BattleResultTO>(RecentDefenceItem, defencesToShow, delegate(BattleLogItem item, BattleResultTO defence) {
					item.Populate(defence, false);
				});
			}
		}
	}
}
