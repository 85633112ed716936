/*
 * Alert dialog for a temporary alliance project found in live config by upgrade path id.
 * ShowConditional shows it once per device, using the seen marker in DeviceSettings, while Show
 * opens it whenever the prefab and project exist and records it as seen. Setup picks its
 * countdowns from server time: before the start it counts down to the start and hides the end
 * countdown; otherwise it counts to the donation end and the project end.
 */
using UnityEngine;
using com.torvinex.wolf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using raksha;

public class TempAllianceProjectAlert : BaseDialog
{
	[SerializeField]
	private Countdown donationEndCountdown;
	[SerializeField]
	private Countdown projectEndCountdown;
	private string tempProjectId;

	public static void ShowConditional(UnityAsset prefabAsset, string upgradePathId)
	{
		var temp = Config.LiveConfig.GetTemporaryAllianceProjectById(upgradePathId);
		if (temp != null && !DeviceSettings.HasSeenTempAllianceProjectAlert(temp))
		{
			Show(prefabAsset, upgradePathId);
		}
	}

	public static void Show(UnityAsset prefabAsset, string upgradePathId)
	{
		// Nothing happens with a null prefab or an unknown id, and the alert is then not marked as
		// seen.
		if (prefabAsset != null)
		{
			var temp = Config.LiveConfig.GetTemporaryAllianceProjectById(upgradePathId);
			if(temp != null)
			{
				var instance = (GameObject)ResourceLoader.Instance.Load(prefabAsset);
				var dialog = RootUI.AddDialogPrefab<TempAllianceProjectAlert>(instance);
				dialog.Setup(temp);
				DeviceSettings.SetHasSeenTempAllianceProjectAlert(temp);
			}
		}
	}

	private void Setup(TemporaryAllianceProject tempProject)
	{
		tempProjectId = tempProject.id;
		// Project times are compared with the server clock in milliseconds.
		ulong currentTime = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
		if (currentTime < tempProject.startTime)
		{
			if (donationEndCountdown != null)
			{
				// Reuses the donation countdown, with a different format text, to count down to
				// the start.
				donationEndCountdown.SetFormatTran("temp-project-starts-in");
				donationEndCountdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)tempProject.startTime));
			}
			if(projectEndCountdown)
			{
				projectEndCountdown.gameObject.SetActive(false);
			}

		}
		else
		{
			if (donationEndCountdown != null)
			{
				donationEndCountdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)tempProject.donationEndTime));
			}
			if(projectEndCountdown)
			{
				projectEndCountdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)tempProject.endTime));
			}
		}
	}

	public void ShowInfo()
	{
		AllianceProjectLevelsDialog.Show(tempProjectId);
	}

	/// <summary>
	/// Closes the alert first, then selects the project on the current alliance map by the stored
	/// id.
	/// </summary>
	public void SelectProject()
	{
		Close();
		AllianceMapUI.Current.SelectProjectByUpgradePath(tempProjectId);
	}
}
