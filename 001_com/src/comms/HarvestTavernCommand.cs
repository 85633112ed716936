using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Harvests the tavern at the current server time.
    /// </summary>
    public class HarvestTavernCommand : WolfServiceCommand
    {
        public HarvestTavernCommand()
        {
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.harvestTavern = new ReqHarvestTavern
            {
                harvestTime = ServerTime.NowMs
            };
        }
    }
}
