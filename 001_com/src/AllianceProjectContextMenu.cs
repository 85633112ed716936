/*
 * Base context menu for an alliance project. Setup stores the status pair, subscribes to its
 * Current and Next status events, and calls UpdateStatus at once, leaving subclasses to fill in
 * both hooks.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;
using UnityEngine;

public class AllianceProjectContextMenu : AllianceContextMenu
{
	protected AllianceProjects.ProjectStatusPair projectStatus;

	public static bool Show(AllianceProjects.ProjectStatusPair status)
	{
		if (AllianceMapUI.Current != null)
		{
			AllianceMapUI.Current.OpenProjectContextMenu(status);
			return true;
		}

		return false;
	}

	public void Setup(AllianceProjects.ProjectStatusPair status)
	{
		projectStatus = status;
		if (status.Next != null)
		{
			// Removing before adding keeps repeated Setup calls on the same status from stacking
			// duplicate handlers.
			status.Next.Completed -= UpdateNewLevel;
			status.Next.Completed += UpdateNewLevel;
			//fires when the status updates, instead of completion
			status.Next.Updated -= UpdateStatus;
			status.Next.Updated += UpdateStatus;
		}
		if (status.Current != null)
		{
			status.Current.Updated -= UpdateStatus;
			status.Current.Updated += UpdateStatus;
		}
		// Runs once right away so the menu reflects the status before any event fires.
		UpdateStatus();
	}

	protected virtual void UpdateNewLevel()
	{
		// overridden by subclass
	}
	protected virtual void UpdateStatus()
	{
		// overridden by subclass
	}
}
