/*
 * Replaces the entity's navigation preferences with the template's while the effect is attached,
 * and sets the override to null on removal. CanApply admits only targets that have abilities.
 */
using com.torvinex.wolf.config;

public class EntityPreferenceEffect : EntityEffect
{
	public EntityPreferenceEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );
		if( this.Navigation != null && this.EffectTemplate.preferenceEffect != null )
		{
			this.Navigation.OverridePreferences = this.EffectTemplate.preferenceEffect.preferences;
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		if( this.Navigation != null )
		{
			this.Navigation.OverridePreferences = null;
		}
	}

	public static bool CanApply( CastData castData )
	{
		return castData.Target.Abilities.HasAbilities;
	}
}
