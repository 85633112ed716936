/*
 * Sends the player's chat settings to the server. CreateAndEnqueue stores them, queues the command
 * and returns it, and Execute places them in the request.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    class UpdateChatSettingsCommand : WolfServiceCommand
    {
        private ChatSettingsTO settings;

        public UpdateChatSettingsCommand()
            : base()
        {}

        public static UpdateChatSettingsCommand CreateAndEnqueue(ChatSettingsTO settings)
        {
            var cmd = new UpdateChatSettingsCommand();
            cmd.settings = settings;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.updateChatSettings = new ReqUpdateChatSettings();
            // Only the request is filled; no local state is changed here.
            req.updateChatSettings.settings = settings;
        }
    }
}
