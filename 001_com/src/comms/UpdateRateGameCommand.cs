/*
 * Sends the player's rate-the-game state: confirmed and dismissed times and a client version
 * string. CreateAndEnqueue stores the three values, queues the command and returns it, and Execute
 * copies them into the request.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    class UpdateRateGameCommand : WolfServiceCommand
    {
        /// <summary>
        /// The times and the version string are passed through unchanged from CreateAndEnqueue.
        /// </summary>
        private long rateGameConfirmedTime;
        private long rateGameDismissedTime;
        private string rateGameClientVersion;

        public UpdateRateGameCommand()
            : base()
        {}

        public static UpdateRateGameCommand CreateAndEnqueue(long rateGameConfirmedTime, long rateGameDismissedTime, string rateGameClientVersion)
        {
            var cmd = new UpdateRateGameCommand();
            cmd.rateGameConfirmedTime = rateGameConfirmedTime;
            cmd.rateGameDismissedTime = rateGameDismissedTime;
            cmd.rateGameClientVersion = rateGameClientVersion;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            // No local state is changed; only the request is filled.
            req.updateRateGame = new ReqUpdateRateGame();
            req.updateRateGame.rateGameConfirmedTime = rateGameConfirmedTime;
            req.updateRateGame.rateGameDismissedTime = rateGameDismissedTime;
            req.updateRateGame.rateGameClientVersion = rateGameClientVersion;
        }
    }
}
