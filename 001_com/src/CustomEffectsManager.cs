/*
 * Keeps a set of effect templates applied to a changing set of target entities, always casting
 * them from the entity given to the constructor. Each Update call first removes the effects it
 * earlier added to targets that left the new list or whose earlier add came up short, then casts
 * every template on targets not yet held. It records the returned effects per target id so they
 * can be taken off again later. One CastData is reused and retargeted for each new target. When
 * move hooking is on, each held target's Moved and EffectRemoved events are forwarded through
 * EntityMovedEvent.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class CustomEffectsManager
{
	public event Action<EntityPosition> EntityMovedEvent;

	public CastData CastData { get; private set; }

	private List<TileEntity> activeTargets = new List<TileEntity>();
	/// <summary>
	/// Per target id, the List&lt;EntityEffect&gt; that Update added; RemoveEffects casts each
	/// entry back to that list type.
	/// </summary>
	private Dictionary<int, object> effectsToTargetMap = new Dictionary<int, object>();
	/// <summary>
	/// Target ids whose last add returned fewer effects than templates; such targets are dropped
	/// and cast again on the next Update.
	/// </summary>
	private Dictionary<int, bool> notAllEffectsAdded = new Dictionary<int, bool>();
	private bool hookMoveEvents;

	public CustomEffectsManager(TileEntity entity, bool hookMoveEvents = false)
	{
		CastData = new CastData(entity, entity, Vector3.zero);
		this.hookMoveEvents = hookMoveEvents;
	}

	public void ClearActiveTargets()
	{
		if (activeTargets != null)
		{
			activeTargets.Clear();
		}
	}

	public void Update(List<TileEntity> newTargets, EffectTemplate[] effectTemplates, bool markIfFailsToAdd = true)
	{
		// Walks backwards so RemoveAt does not shift entries that are still to be visited.
		for (var i = activeTargets.Count - 1; i >= 0; i--)
		{
			var target = activeTargets[i];
			if (!newTargets.Contains(target) || notAllEffectsAdded.ContainsKey(target.Id))
			{
				RemoveEffects(target);
				effectsToTargetMap.Remove(target.Id);
				activeTargets.RemoveAt(i);
			}
		}

		for (var i = newTargets.Count - 1; i >= 0; i--)
		{
			var target = newTargets[i];
			if (target != null && !activeTargets.Contains(target))
			{
				// CastData is shared across targets, so Target and TargetPosition are overwritten
				// before each cast.
				CastData.Target = target;
				CastData.TargetPosition = target.CenterPosition;
				var newEffects = new List<EntityEffect>();

				var producer = CastData.Producer;
				foreach (var effectTemplate in effectTemplates)
				{
					newEffects.AddRange(producer.EffectsCaster.AddAndReturnList(CastData, effectTemplate));
				}
				// With markIfFailsToAdd false a partial add is never flagged, so that target is not
				// retried while it stays in range.
				if (newEffects.Count == effectTemplates.Length || !markIfFailsToAdd)
				{
					// The count of returned effects is compared with the number of templates: two
					// templates returning one effect each pass, while two returning one effect in
					// total flag the target.
					notAllEffectsAdded.Remove(target.Id);
				}
				else
				{
					notAllEffectsAdded[target.Id] = true;
				}
				effectsToTargetMap[target.Id] = newEffects;
				activeTargets.Add(target);
				HookMoveEvent(target, true);
			}
		}
	}

	private void EntityMoved(EntityPosition newPosition)
	{
		if (EntityMovedEvent != null)
		{
			EntityMovedEvent(newPosition);
		}
	}

	private void RemoveEffects(TileEntity target)
	{
		// Effects are only removed from targets that still exist; the unhook below runs either
		// way.
		if (!target.IsRemoved)
		{
			var effects = (List<EntityEffect>)effectsToTargetMap[target.Id];
			foreach (var effect in effects)
			{
				target.Effects.RemoveEffect(effect);
			}
		}
		HookMoveEvent(target, false);
	}

	/// <summary>
	/// Strips effects and unhooks events on every held target, but leaves activeTargets and
	/// effectsToTargetMap as they are; ClearActiveTargets empties the list.
	/// </summary>
	public void RemoveAll()
	{
		for (var i = activeTargets.Count - 1; i >= 0; i--)
		{
			RemoveEffects(activeTargets[i]);
		}
	}

	private void HookMoveEvent(TileEntity target, bool hook)
	{
		// Does nothing unless the manager was built with hookMoveEvents, so no events are
		// subscribed when it is off.
		if (!hookMoveEvents || target == null || target.Position == null)
		{
			return;
		}

		if (hook)
		{
			target.Position.Moved += EntityMoved;
			target.Effects.EffectRemoved += EntityEffectsChanged;
		}
		else
		{
			target.Position.Moved -= EntityMoved;
			target.Effects.EffectRemoved -= EntityEffectsChanged;
		}
	}

	/// <summary>
	/// Any effect removed from a hooked target is reported as a move to that target's position.
	/// </summary>
	private void EntityEffectsChanged(EntityEffects entityEffects, EntityEffect entityEffect)
	{
		if(entityEffects != null && entityEffects.Entity != null && EntityMovedEvent != null)
		{
			EntityMovedEvent(entityEffects.Entity.Position);
		}
	}
}
