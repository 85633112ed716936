/*
 * Holds the player campaign node for one map marker and shows its past, present or future object;
 * unlike the overlay, any completed node shows as past here.
 */
using UnityEngine;

public class CampaignMapNodeView : BaseMapNodeView
{
	private enum Mode
	{
		Past,
		Present,
		Future
	}

	public PlayerCampaignNode Node { get; private set; }
	
	[SerializeField] private GameObject past;
	[SerializeField] private GameObject present;
	[SerializeField] private GameObject future;

	public void SetNode(PlayerCampaignNode node)
	{
		Node = node;
		
		var mode = node.Completed ? Mode.Past : (node.CanPlay() ? Mode.Present : Mode.Future);
		
		past.SetActiveIfExists(mode == Mode.Past);
		present.SetActiveIfExists(mode == Mode.Present);
		future.SetActiveIfExists(mode == Mode.Future);
	}
}
