using UnityEngine;
using System.Collections;

using com.torvinex.wolf.liveconfig;

/// <summary>
/// Events button. While the pointsEvents flag is on it polls event state, sets colours, countdown
/// and unseen badge.
/// </summary>
public class PointsEventButton : MonoBehaviour {

	[SerializeField] GameObject countdownRoot;
	[SerializeField] Countdown countdown;

	[SerializeField] GameObject roosterRoot;
	[SerializeField] RoosterSymbol rooster;

	[SerializeField] GameObject buttonRoot;
	[SerializeField] Color hilightColor;
	[SerializeField] Color normalColor;
	[SerializeField] Color hilightRingColor;
	[SerializeField] Color normalRingColor;
	[SerializeField] ColorableWolfButton colorableButton;
	[SerializeField] ButtonSymbol iconButton;

	void Awake () {
		GameObjectUtils.SetActiveIfExists(countdownRoot, false);
	}

	void OnEnable () {
		//Don't show buttons for live pointsEvents unless the remote flag is enabled
		bool withintercLivePointsEvents = FeatureFlags.CheckFlag("pointsEvents", false);
		
		// set things to default off
		GameObjectUtils.SetActiveIfExists(buttonRoot, false);

		if (withintercLivePointsEvents) {

			GameObjectUtils.SetActiveIfExists(countdownRoot, false);
			
			// Started by name so OnDisable can stop it by name; a string-started coroutine cannot
			// be stopped by reference.
			StartCoroutine("RefreshLivePointsEvents");


		} else {
			GameObjectUtils.SetActiveIfExists(countdownRoot, false);
			GameObjectUtils.SetActiveIfExists(roosterRoot, false);
		}
		
	}

	void OnDisable () {
		// stop the loop 
		StopCoroutine("RefreshLivePointsEvents");
		GameObjectUtils.SetActiveIfExists(countdownRoot, false);
	}
	
	public static bool HasPointsEventBeenSeen(PointsEvent pointsEvent) {
		// Seen state is kept per event id in local prefs, so it is per device and never cleared
		// here.
		string seenEvenID = "SeenPointsEvent-" + pointsEvent.id;
		
		return EnvironmentPrefs.HasKey(seenEvenID);
	}
	
	public static void SetPointsEventSeen(PointsEvent pointsEvent) {
		string seenEvenID = "SeenPointsEvent-" + pointsEvent.id;
		
		EnvironmentPrefs.SetInt(seenEvenID,1);
		EnvironmentPrefs.Save();	
	}
	
	
	IEnumerator RefreshLivePointsEvents () {
		// Skips one frame before the first check, letting enable-time setup finish.
		yield return null;
		while (true)
		{
			// Polls at least every 10 seconds; shortened to the nearest end or start so the
			// display flips right on time, e.g. an event ending in 3 s gives a 3 s wait.
			float timeUntilNextCheck = 10f;
			bool isDebug = Session.Instance.Profile.IsDebug;
			System.Collections.Generic.List<PointsEvent> runningPointsEvents = PointsEventUtils.GetPointsEventsToShow(Config.Shared,true, isDebug);
			System.Collections.Generic.List<PointsEvent> visiblePointsEvents = PointsEventUtils.GetPointsEventsToShow(Config.Shared,false, isDebug);
			System.DateTime serverTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
			
			// these Flags tells us what the display state should be on the button 
			// and what color the button it should be
			bool showButton = false;
			bool isStaging = false;
			bool showEvent = false;
			int numNewEvents = 0;
			
			System.DateTime? countdownTime = null;
			
			// If there's an active (i.e. still happening) PointsEvent, display it and countdown to the end of it.
			if (runningPointsEvents != null && runningPointsEvents.Count > 0) 
			{
				// find the active PointsEvent that ends at the soonest, and point the countdown towards it
				foreach (PointsEvent loopPointsEvents in runningPointsEvents)
				{
					System.DateTime expireTime = DateUtils.UnixTimeStampToDateTime(loopPointsEvents.eventEndTime);
					System.TimeSpan timeUntilEnd = expireTime - serverTime;
					float totalSecondsUntilEnd = (float)timeUntilEnd.TotalSeconds;
					
					// Events already past their end time are ignored for the countdown even if
					// still listed as running.
					if (totalSecondsUntilEnd >= 0) 
					{
						showEvent = true;
						if (countdownTime == null || expireTime < countdownTime)
						{
							countdownTime = expireTime;
							timeUntilNextCheck = Mathf.Min(timeUntilNextCheck, totalSecondsUntilEnd);
						}
					}
				}
			}
			
			bool survivalEvent = false;
			
			// If there's a PointsEvent that's visible on the button, but isn't active (see above check) show it anyway.
			// Eg it's not yet started, or has already finished but the player hasn't got their rewards yet.
			if (visiblePointsEvents != null && visiblePointsEvents.Count > 0)
			{
				foreach (var loopPointsEvents in visiblePointsEvents)
				{
					if (!HasPointsEventBeenSeen(loopPointsEvents)) numNewEvents++;
						
					// A start-time countdown is only used when no running event exists; a running
					// event's end time takes priority.
					if (!showEvent)
					{
						System.DateTime startTime = DateUtils.UnixTimeStampToDateTime(loopPointsEvents.eventStartTime);
						System.TimeSpan timeUntilStart = startTime - serverTime;
						float totalSecondsUntilStart = (float)timeUntilStart.TotalSeconds;

						// Count down to start time, if it has yet to start. Otherwise do nothing.
						if (totalSecondsUntilStart > 0)
						{
							if (countdownTime == null || startTime < countdownTime)
							{
								countdownTime = startTime;
								timeUntilNextCheck = Mathf.Min(timeUntilNextCheck, totalSecondsUntilStart);
							}
						}
					}

					if (loopPointsEvents.liveStatus == LiveStatus.Staging)
					{
						isStaging = true;
					}

					if (loopPointsEvents.hasSurvivalContest)
					{
						survivalEvent = true;
					}
				}
				
				// The button shows whenever any visible event exists, even if nothing is running
				// or counting down.
				showButton = true;
			}
			
			GameObjectUtils.SetActiveIfExists(buttonRoot, showButton);
			
			if (countdownTime.HasValue) 
			{
				GameObjectUtils.SetActiveIfExists(countdownRoot, true);
				countdown.SetTargetTime((System.DateTime)countdownTime); 
			} else {
				GameObjectUtils.SetActiveIfExists(countdownRoot, false);
			}
			
			// Update colors
			if (colorableButton != null)
			{
				// Colour the button sections.
				colorableButton.SetBGColor(showEvent ? (isStaging ? Color.green : hilightColor) : normalColor);
				colorableButton.SetColor(1, showEvent ? hilightRingColor : normalRingColor);

			}

			if (iconButton != null)
			{
				// Update the button icon.
				iconButton.RemoveButtonStatesImages(survivalEvent ? "HUD_SurvivalMode" : "HUD_Icon_Event");
				iconButton.SetState(ButtonSymbol.ButtonState.Normal);
			}

			// Show the new rooster with PointsEvent count
			GameObjectUtils.SetActiveIfExists(roosterRoot, numNewEvents > 0);
			if (rooster != null) {
				rooster.Refresh(numNewEvents);
			}
		
			// A zero wait is possible when an end time equals server time, giving a re-check on
			// the next frame.
			yield return new WaitForSeconds(timeUntilNextCheck);
		}
	}
}
