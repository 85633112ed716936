/*
 * Upgrade-complete dialog for the blacksmith. The continue button closes it, and the subtitle's XX
 * placeholder becomes the building's effective level. The table lists the troops unlocked at the
 * new level, with each cell marked unlocked.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;

public class UpgradedBlacksmithDialog : UpgradedBuildingDialog
{
	[SerializeField] ButtonSymbol continueButton;
	
	[SerializeField] TroopLevelUnlockCell cellPrefab;
	[SerializeField] SAPooledUITable table;

	void Awake( )
	{
		// The handler is wired in Awake, so continueButton must already be assigned in the prefab.
		continueButton.OnClick += delegate (ButtonSymbol obj) 
		{
			Close();
		};
	}

	protected override void StartPopulation()
	{
		base.StartPopulation();
		
		if ( subTitleLabel != null)
			subTitleLabel.text = subTitleLabel.text.Replace( "XX", building.EffectiveLevel.ToString());
		
		var troopUnlocks = EntityConfigUtils.FindTroopsUnlockedAtLevel( thisTemplate );
		
		if ( table)
		{
			table.KeepInvisible = true;
			table.Populate<TroopLevelUnlockCell, com.torvinex.wolf.config.TroopTemplate>( cellPrefab, troopUnlocks, PopulateCell );
		}
	}

	void PopulateCell( TroopLevelUnlockCell cell, com.torvinex.wolf.config.TroopTemplate unlock )
	{
		cell.Populate( unlock, true );
	}
}
