/*
 * Sends an activate-inventory-item request and applies the activation to the local profile while
 * the request is built, without waiting for the reply. A quick-load transition is shown when the
 * command is created and released when any response arrives.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
    public class ActivateInventoryItemCommand : WolfServiceCommand
    {
        private UserProfile profile;
        private InventoryItemTO item;
        private string titanId;
        private long timeStamp;
        private Transition.Lock transitionLock;
        private bool _isRPC;

        /// <summary>
        /// CreateAndExecute always marks the command as an RPC.
        /// </summary>
        internal override bool isRPC { get { return _isRPC; } }

        public static void CreateAndExecute(UserProfile profile, InventoryItemTO item, long timeStamp, string titanId = null)
        {
            var cmd = new ActivateInventoryItemCommand()
            {
                profile = profile,
                item = item,
                timeStamp = timeStamp,
                titanId = titanId,
                transitionLock = Transition.Show(TransitionType.QuickLoad),
                _isRPC = true
            };

            // Runs the command's Execute coroutine directly on the Session instead of adding it to
            // the network queue.
            Session.Instance.StartCoroutine(cmd.Execute(new WolfServiceResult()));
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.activateInventoryItem = new ReqActivateInventoryItem
            {
                item = (InventoryItemTO)item.DeepCopy(),
                titanId = titanId,
                activationTime = timeStamp
            };

            req.type = ReqRepType.ActivateInventoryItem;

            // apply changes to local profile
            profile.Inventory.Activate(item, timeStamp, titanId);
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            // Released before base handling, so the quick-load transition ends as soon as the
            // response is processed.
            if (transitionLock != null)
                transitionLock.Release();

            base.HandleResponse(resp);
        }
    }
}
