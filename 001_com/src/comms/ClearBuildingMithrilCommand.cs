/*
 * Resets the mithril upgrade on one building. Execute pays for the reset locally: one reset token
 * when the player has any, otherwise premium currency at the configured price. It refunds the
 * mithril the upgrade had used, clears the building's upgrade data, writes the request and sends
 * an analytics collect event.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using TorviNex.Logger;

namespace comms
{
	internal class ClearBuildingMithrilCommand : WolfServiceCommand
	{
		private EntityBuilding building;

	    //----------------------------------------------------------------------
	    public static ClearBuildingMithrilCommand ClearMithrilUpgrade(EntityBuilding entityBuilding)
	    {
	        ClearBuildingMithrilCommand command = new ClearBuildingMithrilCommand();
	        command.building = entityBuilding;

	        Session.Instance.Network.Enqueue(command);
	        return command;
	    }

	    //----------------------------------------------------------------------
	    protected override void Execute(WolfServiceReq req)
	    {
	        ReqClearBuildingMithril reqClearMithril = new ReqClearBuildingMithril();

	        reqClearMithril.buildingId = building.Entity.Id;

	        UserProfile profile = Session.Instance.Profile;

	        // Apply (enough) and spend premium cost locally.
	        if (profile.Resources.Get(ResourceType.MithrilResetToken) > 0)
	        {
	            profile.Resources.Spend(ResourceType.MithrilResetToken, 1);
	        }
	        else
	        {
	            profile.Resources.Spend(ResourceType.Premium, Config.Globals.mithrilClearBuyCost);
	        }

	        // The refund is computed from the current upgrade data and level, so this must run
	        // before ClearMithrilUpgradeData wipes them.
	        int mithrilUsed = ConfigUtils.CalcMithrilUsed(building.Entity.Mithril.Data, building.Entity.Mithril.Level);
	        Resource mithril = ConfigUtils.CreateResource(ResourceType.Mithril, mithrilUsed);
	        profile.Resources.Add(mithril);

	        // The upgrade name is kept here for the analytics item id, because the data is cleared
	        // on the next line.
	        string mithrilUpgrade = building.Entity.Mithril.Data.name;
	        building.Entity.Mithril.ClearMithrilUpgradeData();

	        req.clearBuildingMithril = reqClearMithril;

	        // The item id joins the building's template id and the upgrade name with a '|'.
	        string itemId = string.Concat(ConfigUtils.GetId(building.Template), "|", mithrilUpgrade);
	        string etype = "ig.collect";
	        Dictionary<string, string> parameters = new Dictionary<string, string>()
	        {
	            {"ig_item", itemId},
	            {"ig_item_quantity", mithrilUsed.ToString()},
	            {"ig_item_currency_type", ResourceType.Mithril.ToString()},
	            {"ig_item_group", "resource"}
	        };
	        Analytics.TrackEvent(etype, parameters);
	    }

	}
}
