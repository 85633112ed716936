/*
 * Sends the current alliance's type, message of the day and motto to the server.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    public class UpdateAllianceSettingsCommand : WolfServiceCommand
    {
        public UpdateAllianceSettingsCommand()
            : base()
        {}

        public static void CreateAndEnqueue()
        {
            // Not being in an alliance queues nothing.
            if (Session.Instance.MyAlliance == null)
            {
                return;
            }

            var cmd = new UpdateAllianceSettingsCommand();
            Session.Instance.Network.Enqueue(cmd);
        }

        protected override void Execute(WolfServiceReq req)
        {
            // MyAlliance is read again when the command executes, so the values sent are those
            // current at that moment rather than at enqueue time.
            Alliance alliance = Session.Instance.MyAlliance;
            req.updateAllianceSettings = new ReqUpdateAllianceSettings
            {
                type = alliance.Info.Type,
                motd = alliance.Info.MotD,
                moto = alliance.Info.Motto
            };
        }
    }
}
