/*
 * Shows the battle's elapsed time. For campaign battles, it compares that time with the best time
 * stored per campaign level in milliseconds, saves a new record and shows the previous one.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoTimeTaken : BattleResultInfo {
	[SerializeField]
	private UILabel TimeTakenLabel;

	[SerializeField]
	private UILabel AllTimeRecordLabel;

	[SerializeField]
	private GameObject StrikeThrough;

	[SerializeField]
	private UILabel NewRecordLabel;

	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");

		float totalTimeSeconds = director.TimeSinceStart;
		if(TimeTakenLabel) {
			TimeSpan ts = TimeSpan.FromSeconds(totalTimeSeconds);
			TimeTakenLabel.text = DateUtils.CreateMillisTime(ts);
		}
		// These start hidden, and only the campaign branch shows them again.
		NewRecordLabel.SetActiveIfExists(false);
		StrikeThrough.SetActiveIfExists(false);
		AllTimeRecordLabel.SetActiveIfExists(false);
		var campaignWorldSetup = director.Setup as CampaignWorldSetup;
		if (campaignWorldSetup != null) {
			var lastTime = Session.Instance.Profile.Stats.GetStat("battle-time-" + campaignWorldSetup.Campaign.name);
			var newTime = (int)(totalTimeSeconds*1000);
			// A stored 0 counts as no record yet, so the first run always sets one. For example,
			// 83.5 s becomes 83500 and beats a stored 90000.
			var isNewRecord = lastTime == 0 || newTime < lastTime;
			NewRecordLabel.SetActiveIfExists(isNewRecord);
			if (isNewRecord) {
				Session.Instance.Profile.Stats.SetStat("battle-time-" + campaignWorldSetup.Campaign.name, newTime);
			}
			// The earlier time appears only when a record existed, and the strike-through marks it
			// as beaten.
			if (lastTime > 0) {
				StrikeThrough.SetActiveIfExists(isNewRecord);
				if (AllTimeRecordLabel) {
					var lastTs = DateUtils.CreateMillisTime(TimeSpan.FromMilliseconds(lastTime));
						var ntimestring = Lang.Tran("timetaken-all-time-record", "Value", lastTs, "All Time Record: [Value]");
						AllTimeRecordLabel.text = ntimestring;
					AllTimeRecordLabel.SetActiveIfExists(true);
				}
			}
		}
	}
}
