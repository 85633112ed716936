/*
 * Pre-war panel: Start writes the rival's name, or "?" when there is none, and Update refreshes
 * the countdown each frame.
 */
using UnityEngine;
using com.torvinex.wolf.model;

public class WarPrePanel : WarRoomSubPanelBase
{
	[SerializeField] private UILabel VsRivalLabel;
	
	private void Start()
	{
		if (VsRivalLabel)
		{
			Alliance rival = Stage.GetRivalAlliance();
			if (rival != null)
			{
				VsRivalLabel.text = rival.Name;
			}
			else 
			{
				VsRivalLabel.text = "?";
			}
		}
	}
	
	private void Update()
	{
		if (TimeLeft)
		{
			TimeLeft.text = GetTimeRemainingString();
		}
	}

	public void ViewRivals()
	{
		// Uses Contests.War directly rather than the inherited Stage.
		Session.Instance.Contests.War.ShowLeaderboard();
	}

	public void ViewRivalKingdom()
	{
	}
}
