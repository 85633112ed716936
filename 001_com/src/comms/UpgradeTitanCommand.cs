/*
 * Upgrades a titan to a given level. TryCreateAndEnqueue queues the command only when there is a
 * named profile, the new level is above the current one, the level lies inside the titan's upgrade
 * path, and the player can afford that level's cost. Execute then sends the request and applies
 * the upgrade locally: it raises the level, spends the cost, tries to raise stars and tracks the
 * purchase.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    
    class UpgradeTitanCommand : WolfServiceCommand
    {
        private TitanTemplate titanTemplate;
        private int level;

        public UpgradeTitanCommand()
            : base()
        {}

        public static void TryCreateAndEnqueue(TitanTemplate titan, int newLevel)
        {
            // check state first so we leave nothing dirty if anythign fails and throws!
            Session session = Session.Instance;
            
            UserProfile profile = session.Profile;
            
            if (profile == null)
            {
                return;
            }
            
            if (string.IsNullOrEmpty(profile.Name))
            {
                return;
            }

            // With a current level of 3, for example, a newLevel of 3 is rejected and 4 passes.
            if (newLevel <= profile.Titans.GetTitanLevel(titan))
            {
                Logger.Error(11, string.Format("Titan {0} is already at or above level {1}", titan.id, newLevel));
                return;
            }

            // levels is indexed by level, so the cap is Length - 1; with 5 entries the cap is 4,
            // and a newLevel of 5 is rejected.
            if (titan.upgradePath == null || newLevel >= titan.upgradePath.levels.Length)
            {
                Logger.Error(11, string.Format("Titan {0} already hit its level cap of {1}", titan.id, titan.upgradePath == null ? 0 : titan.upgradePath.levels.Length - 1));
                return;
            }

            // The cost checked is that of the target level's entry.
            if (!profile.Resources.CanAfford(titan.upgradePath.levels[newLevel].cost))
            {
                Logger.Error(11, string.Format("Next level {0} for titan {1} is not affordable", newLevel, titan.id));
                return;
            }

            // we have checked everything so it's all set now! :) perform cmd.
            session.Network.Enqueue(new UpgradeTitanCommand()
            {
                titanTemplate = titan,
                level = newLevel
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.upgradeTitan = new ReqUpgradeTitan()
                {
                    titanId = titanTemplate.id,
                    upgradeLevel = level
                };
            
            UserProfile profile = Session.Instance.Profile;
            // IncrementTitanLevel raises the level by one instead of setting it to level, so the
            // stored level matches only when level was exactly one above the current level.
            profile.Titans.IncrementTitanLevel(titanTemplate.id);
            
            // The cost is read again from the template's entry for level, the same entry checked
            // in TryCreateAndEnqueue.
            Resource cost = titanTemplate.upgradePath.levels[level].cost;
            profile.Resources.Spend(cost);

            TitanUtils.TryIncreaseStars(titanTemplate);

            string eventType = "ig.buy";
            Dictionary<string, string> customParams = new Dictionary<string, string>()
            {
                {"ig_item", "titan-" + titanTemplate.id + "-" + level},
                {"ig_item_quantity", "1"},
                {"ig_currency_type_spend", cost.type.ToString()},
                {"ig_currency_quantity_spend", cost.amount.ToString()},
                {"ig_item_group", "titan"}
            };

            Analytics.TrackEvent(eventType, customParams);
        }
    }
}
