/*
 * Queues a request to raise a titan's rarity using an evolution material. TryCreateAndEnqueue
 * returns without logging and without queuing if the profile, its name, the titan or the material
 * is missing, or if the profile says the rarity upgrade is not allowed. Execute puts the titan id
 * and the material reward into the request. HandleResponse runs the base handling and then the
 * completion callback.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Fabric.Core.Events;
using UnityEngine;

namespace comms
{
    class EvolveTitanCommand : WolfServiceCommand
    {
        private TitanTemplate titanTemplate;
        private EvolutionMaterialReward evolutionMaterial;
        private Action onComplete;

        public static void TryCreateAndEnqueue(TitanTemplate titan, EvolutionMaterialReward material, Action completeHandler)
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

            if (titan == null)
            {
                return;
            }

            if (material == null)
            {
                return;
            }

            if (!profile.Titans.CanUpgradeTitanRarity(titan, material.evolutionMaterial))
            {
                return;
            }

            EvolveTitanCommand command = new EvolveTitanCommand
            {
                titanTemplate = titan,
                evolutionMaterial = material,
                onComplete = completeHandler
            };

            session.Network.Enqueue(command);
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            base.HandleResponse(resp);

            if (resp != null && resp.evolveTitan != null)
            {
            }

            // The callback runs for any response, including one without an evolveTitan section.
            if (onComplete != null)
            {
                onComplete();
            }
        }

        protected override void Execute(WolfServiceReq req)
        {
            ReqEvolveTitan reqEvolveTitan = new ReqEvolveTitan();
            reqEvolveTitan.titanId = titanTemplate.id;
            reqEvolveTitan.reward = evolutionMaterial;

            req.evolveTitan = reqEvolveTitan;
        }
    }
}
