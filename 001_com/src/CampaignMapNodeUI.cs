/*
 * Fills the selected campaign node's info panel with its name, a description with a difficulty
 * rating, the gold still available and the cost to play, and starts the battle from the button.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CampaignMapNodeUI : MapNodeOverlayUI
{
	private const float MINIMUM_OFFENSIVE_POWER = 730;

	[SerializeField] UILabel descLabel;
	[SerializeField] ResourceAmountSymbol goldResource;
	[SerializeField] ResourceAmountSymbol costResource;
	[SerializeField] ButtonSymbol battleButton;

	protected override void Populate ()
	{
		var view = NodeView as CampaignMapNodeView;
		if(view == null) return;
		
		var node = view.Node;
		// A template without a name shows its id untranslated.
		var name = string.IsNullOrEmpty(node.NodeTemplate.name) ? node.NodeTemplate.id : Lang.Tran(node.NodeTemplate.name);
		var world = Session.Instance.Profile.World;
		var description = Lang.Tran(node.NodeTemplate.name + "_desc") + "\n";
		//get the suggest castle level
		var suggestedCastleLevel = node.NodeTemplate.suggestedCastleLevel;
		if(!node.NodeTemplate.suppressDifficulty)
		{ 
			//get the defensive players castle level
			var playerCastleLevel = world.DefensiveOwner.CastleLevel;
			Logger.LogCh("tileworld", "Loading node " + name + ". Player Castle Level is " + playerCastleLevel + " and suggested is " + suggestedCastleLevel + "!");
		
			// Compares the defensive owner's castle level with the suggested one: with suggested
			// 10, level 7 or lower is very hard, 8 or 9 hard, 11 or 12 easy, 13 and up very easy,
			// and a suggested 0 is always normal.
			if(playerCastleLevel == suggestedCastleLevel || suggestedCastleLevel == 0)
			{
				description += Lang.Tran("pve-difficulty-normal");
			}
			else if(playerCastleLevel < suggestedCastleLevel-2)
			{
				description += Lang.Tran("pve-difficulty-veryHard");
			}
			else if(playerCastleLevel < suggestedCastleLevel)
			{
				description += Lang.Tran("pve-difficulty-hard");
			}		
			else if(playerCastleLevel > suggestedCastleLevel+2)
			{
				description += Lang.Tran("pve-difficulty-veryEasy");
			}
			else if(playerCastleLevel > suggestedCastleLevel)
			{
				description += Lang.Tran("pve-difficulty-easy");
			}		
		}
		nameLabel.Populate(name);
		descLabel.Populate(description);

		if(goldResource)
		{
			var store = new StoredResources();
			store.Add(node.NodeTemplate.campaignLevel.loot);
			// The gold shown is the node's loot minus what has already been raided from it.
			store.Spend(node.Raided);
			goldResource.Set(ResourceType.Gold, store.Get(ResourceType.Gold));
		}
		
		if(battleButton)
		{
			battleButton.Enabled = view.Node.CanPlay();
		}

		if (costResource)
		{
			var costToPlay = node.GetCostToPlay();
			// The second argument is true when the cost is not a CurrencyReward.
			costResource.SetReward(costToPlay, (costToPlay as CurrencyReward == null));	
		}
	}

	public void BattleClicked()
	{
		var view = NodeView as CampaignMapNodeView;
		// Assumes the current view is a CampaignMapNodeView; any other view gives a null reference
		// here.
		view.Node.Play();
	}
}
