/*
 * Fills one reward row from the event reward config looked up by id: the tooltip content, a
 * portrait with its title, and the background colour and width. Rows are built by the reward
 * loader, which passes in the table width and whether the row belongs to the player's tier.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;

public class LeaderboardEventRewardItem : MonoBehaviour
{
    [SerializeField]
    PortraitPanelSymbol portrait;
    [SerializeField]
    UILabel resourceName;
    [SerializeField]
    Color normalColor;
    [SerializeField]
    Color hilightColor;
    [SerializeField]
    UISprite bgSprite;
    [SerializeField]
    CustomTextTooltipAnchor tooltipAnchor = null;

	public void Setup(string rewardName, int width = -1, bool hilight = false)
	{
        EventReward rewardConfig = Config.Shared.GetEventRewardById(rewardName);

        // Do tooltip first in case we get a return early
        if (tooltipAnchor && rewardConfig != null && rewardConfig.reward != null && !rewardConfig.reward.PopulateTooltip(tooltipAnchor))
        {
            // The anchor is hidden only when the tooltip could not be filled. A missing config
            // leaves the anchor as it was.
            tooltipAnchor.gameObject.SetActive(false);
        }

        if(portrait != null && rewardConfig != null && rewardConfig.reward != null)
        {
            GameObjectUtils.SetActiveIfExists(portrait, true);
            GameObjectUtils.SetActiveIfExists(resourceName, true);
            portrait.SetTemplate(rewardConfig.reward, 1);
            if (rewardConfig.reward is BattleBoosterReward)
            {
                // Booster rewards get a title built from the reward's base string for a quantity
                // of one.
                portrait.Title = ((BaseReward) rewardConfig.reward).GetBaseRewardString(1, true);
            }
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(portrait, false);
            GameObjectUtils.SetActiveIfExists(resourceName, false);
        }

        if(bgSprite != null)
        {
            bgSprite.color = hilight ? hilightColor : normalColor;
            // The default width of -1 leaves the sprite at its own width.
            if(width > 0)
            {
                bgSprite.width = width;
            }
        }
	}

    public void ShowToolTip()
    {
        if(tooltipAnchor != null)
        {
            tooltipAnchor.ShowTooltip();
        }
    }
}
