/*
 * Shows the profile's currently selected titan in a portrait and counts the titans that can be
 * upgraded right now for a rooster badge. Populate refreshes the portrait and gives the rooster a
 * counting delegate. OnEnable asks the rooster to refresh. ChangeClicked opens the titan browser
 * with the current selection preselected and auto-saved.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public class CanvasCtxTitanChange : CanvasContextBase
{
	[SerializeField] PortraitPanelSymbol portrait;
	[SerializeField] RoosterSymbol rooster;

	com.torvinex.wolf.config.TitanTemplate lastTitan;

	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
		Update();

		SetUpRooster();
	}
	
	void SetUpRooster()
	{
		if (rooster != null)
		{
			rooster.SetRoosterFormula( GetNumUpgradeableTitans );
		}
	}
	
	/// <summary>
	/// Reads the material list once and reuses it for every titan check; the rooster gets this
	/// count through the delegate set in SetUpRooster.
	/// </summary>
	int GetNumUpgradeableTitans()
	{
		int numUpgradeable = 0;
		UserProfile profile = Session.Instance.Profile;

		List<com.torvinex.wolf.config.MaterialReward> commonMaterialsList = profile.Inventory.GetAllMaterials();
		var availTitans = profile.Titans.FindTitansAvailable();
		foreach (var titanTemplate in availTitans)
		{
			if (TitanUtils.IsTitanUpgradeableRightNow (profile, titanTemplate, commonMaterialsList))
			{
				numUpgradeable++;
			}
		}

		return numUpgradeable;
	}

	void Update()
	{
		if (CurrentEntity != null && Session.Exists)
		{
			com.torvinex.wolf.config.TitanTemplate template = Session.Instance.Profile.Titans.GetSelectedTitan();

			// Comparing against lastTitan means the portrait is only re-set when the selected
			// template reference changes.
			if (template != lastTitan)
			{
				lastTitan = template;
				
				if (portrait)
					portrait.SetTemplate(template);
			}
		}
	}

	void OnEnable()
	{
		if (rooster != null)
		{
			rooster.Refresh();
		}
	}

	public void ChangeClicked()
	{
		string selectedId = null;
		com.torvinex.wolf.config.TitanTemplate template = Session.Instance.Profile.Titans.GetSelectedTitan();

		if (template != null)
		{
			selectedId = template.id;
		}

		BattleSetupBrowseTitanPanel.Show(new TitanBrowserSettings()
		{
		    AutoSaveSelection = true,
		    SelectedTitanId = selectedId
		});
	}
}
