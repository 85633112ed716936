using com.torvinex.wolf.config;

public class EntityMinHealthEffect : EntityEffect
{
	MinHealthEffect eff;

	public EntityMinHealthEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.eff = effectTemplate.minHealth;
	}

	/// <summary>
	/// Clamps health whenever it changes, for as long as the effect stays on the entity.
	/// </summary>
	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );
		this.Status.HealthChanged += this.HandleHealthChanged;
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		// Unsubscribe so a removed effect no longer holds health at the minimum.
		this.Status.HealthChanged -= this.HandleHealthChanged;
	}

	private void HandleHealthChanged( EntityStatus status )
	{
		// If the health has dropped below the min health required, set it back to the minimum health
		if( this.eff != null )
		{
			if(status.Health < eff.minHealth)
			{
				status.SetHealth(eff.minHealth);
			}
		}
	}
}
