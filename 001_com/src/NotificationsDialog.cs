/*
 * Lets the player switch categories of push notifications on or off. The result is stored in the
 * profile as a list of disabled categories. Start copies that list and sets each category's
 * two-tab toggle from it. Close rebuilds the list from the toggles, logs an analytics event per
 * changed category and sends the list only if something changed. PromptPushNotification can start
 * a per-frame poll that refreshes the toggles once push registration succeeds. Close stops that
 * poll.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf;
using com.torvinex.wolf.config;
using UnityEngine;

public class NotificationsDialog : MonoBehaviour
{
	[SerializeField] 
	private GameObject globalToggle;
	
	[SerializeField]
	private SATabbedUI buildingsToggle;
	
	[SerializeField] 
	private SATabbedUI stonesToggle;
	
	[SerializeField] 
	private SATabbedUI promotionsToggle;
	
	[SerializeField] 
	private SATabbedUI defencesToggle;
	
	[SerializeField] 
	private SATabbedUI alliancesToggle;
	
	[SerializeField] 
	private SATabbedUI whisperToggle;
	
	/// <summary>
	/// Working copy of the profile's disabled categories. It is written back only in Close, and
	/// only when it differs from the old set.
	/// </summary>
	List<NotificationPref> disabledNotifications;

	/// <summary>
	/// Set at the end of Start, so Close knows the working list and toggles were filled from the
	/// profile.
	/// </summary>
	bool initialized = false;

	Coroutine notificationCoroutine;

	public static NotificationsDialog Show ()
	{ 
		GameObject dialog = (GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.notificationsDialog);
		return RootUI.AddDialogPrefab(dialog).GetComponent<NotificationsDialog>();
	}

	void Start ()
	{
		// Copied into a new list so that editing it does not change the profile's array before
		// Close decides to save.
		disabledNotifications = new List<NotificationPref>(Session.Instance.Profile.profileExtraTo.disabledNotifications);
		UpdateNotificationButtons();
		initialized = true;
	}

	private void UpdateNotificationButtons ()
	{
		bool isPushEnabled = true;
		if (!isPushEnabled)
		{
            GameObjectUtils.SetActiveIfExists(globalToggle, true);
            GameObjectUtils.SetAllActive(false, buildingsToggle, stonesToggle, promotionsToggle, defencesToggle, alliancesToggle, whisperToggle);
		} else
		{
            GameObjectUtils.SetActiveIfExists(globalToggle, false);
            GameObjectUtils.SetAllActive(true, buildingsToggle, stonesToggle, promotionsToggle, defencesToggle, alliancesToggle, whisperToggle);

			if (buildingsToggle != null)
			{
				// Tab 1 means enabled and tab 0 means disabled, and Close reads the tabs back with
				// the same mapping.
				buildingsToggle.SetActiveTab(
					isEnabled(NotificationPref.BuildingNotification) ? 1 : 0);
			}
			
			if (stonesToggle != null)
			{
				stonesToggle.SetActiveTab(
					isEnabled(NotificationPref.StonesNotification) ? 1 : 0);
			}
			
			if (promotionsToggle != null)
			{
				promotionsToggle.SetActiveTab(
					isEnabled(NotificationPref.PromotionNotification) ? 1 : 0);
			}
			
			if (defencesToggle != null)
			{
				defencesToggle.SetActiveTab(
					isEnabled(NotificationPref.DefenceNotification) ? 1 : 0);
			}
			
			if (alliancesToggle != null)
			{
				alliancesToggle.SetActiveTab(
					isEnabled(NotificationPref.AllianceNotification) ? 1 : 0);
			}
			
			if (whisperToggle != null)
			{
				whisperToggle.SetActiveTab(
					isEnabled(NotificationPref.WhisperChat) ? 1 : 0);
			}
		}
	}

	/// <summary>
	/// A category is on unless it appears in the disabled list, so an empty list means everything
	/// is enabled.
	/// </summary>
	bool isEnabled(NotificationPref pref)
	{
		return !disabledNotifications.Contains(pref);
	}
	
	public void Close()
	{
		//close button was clicked before the dialog finished Start()
		//and initialized
		//nothing to do, and we don't want to send out junk
		//disabled prefs!
		if (!initialized)
		{
			return;
		}

        // Stop polling for push registration
		if (notificationCoroutine != null)
		{
			StopCoroutine(notificationCoroutine);
			notificationCoroutine = null;
		}
		
		bool changed = false;
		
		//for analytics
		var oldDisabledNotifications = new HashSet<NotificationPref>();
		foreach (var x in disabledNotifications)
		{
			oldDisabledNotifications.Add(x);
		}
		
		// Rebuilt only from the toggles, so a category whose toggle is missing (null) ends up
		// enabled.
		disabledNotifications.Clear();
		
		
		if (buildingsToggle != null && buildingsToggle.ActiveTabIndex == 0)
		{
			disabledNotifications.Add(NotificationPref.BuildingNotification);
		}
		
		if (stonesToggle != null && stonesToggle.ActiveTabIndex == 0)
		{
			disabledNotifications.Add(NotificationPref.StonesNotification);
		}
		
		if (promotionsToggle != null && promotionsToggle.ActiveTabIndex == 0)
		{
			disabledNotifications.Add(NotificationPref.PromotionNotification);
		}
		
		if (defencesToggle != null && defencesToggle.ActiveTabIndex == 0)
		{
			disabledNotifications.Add(NotificationPref.DefenceNotification);
		}
		
		if (alliancesToggle != null && alliancesToggle.ActiveTabIndex == 0)
		{
			disabledNotifications.Add(NotificationPref.AllianceNotification);
		}
		
		if (whisperToggle != null && whisperToggle.ActiveTabIndex == 0)
		{
			disabledNotifications.Add(NotificationPref.WhisperChat);
		}
		
		// Newly disabled categories are reported with quantity "0".
		foreach (NotificationPref p in disabledNotifications)
		{
			if (!oldDisabledNotifications.Contains(p))
			{
				Analytics.TrackEvent("notification.prefchanged", new Dictionary<string, string>
				{
					{"app_funnel_page", "notification_settings"},
					{"ig_item", p.ToString()},
					{"ig_item_quantity", "0"}
				});
				changed = true;
			}
		}
		// Categories that were disabled before and are now enabled are reported with quantity "1".
		foreach (NotificationPref p in oldDisabledNotifications)
		{
			if (!disabledNotifications.Contains(p))
			{
				Analytics.TrackEvent("notification.prefchanged", new Dictionary<string, string>
				{
					{"app_funnel_page", "notification_settings"},
					{"ig_item", p.ToString()},
					{"ig_item_quantity", "1"}
				});
				changed = true;
			}
		}
		
		if (changed)
		{
			// Saves the new list on the profile and sends it. Closing with no changes sends
			// nothing.
			Session.Instance.Profile.profileExtraTo.disabledNotifications = disabledNotifications.ToArray();
			Session.Instance.Profile.SendDisabledNotifications();
		}
	}
	
	public void PromptPushNotification()
	{
		// The poll starts only when a system prompt was actually shown.
		bool isPromptingForPush = PushNotificationUtils.ManualPromptForPush();
		if (isPromptingForPush)
		{
			notificationCoroutine = StartCoroutine(WaitForPrompt());
		}
	}

	private System.Collections.IEnumerator WaitForPrompt()
	{
		// Checks once per frame until push registration succeeds, then refreshes the toggles a
		// single time.
		while (!PushNotificationUtils.CheckPushRegistration())
		{
			yield return null;
		}

		UpdateNotificationButtons();
	}
}
