/*
 * Checks whether a titan can be enhanced with a list of materials, then queues a request that
 * carries the titan id and those materials. TryCreateAndEnqueue rejects the request without a
 * profile or profile name, without materials, at the level cap, or when the cost is unaffordable.
 * Execute builds the request and spends the cost and materials locally. HandleResponse applies the
 * server's XP and level result, runs the completion callback and sends one analytics event per
 * material.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Fabric.Core.Events;
using UnityEngine;

namespace comms
{
    class EnhanceTitanCommand : WolfServiceCommand
    {
        private TitanTemplate titanTemplate;
        private List<MaterialReward> materials;
        private Action onComplete;

        /// <summary>
        /// Returns with no log when the profile or its name is missing; every later rejection is
        /// logged.
        /// </summary>
        public static void TryCreateAndEnqueue(TitanTemplate titan, List<MaterialReward> mats, Action completeHandler)
        {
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

            if (mats == null || mats.Count == 0)
            {
                Logger.Error(L.TITAN_ENHANCEMENT_ERROR, $"Titan {titan.id} can not be enhanced without materials");
                return;
            }

            // For example, with five entries in levels, valid levels are 0 to 4, so a next level
            // of 5 is rejected and the log reports a cap of 4.
            if (titan.upgradePath == null || TitanUtils.GetNextLevel(titan) >= titan.upgradePath.levels.Length)
            {
                Logger.Error(L.TITAN_ENHANCEMENT_ERROR, $"Titan {titan.id} already hit its level cap of {titan.upgradePath?.levels.Length - 1}");
                return;
            }

            // The cost depends on how many materials are given, and it is checked here against
            // current resources. Execute works out the same cost again from the same inputs before
            // spending it.
            int materialCount = TitanUtils.GetMaterialCount(mats);
            Resource cost = TitanUtils.CalculateUpgradeCost(materialCount, titan);
            if (!profile.Resources.CanAfford(cost))
            {
                Logger.Error(L.TITAN_ENHANCEMENT_ERROR, $"Enhance cost for titan {titan.id} is not affordable");
                return;
            }

            EnhanceTitanCommand command = new EnhanceTitanCommand
            {
                titanTemplate = titan,
                materials = mats,
                onComplete = completeHandler
            };

            session.Network.Enqueue(command);
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            base.HandleResponse(resp);

            // Titan state, stars and junctions change only when the response contains an
            // enhanceTitan section. The completion callback below runs either way.
            if (resp != null && resp.enhanceTitan != null)
            {
                UserProfile profile = Session.Instance.Profile;
                profile.Titans.UpdateTitanXpAndLevel(resp.enhanceTitan, titanTemplate);

                TitanUtils.TryIncreaseStars(titanTemplate);
                TitanUtils.RefreshTitanJunctions(profile.World, titanTemplate);
            }

            if (onComplete != null)
            {
                onComplete();
            }

            // Only the first tracked material reports an item quantity of "1", so one upgrade
            // counts as one item. For three materials, the quantities sent are 1, 0 and 0.
            bool first = true;

            foreach (MaterialReward material in materials)
            {
                if (material.material != null && resp != null && resp.enhanceTitan != null)
                {
                    Analytics.TrackEvent("ig.buy", new Dictionary<string, string>
                    {
                        {"ig_item", "titan-" + titanTemplate.id + "-" + resp.enhanceTitan.titan.level},
                        {"ig_item_quantity", first ? "1" : "0"},
                        {"ig_currency_type_spend", material.material.id},
                        {"ig_currency_quantity_spend", "1"},
                        {"ig_item_group", "titan"}
                    });
                    first = false;
                }
            }
        }

        protected override void Execute(WolfServiceReq req)
        {
            ReqEnhanceTitan reqEnhanceTitan = new ReqEnhanceTitan();
            reqEnhanceTitan.titanId = titanTemplate.id;
            foreach (MaterialReward material in materials)
            {
                // Each material is appended to the request's reward array, in list order.
                ArrayUtils.AddToArray<BaseReward>(ref reqEnhanceTitan.rewards, material);
            }

            req.enhanceTitan = reqEnhanceTitan;
            UserProfile profile = Session.Instance.Profile;
            int materialCount = TitanUtils.GetMaterialCount(materials);
            Resource cost = TitanUtils.CalculateUpgradeCost(materialCount, titanTemplate);
            // Resources and inventory are charged on the client while the request is built, before
            // any server reply arrives.
            profile.Resources.Spend(cost);

            foreach (MaterialReward material in materials)
            {
                profile.Inventory.Consume(material);
            }
        }
    }
}
