/*
 * Adds further building components on top of the battle setup: a harvester for buildings that
 * produce a resource, and one of blacksmith, alliance portal, titan shrine or alchemist components
 * picked by building type. Its layout export keeps only buildings.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class CanvasEntityFactory : BattleEntityFactory
{
	public CanvasEntityFactory()
	{
	}
	
	public override void SetupEntity (TileEntity entity)
	{
		base.SetupEntity(entity);

		if (entity.Template is BuildingTemplate)
		{
			BuildingTemplate template = entity.TemplateAsBuilding;
			if (template.productionResource != ResourceType.NA)
			{
				entity.AddComponent(new ResourceHarvestEntity());
			}
			// In this else-if chain a building gets at most one of these four components.
			if (template.type == BuildingType.TroopUpgrade)
			{
			    entity.AddComponent(new EntityBlacksmith());
			}
			else if (template.type == BuildingType.AlliancePortal)
			{
				entity.AddComponent(new EntityAlliancePortal());
			}
			else if (template.type == BuildingType.Titan)
			{
				entity.AddComponent(new EntityTitanShrine());
			}
			else if (template.type == BuildingType.AlchemyHut || template.type == BuildingType.AstronomyTower)
			{
				entity.AddComponent(new EntityAlchemistHut());
			}
		}
	}

	public bool ShouldIncludeEntityInLayoutTO(TileEntity entity)
	{
		return entity.Template is BuildingTemplate;		
	}

	public override VillageLayout PopulateLayoutTO(Func<TileEntity, bool> includePredicate = null)
	{
	    // A null predicate is replaced here with the buildings-only filter, so the base default,
	    // which also keeps troops, never applies through this override.
	    return base.PopulateLayoutTO(includePredicate ?? ShouldIncludeEntityInLayoutTO);
	}
}
