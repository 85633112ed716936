/*
 * Sets up the view of a banner entity. It tints every child mesh with the owner's player colour.
 * When a world view exists and the template is a banner, it plays the deploy sound and spawns one
 * deploy effect. That effect is the attacker alliance relic's troop spawn override when one
 * resolves, and otherwise the first troop template's deploySquadFx. It then listens to the squad
 * spawner so each spawned troop gets its own deploy sound and spawn effect. Update keeps the
 * banner's position on its entity.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;


public class BannerViewComponent : ViewComponent
{
	private SquadSpawner spawner;
	
	public override void OnInit()
	{
		MeshRenderer[] flagRenderers = GetComponentsInChildren<MeshRenderer>();

		foreach (var flagRenderer in flagRenderers)
		{
			// Reading a renderer's material gives it its own material instance, so the tint does
			// not reach other objects sharing the material.
			flagRenderer.material.color = Entity.Owner.PlayerInfo.Color;
		}
		
		BannerTemplate template = Entity.TemplateAsBanner;
		if (template != null && WorldView.Current)
		{
			Sound.PostPrefixed(template.soundKey, "_deploy");
			
			spawner = Entity.FindComponent<SquadSpawner>();
			
			UnityAsset spawnOverride = null;
			
			// Each link of the chain is checked so that a missing spawner, setup, attacker,
			// alliance, info or relic id leaves spawnOverride null.
			if (spawner != null 
				&& spawner.World != null
				&& spawner.World.Setup != null
				&& spawner.World.Setup.Attacker != null
				&& spawner.World.Setup.Attacker.Alliance != null
				&& spawner.World.Setup.Attacker.Alliance.Info != null
				&& !string.IsNullOrEmpty(spawner.World.Setup.Attacker.Alliance.Info.RelicId))
			{
				//get the relic data
	            RelicData data = Config.Shared.GetRelicById(spawner.World.Setup.Attacker.Alliance.Info.RelicId);
	            if (data != null)
	            {
	                spawnOverride = data.relicType.troopSpawnOverride;
	            }
			}
			
			
            if (spawnOverride != null)
            {
                // The override asset is loaded under the world view at the entity's view position,
                // and it replaces the template's deploy effect.
                ResourceLoader.Instance.LoadInto(WorldView.Current.transform, spawnOverride, Entity.ViewPosition);
            }
            else if (spawner != null
				&& spawner.troopTemplates != null
				&& spawner.troopTemplates.Count > 0)
            {
                // Only the first troop template supplies the deploy effect, even if the spawner
                // holds several.
                TroopTemplate troopTemplate = spawner.troopTemplates[0];
				
				if (spawner != null && spawner.troopTemplates != null && troopTemplate.deploySquadFx != null)
					EntityModelFactory.Instance.GetModelForAsset(troopTemplate.deploySquadFx, EntityTag.Global, WorldView.Current.transform.position + Entity.ViewPosition);
			}

			if (spawner != null)
			{
				// From here on, OnTroopSpawned runs for each troop the spawner reports.
				spawner.TroopSpawned += OnTroopSpawned;
			}
		}
	}

	private void OnTroopSpawned(TileEntity troop)
	{
		Sound.PostPrefixed(troop.Template.soundKey, "_deploy");
		
		if (spawner != null && spawner.troopTemplates != null && spawner.troopTemplates.Count > 0)
		{
			TroopTemplate troopTemplate = spawner.troopTemplates[0];
			// The spawn effect is placed at the world view's position offset by the spawned
			// troop's view position.
			if (troopTemplate != null && troopTemplate.spawnFx != null)
				EntityModelFactory.Instance.GetModelForAsset(troopTemplate.spawnFx, EntityTag.Global, WorldView.Current.transform.position + troop.ViewPosition);
		}
	}
	
	private void Update()
	{
		if (Entity != null && !Entity.IsRemoved)
		{
			// Tracks the entity each frame until it is removed; after removal the banner stays
			// where it was.
			transform.position = Entity.ViewPosition;
		}
	}	
}
