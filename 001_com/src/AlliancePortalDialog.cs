using JsonFx.Json;
using Wolf;
using UnityEngine;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

/// <summary>
/// Portal dialog with tab pages; the rooster badge shows how many donatable troop requests are
/// still unseen.
/// </summary>
public class AlliancePortalDialog : BaseDialog
{
	[SerializeField]
	private SATabbedUI tabs;
	[SerializeField]
	private RoosterSymbol rooster;

	private void Awake()
	{
		// Tab contents start inactive here in Awake, so only the tab selected later is ever shown.
		if (tabs)
		{
			tabs.TabChanged += HandleTabChanged;
			//ensure virtual tab content is inactive
			foreach (var tabObj in tabs.TabContents)
			{
				if (tabObj)
				{
					tabObj.gameObject.SetActive(false);
				}
			}
		}
	}

	protected override void Start()
	{
		base.Start();
		if (rooster)
		{
			// The count is passed as a method rather than a value, and RefreshEveryFrame re-reads
			// it so the badge stays current while the dialog is open.
			rooster.SetRoosterFormula(UserProfile.Current.DonatedTroops.GetUnSeenDonatableRequestsCount);
			rooster.RefreshEveryFrame = true;
		}
	}

	private void HandleTabChanged(int index)
	{
		//"Clear" the request notification when the Requests tab is opened
		if (index == 0)
		{
			UserProfile.Current.DonatedTroops.MarkAllAsSeen();
		}
	}

	public static AlliancePortalDialog Show(bool startRequestsTab = false)
	{
		var dialog = (AlliancePortalDialog)
			RootUI.AddDialogPrefab<AlliancePortalDialog>(ResourceLoader.Instance.Load<GameObject>(
				Config.Shared.uiConfig.alliancePortalDialog));
		//tabs expected to be setup since they may be defaulting to the "Requests" tab
		if (dialog && dialog.tabs)
		{
			// Set straight after the prefab is added, before the dialog's Start runs, so this tab
			// is the first one shown.
			dialog.tabs.DefaultTabIndex = startRequestsTab ? 0 : 1;
		}
		return dialog;
	}
}
