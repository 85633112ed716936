/*
 * Populates the home village with decorative villagers, builders with optional pets, and miners
 * once the defensive owner's entities exist, and keeps squad yards on banner buildings in step
 * with the player's battle setup. InitialEntitiesPopulated walks the targetable buildings,
 * spawning units through Create, which caps instances per troop view. Builders are kept in a list
 * so construction that starts later can be handed to an idle one. Travelers and builders are also
 * kept so KnockOverVillagersNear can push nearby ones over.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;
using UnityEngine;

public class VillagersController : TileWorldComponent
{
	/// <summary>
	/// Filled lazily on the first GetAllForestEntryNodes call and reused afterwards.
	/// </summary>
	private List<VillagerPathNode> _entryNodes = null;
	private readonly List<VillageTravelerNav> villagers = new List<VillageTravelerNav>();
	private readonly List<VillageBuilderNav> builders = new List<VillageBuilderNav>();
	/// <summary>
	/// Number of entities created per troop view, read by Create to enforce each view's cap.
	/// </summary>
	private readonly Dictionary<TroopView, int> troopViewCount = new Dictionary<TroopView, int>();

	public VillagersController()
	{
	}

	public override void InitialEntitiesPopulated()
	{
		if (Config.Shared.villagerConfig == null) return;
		if (!GameFeatures.Instance.Display_Troops) return;

		EntityOwner owner = World.DefensiveOwner;
		owner.OwnedBuildingStartUpgrade += HandleOwnedBuildingStartConstruction;

		// NOTE: Miners are only spawned once the tutorial is finished, as the tutorial is the first battle the player is going to be in.
		PlayerProfile profile = World.DefensiveOwner.PlayerInfo.Profile;
		// Miners only spawn once the tutorial is finished; with no profile, none are spawned.
		ProcessEntities(profile != null && profile.Info.TutorialFinished);

		if (profile != null)
		{
			profile.Troops.BattleSetupChanged += HandleBattleSetupChanged;
			// Called straight away so existing banner buildings get their yards before any change
			// event.
			HandleBattleSetupChanged();
		}
	}

	private void HandleBattleSetupChanged()
	{
		PlayerProfile profile = World.DefensiveOwner.PlayerInfo.Profile;

		BattleBannerSetupTO[] squads = profile.Troops.BattleSetup.squads;
		// Advanced once per banner building in traversal order, so the nth banner building gets
		// squad index n.
		int squadIndex = 0;
		World.Entities.ForEachTargetableBuilding(delegate(EntityBuilding building)
		{
			if (building.ProvidesBanner != null)
			{
				CanvasSquadYard yard = building.Entity.FindComponent<CanvasSquadYard>();
				if (yard == null)
				{
					yard = new CanvasSquadYard();
					building.Entity.AddComponent(yard);
				}
				yard.SetSquad(squads, squadIndex);
				++squadIndex;
			}
			
			return true;
		});
	}
	
	private void ProcessEntities(bool spawnNonVillagers)
	{
		TroopTemplate villagerTemplate = Config.Shared.villagerConfig.basicVillager;
		if (villagerTemplate == null) return;

		// Example with a ratio of 0.4: qualifying buildings add 0.4 each, reaching 0.4, 0.8, then
		// 1.2, so the third spawns a villager and carries 0.2 forward.
		float buildingToVillagerRatio = Config.Shared.villagerConfig.villagerToBuildingRatio;
		if (buildingToVillagerRatio <= 0) return;
		
		float villagerRatio = 0;

		VillagerConfig config = Config.Shared.villagerConfig;
		uint maxVillagersLeft = WolfDevice.IsLowPerformance ? config.maxVillagersLowLod : config.maxVillagersHighLod;
		int maxMinersLeft = WolfDevice.IsLowPerformance ? 1 : 5;

		World.Entities.ForEachTargetableBuilding(delegate(EntityBuilding building)
		{
			EntityPosition eposition = building.Position;
			// Only buildings at least three tiles wide count toward villagers.
			if (eposition.TileWidth >= 3 && maxVillagersLeft > 0)
			{
				villagerRatio += buildingToVillagerRatio;
				if (villagerRatio >= 1)
				{
					villagerRatio -= 1;

					TileEntity villagerEntity = Create(villagerTemplate, eposition.Center.x + (eposition.TileWidth*0.5f), eposition.Center.y);
					if (villagerEntity != null)
					{
						VillageTravelerNav traveler = new VillageTravelerNav(this, building.Entity);
						villagerEntity.AddComponent(traveler);
						villagers.Add(traveler);
					}

					// Counted even when Create returns null, so spawns refused by the view cap
					// still use up the villager limit.
					--maxVillagersLeft;
				}
			}

			for (uint i = 0, iMax = building.TemplateAsBuilding.providesBuilder; i < iMax; ++i)
			{
				SpawnBuilder(building);
			}

			if (building.TemplateAsBuilding.productionResourcePerSec > 0 && spawnNonVillagers && maxMinersLeft > 0)
			{
				--maxMinersLeft;
				SpawnMiner(building);
			}

			if (building.WorkInProgress)
			{
				AssignUnoccupiedBuilder(building);
			}

			return true;
		});
	}
	
	private void HandleOwnedBuildingStartConstruction(EntityBuilding building)
	{
		for (uint i = 0, iMax = building.TemplateAsBuilding.providesBuilder; i < iMax; ++i)
		{
			SpawnBuilder(building);
		}

		// Builders are assigned only when more than ten seconds of construction remain, one per
		// required builder.
		if (building.GetTimeRemainingToFinish().TotalSeconds > 10.0)
		{
			for (uint i = 0, iMax = building.TemplateAsBuilding.requiresBuilder; i < iMax; ++i)
			{
				AssignUnoccupiedBuilder(building);
			}
		}
	}

	private void SpawnBuilder(EntityBuilding sourceBuilding)
	{
		TroopTemplate template = Config.Shared.villagerConfig.builderVillager;
		if (template == null) return;

		EntityPosition eposition = sourceBuilding.Position;
		TileEntity villagerEntity = Create(template, eposition.Center.x + (eposition.TileWidth * 0.45f), eposition.Center.y);

		if (villagerEntity == null) return;

		VillageBuilderNav builder = new VillageBuilderNav(sourceBuilding);
		villagerEntity.AddComponent(builder);
		builders.Add(builder);

		template = Config.Shared.villagerConfig.petVillager;
		if (template == null) return;
		
		TileRandom random = World.UnSyncedRandom;
		const int range = 2;
		// Offsets the pet by random.Range(-2, 2) on each axis from the builder, using the world's
		// UnSyncedRandom.
		Vector3 pos = villagerEntity.CenterPosition + new Vector3(random.Range(-range, range), random.Range(-range, range), 0);

		villagerEntity = Create(template, pos.x, pos.y);

		if (villagerEntity != null)
		{
			VillagerPetNav pet = new VillagerPetNav();
			villagerEntity.AddComponent(pet);
			builder.Pet = pet;
		}
	}

	private void SpawnMiner(EntityBuilding sourceBuilding)
	{
		TroopTemplate template = Config.Shared.villagerConfig.minerVillager;
		if (template == null) return;

		EntityPosition eposition = sourceBuilding.Position;
		TileEntity villagerEntity = Create(template, eposition.Center.x + (eposition.TileWidth * 0.45f), eposition.Center.y);

		if (villagerEntity == null) return;

		VillageMinerNav  miner = new VillageMinerNav(sourceBuilding);
		villagerEntity.AddComponent(miner);
	}

	private void AssignUnoccupiedBuilder(EntityBuilding target)
	{
		// Takes the first builder in spawn order with no valid work; if all are busy, the target
		// gets no builder.
		for (int i = 0, iMax = builders.Count; i < iMax; ++i)
		{
			VillageBuilderNav builder = builders[i];
			if (!builder.HasValidWork())
			{
				builders[i].SetWork(target);
				return;
			}
		}
	}

	private TileEntity Create(TroopTemplate villagerTemplate, float x, float y)
	{
		TroopView view = villagerTemplate.view;
		if (view != null && view.maxInHomeCanvas.Length > 0)
		{
			// High LOD reads entry 0 and any other LOD entry 1; ElementAtClamped lets a one-entry
			// array serve both.
			int maxAllowed = view.maxInHomeCanvas.ElementAtClamped(WolfDevice.GeneralLOD == ELODLevel.High ? 0 : 1);

			int numCreated = 0;
			if (!troopViewCount.TryGetValue(view, out numCreated))
			{
				troopViewCount.Add(view, 0);
			}

			if (numCreated >= maxAllowed)
			{
				// Callers check for null and skip attaching navigation components.
				return null;
			}

			troopViewCount[view]++;
		}

		return World.Factory.Add(villagerTemplate, World.DefensiveOwner, 0, x, y, 0);
	}

	public List<VillagerPathNode> GetAllForestEntryNodes()
	{
		if (_entryNodes == null)
		{
			_entryNodes = new List<VillagerPathNode>();
			foreach (VillagerPathNode node in Config.Shared.villagerPaths)
			{
				if (node.entry)
				{
					_entryNodes.Add(node);
				}
			}
		}

		return _entryNodes;
	}

	public void KnockOverVillagersNear(Vector3 position)
	{
		foreach (VillageTravelerNav traveler in villagers)
		{
			Vector3 diff = traveler.CenterPosition - position;
			// A squared distance under 15 means within about 3.87 units; the push points away from
			// the position and has length 4.
			if (diff.sqrMagnitude < 15.0f)
			{
				traveler.Entity.Effects.AddEffect(new FallOverEffect(diff.normalized * 4.0f));
			}
		}

		foreach (VillageBuilderNav builder in builders)
		{
			Vector3 diff = builder.CenterPosition - position;
			if (diff.sqrMagnitude < 15.0f)
			{
				builder.Entity.Effects.AddEffect(new FallOverEffect(diff.normalized * 4.0f));
			}
		}
	}
}
