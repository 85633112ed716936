/*
 * Periodically scans for entities in range that the host can cast to, ranks them, and hands the
 * top few to a CustomEffectsManager that applies the configured effect to them. Tick counts
 * delayLeft down and calls SetEntity every updateFreq seconds. SetEntity refills the reused
 * targets list through GatherEntitiesInRange, sorts it with a tag-priority comparer that falls
 * back to distance or health, and truncates it to simultaneousTargets. The manager is created in
 * SetParent and receives the cast's modifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityRangedTargetingEffect : EntityEffect
{
	float delayLeft;
	RangedTargetingEffect rangedTargeting;
	CustomEffectsManager manager;
	/// <summary>
	/// Default scan interval in seconds, kept when the template has no ranged targeting section.
	/// </summary>
	float updateFreq = 0.25f;
	List<TileEntity> targets = new List<TileEntity>();


	public EntityRangedTargetingEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.rangedTargeting = effectTemplate.rangedTargetingEffect;
		if( this.rangedTargeting != null )
		{
			this.updateFreq = this.rangedTargeting.updateFrequency;
		}
	}

	public override bool RemovingShouldInformOthers()
	{
		return true;
	}

	/// <summary>
	/// When another effect with the same template leaves the entity, the manager drops its current
	/// targets. The manager is null until SetParent runs.
	/// </summary>
	public override void EffectWithSameTemplateRemovedFromEntity()
	{
		if(this.manager != null)
		{
			this.manager.ClearActiveTargets();
		}
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );
		this.manager = new CustomEffectsManager( this.entity, false );
		if(this.CastData != null)
		{
			this.manager.CastData.Modifier = this.CastData.Modifier;
			// The gear modifier is copied only when both the feature flag and the spell fix are
			// enabled.
			if( TitanGear.IsFeatureFlagEnabled() && TitanGear.ComplicatedSpellFixEnabled() )
			{
				this.manager.CastData.TitanGearModifier = this.CastData.TitanGearModifier;
			}
		}
		if( this.EffectTemplate.effectTime == null )
		{
			// Without a fixed effect time, the first scan comes after a random delay between 0 and
			// updateFreq instead of on the first tick.
			this.delayLeft = this.GetRandomFloat( 0f, this.updateFreq );
		}
	}

	public override void Tick( float deltaTime )
	{
		if( this.rangedTargeting != null )
		{
			TickTimeFrequency( deltaTime );
		}

		base.Tick( deltaTime );
	}

	private void TickTimeFrequency( float deltaTime )
	{
		this.delayLeft -= deltaTime;
		if( this.delayLeft <= 0f )
		{
			// Resets to the full interval rather than carrying over the overshoot, so a long frame
			// still triggers at most one scan.
			this.delayLeft = this.updateFreq;
			SetEntity();
		}
	}

	private bool GatherEntitiesInRange( TileEntity t, float distance )
	{
		if( this.entity.Abilities.CanCastToTarget( t, this.rangedTargeting.targets, this.rangedTargeting.targetableFlags, this.rangedTargeting.notTargetableFlags ) )
		{
			this.targets.Add( t );
		}

		// Returning true keeps the range walk going over every entity.
		return true;
	}

	/// <summary>
	/// Compares entities tag by tag in priority order. The first tag that differs decides. A bool
	/// CompareTo puts false before true, so b is compared to a to sort entities with the tag first.
	/// </summary>
	private int SortByEntityType( TileEntity a, TileEntity b )
	{
		var priorityTags = this.rangedTargeting.tagPriority ?? new string[0];
		var priorityTagCount = priorityTags.Length;
		for( var i = 0; i < priorityTagCount; i++ )
		{
			var tag = priorityTags[i];
			var aHasTag = a.TagHashSet.Contains( tag );
			var bHasTag = b.TagHashSet.Contains( tag );
			var a2b = bHasTag.CompareTo( aHasTag );
			if( a2b != 0 )
			{
				return a2b;
			}
		}

		return 0;
	}
	
	private int SortByDistanceFromEntity( TileEntity a, TileEntity b )
	{
		var d = this.SortByEntityType(a, b);
		if(d != 0)
		{
			return d;
		}
		// Squared distances give the same order as true distances without needing a square root.
		var floatA = ( a.Position.Center - this.Position.Center ).sqrMagnitude;
		var floatB = ( b.Position.Center - this.Position.Center ).sqrMagnitude;
		return floatA.CompareTo( floatB );
	}

	private int SortByLowestHp( TileEntity a, TileEntity b )
	{
		var d = this.SortByEntityType(a, b);
		if(d != 0)
		{
			return d;	
		}
		// Among entities that tie on tags, the lowest current health sorts first.
		return a.Status.Health.CompareTo( b.Status.Health );
	}

	private void SetEntity()
	{
		if( this.rangedTargeting != null && this.Navigation != null )
		{
			this.targets.Clear();
			Tiles.ForEachEntityInRange( this.CenterPosition, -this.rangedTargeting.range, this.rangedTargeting.range, GatherEntitiesInRange );
			// For any other target type, the list keeps the order in which the range walk found
			// the entities.
			if( this.rangedTargeting.targetType == TargetType.Closest )
			{
				this.targets.Sort( SortByDistanceFromEntity );
			}
			else if( this.rangedTargeting.targetType == TargetType.LowestHP )
			{
				this.targets.Sort( SortByLowestHp );
			}
			// Keeps the first simultaneousTargets entries. For example, a value of 3 with 5
			// entities found keeps the top 3, and if only 2 are found, both are kept.
			var filtered = new List<TileEntity>( this.targets.Take( (int)this.rangedTargeting.simultaneousTargets ) );
			this.manager.Update(filtered, this.rangedTargeting.effect, true);
		}
	}
}
