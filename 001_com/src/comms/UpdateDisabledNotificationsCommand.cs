/*
 * Sends the list of disabled notification preferences to the server. CreateAndEnqueue stores the
 * sequence, queues the command and returns it, and Execute copies the sequence into the request's
 * array.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Linq;

namespace comms
{
    class UpdateDisabledNotificationsCommand : WolfServiceCommand
    {
        /// <summary>
        /// Stored as an enumerable and only enumerated in Execute, so a lazy sequence is evaluated
        /// at execute time.
        /// </summary>
        private IEnumerable<NotificationPref> disabledNotifications;

        public UpdateDisabledNotificationsCommand()
            : base()
        {}

        public static UpdateDisabledNotificationsCommand CreateAndEnqueue(IEnumerable<NotificationPref> disabledNotifications)
        {
            var cmd = new UpdateDisabledNotificationsCommand();
            cmd.disabledNotifications = disabledNotifications;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.updateDisabledNotifications = new ReqUpdateDisabledNotifications();
            // ToArray materialises the sequence before it is appended to the request's array.
            ArrayUtils.AddToArray<NotificationPref>(ref req.updateDisabledNotifications.disabledNotifications, this.disabledNotifications.ToArray());
        }
    }
}
