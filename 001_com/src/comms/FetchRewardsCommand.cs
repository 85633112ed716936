/*
 * Fetches pending rewards from the server and hands each one to the reward handler for the stored
 * profile. When the server reports more rewards, it queues another fetch. This repeats until a
 * reply says nothing is left.
 */
using comms;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
	public class FetchRewardsCommand : WolfServiceCommand
	{
		ReqFetchRewards Request;
		UserProfile Profile;

		public static void CreateAndEnqueue(UserProfile profile)
		{
			FetchRewardsCommand command = new FetchRewardsCommand();
			command.Request = new ReqFetchRewards();
			command.Profile = profile;
			Session.Instance.Network.Enqueue(command);
		}

		internal override void HandleResponse(WolfServiceResp resp)
		{
			base.HandleResponse(resp);
			RespFetchRewards respRewards = resp.fetchRewards;

			RewardTO[] rewards = respRewards.rewards;
			// Rewards are applied in the order the server sent them.
			for (int i = 0 ; i < rewards.Length; ++i)
			{
				RewardHandler.OnAdded(rewards[i], Profile);
			}

			if (respRewards.hasMoreRewards)
			{
				FetchRewardsCommand.CreateAndEnqueue(Profile);
			}
		}

		protected override void Execute(WolfServiceReq req)
		{
			// Puts the command's request into the request envelope.
			req.fetchRewards = Request;
		}
	}
}
