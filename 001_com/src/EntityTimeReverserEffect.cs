/*
 * Records the host's health and center recFreq times per second into a ring of capacity slots
 * spanning recLength seconds, and on a command restores a sample from near the start of that span.
 * SetParent fills every slot with the current state and Tick overwrites the slot at historyIndex.
 * OnReceivedCommand reads the slot after the next write slot, which is the second oldest, raises
 * Triggered with its position, then fills the whole ring with the restored state.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityTimeReverserEffect : EntityEffect, CommandableEntity
{
	TimeReverserEffect eff;
	int capacity;
	float recDelay, recDelayLeft;
	List<ReverseData> history;
	int historyIndex;


	public event Action<Vector3> Triggered;

	public EntityTimeReverserEffect( EffectTemplate effectTemplate ) : base( effectTemplate )
	{
		this.eff = effectTemplate.timeReverser;
		// For example, recLength 3 and recFreq 2 give 6 slots sampled every 0.5 seconds. A recFreq
		// below 0.1 is raised to 0.1.
		capacity = Mathf.CeilToInt( eff.recLength * Mathf.Max( eff.recFreq, 0.1f ) );
		history = new List<ReverseData>( capacity );
	}

	public string CommandTag
	{
		get { return eff.commandTag; }
	}

	public float CommandCooldownSeconds
	{
		get;
		set;
	}

	TileEntity CommandableEntity.Entity
	{
		get { return Entity; }
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		// Init history data with current data
		var health = Status.Health;
		var center = CenterPosition;
		for( int i = 0; i < capacity; i++ )
		{
			history.Add( new ReverseData { Health = health, Position = center } );
		}
	}

	public override void Tick( float deltaTime )
	{
		base.Tick( deltaTime );

		recDelayLeft -= deltaTime;
		if( recDelayLeft <= 0f )
		{
			recDelayLeft = 1f / Mathf.Max( eff.recFreq, 0.1f );
			// Save data
			int index = historyIndex % capacity;
			var data = history[index];
			// ReverseData is a class, so changing its fields updates the entry stored in the list.
			data.Health = Status.Health;
			data.Position = CenterPosition;
			historyIndex++;
		}
	}

	public void OnReceivedCommand( EntityCommandData command )
	{
		// Reverse
		var data = history[( historyIndex + 1 ) % capacity];

		var health = data.Health;
		var pos = data.Position;

		if( Triggered != null )
			Triggered( pos );

		if( eff.reverseHealth )
		{
			Status.SetHealth( health );
		}
		if( eff.reversePos )
		{
			Position.SetCenterPosition( pos );
		}

		// Reset data so another command can't trigger same effect
		for( var i = 0; i < capacity; i++ )
		{
			var d = history[i];
			d.Health = health;
			d.Position = pos;
		}

		if( this.Navigation != null )
		{
			this.Navigation.SetTargetEntity( null );
		}
	}


	private class ReverseData
	{
		public float Health;
		public Vector3 Position;
	}
}
