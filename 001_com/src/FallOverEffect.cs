/*
 * Animates a knocked-down entity. It slides along the knock force while tipping toward it, lies
 * still for lieTime seconds, turns back upright over getUpTime seconds, then removes itself. A
 * busy lock holds the entity from attach to removal.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;


public class FallOverEffect : EntityEffect
{
    private const Single getUpTime = 0.2f;
    private const Single lieTime = 2f;
    private const Single retardationRate = 10f;    
    private const Single fallRate = 12f;
    private const Single getUpRate = 10f;

    private Vector3 knockForce;
    private Vector3 knockForceNormal;
    private Boolean doneFalling;
    private Single lieTimeSoFar;
    private Single getUpTimeSoFar;

	private Boolean firstUpdate = true;

    /// <summary>
    /// Passes no template; all timing and rates come from the constants.
    /// </summary>
    public FallOverEffect( Vector3 force ) : base( null )
    {
        this.knockForce = force;
        this.knockForceNormal = this.knockForce.normalized;
    }

    public override void SetParent( TileEntity parent )
    {
        base.SetParent( parent );

        this.Status.AddBusyLocker( this );
    }

    public override void Tick( Single deltaTime )
    {
        if( !this.doneFalling )
        {
			if( firstUpdate )
			{
				this.Entity.Position.FaceVector( this.knockForceNormal );
				firstUpdate = false;
			}
			else
			{
				// The target vector has a z of -5, so the facing rotates downward toward the knock
				// direction.
				this.Entity.Position.FaceVector( Vector3.RotateTowards( this.Entity.Position.Facing, new Vector3( this.knockForceNormal.x, this.knockForceNormal.y, -5 ), deltaTime * fallRate, deltaTime ) );	
			}
			this.Position.Translate( this.knockForce * deltaTime );

            Single mag = this.knockForce.magnitude;
            // Speed drops by retardationRate per second. For example, a force of magnitude 5 stops
            // after 0.5 seconds.
            mag -= retardationRate * deltaTime;

            if( mag > 0 )
            {
                this.knockForce = this.knockForce.normalized * mag;
            }
            else
            {
                this.doneFalling = true;
                this.knockForce = this.knockForce.normalized;
            }
        }
        else if( this.lieTimeSoFar < lieTime )
        {
            this.lieTimeSoFar += deltaTime;
        }
        else if( this.getUpTimeSoFar < getUpTime )
        {
            this.getUpTimeSoFar += deltaTime;

            // Turns the facing back toward the flat knock direction, lifting the entity upright.
            this.Entity.Position.FaceVector( Vector3.RotateTowards( this.Entity.Position.Facing, this.knockForceNormal, deltaTime * getUpRate, deltaTime ) );
        }
        else
        {
            // Removal releases the busy lock through OnRemoved.
            this.Remove();
        }
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        this.Status.RemoveBusyLocker( this );
    }

}
