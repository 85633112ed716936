/*
 * Dialog that lists upgradable troops in a pooled table with one TroopUpgradeSlot per troop. The
 * list is built once in Start, and each cell is filled through the slot's SetTemplate.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using Cerebro.Analytics;

/// <summary>
/// Shows information about what can be upgraded and how.
/// </summary>
public class TroopUpgradesDialog : BaseDialog
{
	[SerializeField]
	private TroopUpgradeSlot troopSlotPrefab;
	
	[SerializeField]
	private SAPooledUITable table;

	protected override void Start()
	{
		base.Start();
		
		if (table && troopSlotPrefab)
		{
			// Passes true to FindUpgradableTroops here, while the slot click passes false for the
			// dialog's selector list.
			List<TroopTemplate> troops = Session.Instance.Profile.Troops.FindUpgradableTroops(true);
			table.Populate<TroopUpgradeSlot, TroopTemplate>(troopSlotPrefab, troops, PopulateCell);
		}
	}
	
	private void PopulateCell(TroopUpgradeSlot cell, TroopTemplate troop)
	{
		cell.SetTemplate(troop);
	}

	public static TroopUpgradesDialog Show()
	{
		var dialogPrefab = Config.Shared.uiConfig.troopUpgradesDialog;
		UnityEngine.Object prefab = ResourceLoader.Instance.Load(dialogPrefab);
		var go = RootUI.AddDialogPrefab<TroopUpgradesDialog>(prefab);

		return go;
	}
}
