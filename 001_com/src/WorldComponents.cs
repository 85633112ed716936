/*
 * Holds the per-concern parts of a tile world. One part raises events when HUD or camera actions
 * are assigned, and another ticks entities, moves off-grid buildings and queues commands to keep
 * relic buildings in sync. A third builds one owner per player in index order and applies defender
 * perks and cheat effects. A fourth decides where troops and spells may be deployed, a runner
 * steps entity-bound coroutine tasks once per tick, and WorldTriggers matches world events against
 * setup triggers and runs their actions when requirements pass.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps the latest HUD, pan, lock and zoom actions. Each setter stores the value before invoking
/// its event, so listeners already see the new value through the getter, and assigning the same
/// value again still fires the event.
/// </summary>
public class WorldDisplayBridge : TileWorldComponent
{
	//--- Hud
	private SetHudAction _hud;
	public event Action<SetHudAction> HudChanged;
	public SetHudAction Hud
	{
		get { return _hud; }
		set { _hud = value; if (HudChanged != null) HudChanged(value); }
	}
	/// <summary>
	/// Builds a HUD action from the game config root and assigns it through Hud, so HudChanged
	/// fires with it.
	/// </summary>
	public void SetHud(HudType type, bool canExit = true, bool hidden = false)
	{
		Hud = new SetHudAction(Config.GameHandle.Root)
		{
			canExit = canExit,
			type = type,
			hidden = hidden
		};
	}
	
	//--- Panning
	private PanCameraAction _panning;
	public event Action<PanCameraAction> PanningChanged;
	public PanCameraAction Panning
	{
		get { return _panning; }
		set { _panning = value; if (PanningChanged != null) PanningChanged(value); }
	}

	//--- Camera Locking
	private LockCameraAction _locking;
	public event Action<LockCameraAction> CameraLockingChanged;
	public LockCameraAction CameraLocking
	{
		get { return _locking; }
		set { _locking = value; if (CameraLockingChanged != null) CameraLockingChanged(value); }
	}

	//--- Camera Zooming
	private ZoomCameraAction _zooming;
	public event Action<ZoomCameraAction> CameraZoomingChanged;
	public ZoomCameraAction CameraZooming
	{
		get { return _zooming; }
		set { _zooming = value; if (CameraZoomingChanged != null) CameraZoomingChanged(value); }
	}
}

public class WorldEntities : TileWorldComponent
{
	/// <summary>
	/// Removal is deferred: entities flagged IsRemoved stay in this list until the next Tick takes
	/// them out.
	/// </summary>
	public readonly List<TileEntity> Entities = new List<TileEntity>();
		
	/// <summary>
	/// A public delegate field, invoked after the entity is appended and parented.
	/// </summary>
	public Action<TileEntity> Added;

	/// <summary>
	/// Buildings whose center was off the tile grid when added; emptied by
	/// ValidateBuildingPositions.
	/// </summary>
	private List<TileEntity> invalidBuildings = new List<TileEntity>();
	/// <summary>
	/// Moves already applied locally but not yet sent; SyncValidatedBuildings enqueues and clears
	/// them.
	/// </summary>
	private List<MoveBuildingTO> validatedBuildings = new List<MoveBuildingTO>();

    /// <summary>
    /// Walks backwards so RemoveAt(i) shifts only entries already visited. A removed entity leaves
    /// the list before its OnRemoved runs, and entities appended during the loop sit past the
    /// starting index, so they are first ticked next tick.
    /// </summary>
    public override void Tick(float deltaTime)
    {
        // Tick them
        for (int i = Entities.Count - 1; i >= 0; i--)
        {
            TileEntity worldEntity = Entities[i];
            if (worldEntity.IsRemoved)
            {
                Entities.RemoveAt(i);
                worldEntity.OnRemoved();
            }
            else
                worldEntity.Tick(deltaTime);
        }
    }

	public void Add(TileEntity entity)
	{
		Entities.Add(entity);
		entity.SetParent(World);

		// Only buildings are checked, and only once here; an off-grid one is queued for relocation
		// rather than rejected.
		if (entity.Template is BuildingTemplate && !IsValidBuildingPosition(entity))
			invalidBuildings.Add(entity);

		if (Added != null)
			Added(entity);
	}
	
	public delegate bool ForEachBuildingDelegate(EntityBuilding building);
	/// <summary>
	/// Visits targetable buildings from the end of the list backward; the callback returns false to
	/// stop early and true to continue.
	/// </summary>
	public void ForEachTargetableBuilding(ForEachBuildingDelegate callback)
	{
		for (int i = Entities.Count - 1; i >= 0; i--)
		{
			EntityBuilding building = Entities[i].Building;
			if (building != null && building.Entity.Targetable && !callback(building)) 
			{
                return;
			}
		}
	}
	/// <summary>
	/// Same walk as ForEachTargetableBuilding but without the Targetable filter.
	/// </summary>
	public void ForEachBuilding(ForEachBuildingDelegate callback)
	{
		for (int i = Entities.Count - 1; i >= 0; i--)
		{
			EntityBuilding building = Entities[i].Building;
			if (building != null && !callback(building))
            {
                return;
            }
		}
	}
	/// <summary>
	/// Counts every entity, building or not, that matches the selector.
	/// </summary>
	public int CountBuildings(BuildingSelector selector)
	{
        return Entities.Count(e => e.Matches(selector));
	}
	/// <summary>
	/// Returns the first entity whose template tags contain castle, or null when none does.
	/// </summary>
	public TileEntity FindCastle()
	{
		return Entities.Find(e => e.Template.tags.Contains("castle"));
	}
	public TileEntity GetEntityById(int id)
	{
		return Entities.Find(e => e.Id == id);
	}
	public delegate bool ForEachEntityDelegate(TileEntity entity);
	/// <summary>
	/// Only targetable entities reach the callback; iteration runs backward and stops when the
	/// callback returns false.
	/// </summary>
	public void ForEachEntity(ForEachEntityDelegate callback)
	{
		for (int i = Entities.Count - 1; i >= 0; i--)
		{
			TileEntity entity = Entities[i];
			if (entity.Targetable && !callback(entity))
				return;
		}
	}
	/// <summary>
	/// Lazy, forward-order sequence; the list must not change while it is enumerated, or List
	/// throws.
	/// </summary>
	public IEnumerable<EntityBuilding> IterateBuildings()
	{
	    foreach (TileEntity entity in Entities)
	    {
	        EntityBuilding building = entity.Building;
	        if (building != null)
	            yield return building;
	    }
	}

	/// <summary>
	/// Once the initial entities exist, relocates the buildings that Add queued as off-grid.
	/// </summary>
	public override void InitialEntitiesPopulated()
	{
		base.InitialEntitiesPopulated();
		ValidateBuildingPositions();
	}

	/// <summary>
	/// The int casts truncate toward zero, so a center of (-0.5, 3.2) checks tile (0, 3).
	/// </summary>
	private bool IsValidBuildingPosition(TileEntity entity)
	{
		Vector3 center = entity.CenterPosition;
		return Tiles.InRange((int)center.x, (int)center.y);
	}

	/// <summary>
	/// For each queued building still off the grid, searches for free space near a point a quarter
	/// of the world width in. It moves the building there locally and records its old and new
	/// top-left tiles for syncing.
	/// </summary>
	private void ValidateBuildingPositions()
	{
		foreach (TileEntity entity in invalidBuildings)
		{
			if (IsValidBuildingPosition(entity))
				continue;

			// The old tile is read before SetTopLeftPosition changes it, since the move record
			// needs both.
			EntityPosition pos = entity.Position;
			TilePosition oldTile = pos.Tile;

			MoveBuildingTO moveInfo = new MoveBuildingTO
			{
				id = entity.Uid,
				previousX = oldTile.x,
				previousY = oldTile.y
			};

			TilePosition? newTile = TileWorldUtils.FindFreeSpaceToFit(World, new TilePosition(Setup.Width / 4, Setup.Width / 4), new Vector2(pos.TileWidth, pos.TileHeight));
			Logger.WarnCh("tileworld", "Found invalid building : " + entity + "... Moved to: " + newTile);

			// A null result or a negative coordinate means no space was found, and the building
			// keeps its position.
			if (newTile.HasValue && newTile.Value.x >= 0 && newTile.Value.y >= 0)
			{
				moveInfo.newX = newTile.Value.x;
				moveInfo.newY = newTile.Value.y;
				validatedBuildings.Add(moveInfo);
				pos.SetTopLeftPosition(newTile.Value.x, newTile.Value.y);												
			}
		}

		// Cleared even for buildings that could not be moved, so those are not retried by later
		// calls.
		invalidBuildings.Clear();
	}

	/// <summary>
	/// Validates again, then sends every recorded move in one edit command; clearing afterwards
	/// keeps the same moves from being sent twice.
	/// </summary>
	public void SyncValidatedBuildings()
	{
		ValidateBuildingPositions();
		if (validatedBuildings.Count > 0)
		{
			comms.EditVillageCommand.CreateAndEnqueue(validatedBuildings);
			validatedBuildings.Clear();
		}
	}

	/// <summary>
	/// Count of enqueued relic sell or start commands whose completion callbacks have not yet run;
	/// while it is above zero, SyncRelicBuilding returns at once.
	/// </summary>
	int relicSyncCommandPending;
	/// <summary>
	/// Brings the placed relic building in line with the alliance's active relic. A building with a
	/// different template is sold, a missing one is started at a free spot, and with no active
	/// relic any existing relic building is sold.
	/// </summary>
	public void SyncRelicBuilding(Alliance alliance)
    {
		if (relicSyncCommandPending > 0)
			return;

        // Only the first relic building found is considered.
        TileEntity existingRelicBuilding = Entities.Find(x => x.TemplateAsBuilding != null && x.TemplateAsBuilding.type == BuildingType.RelicBuilding);
        RelicData newRelicData = RelicUtils.GetActiveRelic(alliance);
        BuildingTemplate newRelicBuildingTemplate = newRelicData == null ? null : newRelicData.building;

        if (newRelicBuildingTemplate != null)
        {
            // If it's already placed, but different, get rid of it first
            if (existingRelicBuilding != null && existingRelicBuilding.TemplateAsBuilding.id != newRelicBuildingTemplate.id)
            {
                relicSyncCommandPending++;
				comms.SellBuildingCommand.CreateAndEnqueue(existingRelicBuilding.Building, existingRelicBuilding.TemplateAsBuilding, delegate() { relicSyncCommandPending--; });
                // Cleared so the block below starts the new building in this same call while the
                // sell is still pending.
                existingRelicBuilding = null;
            }

            // If missing, add it
            if (existingRelicBuilding == null)
            {
                // The search starts from the ground point under the screen center; if no
                // non-negative spot is found, nothing is enqueued and the counter stays unchanged,
                // so a later call tries again.
                Vector3 position = WorldView.Current.GetGroundPointFromScreenCenter();
                TilePosition? pos = TileWorldUtils.FindFreeSpaceToFit(World, position, newRelicBuildingTemplate);
                if (pos.HasValue && pos.Value.x >= 0 && pos.Value.y >= 0)
                {
                	relicSyncCommandPending++;
                	comms.StartBuildingCommand.CreateAndEnqueue(newRelicBuildingTemplate, pos.Value, false, delegate() { relicSyncCommandPending--; });
                }
            }
        }
        else
        {
            // If no current top artifact, get rid of the existing artifact building (if any)
            if (existingRelicBuilding != null)
            {
                relicSyncCommandPending++;
				comms.SellBuildingCommand.CreateAndEnqueue(existingRelicBuilding.Building, existingRelicBuilding.TemplateAsBuilding, delegate() { relicSyncCommandPending--; });
            }
        }
    }
}

public class WorldEntityOwners : TileWorldComponent
{
	/// <summary>
	/// Indexed by player index: SetWorld appends owners in ascending index order and throws unless
	/// the indices run 0, 1, 2 and so on without gaps, so AllOwners[i] belongs to the player with
	/// Index i.
	/// </summary>
	public List<EntityOwner> AllOwners = new List<EntityOwner>();

	public override void SetWorld(TileWorld world)
	{
		base.SetWorld(world);

		bool godMode = GameFeatures.Instance.GamePlay_WhosYourDaddy;
		bool powerMode = GameFeatures.Instance.GamePlay_PowerOverwhelming;
		bool weakMode = GameFeatures.Instance.GamePlay_PowerUnderwhelming;
		
		var players = world.Setup.Players;
		// Sorts the setup's own list in place, so the loop below walks it in index order.
		players.Sort(delegate(WorldPlayerInfo p1, WorldPlayerInfo p2) { return p1.Index - p2.Index; }); // Order infos by index
		foreach (WorldPlayerInfo info in world.Setup.Players)
		{
			// Example: indices 0, 1, 3 fail at 3, because only two owners exist at that point.
			if (info.Index != AllOwners.Count)
				throw new Exception("Player index and infos order did not match for index: " + info.Index);

			EntityOwner owner = world.Factory.CreatePlayerEntity(info);
			AllOwners.Add(owner);

			// Defence skill will be applied to the defensive player only
			if (info.Perks != null && info.Index == 0)
			{
				// The defender's HP multiplier starts at the perk value, and in survival contests
				// the survival HP buff is added to it, e.g. 1.2 + 0.3 = 1.5.
				float perkMultiplier = info.Perks.GetDefensiveHPMultiplierPerk();

				if (world.Setup.GetBattleType() == BattleType.BTSurvivalContest)
				{
					SurvivalWorldSetup survivalSetup = world.Setup as SurvivalWorldSetup;
					if (survivalSetup != null)
					{
						float survivalBuilding = survivalSetup.GetSurvivalBuffHP();
						if (survivalBuilding > 0)
						{
							world.WorldSession.RecordLog("Def Survival HealthMultiplier:{0}", survivalBuilding.ToString("0.000"));
							perkMultiplier += survivalBuilding;
						}

						float survivalBuildingAtk = survivalSetup.GetSurvivalBuffDamage();
						if (survivalBuildingAtk > 0)
						{
							// This is the owner added in this same iteration, since this branch
							// only runs for index 0.
							EntityOwner defenderOwner = AllOwners[0];

							EffectTemplate effectTemplate = new EffectTemplate(Config.Shared.Root);
							effectTemplate.dmgProductionModifier = new DamageModifierEffect(Config.Shared.Root);
							// Produced damage is scaled by one plus the buff, so a buff of 0.25
							// gives 1.25.
							effectTemplate.dmgProductionModifier.value = 1 + survivalBuildingAtk;
							effectTemplate.dmgProductionModifier.direction = DamageModifierDirection.DamageOnly;

							// Registered in the world's global building effects under the
							// defender's entity id with the defence tag, not cast on the owner
							// entity.
							world.GlobalBuildingEffectsList.AddEffect(defenderOwner.Entity.Id, effectTemplate, new string[] { "defence" });
						}
					}
				}

				// Assigned even when the value is 1; only values other than 1 are logged.
				owner.MaxHealthMultiplier = perkMultiplier;
				if (perkMultiplier != 1)
					world.WorldSession.RecordLog("Def HealthMultiplier:{0}", perkMultiplier.ToString("0.000"));

			}
			 
			//cheat codes
			//at the moment cheat works only in single player as we do not deterministically know that the owner with index 1 is the user
			if (info.Index == 1)
			{
				// God mode self-casts a received-damage modifier of 0 on the user-side owner
				// entity.
				if (godMode)
				{
					AttachGodModeEffects(owner.Entity);
					world.WorldSession.RecordLog("CHEAT:GOD");
				}

				// Power and weak modes exclude each other, with power taking precedence; either
				// can combine with god mode.
				if (powerMode)
				{
					AttachPowerModeEffects(owner.Entity, 1000f);
					world.WorldSession.RecordLog("CHEAT:POWER");
				}
				else if (weakMode)
				{
					AttachPowerModeEffects(owner.Entity, 0.1f);
					world.WorldSession.RecordLog("CHEAT:UNPOWER");
				}
			}
		}
	}

	public EntityOwner UserOwner
	{
		// Relies on AllOwners being index-ordered; throws if the user's index is outside the list.
		get { return AllOwners[World.Setup.UserPlayer.Index]; }
	}

	public EntityOwner GetOwner(int index)
	{
		return AllOwners[index];
	}

	/// <summary>
	/// Sums TroopCount over the owners that IsEnemy reports as hostile to the given owner.
	/// </summary>
	public int GetEnemyTroopCount(EntityOwner owner)
	{
		int result = 0;
		for (int i = AllOwners.Count - 1; i >= 0; i--)
		{
			var enemy = AllOwners[i];
			if (enemy.IsEnemy(owner))
				result += enemy.TroopCount;
		}
		return result;
	}

	public int GetEnemyBuildingMana(EntityOwner owner)
	{
		int result = 0;
		for (int i = AllOwners.Count - 1; i >= 0; i--)
		{
			var enemy = AllOwners[i];
			if (enemy.IsEnemy(owner))
				result += enemy.BuildingsMana;
		}
		return result;
	}

	public void ForEachOwner(Action<EntityOwner> callback)
	{
		for (int i = 0, count = AllOwners.Count; i < count; i++)
			callback(AllOwners[i]);
	}

	/// <summary>
	/// Adds enemy troop count and enemy building mana into one total.
	/// </summary>
	public int GetEnemyEntitiesCount(EntityOwner owner)
	{
		return GetEnemyTroopCount(owner) + GetEnemyBuildingMana(owner);
	}

	/// <summary>
	/// Created on first use and shared by every cast, so its instances can be found on an entity by
	/// reference equality.
	/// </summary>
	private EffectTemplate godModeEffect;

	private void RemoveGodModeEffects(TileEntity entity)
	{
		var effects = entity.Effects.List;
		for (int i = effects.Count - 1; i >= 0; i--)
			if (effects[i].EffectTemplate == godModeEffect)
				entity.Effects.RemoveEffect(effects[i]);
	}

	private void AttachGodModeEffects(TileEntity entity)
	{
		if (godModeEffect == null)
		{
			godModeEffect = new EffectTemplate(Config.GameHandle.Root);

			DamageModifierEffect dmgRModifier = new DamageModifierEffect(Config.GameHandle.Root);
			dmgRModifier.value = 0;
			godModeEffect.dmgReceivingModifier = dmgRModifier;
		}

		EffectsCaster.SelfCast(entity, godModeEffect);
	}

	/// <summary>
	/// Created on first use and shared like godModeEffect; effects are matched against it by
	/// reference.
	/// </summary>
	private EffectTemplate powerModeEffect;
	private void RemovePowerModeEffects(TileEntity entity)
	{
		var effects = entity.Effects.List;
		for (int i = effects.Count - 1; i >= 0; i--)
		{
			if (effects[i].EffectTemplate == powerModeEffect)
				entity.Effects.RemoveEffect(effects[i]);
		}
	}

	private void AttachPowerModeEffects(TileEntity entity, float multiplier)
	{
		if (powerModeEffect == null)
		{
			powerModeEffect = new EffectTemplate(Config.GameHandle.Root);

			DamageModifierEffect dmgPModifier = new DamageModifierEffect(Config.GameHandle.Root);
			dmgPModifier.value = multiplier;
			powerModeEffect.dmgProductionModifier = dmgPModifier;
		}

		EffectsCaster.SelfCast(entity, powerModeEffect);
	}
}


public class WorldInputs : TileWorldComponent
{
	/// <summary>
	/// Bounds in tile coordinates that every troop deployment must fall inside; with no zone it
	/// spans -5000 to 5000 on both axes.
	/// </summary>
	public Rect TroopDeployRect;

	public WorldInputs()
	{
		SetDeployRect(null);
	}

	/// <summary>
	/// Troops tagged deployAnywhere only need the tile within the extended map edge; others also
	/// need no targetable building in the surrounding 3x3 area.
	/// </summary>
	bool CanDeployTroop(int x, int y, TroopTemplate troop)
	{
		// Rect.Contains includes the minimum but excludes the maximum, so a zone from 0 to 10
		// accepts x from 0 through 9.
		if (!TroopDeployRect.Contains(new Vector2(x, y)))
			return false;

		return Array.IndexOf(troop.tags, "deployAnywhere") >= 0 ? WithinEdge(x, y) : CanDeployAt(x, y);
	}

	/// <summary>
	/// Tries the exact tile first, then square rings of growing radius, testing x - xx, y - yy with
	/// xx as the outer loop, so the first candidate at r = 1 is (x+1, y+1). Tiles from inner rings
	/// are tested again in larger rings, and null means nothing within radius fits.
	/// </summary>
	public TilePosition? GetDeployablePositionNear(int x, int y, TroopTemplate troop, int radius = 2)
	{
		if (CanDeployTroop(x, y, troop))
			return new TilePosition(x, y);

		for (int r = 1; r <= radius; r++)
			for (int xx = -r; xx <= r; xx++)
				for (int yy = -r; yy <= r; yy++)
					if (xx != 0 || yy != 0)
						if (CanDeployTroop(x - xx, y - yy, troop))
							return new TilePosition(x - xx, y - yy);

		return null;
	}

	/// <summary>
	/// A spell that spawns troops uses the deploy rules of its first spawned troop with the default
	/// radius. Any other spell only needs the tile itself within the extended edge, with no nearby
	/// search.
	/// </summary>
	public TilePosition? GetDeployablePositionNear(int x, int y, Spell spell)
	{
		TroopTemplate troop = World.Inputs.GetSpellSpawnedTroop(spell);
		if(troop!=null){ return GetDeployablePositionNear(x, y, troop); }

		if (WithinEdge(x, y))
			return new TilePosition(x, y);

		return null;
	}

	public void SetDeployRect(SetDeployZone zone)
	{
		if (zone != null && zone.x != null && zone.y != null)
		{
			// Width and height are max minus min, so an x zone of 5 to 20 gives a rect starting at
			// 5 with width 15.
			TroopDeployRect = new Rect(zone.x.min, zone.y.min, zone.x.max - zone.x.min, zone.y.max - zone.y.min);
		}
		else
		{
			TroopDeployRect = new Rect(-5000, -5000, 10000, 10000);
		}
	}

	/// <summary>
	/// The map plus a 2-tile margin, inclusive at both ends: for width 40, x from -2 to 42 passes.
	/// </summary>
	bool WithinEdge(int x, int y)
	{
		int radius = 2;

		return x >= -radius && x <= Setup.Width + radius && 
			   y >= -radius && y <= Setup.Height + radius;
	}

	/// <summary>
	/// Needs the tile within the edge and no targetable building in any container of the 3x3 area
	/// around it; non-targetable buildings do not block.
	/// </summary>
	public bool CanDeployAt(int x, int y)
	{
		if (!WithinEdge(x, y))
			return false;
		
		bool ok = true;
		Tiles.ForEachTileContainerInArea(x - 1, y - 1, x + 1, y + 1, delegate(TileContainer container)
		{
			var building = container.BuildingEntity;
			// Once ok turns false it stays false, and the callback returns that value to the area
			// walk.
			ok &= building == null || !building.Targetable;
			return ok;
		});
		return ok;
	}

	/// <summary>
	/// Converts a screen position, shifted by a configured Y offset, to a ground point and snaps it
	/// onto the deploy edge when it lies only slightly outside. The allowed overshoot is 8 tiles at
	/// low x and high y and 6 at high x and low y, so x = -9 snaps to -2 while x = -11 is returned
	/// unchanged. An early return yields the original point, dropping any x snap already made.
	/// </summary>
	public Vector3 GetDeployPositionFromView(WorldView view, Vector3 screenPosition)
	{
		screenPosition.y += GameFeatures.Instance.Battle_DeployRadiusOffsetY;
		
		Vector3 point = view.GetGroundPointFromScreen(screenPosition);
		Vector3 point2 = point;

		int radius = 2;
		if (point2.x < -radius)
		{
			if (point2.x < -radius - 6f - 2f)
				return point;

			point2.x = -radius;
		}
		else if (point2.x > Setup.Width + radius)
		{
			if (point2.x > Setup.Width + radius + 6f)
				return point;

			point2.x = Setup.Width + radius;
		}
		if (point2.y < -radius)
		{
			if (point2.y < -radius - 6f)
				return point;

			point2.y = -radius;
		}
		else if (point2.y > Setup.Height + radius)
		{
			if (point2.y > Setup.Height + radius + 6f + 2f)
				return point;

			point2.y = Setup.Height + radius;
		}
		return point2;
	}

	/// <summary>
	/// Returns the first troop of the first ability with a non-empty spawnTroops array, or null
	/// when no ability spawns troops.
	/// </summary>
	public TroopTemplate GetSpellSpawnedTroop(Spell spell)
	{
		var ability = Array.Find(spell.GetAbilities(null), (a) => a.spawnTroops != null && a.spawnTroops.Length > 0);
		return ability != null ? ability.spawnTroops[0] : null;
	}
}


public class WorldTasksRunner : TileWorldComponent
{
    private readonly List<TileTask> Tasks = new List<TileTask>();

	/// <summary>
	/// The task is first advanced on the next runner tick; the runner is recorded as its Parent.
	/// </summary>
	public TileTask Start(TileEntity entity, System.Collections.IEnumerator enumerator)
    {
        TileTask result = new TileTask(entity, enumerator, this);
        Tasks.Add(result);
        return result;
    }

    public override void Tick(float deltaTime)
    {
        base.Tick(deltaTime);

        // Ticks a snapshot copy, so tasks started during this pass join the list without
        // disturbing the loop and wait until next tick. Ended tasks, including stopped ones, are
        // removed afterwards.
        Tasks.ToList().ForEach(t => t.Tick());
        Tasks.RemoveAll(t => t.Ended);
    }
}

/// <summary>
/// A coroutine bound to an entity: each Tick steps the enumerator at most once, and a yielded value
/// can make it wait on a child task first.
/// </summary>
public class TileTask
{
	/// <summary>
	/// When true, the task does not advance while the entity is busy, but it still ends when the
	/// entity is removed.
	/// </summary>
	public bool PauseWhenBusy = false;

    public TileEntity Entity { get; private set; }

    private System.Collections.IEnumerator Enumerator;
    /// <summary>
    /// The task the enumerator is waiting on; the enumerator is not stepped until this ends.
    /// </summary>
    private TileTask Child;

    public bool Ended { get; private set; }
    /// <summary>
    /// The runner or task that created this one; a parent ticks a child only when the child's
    /// Parent is that parent.
    /// </summary>
    public object Parent { get; private set; }

    public TileTask(TileEntity entity, System.Collections.IEnumerator enumerator, object parent)
    {
        Entity = entity;
        Enumerator = enumerator;
        Parent = parent;
    }

    public bool Tick()
    {
        // Ended latches: once the entity is removed or Stop is called, the task never resumes.
        Ended |= Entity.IsRemoved;
        if (!Ended)
        {
			if (!PauseWhenBusy || !Entity.Status.Busy)
			{
				if (Child != null)
				{
					if (Child.Parent == this && !Child.Ended) // If a wild child process appears, leave it and let it do its own thing
						Child.Tick();

					// Checked after ticking, so a child that ends now lets the enumerator step in
					// this same tick.
					if (Child.Ended)
						Child = null;
				}

				if (Child == null)
				{
					// Null resumes next tick. Numbers start a wait of that many seconds, an
					// IEnumerator becomes a nested child and a TileTask is awaited as is, e.g.
					// yield return 1.5f waits for 1.5 seconds of world tick time.
					if (Enumerator.MoveNext())
					{
						object current = Enumerator.Current;
						if (current != null)
						{
							if (current is float) Child = new TileTask(Entity, Wait((float)current), this);
							else if (current is double) Child = new TileTask(Entity, Wait((float)(double)current), this);
							else if (current is int) Child = new TileTask(Entity, Wait((int)current), this);
							else if (current is System.Collections.IEnumerator) Child = new TileTask(Entity, (System.Collections.IEnumerator)current, this);
							else if (current is TileTask) Child = (TileTask)current;
							else
							{
								Logger.ErrorCh("tileworld", 20, "Unsupported TileTask yield return type " + current + " (" + current.GetType().Name + ")"); // No game crashing, just log and continue (callers should log their end condition)
							}
						}
					}
					else
					{
						Ended = true;
					}
				}
			}
        }
        return Ended;
    }

    /// <summary>
    /// Subtracts the world tick delta on each step and ends once the remainder is not positive,
    /// e.g. 0.5 seconds at 0.25-second ticks yields twice and ends on the third step; zero or
    /// negative waits end on the first step.
    /// </summary>
    private System.Collections.IEnumerator Wait(float seconds)
    {
        while (seconds > 0)
        {
            seconds -= Entity.World.TickDeltaTime;
            yield return null;
        }
    }

    /// <summary>
    /// The runner drops the task on its next tick, and any child is no longer ticked through it.
    /// </summary>
    public void Stop()
    {
        Ended = true;
    }
}


public class WorldTriggers : TileWorldComponent
{
	/// <summary>
	/// Keeps the Init game event to the first promotion to primary world.
	/// </summary>
	private bool inited = false;

	public WorldTriggers()
	{
	}

	public override void SetWorld(TileWorld world)
	{
	    base.SetWorld(world);
	}

	/// <summary>
	/// Only owners already in AllOwners at this point are subscribed.
	/// </summary>
	public override void InitialEntitiesPopulated()
	{
		base.InitialEntitiesPopulated();

		// Watch for when all entities are ownered, and set up event handlers once
		foreach (EntityOwner owner in World.Owners.AllOwners)
			owner.OwnedEntityKilled += HandleOwnedEntityKilled;
	}

	public override void OnPromotedToPrimaryWorld()
	{
		base.OnPromotedToPrimaryWorld();

		// Fire the Init event just once, when the first world is initialized
		if (!inited)
		{
			inited = true;
			TriggerGameEvent(WorldGameEventType.Init);
		}
	}
	
	/// <summary>
	/// Unknown keys start at 0, so Add 5 on a new key stores 5 and Max -3 on a new key stores 0; an
	/// unrecognised mode stores the old value again.
	/// </summary>
	public void WorldVariableAction(WorldVariableAction action)
	{
		var oldValue = GetVariable(action.key);
		var newValue = oldValue;

		if (action.mode == WorldVariableMode.Add)
		{
			newValue += action.value;
		}
		else if (action.mode == WorldVariableMode.Set)
		{
			newValue = action.value;
		}
		else if (action.mode == WorldVariableMode.Max)
		{
			newValue = Mathf.Max(newValue, action.value);
		}

		variables[action.key] = newValue;
		Logger.InfoCh("actions", "Variable " + action.key + ": " + oldValue + " -> " + newValue);
	}
	
	public float GetVariable(string key)
	{
		return variables.ContainsKey(key) ? variables[key] : 0f;
	}

    Dictionary<string, float> variables = new Dictionary<string, float>();
    
    /// <summary>
    /// Fires every trigger that lists an EvaluateContextEvent.
    /// </summary>
    public void OnContextEvaluated()
	{
		RunMatching(delegate(WorldEvent e) { return e is EvaluateContextEvent; });
	}
    
	public void TriggerDeployEvent(bool isSpell, string id, bool inModel)
	{
        Logger.LogCh("tileworld", "TriggerDeployEvent isSpell:" + isSpell + " id:" + id);

        RunMatching(delegate(WorldEvent e)
		{
			if (e is WorldDeployEvent)
			{
				WorldDeployEvent deployEvent = (WorldDeployEvent)e;
				
				// A deploy event matches when its world binding equals inModel and its spell flag is
				// don't care or equals isSpell; an empty deployId matches any id.
				if (deployEvent.worldBound == inModel && (deployEvent.isSpell == BooleanOrDontCare.DontCare ||
					(deployEvent.isSpell == BooleanOrDontCare.True) == isSpell))
				{
					return string.IsNullOrEmpty(deployEvent.deployId) || deployEvent.deployId == id;
				}
			}
			return false;
		});
	}

	public void TriggerGameEvent(WorldGameEventType type)
	{
		Logger.LogCh("tileworld", "TriggerGameEvent: " + type);

		RunMatching(delegate(WorldEvent e) { return e is WorldGameEvent && ((WorldGameEvent)e).type == type; });
	}

    /// <summary>
    /// Matches mana events that have a newMana range containing the new value, inclusive at both
    /// ends.
    /// </summary>
    public void HandleManaChangeEvent(int newMana)
    {
        Logger.LogCh("tileworld", "TriggerManaChangeEvent: newMana = " + newMana);

        RunMatching(delegate(WorldEvent e) {
            WorldManaChangeEvent bindEvent = e as WorldManaChangeEvent;
            return bindEvent != null && bindEvent.newMana != null && IntRangeExt.InRangeInclusive(bindEvent.newMana, newMana);
        });
    }

    /// <summary>
    /// A null selection fires nothing; otherwise Selected entity events whose selector matches the
    /// selected entity fire their triggers.
    /// </summary>
    public void TriggerSelectedEvent(EntitySelectable selectable)
    {
        if (selectable != null)
            RunMatching(delegate (WorldEvent e) {
                if (e is WorldEntityEvent)
                {
                    WorldEntityEvent entityEvent = (WorldEntityEvent)e;
                    return entityEvent.type == EntityEventType.Selected && selectable.Entity.Matches(entityEvent.selector);
                }
                return false;
            });
    }

	/// <summary>
	/// Fires triggers with a Killed entity event whose selector matches the killed entity.
	/// </summary>
	private void HandleOwnedEntityKilled(TileEntity entity)
	{
		RunMatching(delegate(WorldEvent e)
		{
			if (e is WorldEntityEvent)
			{
				WorldEntityEvent bindEvent = (WorldEntityEvent) e;
				return bindEvent.type == EntityEventType.Killed && entity.Matches(bindEvent.selector);
			}
			return false;
		});
	}
	
	private delegate bool TriggerMatcher(WorldEvent e);
	/// <summary>
	/// Walks triggers in setup order and their events in order, calling TryTrigger at most once per
	/// trigger on its first matching event; setting j to eventCount ends the inner loop. One call
	/// can still fire several triggers.
	/// </summary>
	private void RunMatching(TriggerMatcher matcher)
	{
		var triggers = Setup.Triggers;
		for(int i = 0, count = triggers.Length; i < count; i++)
		{
			WorldTrigger trigger = triggers[i];
			var events = trigger.events;
			for (int j = 0, eventCount = events.Length; j < eventCount; j++)
			{
				WorldEvent e = events[j];
				if (matcher(e))
				{
					TryTrigger(trigger);
					j = eventCount;
				}
			}
		}
	}

	/// <summary>
	/// Runs the trigger's actions when it has no requirement or its predicate, rebuilt on every
	/// attempt, passes against the session's requirement context. Nothing stops a trigger from
	/// firing again on later matching events.
	/// </summary>
	private void TryTrigger(WorldTrigger trigger)
	{
		RequirementContext requirementContext = Session.Instance.RequirementContext;

        if (trigger.requirement == null || BasePredicate.Create(trigger.requirement).Evaluate(requirementContext))
		{
			Logger.LogCh("tileworld", "WorldTrigger triggered: " + trigger.name);

			PlayerProfile playerProfile = World.DefensiveOwner.PlayerInfo.Profile;

            Dictionary<string, string> attrs = new Dictionary<string, string>();
            // The item group is lvl_ with an empty suffix when the defender has no profile;
            // progress is the trigger's index in Setup.Triggers.
            attrs.Add("ig_item_group", "lvl_" + (playerProfile != null ? playerProfile.Clide : string.Empty));
            attrs.Add("ig_item", trigger.name);
            attrs.Add("ig_progress", Array.IndexOf(Setup.Triggers, trigger).ToString());
            
            Analytics.TrackEvent("tutorialgroup.action", attrs);

			Session.Instance.Actions.Run(trigger.actions);
		}
	}
}
