using System;
using System.Collections;
using System.Collections.Generic;

using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

using UnityEngine;
using Wolf;

/// <summary>
/// Hub leaderboard button. It counts down to the soonest end of a running event, or, if none is
/// running, to the soonest start. It highlights while an event runs and shows a badge for events
/// not yet seen.
/// </summary>
public class LeaderboardButton : MonoBehaviour {
	[SerializeField] private GameObject countdownRoot;
	[SerializeField] private Countdown countdown;
	[SerializeField] private GameObject roosterRoot;
	[SerializeField] private RoosterSymbol rooster;
	[SerializeField] private Color hilightColor;
	[SerializeField] private Color normalColor;
	[SerializeField] private Color hilightRingColor;
	[SerializeField] private Color normalRingColor;
	[SerializeField] private ColorableWolfButton colorableButton;

	private void Awake() {
		countdownRoot.SetActiveIfExists(false);
	}

	private void OnEnable() {
		//Points events have priority, as they're more informative and newer
		bool showTimedLeaderboards = FeatureFlags.CheckFlag("leaderboardEvents") && !FeatureFlags.CheckFlag("pointsEvents");

		if(showTimedLeaderboards) {
			//Set up the leaderboard button to show timed leaderboard events
			//Start loading from the server
			countdownRoot.SetActiveIfExists(false);
			// Started by name, so OnDisable can stop it by the same name.
			StartCoroutine("RefreshLiveLeaderboards");
		} else {
			//Nothing to do
			countdownRoot.SetActiveIfExists(false);
			roosterRoot.SetActiveIfExists(false);
		}
	}

	private void OnDisable() {
		StopCoroutine("RefreshLiveLeaderboards");
		countdownRoot.SetActiveIfExists(false);
	}

	private static bool HasLeaderboardBeenSeen(LeaderboardEvent leaderboardEvent) {
		// The key depends only on the event id, so a reused id counts as already seen.
		var pref = "SeenLeaderboardEvent-" + leaderboardEvent.id;
		return EnvironmentPrefs.HasKey(pref);

	}

	public static void SetLeaderboardSeen(LeaderboardEvent leaderboardEvent) {
		var pref = "SeenLeaderboardEvent-" + leaderboardEvent.id;
		EnvironmentPrefs.SetInt(pref, 1);
		EnvironmentPrefs.Save();
	}


	private IEnumerator RefreshLiveLeaderboards() {
		while(true) {
			//Default to checking again in 10 seconds if no events are on
			//Also used as a failsafe in case timedLeaderboardEventDate somehow gets null
			var timeUntilNextCheck = 10f;
			// Called with true and then false: the first list is checked for running events, the
			// second for badges and upcoming starts.
			var runningLeaderboardEvents = Config.LiveHandle.GetLeaderboardEventsToShow(Config.Shared, true);
			var visibleLeaderboardEvents = Config.LiveHandle.GetLeaderboardEventsToShow(Config.Shared, false);
			var serverTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
			var showEvent = false;
			var numNewEvents = 0;
			DateTime? countdownTime = null;

			if(runningLeaderboardEvents != null && runningLeaderboardEvents.Count > 0) {
				foreach(var loopLeaderboard in runningLeaderboardEvents) {
					var expireTime = DateUtils.UnixTimeStampToDateTime(loopLeaderboard.eventEndTime);
					var timeUntilEnd = expireTime - serverTime;
					var totalSecondsUntilEnd = (float) timeUntilEnd.TotalSeconds;
					// An event whose end is exactly now still counts as running.
					if(totalSecondsUntilEnd >= 0) {
						//Event is running and we haven't passed its end time
						showEvent = true;
						if(!countdownTime.HasValue || expireTime < countdownTime.Value) {
							//This event is ending sooner than the last one (or we haven't picked an event)
							//Use that to countdown, and check for other events at its end time
							countdownTime = expireTime;
							// The wait never grows past 10 s. An event ending in 4 s makes the
							// next check run at its end.
							timeUntilNextCheck = Mathf.Min(timeUntilNextCheck, totalSecondsUntilEnd);
						}
					}
				}
			}

			if(visibleLeaderboardEvents != null && visibleLeaderboardEvents.Count > 0) {
				foreach(var loopLeaderboard in visibleLeaderboardEvents) {
					if(!HasLeaderboardBeenSeen(loopLeaderboard)) {
						numNewEvents++;
					}
					// Start times only count when no event is running, so a running event's end
					// always wins the countdown.
					if(!showEvent) {
						var startTime = DateUtils.UnixTimeStampToDateTime(loopLeaderboard.eventStartTime);
						var timeUntilStart = startTime - serverTime;
						var totalSecondsUntilStart = (float) timeUntilStart.TotalSeconds;
						// Events that have already started are skipped here, even if they were not
						// in the running list.
						if(totalSecondsUntilStart > 0) {
							if(!countdownTime.HasValue || startTime < countdownTime.Value) {
								//No events have started, this event will be starting soonest so far
								//Use that to countdown, and check for other events at its start time
								countdownTime = startTime;
								timeUntilNextCheck = Mathf.Min(timeUntilNextCheck, totalSecondsUntilStart);
							}
						}
					}
				}
			}

			//Use the event to display the countdown to either start or end of the event
			if(countdownTime.HasValue) {
				countdownRoot.SetActiveIfExists(true);
				// countdown is used without a null check whenever there is a countdown time,
				// unlike rooster and colorableButton.
				countdown.SetTargetTime(countdownTime.Value);
			} else {
				countdownRoot.SetActiveIfExists(false);
			}

			//Highlight the button if an event is running, normal colour otherwise
			if(colorableButton != null) {
				// Colours are set on every pass, unlike InventoryButton, which only sets them when
				// the state changes.
				colorableButton.SetBGColor(showEvent ? hilightColor : normalColor);
				colorableButton.SetColor(1, showEvent ? hilightRingColor : normalRingColor);
			}
			roosterRoot.SetActiveIfExists(numNewEvents > 0);
			if(rooster != null) {
				rooster.Refresh(numNewEvents);
			}

			//yield until it's time to refresh again
			yield return new WaitForSeconds(timeUntilNextCheck);
		}
	}
}
