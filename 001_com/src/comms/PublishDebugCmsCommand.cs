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
                // The game holds its config as the raksha model; its bytes are read back as the TO the request carries.
                config = (com.torvinex.wolf.config.GameConfigTO)new PersistenceSerializer().Deserialize(new System.IO.MemoryStream(raksha.ProtoOutput.ToBytes(Config.Shared)), null, typeof(com.torvinex.wolf.config.GameConfigTO))
            };
        }

    }
}
