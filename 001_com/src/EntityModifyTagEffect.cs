/*
 * Adds the template's tags to the entity when the effect is attached and removes the same tags
 * when it is removed. Each time, it tells the world's global building effects list to invalidate
 * its tagged entries.
 */
using com.torvinex.wolf.config;

public class EntityModifyTagEffect : EntityEffect
{
	ModifyTagEffect template;

	public EntityModifyTagEffect( EffectTemplate effectTemplate )
		: base( effectTemplate )
	{
		this.template = effectTemplate.modifyTagEffect;
	}

	public override void SetParent( TileEntity parent )
	{
		base.SetParent( parent );

		if( this.template != null )
		{
			foreach( var tag in this.template.addTags )
			{
				this.entity.AddTag( tag );
			}

			this.Entity.World.GlobalBuildingEffectsList.InvalidateTagged();
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		if( this.template != null )
		{
			foreach( var tag in this.template.addTags )
			{
				this.entity.RemoveTag( tag );
			}

			this.Entity.World.GlobalBuildingEffectsList.InvalidateTagged();
		}
	}
}
