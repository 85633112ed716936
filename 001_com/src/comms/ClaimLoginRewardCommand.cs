/*
 * Claims the login reward. Send queues the command with the client's claim time and forces an
 * early flush. Execute copies that time into the request, and HandleResponse runs the optional
 * callback after the base handling.
 */
using System;
using com.torvinex.wolf.commands;

namespace comms
{
	public class ClaimLoginRewardCommand : WolfServiceCommand
	{
		private long claimTime;
		private Action onComplete;
		
		//----------------------------------------------------------------------
		public static ClaimLoginRewardCommand Send(long clientClaimTime, Action completeCallback = null)
		{
			ClaimLoginRewardCommand command = new ClaimLoginRewardCommand
			{
				claimTime = clientClaimTime,
				onComplete = completeCallback
			};
			Session.Instance.Network.Enqueue(command);
			Session.Instance.Network.FlushASAP(); // We force trigger flush so the login reward command goes in before the quests are completed.
			
			return command;
		}
		
		//----------------------------------------------------------------------
		protected override void Execute(WolfServiceReq req)
		{
			ReqClaimLoginReward loginReward = new ReqClaimLoginReward();
			loginReward.claimTime = this.claimTime;
			req.claimLoginReward = loginReward;
		}
		
		//----------------------------------------------------------------------
		internal override void HandleResponse(WolfServiceResp resp)
		{
			base.HandleResponse(resp);

			// The callback runs only after base.HandleResponse, so it sees whatever the base
			// handling applied; a null callback is skipped.
			if (onComplete != null) onComplete();
		}
	}
}
