/*
 * Upgrade panel for an alliance portal that opens the alliance donations dialog. Clicking a slot
 * briefly highlights the upgrade button.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CanvasContextAlliancePortal : CanvasContextUpgrade
{
	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
	}
	
	void OnSlotClicked(PortalTroopUpgradeSlot slot)
	{
		if(this.UpgradeButton)
		{
			Vector2 position = Vector2.zero;
			ActionHighlightOverlay overlay = ActionHighlightOverlay.CreateForUi(this.UpgradeButton.transform, position);
			if(overlay)
			{
				// The highlight removes itself after 1.5 seconds.
				overlay.LifeLeft = 1.5f;
			}
		}
	}

	override protected void Update()
	{
		base.Update();
	}
	
	public void OpenDonationsDialog()
	{
		AlliancePortalDialog.Show(true);
	}
}
