/*
 * Shows one troop's portrait in an unlock list, cropped with a centred rect and grayed out when
 * the player's owned level on the troop's upgrade path is zero or less.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TroopLevelUnlockCell : MonoBehaviour
{
	[SerializeField] PortraitPanelSymbol portrait;

	public void Populate( com.torvinex.wolf.config.TroopTemplate troop, bool unlocked )
	{
		if (portrait)
		{
			if (portrait.ScalingSprite)
			{
				portrait.ScalingSprite.Center = new Rect( 0.1f, 0, 0.8f, 0.8f );
			}
			
			portrait.SetTemplate( troop );		

			// If the player doesn't own this troop then gray out the image.
			if (portrait.ScalingSprite != null && Session.Instance.Profile.Troops.GetOwnedTroopLevel( troop.upgradePath ) <= 0)
			{
				UIUtils.Grayscale( portrait.ScalingSprite );
			}
		}
	}
}
