/*
 * Contributes resources, or a relic, to an alliance project. Request stores the contribution,
 * shows a quick-load transition unless a relic id is given, and runs the base Execute with the
 * response and offline callbacks. Execute writes the request and spends a positive amount locally
 * at once. On an OK status, HandleResponse records gold or platinum donations in stats and event
 * scores; on any other status it refunds the spent amount. It then releases the transition.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using comms;
using System;
using UnityEngine;

namespace comms
{
	internal class ContributeToAllianceProjectCommand : WolfServiceCommand
	{
		private Transition.Lock transitionLock;
		private AllianceProjectTemplate template;
		private ResourceType resType;
		private int amount;
	    private long contributionTime;
	    private string relicId;

	    //----------------------------------------------------------------------
	    public static void Request(AllianceProjectTemplate template, ResourceType resourceType, int amount, long contributionTime,
	                               Action<WolfServiceResp> onResponse, Action onOffline, string relId = null)
		{
	        var command = new ContributeToAllianceProjectCommand();
	        command.template = template;
	        command.resType = resourceType;
	        command.amount = amount;
	        command.contributionTime = contributionTime;
	        command.relicId = relId; // Only set for relics
	        // Relic contributions show no transition, so transitionLock stays null for them.
	        if (string.IsNullOrEmpty(relId))
		        command.transitionLock = Transition.Show(TransitionType.QuickLoad);

	        command.Execute(onResponse, onOffline);
		}

	    //----------------------------------------------------------------------
	    protected override void Execute(WolfServiceReq req)
		{
			req.contributeToAllianceProject = new ReqContributeToAllianceProject()
			{
				amount = amount,
				projectTemplateId = template.id,
	            contributionTime = contributionTime,
	            relicId = relicId,
			};

	        // Zero or negative amounts spend nothing, which keeps the refund below in step with
	        // this.
	        if (amount > 0)
	        {
	            UserProfile profile = Session.Instance.Profile;
	            StoredResources inv = profile.Resources;
	            inv.Spend(resType, amount);
	        }
		}

	    //----------------------------------------------------------------------
	    internal override void HandleResponse(WolfServiceResp resp)
	    {
	        base.HandleResponse(resp);

	        if (resp.contributeToAllianceProject != null)
	        {
	            UserProfile profile = Session.Instance.Profile;

	            // Only an OK status counts the donation; other resource types are spent but add no
	            // stats.
	            if (resp.contributeToAllianceProject.status == ProjectContributionStatus.ContributionStatusOk)
	            {
	                long now = ServerTime.NowMs;
	                if (resType == ResourceType.Gold)
	                {
	                    profile.Stats.AddStat("gold-donated-proj", amount);
	                    Session.Instance.EventScores.AddScore("gold-donated-proj", now, amount);
	                }
	                else if (resType == ResourceType.Platinum)
	                {
	                    profile.Stats.AddStat("rings-donated-proj", amount);
	                    Session.Instance.EventScores.AddScore("rings-donated-proj", now, amount);
	                }
	            }
	            else
	            {
	                // NOTE: Refunding in case of invalid resource amount
	                if (amount > 0)
	                {
	                    StoredResources inv = profile.Resources;
	                    // Spending a negative amount reverses the earlier spend; for example, a 50
	                    // gold contribution is undone by Spend(Gold, -50).
	                    inv.Spend(resType, -amount);
	                }
	            }
	        }

	        // The lock is released after any refund and stats, and only when one was shown.
	        if (transitionLock != null) transitionLock.Release();
	    }
	}
}
