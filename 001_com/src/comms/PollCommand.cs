using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Asks the server for what is new; the notifications come back with the batch reply.
    /// </summary>
    public class PollCommand : WolfServiceCommand
    {
        public PollCommand()
        {
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.poll = new ReqPoll();
        }
    }
}
