/*
 * Fills one row of the avatar grid: its fixed item slots take templates from an array in order,
 * surplus slots are hidden, and each shown slot reports clicks to a shared callback.
 */
using com.torvinex.wolf.config;
using System;
using UnityEngine;

public class AvatarSelectionGroup : MonoBehaviour
{
	[SerializeField]
	private AvatarSelectionItem[] AvatarItems;

	public int AvatarItemCount
	{
		get
		{
			return this.AvatarItems.Length;
		}
	}

	public AvatarSelectionGroup()
	{
	}

	public AvatarSelectionItem GetCurrentlySelectedItem()
	{
		// Returns the first selected item, or null if there is none.
		return Array.Find<AvatarSelectionItem>(this.AvatarItems, (AvatarSelectionItem a) => a.IsSelected);
	}

	public void Setup(AvatarTemplate[] avatars, Action<AvatarSelectionItem> onClick)
	{
		for (int i = 0; i < this.AvatarItems.Length; i++)
		{
			AvatarSelectionItem avatarSelectionItem = this.AvatarItems[i];
			// Slots beyond the array are hidden. For example, 4 slots with 2 avatars hides the
			// last two.
			if (i >= avatars.Length)
			{
				avatarSelectionItem.gameObject.SetActive(false);
			}
			else
			{
				avatarSelectionItem.Setup(avatars[i]);
				// The lambda captures the loop-local item, so each button passes its own slot to
				// onClick.
				avatarSelectionItem.Button.ResetOnClick((ButtonSymbol btn) => onClick(avatarSelectionItem));
				avatarSelectionItem.gameObject.SetActive(true);
			}
		}
	}
}
