/*
 * Shows the past, present or future state object for the selected campaign node. A completed node
 * counts as past only if its template locks after a win; otherwise it is present when playable and
 * future when not, so a replayable finished node shows as present.
 */
using UnityEngine;

public class CampaignMapNodeOverlay : MapNodeOverlayUI
{
	private enum Mode
	{
		Past,
		Present,
		Future
	}

	[SerializeField] private GameObject past;
	[SerializeField] private GameObject present;
	[SerializeField] private GameObject future;

	protected override void Populate ()
	{
		var view = NodeView as CampaignMapNodeView;
		if(!view || view.Node == null) return;
		SetNode(view.Node);
	}
	
	public void SetNode(PlayerCampaignNode node)
	{
		var mode = (node.Completed && node.NodeTemplate.lockedAfterWin) ? Mode.Past : (node.CanPlay() ? Mode.Present : Mode.Future);
		
		past.SetActiveIfExists(mode == Mode.Past);
		present.SetActiveIfExists(mode == Mode.Present);
		future.SetActiveIfExists(mode == Mode.Future);
	}
}
