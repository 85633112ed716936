/*
 * Keeps a monster inactive until an enemy comes within awakeRange or it is attacked. On its first
 * tick it casts sleepingAbility, or adds a busy lock if there is none. Wake releases the lock,
 * casts awakingAbility and sets isawake, and the next tick then removes the effect.
 */
using com.torvinex.wolf.config;

/// <summary>
/// Monsters "sleeping" capability
/// </summary>
public class EntitySleepingGuardEffect : EntityEffect
{
	SleepingGuardEffect template;
	bool started;
	bool isawake;
	float scanDelay = 1f;

	public EntitySleepingGuardEffect( EffectTemplate effectTemplate ) : base( effectTemplate )
	{
		this.template = effectTemplate.sleepingGuardEffect;
	}

	public override void Tick( float deltaTime )
	{
		base.Tick( deltaTime );

		if( !started && !isawake )
		{
			started = true;
			if( this.template.sleepingAbility != null )
			{
				this.Abilities.CastCustomAbility( template.sleepingAbility, CastData.CreateSelfCast( entity ) );
			}
			else
			{
				// Make this troop innactive
				Status.AddBusyLocker( this );
			}
		}

		if( isawake )
		{
			Remove();
			return;
		}

		if( this.template.awakeRange > 0f )
		{
			// Scans at most once per second. Since scanDelay starts at 1, the first scan comes one
			// second after the effect starts ticking.
			scanDelay -= deltaTime;

			if( scanDelay <= 0f )
			{
				scanDelay = 1f;

				this.World.Tiles.ForEachEntityInRange( this.CenterPosition, 0f, this.template.awakeRange, ( entity, distance ) =>
				{
					if( distance <= template.awakeRange && this.Owner.IsEnemy( entity ) )
					{
						Wake();
						// Returning false ends the range walk at the first enemy found.
						return false;
					}

					return true;
				} );
			}
		}
	}

	public override void ReceiveAttack( AttackData attackData )
	{
		base.ReceiveAttack( attackData );

		Wake();
	}

	void Wake()
	{
		// Guards against casting awakingAbility twice when an attack and a scan both trigger
		// before removal.
		if( isawake )
			return;

		Status.RemoveBusyLocker( this );
		if( this.template.awakingAbility != null )
		{
			this.Abilities.CastCustomAbility( this.template.awakingAbility, CastData.CreateSelfCast( entity ) );
		}
		isawake = true;
	}

}
