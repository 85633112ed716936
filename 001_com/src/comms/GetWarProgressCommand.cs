using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Asks for the progress of the current war.
    /// </summary>
    public class GetWarProgressCommand : WolfServiceCommand
    {
        public GetWarProgressCommand()
        {
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.getWarProgress = new ReqGetWarProgress();
        }
    }
}
