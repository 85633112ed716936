/*
 * Tracks one player's side in the world. It answers friend-or-foe checks, finds and caches the
 * player's key buildings, keeps running counts of troops, building mana, builders and gold
 * storage, and relays gameplay notifications as events. Other components call the On... methods
 * when owned entities are added, built, upgraded, killed or removed, and those methods adjust the
 * counters, mark cached values stale and then raise the matching event. Builder counts and the
 * gold cap use -1 to mean stale and are recomputed on the next read; Tick also refreshes a stale
 * gold cap. Commandable entities register here and receive command input by tag.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

public class EntityOwner : EntityComponent
{
	public event Action<ResourceType, int>	ResourceGained;
	public event Action						GoldStorageCapChanged;

	public event Action<TileEntity>			OwnedEntityAdded;
	public event Action<TileEntity>			OwnedEntityKilled;
	public event Action<TileEntity>			OwnedEntityRemoved;

	public event Action<EntityBuilding>		OwnedBuildingStartUpgrade;
	public event Action<EntityBuilding>		OwnedBuildingFinished;

	public event Action<CommandableEntity>	CommandableAdded;

	public event Action<AttackData>			OwnedEntityReceivedAttack;
	public event Action<EntityStatus>		OwnedEntityReceivedMaxHealth;

	public event Action<EntitySquadController, TileEntity>	TroopDeployed;

	public event Action<EntityStatus, float, float>			EntityMaxHealthBuffed;

	public WorldPlayerInfo PlayerInfo { get; private set; }

	/// <summary>
	/// OnOwnedEntityAdded increments this for troop templates and OnOwnedEntityRemoved decrements
	/// it, so it stays correct only if every add is paired with a remove.
	/// </summary>
	public int TroopCount;
	/// <summary>
	/// Running sum of the mana of added buildings minus that of removed ones, kept in step the same
	/// way as TroopCount.
	/// </summary>
	public int BuildingsMana;

	/// <summary>
	/// Lazily filled caches for the building properties below. Each is rescanned when it is null or
	/// its entity has been removed. When no such building exists the cache stays null, so every
	/// read repeats the world scan.
	/// </summary>
	private TileEntity castle;
	private TileEntity titanShrine;
	private TileEntity titanBattleRoost;
	private TileEntity blacksmith;
	private TileEntity barrack;
	private TileEntity alliancePortal;

	private List<CommandableEntity> commandables = new List<CommandableEntity>();

	public float MaxHealthMultiplier = 1.0f;

	public EntityOwner(WorldPlayerInfo playerInfo)
	{
		PlayerInfo = playerInfo;
	}

	/// <summary>
	/// Any owner other than this one counts as an enemy, and IsFriendly is the exact opposite test.
	/// </summary>
	public bool IsEnemy(EntityOwner other)
	{
		return other != this;
	}

	public bool IsEnemy(TileEntity entity)
	{
		return entity.Owner != this;
	}

	public bool IsFriendly(EntityOwner other)
	{
		return other == this;
	}

	public bool IsFriendly(TileEntity entity)
	{
		return entity.Owner == this;
	}


	public bool IsUserPlayer()
	{
		return PlayerInfo == World.Setup.UserPlayer;
	}


	/// <summary>
	/// Uses the live castle's template level. Without a live castle it falls back to a castle
	/// template in the editor inventory, and it returns -1 if neither exists.
	/// </summary>
	public int CastleLevel
	{
		get
		{
			var maxLevel = 0;

			if (Castle != null)
			{
				maxLevel = Castle.TemplateAsBuilding.level;
			}
			else
			{
				maxLevel = FindCastleLevelFromInventory();
			}

			return maxLevel;
		}
	}

	public TileEntity Castle
	{
		get
		{
			if (castle == null || castle.IsRemoved)
			{
				castle = FindBuildingType(BuildingType.Castle);
			}

			return castle;
		}
	}

	public TileEntity TitanShrine
	{
		get
		{
			if (titanShrine == null || titanShrine.IsRemoved)
			{
				titanShrine = FindBuildingType(BuildingType.Titan);
			}

			return titanShrine;
		}
	}

	/// <summary>
	/// Falls back to 1 when the owner has no titan shrine.
	/// </summary>
	public int TitanLevelCap
	{
		get
		{
			var shrine = TitanShrine;

			return shrine != null ?
				shrine.TemplateAsBuilding.maxTitanLevel :
				1;
		}
	}

	public TileEntity TitanBattleRoost
	{
		get
		{
			if (titanBattleRoost == null || titanBattleRoost.IsRemoved)
			{
				titanBattleRoost = FindBuildingType(BuildingType.TitanBattleTroop);
			}

			return titanBattleRoost;
		}
	}

	public TileEntity Blacksmith
	{
		get
		{
			if (blacksmith == null || blacksmith.IsRemoved)
			{
				blacksmith = FindBuildingType(BuildingType.TroopUpgrade);
			}

			return blacksmith;
		}
	}

	public TileEntity Barrack
	{
		get
		{
			if (barrack == null || barrack.IsRemoved)
			{
				barrack = FindBuildingType(BuildingType.TroopUnlock);
			}

			return barrack;
		}
	}

	public TileEntity AlliancePortal
	{
		get
		{
			if (alliancePortal == null || alliancePortal.IsRemoved)
			{
				alliancePortal = FindBuildingType(BuildingType.AlliancePortal);
			}

			return alliancePortal;
		}
	}

	/// <summary>
	/// Walks the targetable buildings and keeps the first one whose template type matches. The
	/// callback returns false at that point and true otherwise. Returns null when nothing matches.
	/// </summary>
	private TileEntity FindBuildingType(BuildingType type)
	{
		TileEntity entity = null;

		World.Entities.ForEachTargetableBuilding((EntityBuilding building) =>
		{
			if (building.TemplateAsBuilding.type == type)
			{
				entity = building.Entity;
				return false;
			}
			return true;
		});

		return entity;
	}

	int FindCastleLevelFromInventory()
	{
		var castle = FindCastle();
		if (castle != null) { return castle.level; }
		return -1;
	}

	/// <summary>
	/// Returns null when there is no world editor. Otherwise it returns the template of the first
	/// inventory layout that resolves to a castle in the shared config.
	/// </summary>
	BuildingTemplate FindCastle()
	{
		var worldEditor = World.Editor;
		if (worldEditor == null){ return null; }

		var inventory = worldEditor.InventoryItems;

		for (var i=0; i<inventory.Count; ++i)
		{
			var layout = inventory[i];
			var building = Config.Shared.GetBuildingById(layout.entityId);

			if (building.type == BuildingType.Castle)
			{
				return building;
			}
		}

		return null;
	}


	/// <summary>
	/// -1 marks the count as stale. A stale read sums requiresBuilder over every building with work
	/// in progress; for example, two upgrading buildings that each need one builder give 2. The
	/// count is only refreshed after InvalidateBuilderCounts.
	/// </summary>
	private int numBuildersInUse = -1;
	public int NumBuildersInUse
	{
		get
		{
			if (numBuildersInUse < 0)
			{
				numBuildersInUse = 0;
				World.Entities.ForEachBuilding((EntityBuilding building) =>
				{
					if (building.WorkInProgress)
					{
						numBuildersInUse += (int) building.TemplateAsBuilding.requiresBuilder;
					}

					return true;
				});
			}

			return numBuildersInUse;
		}
	}

	/// <summary>
	/// Uses the same -1 stale marker. A stale read sums providesBuilder over the targetable
	/// buildings in an unsigned counter before storing the result.
	/// </summary>
	private int numBuilders = -1;
	public int NumBuilders
	{
		get
		{
			if (numBuilders < 0)
			{
				uint count = 0;
				World.Entities.ForEachTargetableBuilding((EntityBuilding building) =>
				{
					count += building.TemplateAsBuilding.providesBuilder;
					return true;
				});
				numBuilders = (int) count;
			}

			return numBuilders;
		}
	}

	/// <summary>
	/// Marks both builder counts stale, so the next read of either one rescans the world.
	/// </summary>
	public void InvalidateBuilderCounts()
	{
		numBuilders = -1;
		numBuildersInUse = -1;
	}


	/// <summary>
	/// -1 means stale. InvalidateGoldCap sets it, and Tick or the GoldStorageCap getter recomputes
	/// it, so several adds or removes in a row cost only one recount.
	/// </summary>
	private int _goldStorageCap = -1;

	public override void Tick(float deltaTime)
	{
		if (_goldStorageCap < 0)
		{
			RefreshGoldStorageCap();
		}
	}
	public int GoldStorageCap
	{
		get
		{
			if (_goldStorageCap < 0)
			{
				RefreshGoldStorageCap();
			}

			return _goldStorageCap;
		}
	}
	/// <summary>
	/// Sums goldStorage over world entities that are neither removed nor still being built, then
	/// adds the inventory layouts when an editor exists. For example, two finished storages of 1000
	/// plus one under construction give 1000. GoldStorageCapChanged is raised after every refresh,
	/// even when the total is unchanged.
	/// </summary>
	void RefreshGoldStorageCap()
	{
		_goldStorageCap = 0;

		BuildingTemplate template;
		foreach (var entity in World.Entities.Entities)
		{
			template = entity.TemplateAsBuilding;
			if (template != null
				&& template.goldStorage > 0
				&& !entity.IsRemoved
				&& !entity.Building.BeingBuilt)
			{
				_goldStorageCap += template.goldStorage;
			}
		}

		if (World.Editor != null)
		{
			var layouts = World.Editor.InventoryItems;

			foreach (var layout in layouts)
			{
				template = Config.Shared.GetBuildingById(layout.entityId);
				var templateUpgrade =
					string.IsNullOrEmpty(layout.building.upgradeTargetId) ?
					null : Config.Shared.GetBuildingById(layout.building.upgradeTargetId);
				if (template != null
					&& template.goldStorage > 0)
				{
					// Inventory buildings get added directly into the world, to replace whatever was there before.
					// They get deleted in the UI atm, which is weird, so avoid counting them in cap.
					if (templateUpgrade == null
						|| template != templateUpgrade)
					{
						_goldStorageCap += template.goldStorage;
					}
				}
			}
		}

		if (GoldStorageCapChanged != null) { GoldStorageCapChanged(); }
	}

	private void InvalidateGoldCap()
	{
		_goldStorageCap = -1;
	}


	/// <summary>
	/// A building adds its mana and marks the gold cap stale only if it stores gold; a troop
	/// template bumps TroopCount instead. The event fires after the counters change, so listeners
	/// see the updated values.
	/// </summary>
	public void OnOwnedEntityAdded(TileEntity entity)
	{
		if (entity.Template is BuildingTemplate)
		{
			var template = (BuildingTemplate) entity.Template;
			BuildingsMana += template.mana;
			if (template.goldStorage != 0)
			{
				InvalidateGoldCap();
			}
		}
		else if (entity.Template is TroopTemplate)
		{
			TroopCount++;
		}

		if (OwnedEntityAdded != null)	{ OwnedEntityAdded(entity); }
	}

	public void OnOwnedBuildingStartUpgrade(EntityBuilding entity)
	{
		if (OwnedBuildingStartUpgrade != null)	{ OwnedBuildingStartUpgrade(entity); }
	}

	public void OnOwnedBuildingStartRemove(EntityBuilding entity)
	{
		if (OwnedBuildingStartUpgrade != null)	{ OwnedBuildingStartUpgrade(entity); }
	}

	/// <summary>
	/// A finished build must invalidate the cap because RefreshGoldStorageCap skips buildings that
	/// are still being built.
	/// </summary>
	public void OnOwnedBuildingFinishedBuild(EntityBuilding entityBuilding)
	{
		var template = entityBuilding.TemplateAsBuilding;
		if (template.goldStorage != 0)
		{
			InvalidateGoldCap();
		}

		if (OwnedBuildingFinished != null) { OwnedBuildingFinished(entityBuilding); }
	}

	/// <summary>
	/// An upgrade replaces the entity, so the event carries the replacement's building. It is
	/// skipped when there is no replacement or the replacement has no building.
	/// </summary>
	public void OnOwnedBuildingFinishedUpgrade(EntityBuilding entityBuilding)
	{
		var newEntity = entityBuilding.ReplacedBy;
		if (OwnedBuildingFinished != null && newEntity != null && newEntity.Building != null) { OwnedBuildingFinished(newEntity.Building); }
	}

	public void OnOwnedBuildingFinishedRemove(EntityBuilding entityBuilding)
	{
	}

	public void OnOwnedEntityKilled(TileEntity entity)
	{
		if (OwnedEntityKilled != null)	{ OwnedEntityKilled(entity); }
	}

	/// <summary>
	/// Mirror of OnOwnedEntityAdded: subtracts the building's mana, marks the cap stale for gold
	/// storages and decrements TroopCount for troops.
	/// </summary>
	public void OnOwnedEntityRemoved(TileEntity entity)
	{
		if (entity.Template is BuildingTemplate)
		{
			var template = (BuildingTemplate) entity.Template;
			BuildingsMana -= template.mana;
			if (template.goldStorage != 0)
			{
				InvalidateGoldCap();
			}
		}
		else if (entity.Template is TroopTemplate)
		{
			TroopCount--;
		}

		if (OwnedEntityRemoved != null) { OwnedEntityRemoved(entity); }
	}


	/// <summary>
	/// Duplicates are ignored, so CommandableAdded fires once per distinct commandable.
	/// </summary>
	public void RegisterCommandable(CommandableEntity commandable)
	{
		if (!commandables.Contains(commandable))
		{
			commandables.Add(commandable);

			if (CommandableAdded != null) { CommandableAdded(commandable); }
		}
	}

	public void DeregisterCommandable(CommandableEntity commandable)
	{
		commandables.Remove(commandable);
	}

	/// <summary>
	/// Returns the first commandable with a matching tag, or null when none matches.
	/// </summary>
	public CommandableEntity FindCommandable(string tag)
	{
		return commandables.Find(c => c.CommandTag == tag);
	}

	/// <summary>
	/// Logs every command, then delivers it to all commandables whose tag matches, not only the
	/// first. A second log entry records tags that matched nothing.
	/// </summary>
	public void OnReceivedCommandInput(EntityCommandData command)
	{
		World.WorldSession.RecordLog("CMD {0}", command.Tag);

		var found = false;

		commandables.ForEach(c =>
			{
				if (c.CommandTag == command.Tag)
				{
					found = true;
					c.OnReceivedCommand(command);
				}
			});

		if (!found)
		{
			World.WorldSession.RecordLog("FAILED CMD:{0}", command.Tag);
		}
	}

	public void OnResourceGained(ResourceType type, int amount)
	{
		if (ResourceGained != null) { ResourceGained(type, amount); }
	}

	/// <summary>
	/// Adds the ability view only when this component has no abilities set.
	/// </summary>
	public override void PopulateViewComponents(GameObject go)
	{
		if (Abilities == null)
		{
			go.AddMissingComponent<EntityAbilityView>();
		}
	}

	/// <summary>
	/// The remaining On... methods only forward their arguments to the matching event when it has
	/// subscribers.
	/// </summary>
	public void OnOwnedEntityReceivedAttack(AttackData attackData)
	{
		if (OwnedEntityReceivedAttack != null) { OwnedEntityReceivedAttack(attackData); }
	}

	public void OnOwnedEntityReceivedMaxHealth(EntityStatus entityStatus)
	{
		if (OwnedEntityReceivedMaxHealth != null) { OwnedEntityReceivedMaxHealth(entityStatus); }
	}

	public void OnTroopDeployed(EntitySquadController entitySquadController,
		TileEntity squadEntity)
	{
		if (TroopDeployed != null)
		{
			TroopDeployed(entitySquadController, squadEntity);
		}
	}

	public void OnEntityMaxHealthBuffed(EntityStatus entityStatus, float from, float to)
	{
		if (EntityMaxHealthBuffed != null)
		{
			EntityMaxHealthBuffed(entityStatus, from, to);
		}
	}
}
