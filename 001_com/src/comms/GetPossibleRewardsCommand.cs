using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Fetches the rewards a chest may give; onResult gets the chest id and the rewards when the
    /// reply carries them.
    /// </summary>
    public class GetPossibleRewardsCommand : WolfServiceCommand
    {
        private string chestId;

        public GetPossibleRewardsCommand()
        {
        }

        public static void CreateAndEnqueue(string chestId, Action<string, BaseReward[]> onResult)
        {
            GetPossibleRewardsCommand command = new GetPossibleRewardsCommand { chestId = chestId };
            command.Execute(resp =>
            {
                if (resp != null && resp.possibleRewards != null && onResult != null)
                {
                    onResult(chestId, resp.possibleRewards.possibleRewards);
                }
            }, null);
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.possibleRewards = new ReqGetPossibleRewards
            {
                chestId = chestId
            };
        }
    }
}
