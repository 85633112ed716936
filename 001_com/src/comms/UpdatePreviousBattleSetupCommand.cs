/*
 * Saves the last battle setup on the server. CreateAndEnqueue stores the setup, queues the command
 * and returns it. Execute puts the setup in the request and also updates the local titan's
 * last-used time.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    class UpdatePreviousBattleSetupCommand : WolfServiceCommand
    {
        private BattleSetupTO battleSetup;

        public UpdatePreviousBattleSetupCommand()
            : base()
        {}

        public static UpdatePreviousBattleSetupCommand CreateAndEnqueue(BattleSetupTO battleSetup)
        {
            var cmd = new UpdatePreviousBattleSetupCommand();
            cmd.battleSetup = battleSetup;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.updatePreviousBattleSetup = new ReqUpdatePreviousBattleSetup();
            req.updatePreviousBattleSetup.battleSetup = battleSetup;

            // Only setups that name a titan update the local last-used time, which is set to the
            // current server time in milliseconds.
            if (!string.IsNullOrEmpty(battleSetup.titanId))
            {
                PlayerTitans titans = Session.Instance.Profile.Titans;
                titans.SetLastUsedTime(battleSetup.titanId, Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs());
            }
        }
    }
}
