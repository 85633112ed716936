/*
 * Fills a pooled table with one cell per building unlocked by the castle level just reached, after
 * the base upgrade dialog has populated.
 */
using Wolf;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using Holoville.HOTween;

public class UpgradedCastleDialog : UpgradedBuildingDialog
{
	[SerializeField] private CastleUnlockCell cellPrefab;
	[SerializeField] private SAPooledUITable table;


	protected override void StartPopulation()
	{
		base.StartPopulation();
		int castleLevel = Session.Instance.Profile.CastleLevel;
		// Unlocks are looked up between the previous and current level, so at castle level 5 the
		// range is 4 to 5.
		List<BuildingCastleUnlock> buildingsUnlocked = TileWorldUtils.FindBuildingsUnlocked(castleLevel-1, castleLevel);
		if(table)
		{
			table.KeepInvisible = true;
			table.Populate<CastleUnlockCell, BuildingCastleUnlock>(cellPrefab, buildingsUnlocked, PopulateCell);
		}
	}
	
	
	private void PopulateCell(CastleUnlockCell cell, BuildingCastleUnlock unlock)
	{
		cell.Populate(unlock);
	}
}
