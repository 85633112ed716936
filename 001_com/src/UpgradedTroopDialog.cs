/*
 * Shows a troop level-up dialog. ShowForTroop loads the prefab, adds it to the root UI and stores
 * the troop. Start then uses that troop to fill in the description, a detail panel and animated
 * stat bars. If the troop is still null when Start runs, only the base setup happens.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class UpgradedTroopDialog : BaseDialog
{
	[SerializeField] private TroopDetailPanel detailsPrefab;
	[SerializeField] private GameObject detailsHolder;
	[SerializeField] private List<StatBarSymbol> statBars;
	
	private TroopDetailPanel detailsPanel;
	private TroopTemplate troop;


	protected override void Start()
	{
		base.Start();
		if(troop != null)
		{
			if(Dialog)
			{
				Dialog.Desc = Lang.Tran("upgrade-troopupgraded-lvl", new Dictionary<string, string>
					{
						{ "name", EntityConfigUtils.GetName(troop).ToUpper() },
						{ "level", StringUtils.AddCommasToNumber(troop.level) },
					},
					"[name] UPGRADED TO LEVEL [level]"
				);
			}
			if(detailsPrefab)
			{
				// The panel goes under detailsHolder when it is set, and otherwise under the
				// dialog itself.
				GameObject realParent = (detailsHolder ? detailsHolder : gameObject);
				detailsPanel = NGUITools.AddChild(realParent, detailsPrefab.gameObject).GetComponent<TroopDetailPanel>();
				detailsPanel.ShowTexts = false;
				detailsPanel.SetTemplate(troop, false, null);
			}
			
			// The previous level is found on the same upgrade path at level minus one. The bars
			// are filled from it, and only those left active are animated.
			TroopTemplate prevTroop = EntityConfigUtils.FindTroopByPathAndLevel(troop.upgradePath, troop.level-1, false);
			StatBarSymbol.PopulateUpgradeStats(statBars, prevTroop, null, true);
			foreach(StatBarSymbol bar in statBars)
			{
				if(bar.gameObject.activeSelf)
				{
					bar.AnimateToNextStat();
				}
			}
		}
	}
	
	
	public static UpgradedTroopDialog ShowForTroop(TroopTemplate troop)
	{
		// Returns null, with no dialog added, when the prefab fails to load.
		Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.troopUpgradedDialog);
		if(prefab != null)
		{
			UpgradedTroopDialog dialog = RootUI.AddDialogPrefab<UpgradedTroopDialog>(prefab);
			dialog.troop = troop;
			return dialog;
		}
		return null;
	}
}
