/*
 * Pre-upgrade dialog for a building. It shows the current and next level, the next level's upgrade
 * time and costs, and the troops the next level unlocks, then starts the upgrade once the
 * requirements pass. Entity has to be set before Start, since Start returns early without it.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class UpgradeBlacksmithDialog : BaseDialog
{
	public UILabel ItemLevelLabel;
	public UILabel NextLevelLabel;
	public UILabel TimeToComplete;
	
	[SerializeField] TroopLevelUnlockCell cellPrefab;
	[SerializeField] SAPooledUITable table;
	[SerializeField] ButtonSymbol upgradeButton;

	public TileEntity Entity;
	protected override void Start( )
	{
		base.Start( );
		
		if (Entity == null) { return; }

		var currentTemplate = Entity.TemplateAsBuilding;

		int itemLvlToDisplay = currentTemplate.level;
		int lvlForNextBlacksmith = currentTemplate.level + 1;
		var nextTemplate = EntityConfigUtils.FindNextBuildingLevel(currentTemplate);

		// While a building is being built, its template already names the level under
		// construction, so both numbers shift down one. A level 4 template being built shows 3 and
		// next 4; when not being built it shows 4 and 5.
		if (Entity.Building.BeingBuilt)
		{
			lvlForNextBlacksmith = itemLvlToDisplay;
			--itemLvlToDisplay;
		}

		if ( TimeToComplete)	TimeToComplete.text = Lang.Tran( "timeToUpgrade", new Dictionary<string, string> { { "time", DateUtils.CreateFriendlyTimeSpanString( nextTemplate.upgradeSecs, string.Empty) } }, null);
		if ( NextLevelLabel)
		{
			if ( lvlForNextBlacksmith > 0)
			{
				NextLevelLabel.gameObject.SetActive(true);
				NextLevelLabel.text = EntityConfigUtils.GetLevelString(lvlForNextBlacksmith);
			}
			else
			{
				NextLevelLabel.gameObject.SetActive(false);
			}
		}
		PopulateUtil.Populate( ItemLevelLabel, EntityConfigUtils.GetLevelString(itemLvlToDisplay));

		if ( upgradeButton)
		{
			var costObjs = upgradeButton.GetComponentsInChildren<ResourceAmountSymbol>(true);
			// The first cost symbol under the button takes the main cost and the second takes the
			// extra cost; a symbol whose cost is empty is hidden.
			if ( costObjs.Length > 0 )
			{
				TrySetCost( costObjs[0], nextTemplate.cost);

				if ( costObjs.Length > 1)
				{
					TrySetCost( costObjs[1], nextTemplate.extraCost);
				}
			}
		}

		var troopUnlocks = EntityConfigUtils.FindTroopsUnlockedAtNextLevel (currentTemplate);

		if ( table)
		{
			table.KeepInvisible = true;
			table.Populate<TroopLevelUnlockCell, com.torvinex.wolf.config.TroopTemplate>( cellPrefab, troopUnlocks, PopulateCell );
		}
	}

	void TrySetCost( ResourceAmountSymbol costSymbol, Resource cost)
	{
		if ( ConfigUtils.HasCost( cost))
		{
			costSymbol.SetCost( cost, false );
		}
		else
		{
			costSymbol.gameObject.SetActive(false);
		}	
	}

	void PopulateCell( TroopLevelUnlockCell cell, com.torvinex.wolf.config.TroopTemplate unlock )
	{
		cell.Populate( unlock, false );
	}

	public void UpgradeButtonClicked()
	{
		var upgrade = Entity.Building.FindNextLevel(false);
		
		// The upgrade command is queued and all dialogs are closed only when the requirement
		// action reports success.
		Requirements.Act( upgrade, delegate(RequirementActionResult result) 
		{
			if (result.Success)
			{
				comms.StartUpgradeBuildingCommand.CreateAndEnqueue( Entity.Building, upgrade ); 	
				RootUI.Instance.CloseAllDialogs();
			}
		}, 1
		); 
	}
}
