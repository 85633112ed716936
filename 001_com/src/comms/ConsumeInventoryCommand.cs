/*
 * Consumes a reward from the player's inventory, in one of two ways. CreateAndEnqueue queues the
 * command. CreateAndExecute shows a quick-load transition, marks the command as an RPC and runs it
 * at once in a session coroutine. Execute writes the consume request, consumes locally, attaches
 * the results, and counts gold from chest currency rewards toward stats and event scores.
 * HandleResponse releases any transition before the base handling.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using TorviNex.Logger;
using Lang = TorviNex.Lang.Lang;

namespace comms
{
	public class ConsumeInventoryCommand : WolfServiceCommand
	{
		private UserProfile profile;
		private BaseReward reward;
	    private Transition.Lock transitionLock;
	    /// <summary>
	    /// Only CreateAndExecute sets this to true, so isRPC is false for queued commands.
	    /// </summary>
	    private bool _isRPC;


	    //----------------------------------------------------------------------
	    internal override bool isRPC
	    {
	        get { return _isRPC; }
	    }

		//----------------------------------------------------------------------
		protected override void Execute(WolfServiceReq req)
		{
	        ReqConsumeInventory reqConsumeInv = new ReqConsumeInventory
			{
				reward = reward
			};
	        
	        req.consumeInventory = reqConsumeInv;
	        req.type = ReqRepType.ConsumeInventory;
	        
	        UserRecords.RewardResults? rewardResults = profile.Inventory.Consume(reward);
			// Consume may return no results; the request's data field is then left unset.
			if (rewardResults != null)
			{
	            reqConsumeInv.data = rewardResults.Value.PopulateToTO();
			}

	        // Track score up gold chest rewards
	        if (reward is CurrencyReward && reward.sourceType == RewardSourceType.Chest)
	        {
		        Resource res = ((CurrencyReward)reward).resource;
	            if (res.type == ResourceType.Gold)
	            {
	                PlayerStats stats = profile.Stats;
	                stats.AddStat("gold-chest-reward", res.amount);

	                long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
	                Session.Instance.EventScores.AddScore("gold-chest-reward", now, res.amount);
	            }
	        }
		}

	    //----------------------------------------------------------------------
		public static ConsumeInventoryCommand CreateAndEnqueue(UserProfile profile, BaseReward reward)
		{
			ConsumeInventoryCommand command = new ConsumeInventoryCommand();
	        
			command.profile = profile;
			command.reward = reward;
			
			Session.Instance.Network.Enqueue(command);
	        return command;
		}

	    //----------------------------------------------------------------------
	    public static void CreateAndExecute(UserProfile profile, BaseReward reward)
	    {
	        ConsumeInventoryCommand command = new ConsumeInventoryCommand();
	        
			command.profile = profile;
			command.reward = reward;
			command.transitionLock = Transition.Show(TransitionType.QuickLoad);
	        command._isRPC = true;

	        WolfServiceResult result = new WolfServiceResult();
	        Session.Instance.StartCoroutine(command.Execute(result));
	    }

	    //----------------------------------------------------------------------
	    internal override void HandleResponse(WolfServiceResp resp)
	    {
	        // Queued commands have no lock, hence the null check.
	        if (transitionLock != null) transitionLock.Release();
			base.HandleResponse(resp);
	    }
	}
}
