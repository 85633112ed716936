/*
 * Attaches battle components to each new entity according to its template type. Every building
 * gets a building component, one navigation component and a selectable component, plus optional
 * ones picked by mana, charges, tags, width, type, the mithril feature flag and path blocking.
 * Troops with nonzero speed get flying or ground navigation, and projectiles get a projectile
 * component.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleEntityFactory : EntityFactory
{
	public BattleEntityFactory()
	{
	}

	public override void SetupEntity (TileEntity entity)
	{
		// Auto-casting is switched off on every entity, of any template type, when the setup is
		// peaceful.
		entity.Abilities.CanAutoCast = !Setup.IsPeaceful;
		
		if (entity.Template is BuildingTemplate)
		{
			BuildingTemplate building = entity.TemplateAsBuilding;
			building.SetRoot(Config.GameHandle.Root);
			entity.AddComponent(new EntityBuilding());
			if (building.mana > 0)
			{
				entity.AddComponent(new ManaStorage(building.mana));
			}
			if (building.charges.Length > 0)
			{
				entity.AddComponent(new EntityBuildingCharges());
			}
			// Only walls wider than one tile get the large-wall component, so a width 1 wall gets
			// none.
			if (System.Array.IndexOf(building.tags, "wall")  >= 0 && building.width > 1)
			{
				entity.AddComponent(new EntityLargeWall());
			}
			// A building gets exactly one of these two: the defence navigation if it has abilities
			// or is a TitanDefence, and plain navigation otherwise.
			if (entity.Template.abilities.Length > 0 || building.type == BuildingType.TitanDefence)
			{
				entity.AddComponent(new EntityNavBuildingDefence());
			}
			else
			{
				entity.AddComponent(new EntityNavigation());
			}
			if (building.goldStorage > 0)
			{
				entity.AddComponent(new EntityResourceStorage());
			}
			if (building.type == BuildingType.TitanDefence)
			{
				entity.AddComponent(new EntityTitanJunction());
			}
			if (building.type == BuildingType.TitanBattleTroop)
			{
				entity.AddComponent(new EntityTroopJunciton());
			}
			if (building.type == BuildingType.StatuePlinth)
			{
				entity.AddComponent(new EntityStatuePlinth());
			}
			if (World.Setup.GetFeatureFlag("mithril") && building.mithrilUpgradeData.Length > 0)
			{
				entity.AddComponent(new EntityMithrilUpgradeData());
			}
			// The obstacle gets the feature's repathfind range, and a range of 0 or less adds
			// nothing.
			if (EntityConfigUtils.ObscuresPathFinding(building) && GameFeatures.Instance.Battle_WallRepathfindRange > 0)
			{
				entity.AddComponent(new EntityNavObstacle(GameFeatures.Instance.Battle_WallRepathfindRange));
			}
			entity.AddComponent(new EntitySelectable());
		}

		if (entity.Template is TroopTemplate)
		{
			// Troops with zero speed get no navigation component.
			if (entity.Template.speed > 0)
			{
				if (entity.TemplateAsTroop.flightHeight > 0)
				{
					entity.AddComponent(new EntityFlyerNavigation());
				}
				else
				{
					entity.AddComponent(new GroundTroopNav());
				}
			}
		}
		else if (entity.Template is ProjectileTemplate)
		{
			entity.AddComponent(new EntityProjectile());
		}
	}
}
