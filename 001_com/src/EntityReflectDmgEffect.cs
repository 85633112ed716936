/*
 * Sends a share of incoming damage back at the attacker through AbilityDamage when the attack
 * type, the attacker and the distance match the template.
 */
using System;
using com.torvinex.wolf.config;

public class EntityReflectDmgEffect : EntityEffect
{
	private ReflectDmgEffect template;

	public EntityReflectDmgEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.template = effectTemplate.reflectDmgEffect;
	}

	public override void ReceiveAttack( AttackData attackData )
	{
		base.ReceiveAttack( attackData );

		if( this.template != null )
		{
			if( this.template.percentage != 0f )
			{
				// An empty damageTypes array means every damage type is reflected.
				if( this.template.damageTypes.Length == 0 || Array.IndexOf( this.template.damageTypes, attackData.Type ) >= 0 )
				{
					// Reflected damage carries IsReflecting, so damage that is itself a reflection
					// is never reflected again.
					if( attackData.CastData == null || !attackData.CastData.IsReflecting )
					{
						var attacker = attackData.Attacker;
						// A projectile is traced back to the entity that fired it, and that entity
						// takes the reflected damage.
						if( attacker != null && attacker.Template is ProjectileTemplate && attacker.ParentEntity != null )
						{
							attacker = attacker.ParentEntity;
						}

						if( attacker != null )
						{
							// Two cases qualify: a targetable enemy when no target tags are set,
							// or an attacker carrying one of the tags within maxDistance, where 0
							// or less means unlimited distance.
							if( ( attacker.Targetable && this.Owner.IsEnemy( attacker ) && this.template.targetTags.Length <= 0 ) ||
								( attacker.HasAnyTag( this.template.targetTags ) && ( this.template.maxDistance <= 0f || this.Position.IsInRange( attacker, this.template.maxDistance ) ) ) )
							{
								// For example, 200 damage with a percentage of 0.25 reflects 50.
								var reflectAmount = attackData.Damage * this.template.percentage;
								var castData = new CastData( this.entity, attacker, attacker.CenterPosition );
								castData.IsReflecting = true;

								var abilityDamage = new Abilities.AbilityDamage( World );
								abilityDamage.DoDamage( castData, reflectAmount, attackData.DmgInfo );

								TileLogger.Log( this, () => "Reflect " + reflectAmount + " dmg back to " + attacker );
							}
						}
					}
				}
			}
		}
	}
}
