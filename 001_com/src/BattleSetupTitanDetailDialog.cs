/*
 * Shows one titan at full size, with its level, a fitting full-screen background, and buttons to
 * pick it, upgrade it or step through a list of titans. SetTitans must supply the list before the
 * Prev and Next buttons are pressed, and SetTitan drives each change of titan: it swaps the
 * portrait and background, then calls Refresh. Refresh reads the titan's level and upgrade state
 * from the session profile, and it runs again whenever the dialog is shown or comes back to the
 * top. The select button passes the current template to OnTitanSelected and closes. Close and
 * OnDestroy both remove the background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BattleSetupTitanDetailDialog : BaseDialog
{
    public ButtonSymbol SelectButton;
    public ButtonSymbol UpgradeButton;
    public ButtonSymbol PrevButton;
    public ButtonSymbol NextButton;

    public UILabel LevelLabel;

    public PortraitPanelSymbol Portrait;
    public BattleSetupTitanUpgradeDialog upgradeDialogPrefab;

    public Action<com.torvinex.wolf.config.TitanTemplate> OnTitanSelected;

    GameObject background;
    IList<com.torvinex.wolf.config.TitanTemplate> titans;

    public Camera myCamera;

    public GameObject foreground;

    private void Awake()
    {
		if (SelectButton != null)
		{
			// The template is read from the portrait when the button is clicked, so it is whatever
			// titan Prev or Next last set.
			SelectButton.OnClick += (a) => 
			{
				if(OnTitanSelected != null)
					OnTitanSelected(this.Portrait.TitanTemplate);

				this.Close();
			};
		}

		if(this.UpgradeButton != null)
		{
			this.UpgradeButton.OnClick += this.OnUpgradeClicked;
		}
		
		if (PrevButton != null && Portrait != null)
		{
			PrevButton.ResetOnClick((ButtonSymbol button) =>
			{
				// IndexOf compares against the list built by SetTitans. The list must be
				// non-empty, because the modulo divides by its count.
				int index = titans.IndexOf(Portrait.TitanTemplate);
				// Adding Count before subtracting keeps the result non-negative and wraps around.
				// With 4 titans, index 0 gives (0+4-1)%4 = 3, the last one. A portrait titan that
				// is missing from the list (index -1) gives 2.
				SetTitan(titans[((index + titans.Count - 1) % titans.Count)]);
			});
		}

		if (NextButton != null && Portrait != null)
		{
			NextButton.ResetOnClick((ButtonSymbol button) =>
			{
				int index = titans.IndexOf(Portrait.TitanTemplate);
				// Wraps forward: with 4 titans, index 3 gives (3+4+1)%4 = 0, and a missing titan
				// (-1) gives 0.
				SetTitan(titans[((index + titans.Count + 1) % titans.Count)]);
			});
		}
    }

	private void OnUpgradeClicked(ButtonSymbol button)
	{
        // The shrine check comes first and shows its own requirement dialog when it fails. The
        // enhance dialog opens only when the check passes and a next level exists.
        int nextLevel = TitanUtils.GetNextLevel(Portrait.TitanTemplate);

        if (CheckRequirementsForLevel(Portrait.TitanTemplate, nextLevel) && nextLevel > 0)
        {
			TitanEnhanceDialog.Show(Portrait.TitanTemplate, null, false);
        }
	}

	protected override string GetTrackingAppFunnelPage()
	{
		return "battle_titan_detail";
	}

    public override void DialogShown()
    {
        base.DialogShown();
        Refresh();    
    }

    public override void MovedDialogToTop()
    {
        // Refreshing when the dialog becomes top again picks up any level change made in a dialog
        // that was stacked above it.
        base.MovedDialogToTop();
        Refresh();
    }

    public override void Close()
    {
        base.Close();
        RemoveBackground();
    }

    private void OnDestroy()
    {
        RemoveBackground();
    }

    private void RemoveBackground()
    {
        // The field is nulled after destruction, so calling this from both Close and OnDestroy is
        // harmless.
        if (background != null)
        {
            Destroy(background);
            background = null;
        }
    }

	public void SetTitan(com.torvinex.wolf.config.TitanTemplate titan)
    {
		if (Portrait) {
			Portrait.SetTemplate(titan, PortraitPanelSymbol.TitanLockedType.AsUnlocked, false);
		}

		if (background)
        {
			Destroy(background);
        }

		// A null titan leaves the screen with no background. Otherwise a new one is built from the
		// titan and its rarity in the profile.
		if(titan != null)
		{
			background = TitanUtils.CreateFullScreenBackground(RootUI.Instance.CustomBackgroundHolder, titan, Session.Instance.Profile.Titans.GetTitanRarity(titan));
		}

		Refresh();
	}

    public void SetTitans(ICollection<com.torvinex.wolf.config.TitanTemplate> titans)
    {
        this.titans = titans.ToList();
    }

    private void Refresh()
    {
		foreground = null;

        if (Portrait.TitanTemplate != null)
	    {
			int titanLevel = Session.Instance.Profile.Titans.GetTitanLevel(Portrait.TitanTemplate);
			
			LevelLabel.text = Lang.Tran("level-n", new Dictionary<string, string>() { {"Level", titanLevel.ToString()} });
			
            // check upgradeable state
            int nextTitanLevel = TitanUtils.GetNextLevel(Portrait.TitanTemplate);
            // A next level of zero or less hides the upgrade button completely.
            this.UpgradeButton.gameObject.SetActive(nextTitanLevel > 0);

			if(nextTitanLevel > 0)
			{
				//time to upgrade, hide the resource cost
				ResourceAmountSymbol resourceCost = this.UpgradeButton.GetComponentInChildren<ResourceAmountSymbol>();
				if(resourceCost != null)
				{
					resourceCost.Hide();
				}
			}
	    
	        // Re-applies the same template so the portrait redraws with the level just read.
	        Portrait.SetTemplate(Portrait.TitanTemplate, PortraitPanelSymbol.TitanLockedType.AsUnlocked, false);
	    }
        

    }

    protected override void Update()
    {
        base.Update();
    }

    private bool CheckRequirementsForLevel(com.torvinex.wolf.config.TitanTemplate titan, int level)
    {
        bool requirementsMet = true;

        UserProfile profile = Session.Instance.Profile;

        // TitanLevelCap is the highest titan level the current shrine allows. With a cap of 5 and
        // a requested level of 6, the player is told to reach shrine level TitanShrineLevel + 1,
        // and the method returns false.
        int shrineLevelForNextTroopLevel = profile.Titans.TitanLevelCap;

        if (shrineLevelForNextTroopLevel < level)
        {
            string title = Lang.Tran("level-n-shrine-required", new Dictionary<string, string>() { {"Level", (profile.Titans.TitanShrineLevel + 1).ToString()} }, "Level [Level] Titan Shrine required");
			
			RequirementDialogData requirement = new RequirementDialogData
            {
                Title = title,
                Desc = Lang.Tran("you-need-to-upgrade-your-shrine-to-level-n-to-upgrade", new Dictionary<string, string>(){ {"Level", "" + (profile.Titans.TitanShrineLevel + 1)}, {"TitanName", Lang.Tran(titan.name)} }, "You need to upgrade your Titan Shrine to level [Level] to upgrade [TitanName]."),
                CTA = Lang.Tran("button-ok"),
            };

            RequirementDialog.Show(requirement);

            requirementsMet = false;
        }

        return requirementsMet;
    }
}
