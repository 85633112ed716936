/*
 * Sends an empty request for alliance recommendations. Any response goes to the base handler.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    internal class GetAllianceRecommendationsCommand : WolfServiceCommand
    {
        protected override void Execute(WolfServiceReq req)
        {
            req.getAllianceRecommendations = new ReqGetAllianceRecommendations();
        }
    }
}
