/*
 * Gives its host resistance to listed damage types and effect stack keys, and can strip existing
 * effects when attached. SetParent rolls a chance per stack key to remove effects with that key,
 * then optionally removes every effect flagged as a dispellable buff or debuff. GetResistance and
 * GetEffectResistance add the modifier to the incoming value, or multiply it in, when the key is
 * listed.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EntityResistEffect : EntityEffect
{
	ResistEffect resistEffect;

	public EntityResistEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.resistEffect = effectTemplate.resistEffect;
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		if( this.resistEffect != null )
		{
			if( this.resistEffect.effectStackKeys.Length > 0 )
			{
				foreach( var stackKey in this.resistEffect.effectStackKeys )
				{
					// The same modifier serves as the removal chance, rolled once for each stack
					// key.
					if( this.World.Random.Chance( this.resistEffect.modifier ) )
					{
						var effects = this.Effects.List;
						// Walking backwards keeps earlier indices valid after a removal. The
						// bounds check covers a removal that shrinks the list by more than one
						// entry.
						for( var i = effects.Count - 1; i >= 0; --i )
						{
							if( i < effects.Count )
							{
								var entityEffect = effects[i];
								if( entityEffect.StackKey == stackKey )
								{
									this.Effects.RemoveEffect( entityEffect );
								}
							}
						}
					}
				}
			}
		}

		if( this.resistEffect != null && this.resistEffect.dispelBuffs )
		{
			var effects = this.Effects.List;
			for( var i = effects.Count - 1; i >= 0; --i )
			{
				if( i < effects.Count )
				{
					var entityEffect = effects[i];
					if(entityEffect.DispelAsBuff)
					{
						this.Effects.RemoveEffect( entityEffect );
					}
				}
			}
		}
		
		if( this.resistEffect != null && this.resistEffect.dispelDebuffs )
		{
			var effects = this.Effects.List;
			for( var i = effects.Count - 1; i >= 0; --i )
			{
				if( i < effects.Count )
				{
					var entityEffect = effects[i];
					if(entityEffect.DispelAsDebuff)
					{
						this.Effects.RemoveEffect( entityEffect );
					}
				}
			}
		}
	}

	public override float GetResistance( string resistType, float currentResistance )
	{
		if( this.resistEffect != null && Array.IndexOf( this.resistEffect.resistTypes, resistType ) >= 0 )
		{
			if( this.resistEffect.multiplicative )
			{
				// For example, a current resistance of 0.5 with a modifier of 0.5 becomes 0.25
				// when multiplicative and 1.0 when additive.
				currentResistance *= this.resistEffect.modifier;
			}
			else
			{
				currentResistance += this.resistEffect.modifier;
			}
		}

		return currentResistance;
	}

	public override float GetEffectResistance( string effectStackKey, float currentResistance )
	{
		if( this.resistEffect != null && Array.IndexOf( this.resistEffect.effectStackKeys, effectStackKey ) >= 0 )
		{
			if( this.resistEffect.multiplicative )
			{
				currentResistance *= this.resistEffect.modifier;
			}
			else
			{
				currentResistance += this.resistEffect.modifier;
			}
		}

		return currentResistance;
	}
}
