using System.Collections.Generic;
using com.torvinex.wolf.config;

/// <summary>
/// Walks templates for the VFX assets they pair with a pool config (an ability's cast overlay, an
/// effect's overlay, a feedback item's vfx, a building's on-damage fx) and records each asset's
/// pool size for this device (ConfigUtils.GetPoolSize). Abilities are followed into their effects,
/// feedback, child abilities and the projectiles and troops they spawn; each template is walked
/// once. An asset met more than once keeps its largest size; an asset without a pool, or with a
/// size of 0, is not recorded.
/// </summary>
public static class PooledAssetFinder
{
	public static void FindNestedPooledAssets(IEnumerable<EntityTemplate> entities, PoolSizeByAsset poolSizes)
	{
		var visited = new HashSet<object>();
		foreach (EntityTemplate entity in entities)
		{
			FindInEntity(entity, poolSizes, visited);
		}
	}

	public static void FindNestedPooledAssets(AbilityTemplate ability, PoolSizeByAsset poolSizes)
	{
		FindInAbility(ability, poolSizes, new HashSet<object>());
	}

	private static void FindInEntity(EntityTemplate entity, PoolSizeByAsset poolSizes, HashSet<object> visited)
	{
		if (entity == null || !visited.Add(entity))
		{
			return;
		}
		foreach (EffectTemplate effect in entity.passiveEffects)
		{
			FindInEffect(effect, poolSizes, visited);
		}
		foreach (AbilityTemplate ability in entity.abilities)
		{
			FindInAbility(ability, poolSizes, visited);
		}
		foreach (AbilityTemplate ability in entity.abilitiesOnDestroy)
		{
			FindInAbility(ability, poolSizes, visited);
		}
		BuildingTemplate building = entity as BuildingTemplate;
		if (building != null && building.fxGroup != null)
		{
			Add(building.fxGroup.onDamage, building.fxGroup.onDamagePool, poolSizes);
		}
	}

	private static void FindInAbility(AbilityTemplate ability, PoolSizeByAsset poolSizes, HashSet<object> visited)
	{
		if (ability == null || !visited.Add(ability))
		{
			return;
		}
		Add(ability.castOverlay, ability.castOverlayPool, poolSizes);
		FindInFeedback(ability.feedbackGroup, poolSizes);
		foreach (EffectTemplate effect in ability.effects)
		{
			FindInEffect(effect, poolSizes, visited);
		}
		foreach (AbilityTemplate child in ability.childAbilities)
		{
			FindInAbility(child, poolSizes, visited);
		}
		foreach (ProjectileTemplate projectile in ability.spawnProjectiles)
		{
			FindInEntity(projectile, poolSizes, visited);
		}
		foreach (TroopTemplate troop in ability.spawnTroops)
		{
			FindInEntity(troop, poolSizes, visited);
		}
	}

	private static void FindInEffect(EffectTemplate effect, PoolSizeByAsset poolSizes, HashSet<object> visited)
	{
		if (effect == null || !visited.Add(effect))
		{
			return;
		}
		Add(effect.overlay, effect.overlayPool, poolSizes);
		FindInFeedback(effect.feedbackGroup, poolSizes);
	}

	private static void FindInFeedback(FeedbackGroup group, PoolSizeByAsset poolSizes)
	{
		if (group == null)
		{
			return;
		}
		foreach (FeedbackItem item in group.feedbacks)
		{
			if (item != null)
			{
				Add(item.vfx, item.vfxPool, poolSizes);
			}
		}
	}

	private static void Add(UnityAsset asset, AssetPoolConfig pool, PoolSizeByAsset poolSizes)
	{
		if (asset == null)
		{
			return;
		}
		int size = ConfigUtils.GetPoolSize(pool);
		int existing;
		if (size > 0 && (!poolSizes.TryGetValue(asset, out existing) || existing < size))
		{
			poolSizes[asset] = size;
		}
	}
}
