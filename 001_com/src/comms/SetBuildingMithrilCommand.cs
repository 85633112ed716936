/*
 * Applies a mithril upgrade level to a building. SetMithrilUpgrade stores the building, upgrade
 * data, level and callback, then queues the command. Execute spends the level's costs from the
 * profile, sets the upgrade on the building entity, fills the request and calls the callback. It
 * then sends two purchase analytics events, one for platinum and one for mithril.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using System.Collections.Generic;

namespace comms
{
	internal class SetBuildingMithrilCommand : WolfServiceCommand
	{
		private EntityBuilding building;
		private MithrilUpgradeData mithril;
		private int level;
		private Action callback;

		public SetBuildingMithrilCommand()
		{
		}

		public static SetBuildingMithrilCommand SetMithrilUpgrade(EntityBuilding entityBuilding, MithrilUpgradeData mithrilData,
		                                                          int mithrilLevel, Action completeCallback = null)
		{
			SetBuildingMithrilCommand command = new SetBuildingMithrilCommand();

			command.building = entityBuilding;
			command.mithril = mithrilData;
			command.level = mithrilLevel;
			command.callback = completeCallback;

			Session.Instance.Network.Enqueue(command);
			return command;
		}

		protected override void Execute (WolfServiceReq req)
		{
			UserProfile profile = Session.Instance.Profile;

			// Always execute on main profile
			if (profile == null) {
				Logger.WarnCh (LogChannel.COMMS, "Executed SetBuildingMithrilCommand but owner's profile is null.");
			}

			// level is 1-based: level 1 reads levels[0], so level must lie between 1 and the
			// number of levels.
			Resource[] itemCosts = mithril.levels [level - 1].costs;
			profile.Resources.Spend (itemCosts);
			
			building.Entity.Mithril.SetMithrilUpgradeData(mithril, level);

			req.setBuildingMithril = new ReqSetBuildingMithril {
				buildingId = building.Entity.Id,
				mithrilDataId = mithril.id,
				mithrilLevel = level
			};

			// Each total takes the amount of the last cost entry of its type. With costs of 50
			// Mithril and 10 Platinum, mithrilCost is 50 and platCost is 10, and a type that is
			// absent stays 0.
			int mithrilCost = 0;
			int platCost = 0;
			for (int i = 0; i < itemCosts.Length; i++) {
				switch (itemCosts[i].type) {
				case ResourceType.Mithril:
					mithrilCost = itemCosts [i].amount;
					break;
				case ResourceType.Platinum:
					platCost = itemCosts [i].amount;
					break;
				default:
					break;
				}
			}

			// The callback runs inside Execute, before any server response arrives.
			if (callback != null) {
				callback ();
			}

			// Analytics
			string id = ConfigUtils.GetId (building.Template) + "|" + mithril.id;
			string eventName = "ig.buy";
			var dict = new Dictionary<string, string> {
				{ "ig_item", id },
				{ "ig_currency_type_spend", "Platinum" },
				{ "ig_currency_quantity_spend",  platCost.ToString()},
				{ "ig_item_quantity", "1" },
				{ "ig_item_group", "mithrilUpgrade" }
			};
			Analytics.TrackEvent ("ig.buy", dict);
			
			eventName = "ig.buy";
			dict = new Dictionary<string, string> {
				{ "ig_item", id },
				{ "ig_currency_type_spend", "mithril" },
				{ "ig_currency_quantity_spend",  mithrilCost.ToString()},
				{ "ig_item_quantity", "1" },
				{ "ig_item_group", "mithrilUpgrade" }
			};
			Analytics.TrackEvent (eventName, dict);
		}
	}

}
