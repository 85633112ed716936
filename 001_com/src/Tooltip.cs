/*
 * Fills a tooltip prefab's labels from one of three sources: direct strings, a TooltipConfig, or a
 * requirement predicate. It also decides whether the call-to-action button is shown and what
 * clicking it does. SetPosition toggles the arrow objects so that at most one is active for the
 * chosen placement, and any arrow reference left unassigned is skipped.
 */
using com.torvinex.wolf.config;
using TorviNex.Lang;
using System;
using UnityEngine;

/// <summary>
/// Tooltip logic for dealing with static / text data and re-sizing
/// </summary>
public class Tooltip : MonoBehaviour 
{	
	public UILabel Title;
	public UILabel Desc;
	public UILabel SecondaryDesc;
	public ButtonSymbol CtaButton;
	public GameObject ArrowToAboveLeft;
	public GameObject ArrowToAboveRight;
	public GameObject ArrowToLeftTop;
	public GameObject ArrowToLeftBottom;
	public GameObject ArrowToRightTop;
	public GameObject ArrowToRightBottom;
	public GameObject ArrowToBelowLeft;
	public GameObject ArrowToBelowRight;
	
	/// <summary>
	/// This path attaches no action, so a CTA button that is present is always hidden.
	/// </summary>
	public void SetUpTextDirectly(string title, string desc, string secondaryDesc="")
	{
        PopulateUtil.Populate(Title, title);
        PopulateUtil.Populate(Desc, desc);
        PopulateUtil.Populate(SecondaryDesc, secondaryDesc);

		if (CtaButton) 
		{
			CtaButton.gameObject.SetActive(false);
		}
	}
	
	public void Setup(TooltipConfig tooltipConfig, bool allowCta)
	{
		PopulateUtil.Populate(Title, Lang.Tran(tooltipConfig.title, string.Empty));
		PopulateUtil.Populate(Desc, Lang.Tran(tooltipConfig.description, string.Empty));
		
		if (CtaButton) 
		{
			// The CTA is shown only when the caller allows it, no InBattleContext is active, and
			// the config has CTA text and at least one action; the activeSelf check below reuses
			// this result.
			CtaButton.gameObject.SetActive(allowCta && IsCtaAllowed()
			&& tooltipConfig.ctaText != null && tooltipConfig.actions.Length > 0);
			
			if(CtaButton.gameObject.activeSelf)
			{
				CtaButton.SetText(Lang.Tran(tooltipConfig.ctaText));
				CtaButton.ResetOnClick(sym => Session.Instance.Actions.Run(tooltipConfig.actions));
			}
		}
	}
	
		
	public void Setup(string name, BasePredicate predicate, bool allowCta)
	{
		PopulateUtil.Populate(Title, name);
		
		// One context is created per call and captured by the click handler, so GetShortMessage
		// and the later Act call share the same instance.
		RequirementContext ctx = new RequirementContext();
		
		PopulateUtil.Populate(Desc, predicate.GetShortMessage(ctx));
		
		if (CtaButton) 
		{
			bool cta = allowCta && IsCtaAllowed();
			CtaButton.gameObject.SetActive(cta);
			
			if(cta)
			{
				CtaButton.SetText(Lang.Tran("button-show-me", "Show me"));
				CtaButton.ResetOnClick(sym => predicate.Act(ctx, null));
			}
		}
	}

	/// <summary>
	/// Any InBattleContext in the session context suppresses every CTA button, whatever allowCta
	/// says.
	/// </summary>
	private bool IsCtaAllowed()
	{
		return !Session.Instance.Context.Contains(c => c is InBattleContext);
	}
	
    /// <summary>
    /// Each arrow is lit for exactly one placement and sits on the tooltip side facing the anchor;
    /// for example, BelowRight lights ArrowToAboveLeft. Auto matches none of the cases, so it turns
    /// every arrow off.
    /// </summary>
    public void SetPosition(TooltipAnchor.TooltipPosition position)
    {
        if (ArrowToAboveLeft)
            ArrowToAboveLeft.SetActive(position == TooltipAnchor.TooltipPosition.BelowRight);
        if (ArrowToAboveRight)
            ArrowToAboveRight.SetActive(position == TooltipAnchor.TooltipPosition.BelowLeft);
        if (ArrowToBelowLeft)
            ArrowToBelowLeft.SetActive(position == TooltipAnchor.TooltipPosition.AboveRight);
        if (ArrowToBelowRight)
            ArrowToBelowRight.SetActive(position == TooltipAnchor.TooltipPosition.AboveLeft);
        if (ArrowToLeftTop)
            ArrowToLeftTop.SetActive(position == TooltipAnchor.TooltipPosition.RightAndDown);
        if (ArrowToLeftBottom)
            ArrowToLeftBottom.SetActive(position == TooltipAnchor.TooltipPosition.RightAndUp);
        if (ArrowToRightTop)
            ArrowToRightTop.SetActive(position == TooltipAnchor.TooltipPosition.LeftAndDown);
        if (ArrowToRightBottom)
            ArrowToRightBottom.SetActive(position == TooltipAnchor.TooltipPosition.LeftAndUp);
    }
}
