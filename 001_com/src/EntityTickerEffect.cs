/*
 * Runs the template's abilities and damage on its host every intervalSeconds. Tick accumulates
 * time and calls TriggerEffectTick. It can hold off until a troop is deployed or a spell is cast;
 * SetParent subscribes to those events and OnRemoved unsubscribes. It also skips ticks while the
 * producer is busy or frozen when checkForBusy is set. Each trigger casts the abilities with
 * either the original cast data cloned for the host or a self cast, then deals damage attributed
 * to the original producer or to the host.
 */
using com.torvinex.wolf.config;

public class EntityTickerEffect : EntityEffect
{
	TickingEffect tickingEff;
	float waitedSecs;
	bool battleStarted;

	public EntityTickerEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.tickingEff = effectTemplate.tickingEffect;
	}

	private static readonly string[] FreezeTag = new string[] { "freeze" };

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		if(tickingEff.waitForAttackerInput)
		{
			//Subscribe to any troop or spell deployment to start timer
			var owners = World.Owners.AllOwners;
			// Only the owner at index 1 is watched for deployments, and only when the list has an
			// entry there.
			if(owners.Count > 1 && (owners[1] != null))
			{
				World.Owners.AllOwners[1].TroopDeployed += OnTroopDeployed;
			}

			if(World.AttackerState != null)
			{
				World.AttackerState.SpellCasted += OnSpellCast;
			}

		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		if(tickingEff.waitForAttackerInput)
		{
			//Unsubscribe
			var owners = World.Owners.AllOwners;
			if(owners.Count > 1 && (owners[1] != null))
			{
				World.Owners.AllOwners[1].TroopDeployed -= OnTroopDeployed;
			}

			if(World.AttackerState != null)
			{
				World.AttackerState.SpellCasted -= OnSpellCast;
			}
		}
	}

	void OnSpellCast( SpellTemplate spell )
	{
		battleStarted = true;
	}
	void OnTroopDeployed( EntitySquadController controller, TileEntity e )
	{
		battleStarted = true;
	}

	public override void Tick( float deltaTime )
	{
		// A blocked tick also skips base.Tick and adds no time, so the interval pauses rather than
		// catching up.
		if( !CanApply( tickingEff, CastData ) ) return;

		//If set to wait for the battle to start and it hasn't started yet, break
		if(tickingEff.waitForAttackerInput && !battleStarted)
		{
			return;
		}

		waitedSecs += deltaTime;
		if( waitedSecs >= tickingEff.intervalSeconds )
		{
			// Subtracting keeps the leftover time. For example, an interval of 1 with 1.3 seconds
			// waited leaves 0.3, and at most one trigger happens per tick.
			waitedSecs -= tickingEff.intervalSeconds;
			TriggerEffectTick();
		}
		base.Tick( deltaTime );
	}

	private void TriggerEffectTick()
	{
		var castData = this.tickingEff.useOriginalCaster && this.CastData != null ? this.CastData.CloneFor( entity ) : CastData.CreateSelfCast( entity );
		var abilities = this.EffectTemplate.tickingEffect.abilities;
		if( abilities.Length > 0 )
		{
			foreach( var ability in abilities )
			{
				var abilityCastData = castData;
				if( TitanGear.ComplicatedSpellFixEnabled() )
				{
					// Each ability's gear modifiers go on its own copy of the cast data, so they do
					// not carry over to the next ability.
					abilityCastData = TitanGearEffectModifier.AddTitanGearModifiers( ability, castData );
				}
				
				this.Caster.Cast( ability, abilityCastData );
			}
		}
		
		var dmgInfo = this.EffectTemplate.tickingEffect.damage;
		var dmgBuilder = new Abilities.AbilityDamage( World );
		if( dmgBuilder.HasDamage( dmgInfo ) )
		{
			// Damage is credited to the original producer when useOriginalCaster is set and that
			// producer exists; otherwise it is credited to the host.
			var ownerEntity = ( this.tickingEff.useOriginalCaster && this.CastData != null && this.CastData.Producer != null ) ? this.CastData.Producer : entity;
			var castDataSelf = new CastData( ownerEntity, entity, entity.CenterPosition );

			if( this.CastData != null )
			{
				castDataSelf.Modifier = this.CastData.Modifier;
				if( this.CastData.TitanGearModifier != null )
				{
					if( castDataSelf.TitanGearModifier == null )
					{
						castDataSelf.TitanGearModifier = new TitanGearEffectModifier();
					}
					// Only the ticking-damage percent for this effect template is carried over
					// from the caster's gear modifier.
					var damagePercentMod = this.CastData.TitanGearModifier.GetDamageTickingEffectPercentModifierForEffect( EffectTemplate );
					castDataSelf.TitanGearModifier.SetDamagePercentModifier( damagePercentMod );
				}
			}

			dmgBuilder.DoDamage( castDataSelf, dmgInfo, ownerEntity, this.tickingEff.lifeSteal );
		}
	}

	public static bool CanApply( TickingEffect template, CastData castData )
	{
		if( template.checkForBusy )
		{
			// Checks the cast's producer, not the host, for busy status and the freeze tag.
			var target = castData.Producer;
			if( target.Status.Busy )
			{
				return false;
			}
			if( target.HasAnyTag( EntityTickerEffect.FreezeTag ) )
			{
				return false;
			}
		}
		return true;
	}

}
