using UnityEngine;

using com.torvinex.wolf.admin;

namespace comms
{
    /// <summary>
    /// Admin request that uploads the current shared game config for publishing.
    /// </summary>
    public class PublishDebugCmsCommand : AdminServiceCommand
    {
        public PublishDebugCmsCommand() {
           
        }

        protected override AdminReqRepType Type()
        {
            return AdminReqRepType.PublishDebugCMS;
        }

        protected override void Execute (AdminReq req)
        {
            req.publishDebugCMS = new ReqPublishDebugCMS()
            {
                config = Config.Shared.gameConfigTO
            };
        }

    }
}
