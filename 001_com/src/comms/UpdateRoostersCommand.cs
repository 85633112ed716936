/*
 * Sends rooster values to the server. TryCreateAndEnqueue queues a command only for a non-null
 * dictionary, and Execute turns each entry into an id/value pair in the request and sets the
 * request type explicitly.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    class UpdateRoostersCommand : WolfServiceCommand
    {
        private Dictionary<RoosterType, int> roosters;

        public UpdateRoostersCommand()
            : base()
        {}

        /// <summary>
        /// A null dictionary queues nothing.
        /// </summary>
        public static void TryCreateAndEnqueue(Dictionary<RoosterType, int> roosters)
        {
            if (roosters != null)
            {
                var cmd = new UpdateRoostersCommand();
                cmd.roosters = roosters;
                Session.Instance.Network.Enqueue(cmd);
            }
        }

        protected override void Execute(WolfServiceReq req)
        {
            ReqUpdateRoosters reqRoosters = new ReqUpdateRoosters();
            // The id is the enum member's name from ToString; the order of the pairs follows the
            // dictionary's enumeration order.
            foreach (KeyValuePair<RoosterType, int> roosterValuePair in roosters)
            {
                var roosterData = new RoosterDataTO();
                roosterData.roosterId = roosterValuePair.Key.ToString();
                roosterData.roosterValue = roosterValuePair.Value;
                // Entries are appended one at a time; an empty dictionary leaves the array
                // untouched.
                ArrayUtils.AddToArray<RoosterDataTO>(ref reqRoosters.roosters, roosterData);
            }

            req.updateRoosters = reqRoosters;
            // The request type is set explicitly here, alongside the payload.
            req.type = ReqRepType.UpdateRoosters;
        }
    }
}
