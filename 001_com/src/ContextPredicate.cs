/*
 * Matches the client's current UI context against a configured context. Both must be the same
 * concrete type, and then a type-specific Eval compares only the fields the template cares about.
 * The recheck hooks subscribe the caller's callback to the session's context-change event, so the
 * requirement is evaluated again whenever the context changes.
 */
using System;
using com.torvinex.wolf.config;
using TorviNex.Logger;

public class ContextPredicate : BasePredicate
{
	public readonly ContextRequirement template;

	public ContextPredicate(ContextRequirement requirement) : base(requirement)
	{
		template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		ClientContext clientContext = context.ClientContext;
		if (clientContext == null || template.context == null)
		{
			return false;
		}
		// Requiring identical runtime types means the casts of template.context below cannot fail.
		if (clientContext.GetType() != template.context.GetType())
		{
			return false;
		}

		MyCanvasContext cmc = clientContext as MyCanvasContext;
		if (cmc != null)
		{
			return Eval(cmc, (MyCanvasContext)template.context);
		}
		InBattleContext battle = clientContext as InBattleContext;
		if (battle != null)
		{
			return Eval(battle, (InBattleContext)template.context);
		}
		InShopContext shop = clientContext as InShopContext;
		if (shop != null)
		{
			return Eval(shop, (InShopContext)template.context);
		}
		PreWorldLoadContext pwlc = clientContext as PreWorldLoadContext;
		if (pwlc != null)
		{
			return Eval(pwlc, (PreWorldLoadContext)template.context);
		}
		DialogTypeContext dtc = clientContext as DialogTypeContext;
		if (dtc != null)
		{
			return Eval(dtc, (DialogTypeContext)template.context);
		}
		AllianceMapContext amc = clientContext as AllianceMapContext;
		if (amc != null)
		{
			return Eval(amc, (AllianceMapContext)template.context);
		}
		EnhanceTitanContext etc = clientContext as EnhanceTitanContext;
		if (etc != null)
		{
			return Eval(etc, (EnhanceTitanContext)template.context);
		}
		WarMapContext wmc = clientContext as WarMapContext;
		// War map and world map contexts match on type alone.
		if (wmc != null)
		{
			return true;
		}
		WorldMapContext worldMapContext = clientContext as WorldMapContext;
		if (worldMapContext != null)
		{
			return true;
		}
		CampaignMapContext cmpc = clientContext as CampaignMapContext;
		if (cmpc != null)
		{
			return Eval(cmpc, (CampaignMapContext)template.context);
		}

		// Context types not listed here fail after a warning is logged.
		Logger.WarnCh("actions", "Untrapped client context type. We should probably default to a true response here.");
		return false;
	}
	
	private static bool Eval(MyCanvasContext client, MyCanvasContext template)
	{
		// Edit mode must always agree; after that, the selection test follows the template's
		// three-state value.
		if (client.editMode != template.editMode)
			return false;

		bool didEvaluate = false;
		if (template.selected == BooleanOrDontCare.DontCare)
		{
			didEvaluate = true;
		}
		else if (template.selected == BooleanOrDontCare.True)
		{
			// With True, a building-selection test in the template must also match the client's,
			// as judged by ConfigUtils.
			didEvaluate = (client.selected == BooleanOrDontCare.True &&
			               (template.buildingSelectedTest == null || ConfigUtils.MatchesClientContext(template.buildingSelectedTest, client.buildingSelectedTest)));
		}
		else
		{
			didEvaluate = (client.selected == BooleanOrDontCare.False);
		}

		// A positive tab number also requires that exact tab; 0 or below ignores tabs.
		if (didEvaluate && template.contextTab > 0)
		{
			didEvaluate = client.contextTab == template.contextTab;
		}

		return didEvaluate;
	}
	
	private static bool Eval(InBattleContext client, InBattleContext template)
	{
		// Any and AnyDraggingState act as wildcards, each for its own field only.
		return (template.inBattleStage == BattleDirectorStage.Any || client.inBattleStage == template.inBattleStage) && // in combat
			(template.draggingDeploy == BattleDraggingState.AnyDraggingState || client.draggingDeploy == template.draggingDeploy); // dragging deploy pad
	}

	private static bool Eval(InShopContext client, InShopContext template)
	{
		return client.inShopCategory == template.inShopCategory;
	}
	
	private static bool Eval(PreWorldLoadContext client, PreWorldLoadContext template)
	{
		return client.worldType == template.worldType; // preworldload = world type
	}

	private static bool Eval(DialogTypeContext client, DialogTypeContext template)
	{
		// The dialog class must match; content is compared only when the template sets it.
		bool result = client.dialogClass == template.dialogClass;

		// if the template content is empty then it doesn't matter
		if (!string.IsNullOrEmpty(template.content))
		{
			result = result && client.content == template.content;
		}

		return result; 
	}

	private static bool Eval(AllianceMapContext client, AllianceMapContext template)
	{
		if (template.throneRoomOpen == BooleanOrDontCare.DontCare)
		{
			return true;
		}

		// The open state must match exactly, and when the room must be open the role must match
		// too; for example, a template of True with a role needs a client of True with the same
		// role.
		if (template.throneRoomOpen == client.throneRoomOpen)
		{
			// If throneroomopen is true, then check the role.
			if(template.throneRoomOpen == BooleanOrDontCare.True)
			{
				return (client.throneRoomRole == template.throneRoomRole);
			}

			return true;
		}

		return false;
	}

	private static bool Eval(EnhanceTitanContext client, EnhanceTitanContext template)
	{
		if (template.canClickEnhance == BooleanOrDontCare.DontCare)
		{
			return true;
		}

		if (template.canClickEnhance == client.canClickEnhance)
		{
			return true;
		}

		return false;
	}

	private static bool Eval(CampaignMapContext client, CampaignMapContext template)
	{
		// Each field left null or empty in the template acts as a wildcard; each field it sets
		// must equal the client's.
		if (template.campaign != null && template.campaign != client.campaign)
		{
			return false;
		}
		if (!string.IsNullOrEmpty(template.currentLevel) && template.currentLevel != client.currentLevel)
		{
			return false;
		}
		if (!string.IsNullOrEmpty(template.selectedLevel) && template.selectedLevel != client.selectedLevel)
		{
			return false;
		}
		return true;
	}


	/// <summary>
	/// Nothing is subscribed when no session exists, so no rechecks happen then.
	/// </summary>
	public override void AttachUserRecheck(Action recheck)
	{
		if (Session.Exists)
		{
			Session.Instance.Context.OnNewContextNoArg += recheck;
		}
	}

	/// <summary>
	/// Removal only takes effect when given the same delegate instance that was attached.
	/// </summary>
	public override void DetachUserRecheck(Action recheck)
	{
		if (Session.Exists)
		{
			Session.Instance.Context.OnNewContextNoArg -= recheck;
		}
	}
}
