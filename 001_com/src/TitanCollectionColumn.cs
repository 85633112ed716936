/*
 * One column of the titan collection view, with two optional labels and two portrait slots. SetUp
 * fills both from a TitanColumnDetail against the player's titans, greys out titans at level 0 and
 * routes portrait clicks to the handler set by SetTitanClick. SetupForTitanBrowser fills the
 * labels the same way but passes each portrait to a caller-supplied callback. Labels with empty
 * text and portraits with no titan are hidden. Grayscale is cleared before each portrait is
 * reassigned and again on destroy.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;

using Wolf = com.torvinex.wolf;

public class TitanCollectionColumn : MonoBehaviour
{
	public UILabel LeftLabel;
	public UILabel RightLabel;
	public PortraitPanelSymbol TopPortraitPanelSymbol;
	public PortraitPanelSymbol BottomPortraitPanelSymbol;

    public void SetUp(TitanColumnDetail details, PlayerTitans titans)
    {
        SetUp(details.leftText, details.rightText, details.topTemplate, details.bottomTemplate, titans);
    }

    public void SetupForTitanBrowser(TitanColumnDetail details, System.Action<PortraitPanelSymbol, TitanTemplate> portraitCallback)
    {
        AssignText(details.leftText, LeftLabel);
        AssignText(details.rightText, RightLabel);

        // The top portrait is always passed to the callback, even with a null template. Only the
        // bottom slot is hidden when its template is missing.
        portraitCallback(TopPortraitPanelSymbol, details.topTemplate);

        if (details.bottomTemplate != null)
        {
            GameObjectUtils.SetActiveIfExists(BottomPortraitPanelSymbol, true);
            portraitCallback(BottomPortraitPanelSymbol, details.bottomTemplate);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(BottomPortraitPanelSymbol, false);
        }
    }
	
	private void SetUp(string leftText, string rightText, TitanTemplate topTitan, TitanTemplate bottomTitan, PlayerTitans titans)
	{
		AssignText(leftText, LeftLabel);
		AssignText(rightText, RightLabel);
		AssignPortrait(topTitan, TopPortraitPanelSymbol, titans);
		AssignPortrait(bottomTitan, BottomPortraitPanelSymbol, titans);
	}
	
	private void AssignPortrait(TitanTemplate titan, PortraitPanelSymbol portrait, PlayerTitans playerTitans)
	{
		if(portrait != null)
		{
			// Clearing first stops a reused portrait from keeping the grey of a titan it showed
			// before.
			CleanGrayScale(portrait);

			if(titan != null)
			{
				TitanTemplate selectedTitan = playerTitans.GetSelectedTitan();
                string selectedTitanId = (selectedTitan == null) ? null : selectedTitan.id;

                portrait.gameObject.SetActive(true);
                portrait.SetTitans(playerTitans);
                // The portrait is always drawn as unlocked; a level of 0 is shown only by the
                // grayscale added below.
                portrait.SetTemplate(titan, PortraitPanelSymbol.TitanLockedType.AsUnlocked, false, selectedTitanId);
				if (playerTitans.GetTitanLevel(titan) == 0) {
					AddGrayScale(portrait);
				}
                ButtonSymbol button = portrait.gameObject.GetComponent<ButtonSymbol>();
                if (button != null)
                {
					// The lambda reads onTitanClick when the click happens, not when it is
					// attached, so a handler set later by SetTitanClick still applies.
					button.ResetOnClick((a) => {
                        if (onTitanClick != null)
						{
                            onTitanClick(titan);
						}
					});
                }
            }
			else
			{
				portrait.gameObject.SetActive(false);
			}
		}
	}
    private System.Action<TitanTemplate> onTitanClick;
    public void SetTitanClick(System.Action<TitanTemplate> clickHandler)
    {
        // Setting null before adding leaves exactly one handler, which replaces any previous
        // handler instead of adding to it.
        onTitanClick = null;
        onTitanClick += clickHandler;
    }

    private void AssignText(string txt, UILabel lab)
	{
		if(lab != null)
		{
			if(!string.IsNullOrEmpty(txt))
			{
				lab.gameObject.SetActive(true);
				lab.text = txt;
			}
			else
			{
				lab.gameObject.SetActive(false);
			}
		}
	}
	
	void OnDestroy()
	{
		CleanGrayScale(BottomPortraitPanelSymbol);
		CleanGrayScale(TopPortraitPanelSymbol);
	}
	
	private void CleanGrayScale(PortraitPanelSymbol symbol)
	{
		if(symbol != null && symbol.ScalingSprite != null)
		{
			UIUtils.UnsetGrayscale(symbol.ScalingSprite);
			UIUtils.CleanGrayscale(symbol.ScalingSprite);
		}
	}
	
	private void AddGrayScale(PortraitPanelSymbol symbol)
	{
		if(symbol != null && symbol.ScalingSprite != null)
		{
			UIUtils.Grayscale(symbol.ScalingSprite);
		}
	}
}
