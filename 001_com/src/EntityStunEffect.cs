/*
 * Holds its host busy for the effect's lifetime. For entities with positive weight, it also pushes
 * the host away from the caster's center by a small fixed step on every tick.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class EntityStunEffect : EntityEffect
{
	float knockbackDistance;
	Vector3 knockFromPoint;
	Vector3 knockbackForce;


	public EntityStunEffect( EffectTemplate template )
		: base( template )
	{
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		if( this.Position.Weight > 0f )
		{ 
			knockFromPoint = this.CastData.Producer.CenterPosition;

			// Get knock back distance
			knockbackDistance = this.World.Random.GetValue( EffectTemplate.stunEffect.knockback );

			// Knockback force is needed than 0 the forcing function will fail
			if( knockbackDistance != 0 )
			{ 
				// The scaled offset is clamped to 5% of the rolled knockback distance, flattened
				// to the ground plane, capped at 0.1 and rounded to three decimals. For example, a
				// horizontal push with knockback 1 moves 0.05 per tick, and knockback 2 or more
				// hits the 0.1 cap.
				knockbackForce = Vector3.ClampMagnitude( ( this.CenterPosition - knockFromPoint ) * 1000f, knockbackDistance * 0.05f );
				knockbackForce.z = 0f;
				knockbackForce = Vector3.ClampMagnitude( knockbackForce, 0.1f );
				knockbackForce = TileWorldUtils.Round( knockbackForce, 3 );
			}
		}

		// The busy lock is added even when no knockback applies, and OnRemoved releases it.
		Status.AddBusyLocker( this );
	}

	public override void Tick( float deltaTime )
	{
		if( knockbackDistance != 0 )
		{
			Position.TranslateWithCollisions( knockbackForce );
		}
		
		base.Tick( deltaTime );
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		Status.RemoveBusyLocker( this );
	}

	public static bool CanApply( CastData castData )
	{
		return castData.Target.Abilities.HasAbilities || castData.Target.Template.speed > 0f;
	}
}
