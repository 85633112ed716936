/*
 * Drives the player's heads-up display by mirroring the profile's village name, alliance name and
 * contest displays into its widgets. Awake subscribes to the profile's change events and calls
 * each handler once so the widgets start filled, and OnDestroy unsubscribes. Awake also builds one
 * toast per configured default notification and keeps the first ChatRotator found among them.
 * Update turns an Escape release into either a caller-supplied override or a quit confirmation.
 * Spawned notifications are scheduled on the toaster, kept four seconds after they appear, then
 * removed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class PlayerHud : MonoBehaviour
{
	[SerializeField] private UILabel villageName;
	[SerializeField] private UILabel allianceName;
	[SerializeField] private UIWidget contestDisplayArea;
	[SerializeField] private Toast notificationPrefab;

	public List<UIAnchor> ScreenAnchors;
	public ToastStacker NotificationsToaster;
	public ResourceAmountSymbol StonesRes;

	public GameObject TopLeft;
	public GameObject TopRight;
	public GameObject TopCenter;
	public GameObject MoraleObject;

	public System.Action EscKeyHandleOverride;
	
	private ChatRotator chatRotator;
	private ContestType lastContestType;

	private void Awake()
	{
		gameObject.AddComponent<HideOnDialog>();
		
		UserProfile profile = Session.Instance.Profile;
		profile.NameChanged += HandleNameChanged;
		HandleNameChanged();
		
		profile.Contests.StageChanged += HandleContestStageChanged;
		// Passing ContestTypeUnknown only seeds lastContestType, since the handler rebuilds the
		// contest area from the session whatever type it gets.
		HandleContestStageChanged(ContestType.ContestTypeUnknown);
		
		profile.AllianceMembershipChanged += HandleAllianceMembershipChanged;
		HandleAllianceMembershipChanged();
		
		// populate notifications
		CanvasHudConfig config = Config.Shared.uiConfig.canvasHudConfig;
		// All three checks must pass or no configured notifications are created, and a prefab that
		// fails to load is skipped without a toast.
		if (config != null && config.notifications != null && NotificationsToaster)
		{
			foreach(DefaultNotification notificationConfig in config.notifications)
			{
				Logger.InfoCh("resource", "Adding toast " + notificationConfig);
				Object prefabAsset = ResourceLoader.Instance.Load(notificationConfig.prefab, false);
				if (prefabAsset)
				{
					GameObject notification = (GameObject)ResourceLoader.Instantiate(prefabAsset);
					Toast toast = NotificationsToaster.AddToast(notification);
					toast.SetNotification(notificationConfig);

					// hack to keep reference to chat rotator
					if (chatRotator == null)
					{
						chatRotator = notification.GetComponentInChildren<ChatRotator>();
					}
				}
			}
		}

		SideBar.EnsureInit(gameObject);
	}
	
	
	private void OnEnable()
	{
		// Rebuilds the contest displays on every re-enable, reusing the type remembered from the
		// last stage change.
		HandleContestStageChanged(lastContestType);
		if (chatRotator != null)
		{
			chatRotator.UpdateEnabled();
		}
	}
	
	private void HandleNameChanged()
	{
		string name = Session.Instance.Profile.Name;
		if (villageName) { villageName.text = name; }
	}
	
	
	private void HandleAllianceMembershipChanged()
	{
		if (allianceName)
		{
			UserProfile profile = Session.Instance.Profile;
			allianceName.text = profile.Alliance != null ? profile.Alliance.Name : string.Empty;
		}
	}
	
	private void HandleContestStageChanged(ContestType type)
	{
		if (contestDisplayArea)
		{
			// The type is recorded only when the display area exists, so without it OnEnable
			// replays the old value.
			lastContestType = type;
			// Old displays are destroyed first so repeated stage changes don't stack duplicate
			// children.
			GameObjectUtils.DestroyChildren(contestDisplayArea, true);
			Session.Instance.Contests.PopulateCanvasDisplays(contestDisplayArea);
		}
	}

	protected void Update()
	{
		// GetKeyUp fires once per release, and the key is ignored while a dialog is open or a
		// scene change is under way.
		if ( Input.GetKeyUp(KeyCode.Escape) && !RootUI.Instance.HasDialog && !Session.Instance.Scenes.TravellingOrTransitioning) {

			// A set override replaces the quit prompt entirely; set it back to null to restore the
			// default.
			if (EscKeyHandleOverride != null) {
				EscKeyHandleOverride();
			}
			else {
				PerformEscKeyAction();

			}
		}
	}

	public void PerformEscKeyAction()
	{
		BasicDialog.DialogData confirmData = new BasicDialog.DialogData("title-headline-1");
		confirmData.Title = string.Empty;
		confirmData.Headline = string.Empty;
		confirmData.Body = Lang.Tran("quit-prompt", "Do you really want to quit now?");

		BasicDialog dialog;
		// Only the Yes entry carries an action; No has a null action, so choosing it just closes
		// the dialog.
		confirmData.Buttons = new Dictionary<string, System.Action>()
		{
			{Lang.Tran("quit-confirm", "Yes"), () => { Application.Quit(); }}, 
			{Lang.Tran("quit-cancel", "No, don't quit!"), null}
		};
		dialog = BasicDialog.Show(confirmData);
		// Tapping the background also dismisses the prompt without quitting.
		dialog.CloseFromBackgroundShouldClose = true;
	}
	
	//
	// Notifications
	//
	
	public Toast SpawnNotification()
	{
		return SpawnNotification(notificationPrefab);
	}
	
	// Sets up a new notification clone from this prefab.
	public Toast SpawnNotification(Toast notificationPrefab, float delay = 0)
	{
		GameObject newNotification = (GameObject)ResourceLoader.Instantiate(notificationPrefab.gameObject);
		// The lifetime coroutine runs on Session rather than this component, so the checks after
		// each wait are what end it once the HUD is destroyed.
		Session.Instance.StartCoroutine(SpawnNotificationTask(newNotification, delay));
		return newNotification.GetComponent<Toast>();
	}
	
	private IEnumerator SpawnNotificationTask(GameObject newNotification, float delay)
	{
		//Set this object active, because ScheduleToast fade them in
		//The object must be activated after setting the prefab for the notification. Otherwise toast color will be wrong.
		NGUITools.SetActive(newNotification, true);
		
		Toast toast = NotificationsToaster.ScheduleToast(newNotification, delay);
		
		// wait for notification to pop up (after its delay), end when notification disappears
		while(!toast.HasAppeared) { yield return null; }
		if (!this) { yield break; } // dont hold onto notifications if we've been destroyed
		// The four seconds count from when the toast has appeared, not from scheduling, so a delay
		// adds to the total lifetime.
		yield return new WaitForSeconds(4);
		if (!this) { yield break; } // dont hold onto notifications if we've been destroyed
		
		// remove the toast
		NotificationsToaster.RemoveToast(newNotification);
	}
	
	public void NotificationClicked()
	{
		BattleLogDialog.Show(false);
	}

	public void QuestClicked()
	{
		QuestDialog.Show();
	}

	public void PlayerIconClicked()
	{
		AvatarDialog.ShowAvatarOrLegacyFlagCreator();
	}
	
	public void PlayerNameClicked()
	{
		// Outside the home land a name click does nothing.
		if (Session.Instance.Scenes.AtHomeLand())
		{
			SettingsDialog.Show();
		}
	}
	
	public void OnDestroy()
	{
		// Session may already be gone during teardown, so handlers are detached only while it and
		// its profile still exist.
		if (Session.Exists)
		{
			UserProfile profile = Session.Instance.Profile;
			if (profile != null)
			{
				profile.Contests.StageChanged -= HandleContestStageChanged;
				profile.AllianceMembershipChanged -= HandleAllianceMembershipChanged;
				profile.NameChanged -= HandleNameChanged;
			}
		}
	}
}
