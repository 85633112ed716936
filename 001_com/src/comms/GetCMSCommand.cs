/*
 * Asks the server for a CMS config of a given type and version, and passes the reply section to a
 * delegate. CreateAndEnqueue queues the command and then asks the network to flush as soon as
 * possible. The request always says compressed bytes are not supported. The parameterless
 * constructor leaves the type at its default and the version null.
 */
using comms;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using TorviNex.Logger;

namespace comms
{
    /// <summary>
    /// Requests a CMS config of the given type and version from the server.
    /// </summary>
    public class GetCMSCommand : WolfServiceCommand
    {
        ReqGetCMS.CMSType cmsType;
        string version;
        /// <summary>
        /// Defaults to a no-op. The constructor replaces it only when a non-null delegate is given,
        /// so HandleResponse can call it without checking.
        /// </summary>
        System.Action<RespGetCMS> completeDelegate = delegate { };

        public GetCMSCommand() { }

        public GetCMSCommand(ReqGetCMS.CMSType _cmsType, string _version, System.Action<RespGetCMS> _completeDelegate)
        {
            cmsType = _cmsType;
            version = _version;
            if (_completeDelegate != null)
            {
                completeDelegate = _completeDelegate;
            }
        }

        public static void CreateAndEnqueue(ReqGetCMS.CMSType _cmsType, string _version, System.Action<RespGetCMS> _completeDelegate)
        {
            var command = new GetCMSCommand(_cmsType, _version, _completeDelegate);
            Session.Instance.Network.Enqueue(command);
            Session.Instance.Network.FlushASAP();
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.type = ReqRepType.GetCMS;
            req.reqGetCMS = new ReqGetCMS
            {
                configType = cmsType,
                supportCompressedBytes = false,
                version = version
            };
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            base.HandleResponse(resp);

            // The delegate receives resp.respGetCMS as it is, which may be null if the reply lacks
            // that section.
            completeDelegate(resp.respGetCMS);
        }
    }
}
