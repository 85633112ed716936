using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Collects what a production building has made since its last harvest: the amount is added to
    /// the player's resources and the building's harvest time is reset when the request is built.
    /// </summary>
    public class HarvestResourceCommand : WolfServiceCommand
    {
        private ResourceHarvestEntity harvestable;

        public HarvestResourceCommand()
        {
        }

        public static void CreateAndEnqueue(ResourceHarvestEntity harvestable)
        {
            Session.Instance.Network.Enqueue(new HarvestResourceCommand { harvestable = harvestable });
        }

        protected override void Execute(WolfServiceReq req)
        {
            System.DateTime now = Wolf.BasicServerTime.Instance.GetCurrentTime();
            int amount = harvestable.GetResourceAmountForTime(now);
            ResourceType type = harvestable.ResourceType;

            Session.Instance.Profile.Resources.Add(type, amount);
            harvestable.Harvest(now, amount);

            req.harvestResource = new ReqHarvestResource
            {
                harvested = ConfigUtils.CreateResource(type, amount),
                buildingId = harvestable.Entity.Id,
                harvestTime = DateUtils.DateTimeToUnixMSTimestamp(now)
            };
        }
    }
}
