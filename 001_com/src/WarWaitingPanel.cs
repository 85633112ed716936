/*
 * Each frame writes the stage's time-since string into TimeLeft.
 */
using UnityEngine;

public class WarWaitingPanel : WarRoomSubPanelBase
{
	private void Update()
	{
		if (TimeLeft)
		{
			TimeLeft.text = GetTimeSinceString();
		}
	}
}
