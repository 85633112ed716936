using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Takes the reward chosen for a duplicate titan: it goes into the inventory when the request
    /// is built. onDone runs once the server has answered, onOffline when it could not be reached.
    /// </summary>
    public class ReqSelectDuplicateTitanRewardCommand : WolfServiceCommand
    {
        private string rewardId;
        private BaseReward selectedReward;
        private long stashTime;

        public ReqSelectDuplicateTitanRewardCommand()
        {
        }

        public static void SelectDuplicateTitanReward(string rewardId, BaseReward selectedReward, Action onDone, Action onOffline)
        {
            ReqSelectDuplicateTitanRewardCommand command = new ReqSelectDuplicateTitanRewardCommand
            {
                rewardId = rewardId,
                selectedReward = selectedReward,
                stashTime = ServerTime.NowMs
            };
            command.Execute(resp =>
            {
                if (onDone != null)
                {
                    onDone();
                }
            }, onOffline);
        }

        protected override void Execute(WolfServiceReq req)
        {
            Session.Instance.Profile.Inventory.Add(selectedReward, stashTime);

            req.selectDuplicateTitanReward = new ReqSelectDuplicateTitanReward
            {
                selectedReward = selectedReward,
                rewardId = rewardId,
                stashTime = stashTime
            };
        }
    }
}
