/*
 * Fills a troop-donation request chat entry through the base panel, pads a comment shorter than
 * two lines with an extra line, then refreshes the hit collider's anchors.
 */
using UnityEngine;

public class ChatAlliTroopRequestItem : AlliPortalDonatePlayerPanel
{
	[SerializeField]
	private UIWidget hitColliderStretch;
	
	public override void Populate(AllianceTroopDonationRequestNotification notification)
	{
		base.Populate(notification);
		
		if(commentLbl)
		{
			commentLbl.ProcessText();
			
			if(commentLbl.height < commentLbl.fontSize * 2)
			{
				commentLbl.text += "\n "; 
			}
		}
		
		if(hitColliderStretch)
		{
			hitColliderStretch.Update();
			UIUtils.UpdateAllAnchors(gameObject);
		}
	}
}
