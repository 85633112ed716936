/*
 * Sends the times at which the push notification prompt was confirmed and dismissed.
 * CreateAndEnqueue stores both values, queues the command and returns it, and Execute copies them
 * into the request.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    class UpdatePushNotificationTimesCommand : WolfServiceCommand
    {
        /// <summary>
        /// Both values are passed through unchanged; the caller decides their meaning and unit.
        /// </summary>
        private long pushNotificationConfirmedTime;
        private long pushNotificationDismissedTime;

        public UpdatePushNotificationTimesCommand()
            : base()
        {}

        public static UpdatePushNotificationTimesCommand CreateAndEnqueue(long pushNotificationConfirmedTime, long pushNotificationDismissedTime)
        {
            var cmd = new UpdatePushNotificationTimesCommand();
            cmd.pushNotificationConfirmedTime = pushNotificationConfirmedTime;
            cmd.pushNotificationDismissedTime = pushNotificationDismissedTime;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            // No local state is changed; the request just carries the two stored times.
            req.updatePushNotificationTimes = new ReqUpdatePushNotificationTimes();
            req.updatePushNotificationTimes.pushNotificationConfirmedTime = pushNotificationConfirmedTime;
            req.updatePushNotificationTimes.pushNotificationDismissedTime = pushNotificationDismissedTime;
        }
    }
}
