/*
 * Draws one reward marker on a trial's progress bar. Setup turns the reward's fractional threshold
 * into a whole percent and writes it to every percent label and the tooltip, then shows the reward
 * in the portrait. SetActive turns one of the active and inactive nodes on and the other off.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanTrialProgressItem : MonoBehaviour
{
	#region Prefab Variables

	[SerializeField] private UILabel[] percentLabels;
	[SerializeField] private PortraitPanelSymbol portrait;
	[SerializeField] private GameObject inactiveNode;
	[SerializeField] private GameObject activeNode;
	[SerializeField] private CustomTextTooltipAnchor tooltip;
	[SerializeField] private UILabel tooltipTitle;

	#endregion
	
	public void Setup(TitanTrialReward reward)
	{
		// For example, a threshold of 0.25 becomes 25.
		int value = Mathf.RoundToInt(reward.threshold * 100f);
		string percent = Lang.Tran("percent", "Percent", value.ToString());
		foreach(var label in percentLabels)
		{
			label.text = percent;
		}

		if (portrait != null)
		{
			portrait.SetTemplate(reward.reward);
		}

		if (tooltip != null && tooltipTitle != null)
		{
			tooltip.Set(Lang.Tran("percent-reward", "percent", value.ToString()), tooltipTitle.text);
		}

		// Markers start inactive, and the detail dialog's SetFocusProgress later lights one of
		// them.
		SetActive(false);
	}

	public void SetActive(bool active)
	{
		GameObjectUtils.SetActiveIfExists(activeNode, active);
		GameObjectUtils.SetActiveIfExists(inactiveNode, !active);
	}
}
