/*
 * Upgrade-complete dialog for a building that provides a troop. After the base population it adds
 * a troop detail panel naming the unlocked troop and the new building level. ShowInfoClicked opens
 * the full troop detail dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpgradedBarrackDialog : UpgradedBuildingDialog
{
	[SerializeField] TroopDetailPanel detailsPrefab;
	TroopDetailPanel detailsPanel;
	[SerializeField] Transform detailsPosition;

	protected override void StartPopulation()
	{
		base.StartPopulation();
		
		var troop = thisTemplate.providesTroop;
		
		if ( detailsPrefab && troop != null)
		{			
			// The panel sits at detailsPosition's local position when one is set, and otherwise at
			// the parent's origin.
			Vector3 pos = Vector3.zero;
			
			if (detailsPosition != null)
				pos = detailsPosition.localPosition;
			
			detailsPanel = NGUITools.AddChild( this.gameObject, detailsPrefab.gameObject).GetComponent<TroopDetailPanel>();
			detailsPanel.SetTemplate( troop, false, null, -1, null );
			detailsPanel.transform.localPosition = pos;		
			
			var labelSymbol = detailsPanel.GetComponent<LabelSymbol>();
			
			if ( labelSymbol)
			{
				// The unlock headline goes on an optional LabelSymbol on the spawned panel.
				labelSymbol.SetText( Lang.Tran( "upgrade-troopunlock", "name", EntityConfigUtils.GetName( troop), "[name] UNLOCKED!"), 0 );
			}	
			
			PopulateUtil.Populate( detailsPanel.LevelLabel, Lang.Tran( "upgraded-buildinglevel", new Dictionary<string, string> { { "name", EntityConfigUtils.GetName( thisTemplate ) }, { "level", StringUtils.AddCommasToNumber(thisTemplate.level) } }, "[name] Level [level] upgrade completed" ));
		}
	}

	public void ShowInfoClicked()
	{
		var troop = thisTemplate.providesTroop;

		if ( troop != null)
		{
			TroopDetailDialog dlg = TroopDetailDialog.Show();
			if ( dlg)
			{
				dlg.SetTemplate( troop );
			}
		}
	}
}
