using UnityEngine;
using System.Collections.Generic;

public class TitansUsedUI : MonoBehaviour
{
	[SerializeField] private List<RelicAncientPortrait> titanPortraits;
	
	[SerializeField] private UIWidget mainWidget;

	/// <summary>
	/// Activates one portrait for each used entry, up to the number of portraits. The main widget's
	/// width becomes the sum of the widths of the portraits shown. A missing won flag counts as
	/// false.
	/// </summary>
	public void Setup(string[] ancientsUsed, bool[] ancientsWon)
	{
		int width = 0;
		if(ancientsUsed != null && titanPortraits != null && ancientsWon != null)
		{
			for(int i = 0; i < ancientsUsed.Length; i++)
			{
				if(i >= titanPortraits.Count)
					break;

				if(titanPortraits[i].Widget != null)
				{
					width += titanPortraits[i].Widget.width;
				}

				bool ancientWon = false;
				if(ancientsWon != null && i < ancientsWon.Length)
				{
					ancientWon = ancientsWon[i];
				}

				GameObjectUtils.SetActiveIfExists(titanPortraits[i], true);
				titanPortraits[i].Setup(ancientsUsed[i], ancientWon);
			}

			//Since we are using a shared component less than 3 ancients used will mess up the RaidHistory set up it seems; so wee loop through the remaining indices to de-activate them <3
			for(int i = ancientsUsed.Length; i < titanPortraits.Count; i++)
			{
				GameObjectUtils.SetActiveIfExists(titanPortraits[i], false);
			}
		}

		// When any input array is null, the width is set to 0.
		if(mainWidget != null)
		{
			mainWidget.width = width;
		}
	}
}
