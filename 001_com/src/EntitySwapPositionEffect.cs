/*
 * When attached, swaps the host's position with one randomly chosen entity in range that the host
 * can cast to and that matches its kind: another troop, or a building of the same width and
 * height. FindTargets refills the targets list through FindTargetInRange, and SwapPositions picks
 * one entry with the world's random generator.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntitySwapPositionEffect : EntityEffect
{
	private com.torvinex.wolf.config.SwapPositionEffect effect;
	List<TileEntity> targets = new List<TileEntity>();


	public EntitySwapPositionEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.effect = effectTemplate.swapPositionEffect;
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );
		SwapPositions();
	}

	private void SwapPositions()
	{
		FindTargets();

		// With no eligible target, the effect leaves the host where it is.
		if( targets.Count < 1) return;

		// Stored first because the host's position changes before the target's position is set.
		var thisStartCenterPosition = Position.CenterPosition;
		var targetEntity = this.targets[this.CastData.World.Random.Range( 0, this.targets.Count )];

		if(Template is TroopTemplate)
		{
			// Skip the overhead of giving up tiles etc for troops
			Position.SetCenterPosition( targetEntity.Position.CenterPosition );
			targetEntity.Position.SetCenterPosition( thisStartCenterPosition );
		}
		else
		{
			// Buildings release their tiles before either one moves and reclaim them after both
			// have moved, so neither claims tiles still held by the other.
			Position.GiveUpTiles();
			targetEntity.Position.GiveUpTiles();
			Position.SetCenterPosition( targetEntity.Position.CenterPosition );
			targetEntity.Position.SetCenterPosition( thisStartCenterPosition );
			Position.TakeUpTiles();
			targetEntity.Position.TakeUpTiles();
		}

		TileLogger.Log( this, () =>
		{
			return string.Format( "Swapped positions with {0} (out of {1} potentials!)", targetEntity, this.targets.Count );
		} );
	}

	private void FindTargets()
	{
		targets.Clear();
		Tiles.ForEachEntityInRange( this.CenterPosition, -this.effect.range, this.effect.range, FindTargetInRange );
	}

	private bool FindTargetInRange( TileEntity t, float distance )
	{
		var canTarget = this.entity.Abilities.CanCastToTarget( t, this.effect.targets, this.effect.targetableFlags, this.effect.notTargetableFlags );
		if(canTarget)
		{
			var building = TemplateAsBuilding;
			var targetBuilding = t.TemplateAsBuilding;
			#region building to building
			if(building != null && targetBuilding != null)
			{
				// check that the building size are same
				if(building.width == targetBuilding.width && building.height == targetBuilding.height)
				{
					targets.Add(t);
				}
			}
			#endregion
			#region troop to troop
			else if(this.Template is TroopTemplate && t.Template is TroopTemplate)
			{
				targets.Add(t);
			}
			#endregion
		}
		// Returning true keeps the range walk going so every candidate is considered.
		return true;
	}



}
