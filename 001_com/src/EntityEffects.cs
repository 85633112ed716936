/*
 * Keeps the list of effects on one entity, ordered by priority and then by when they were added,
 * and lets those effects modify attacks, projectiles and resistances. When attached, it casts the
 * template's passive effects on the entity itself through the world's effects factory. AddEffect
 * inserts an effect and re-sorts the list. RemoveEffect informs the removed effect and, when
 * needed, the others. TryRefresh decides whether a new effect with a stack key should refresh the
 * existing stacks instead of being added. Events report each add and each remove.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class EntityEffects : EntityComponent
{
	/// <summary>
	/// Sorted with the highest Priority first; equal priorities keep the order they were added in,
	/// through SortSubIndex.
	/// </summary>
	public readonly List<EntityEffect> List = new List<EntityEffect>();

	public event Action<EntityEffects, EntityEffect> EffectAdded;
	public event Action<EntityEffects, EntityEffect> EffectRemoved;

	/// <summary>
	/// Running counter that gives each added effect a unique, increasing sub-index for stable
	/// ordering.
	/// </summary>
	int totalAdds = 0;

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		//put passives into effect
		if (Template.passiveEffects.Length > 0)
		{
			// Passives are cast only while world determinism is not paused.
			if (!World.Determinism.Paused)
			{
				// The entity is both producer and target, aimed at its own center.
				CastData data = new CastData(entity, entity, entity.CenterPosition);
				if (Config.Shared.globals.allowEntityEffectsToUseParentCastingModifier && parent.CastingModifier != null)
				{
					data.Modifier = parent.CastingModifier;
				}

				//glyph cast modifiers
				//active for both normal skills and titan spells
				if (TitanGear.IsFeatureFlagEnabled() && TitanGear.ComplicatedSpellFixEnabled() && parent.TitanGearCastingModifier != null)
				{
					data.TitanGearModifier = parent.TitanGearCastingModifier;
				}

				foreach (EffectTemplate effTemplate in Template.passiveEffects)
				{
					EffectsCaster.Add(data, effTemplate);
				}
			}
			else
			{
				Logger.LogCh("tileworld", "Not spawning passive effects as world determinism is off.");
			}
		}
	}
	
	public float GetMaxRange()
	{
		if (Template.passiveEffects != null && Template.passiveEffects.Length > 0)
		{
			// Takes the largest area-effect range among the passives; a passive without an area
			// effect adds nothing.
			float max = 0;
			foreach( EffectTemplate effect in Template.passiveEffects)
			{
				if (effect.areaEffect != null)
				{
					max = Mathf.Max(max, effect.areaEffect.range);
				}
			}
			return max;
		}
		return 0;
	}

	public override void Tick(float deltaTime)
	{
		// Walks backward with a bounds check because effects may remove themselves or others while
		// ticking; indices past the shrunken end are skipped.
		for (int i = List.Count - 1; i >= 0; --i)
		{
			//the list might change in the middle of a round
			//this is mainly for AuraDamageEffect breaking on non-
			//pierce projectiles.
			if (i < List.Count)
			{
				List[i].Tick (deltaTime);
			}
		}
	}

	public bool AddEffect(EntityEffect effect)
	{
		// Null effects are rejected, and so is any effect once the entity has been removed.
		if (effect == null || entity.IsRemoved)
		{
			return false;
		}
		
		effect.SortSubIndex = totalAdds;
		++totalAdds;

		List.Add (effect);
		List.Sort((a, b) =>
		          {
			if (a.Priority == b.Priority)
			{
				// Priorities 5, 5 and 2, added in that order, sort as 5 (sub 0), 5 (sub 1), then
				// 2.
				return a.SortSubIndex - b.SortSubIndex;
			}

			return (b.Priority - a.Priority);
		});

		// The effect gets its parent after sorting, and only when it was accepted.
		effect.SetParent (entity);
		TileLogger.Log(this, () => ("Gains effect " + effect + " -> "
		                            + (effect.EffectTemplate != null ? effect.EffectTemplate.id : string.Empty)
		                            + (effect.CastData != null ? " given by " + effect.CastData.Producer : string.Empty)));

		if (EffectAdded != null)
		{
			EffectAdded(this, effect);
		}
		return true;
	}

	public void RemoveEffect(EntityEffect effect)
	{
		if( List.Contains(effect) )
		{
			List.Remove(effect);
			string templateID = null;
			// The template id is captured before OnRemoved runs, so the check uses the effect's
			// state from before its removal logic.
			if (effect.RemovingShouldInformOthers() && effect.EffectTemplate != null)
			{
				templateID = effect.EffectTemplate.id;
			}
			effect.OnRemoved();
			if (!string.IsNullOrEmpty(templateID))
			{
				// Every remaining effect is told, not only those sharing the template; each
				// decides for itself what to do.
				for (int i = 0; i < List.Count; ++i)
				{
					List[i].EffectWithSameTemplateRemovedFromEntity();
				}
			}

			TileLogger.Log(this, () => ("Lost effect " + effect + " -> "
			                            + (effect.EffectTemplate != null ? effect.EffectTemplate.id : string.Empty)));
						
			if (EffectRemoved != null)
			{
				EffectRemoved(this, effect);
			}
		}
	}

	public List<EntityEffect> GetEffectsByTemplate(EffectTemplate template)
	{
		// Compares by template id, so different template objects with the same id match.
		return List.FindAll(x => (x.EffectTemplate != null && x.EffectTemplate.id == template.id));
	}

	/// <summary>
	///     returns true if the effect is considered refreshed, return false if you need to add a new one
	/// </summary>
	/// <param name="effTemplate"></param>
	public bool TryRefresh(EffectTemplate effTemplate, CastData castData = null)
	{
		if (!Config.WorldConfig.useNeverwhereEffectStacking)
		{
			//NOTE: only kept this around due to
			//ability to legacy-ify the refreshing due to
			//some game balance changes done that rely on
			//this broken path
			return TryRefreshLegacyCodePath(effTemplate);
		}

		// Effects without a stack key are never refreshed, and the caller adds a new one.
		if (string.IsNullOrEmpty(effTemplate.stackKey))
		{
			return false;
		}

		string stackKey = effTemplate.stackKey;

		int stackCount = 0;
		EntityEffect bestChoice = null;
		EffectsFactory effs = World.EffectsCaster;
		// A shared scratch set on the factory, cleared first so each call counts its groups from
		// scratch.
		effs.TempStackGroupScan.Clear();

		List.ForEach(eff =>
		{
			// Counts stack groups, not effects; several effects in one group make a single stack.
			if(eff.StackKey == stackKey &&
				!effs.TempStackGroupScan.Contains(eff.StackGroup))
			{
				effs.TempStackGroupScan.Add(eff.StackGroup);
				stackCount++;
				if (eff.timeLeft > 0)
				{
					// Picks the effect with the least positive time left, so the stack nearest to
					// expiry is refreshed.
					if (bestChoice == null || eff.timeLeft < bestChoice.timeLeft)
					{
						bestChoice = eff;
					}
				}
			}
		});

		// With stacks 3 and three distinct groups present, the request is absorbed and true is
		// returned, even when nothing could be refreshed.
		if (stackCount >= effTemplate.stacks)
		{
			//stacked. did they specify how much the effTime we should refresh?
			if (bestChoice != null)
			{
				bool refreshed = false;
				if (ConfigUtils.HasRange(effTemplate.effectTime))
				{
					// A random duration from the template's range, scaled by the cast modifier's
					// effectTimeMultiplier.
					float effectTime = World.Random.GetValue(effTemplate.effectTime);
					if (castData != null && castData.Modifier != null)
					{
						effectTime *= castData.Modifier.effectTimeMultiplier;
					}

					List.ForEach(eff =>
						     {
						if(eff.StackGroup == bestChoice.StackGroup)
						{
							if(castData != null && castData.Modifier != null)
							{
								eff.CastData.Modifier = castData.Modifier;
							}
							// Every effect in the chosen group takes the new time and the newer
							// modifier; Max means a time is never shortened.
							eff.SetTimeLeft(Mathf.Max(effectTime, eff.timeLeft));
						}
					});
					refreshed = true;
				}

				if (refreshed)
				{
					TileLogger.Log(this, () => string.Format("Refreshed effect stack for {0} (stacks={1}) due to {2}",
					                                         effTemplate.stackKey, stackCount, effTemplate.id));
				}
				else
				{
					TileLogger.Log(this, () => string.Format("Fully stacked for {0} ({1}) stacks = {2}",
					                                         effTemplate.id, effTemplate.stackKey, stackCount));
				}
			}
			return true;
		}

		return false;
	}

	/// <summary>
	///		this is basically the old version of TryRefresh that was broken.
	///		i'm just leaving it here so we have the ability to legacy-ify the
	///		broken behavior on some effect types if we want
	/// </summary>
	public bool TryRefreshLegacyCodePath(EffectTemplate effTemplate)
	{
		string stackKey = effTemplate.stackKey;
		
		int stackCount = 0;
		EntityEffect bestChoice = null;
		EffectsFactory effs = World.EffectsCaster;
		effs.TempStackGroupScan.Clear();
		
		List.ForEach(eff =>
		             {
			// The legacy path counts each effect rather than each group, and refreshes only the
			// single best effect, without modifier scaling.
			if(eff.StackKey == stackKey)
			{
				stackCount++;
				if (eff.timeLeft > 0)
				{
					if (bestChoice == null || eff.timeLeft < bestChoice.timeLeft)
					{
						bestChoice = eff;
					}
				}
			}
		});
		
		// Returns false when no stacked effect has time left, even if the stack count is reached.
		if (stackCount >= effTemplate.stacks && bestChoice != null)
		{
			//stacked. did they specify how much the effTime we should refresh?
			bool refreshed = false;
			if (ConfigUtils.HasRange(effTemplate.effectTime))
			{			
				float effectTime = World.Random.GetValue(effTemplate.effectTime);
				bestChoice.SetTimeLeft(Mathf.Max(effectTime, bestChoice.timeLeft));
				refreshed = true;
			}
			
			if (refreshed)
			{
				TileLogger.Log(this, () => string.Format("Refreshed effect stack for {0} (stacks={1}) due to {2}",
				                                         effTemplate.stackKey, stackCount, effTemplate.id));
			}
			else
			{
				TileLogger.Log(this, () => string.Format("Fully stacked for {0} ({1}) stacks = {2}",
				                                         effTemplate.id, effTemplate.stackKey, stackCount));
			}
			return true;
		}
		return false;
	}
	
	public void ModifyProduceAttack(AttackData attackData)
	{
		for (int i = 0; i < List.Count; ++i)
		{
			List[i].ProduceAttack(attackData);
		}
	}
	
	public void ModifyReceiveAttack(AttackData attackData)
	{
		// The count is read once, so effects added during the loop are not visited.
		for (int i = 0, total = List.Count; i < total; ++i)
		{
			List[i].ReceiveAttack(attackData);
		}
	}

	public void ModifyProjectile(TileEntity projectile)
	{
		for (int i = 0, total = List.Count; i < total; ++i)
		{
			List[i].ModifyProjectile(projectile);
		}
	}
	
	public float GetResistance(string resistType)
	{
		if (string.IsNullOrEmpty(resistType))
		{
			return 0;
		}
		
		float resistance = 0;
		for (int i = 0, total = List.Count; i < total; ++i)
		{
			// Each effect receives the running total and returns the new one, so an effect can add
			// to it, cap it or replace it.
			resistance = List[i].GetResistance(resistType, resistance);
		}

		TileLogger.Log(this, () => (resistance != 0 ? string.Format("GetResistance to {0} = {1}", resistType, (resistance * 100).ToString("0.00")) : null));
		return resistance;
	}

	public float GetEffectResistance(string effectStackkey)
	{
		if (string.IsNullOrEmpty(effectStackkey))
		{
			return 0;
		}
		
		float resistance = 0;
		for (int i = 0, total = List.Count; i < total; ++i)
		{
			resistance = List[i].GetEffectResistance(effectStackkey, resistance);
		}
		return resistance;
	}

	public override void OnRemoved()
	{
		// Walks forward over the starting count, with a bounds check in case OnRemoved shrinks the
		// list; effects stay in List and EffectRemoved is not raised.
		for (int i = List.Count, countdown = 0; countdown < i; ++countdown)
		{
			if (countdown < List.Count)
			{
				List[countdown].OnRemoved();
			}
		}
	}
}

/// <summary>
/// Base MonoBehaviour for the views of an effect; the default SetEffect does nothing.
/// </summary>
public class EntityEffectView : MonoBehaviour
{
	public virtual void SetEffect(EntityEffect eff)
	{
	}
}
