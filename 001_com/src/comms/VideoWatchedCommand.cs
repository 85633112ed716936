/*
 * Reports a watched video for a chest, with an optional battle id and type. CreateAndEnqueue
 * builds the request payload up front, queues the command and asks the network to flush; Execute
 * just attaches the prebuilt payload.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    public class VideoWatchedCommand : WolfServiceCommand
    {
        private ReqVideoWatched videoWatched;

        public VideoWatchedCommand()
            : base()
        {}


        /// <summary>
        /// Calls without a battle fall back to the defaults: an empty battle id and
        /// BattleType.BTUnknown.
        /// </summary>
        public static void CreateAndEnqueue(long timeStamp, string chestId, string battleId = "", BattleType battleType = BattleType.BTUnknown)
        {
            var cmd = new VideoWatchedCommand();
            cmd.videoWatched = new ReqVideoWatched();
            cmd.videoWatched.chestId = chestId;
            cmd.videoWatched.battleId = battleId;
            cmd.videoWatched.battleType = battleType;
            cmd.videoWatched.timeStamp = timeStamp;
            
            Session.Instance.Network.Enqueue(cmd);
            // Flushed immediately after enqueueing instead of waiting for the next regular send.
            Session.Instance.Network.FlushASAP();
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.videoWatched = this.videoWatched;
        }

        /// <summary>
        /// Adds nothing beyond the base response handling.
        /// </summary>
        internal override void HandleResponse(WolfServiceResp resp)
        {
            base.HandleResponse(resp);
        }
    }
}
