/*
 * Fills one cell of a castle unlock list with an added-count label, new and changed-level markers,
 * and the unlocked template's portrait.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CastleUnlockCell : MonoBehaviour
{
	[SerializeField] UILabel extraCount;	
	[SerializeField] UILabel newLevel;
	[SerializeField] GameObject newTag;
	[SerializeField] PortraitPanelSymbol portrait;

	public void Populate( BuildingCastleUnlock unlock )
	{
		// A count of 1500 shows "+1,500"; zero or less leaves the label empty.
		PopulateUtil.Populate (extraCount, unlock.AddCount > 0 ? "+" + StringUtils.AddCommasToNumber(unlock.AddCount) : string.Empty);
		GameObjectUtils.SetActiveIfExists (newTag, unlock.IsNew);
		GameObjectUtils.SetActiveIfExists (newLevel, unlock.ChangedLevel);
		if (portrait)
		{
			if (portrait.ScalingSprite)
			{
				portrait.ScalingSprite.Center = new Rect( 0.1f, 0, 0.8f, 0.8f );
			}
			portrait.SetTemplate( unlock.template, 1, true );
		}
	}
}
