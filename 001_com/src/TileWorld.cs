/*
 * Runs one simulation world. It owns the map, entity list, owners, inputs and casters as
 * TileWorldComponents and ticks them in registration order. The constructor validates the setup,
 * creates the factory and session types by reflection and registers the core components. It then
 * lets the setup attach its own, adds triggers last, builds entities from the layout and records
 * session log lines. Tick runs whole ticks until TickNumber reaches TargetTickNumber. WithinEngine
 * is set while ticking and during construction, so entities can refuse immediate removal then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using Wolf;
using raksha;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class TileWorld
{
    public static TileWorld Primary;

    public event Action<bool> PauseChanged;

    /// <summary>
    /// TickNumber counts finished ticks. TargetTickNumber is the tick to catch up to and, being
    /// public, can be raised so one Tick call runs several ticks.
    /// </summary>
    public uint TickNumber;
    public uint TargetTickNumber;

    public float AppTimeAtTick;
    public DateTime ServerTimeAtTick;
    /// <summary>
    /// Random is the generator switched off while loading layouts; UnSyncedRandom is a second,
    /// separate instance.
    /// </summary>
    public readonly TileRandom Random;
    public readonly TileRandom UnSyncedRandom;

    public readonly EntityFactory Factory;
    public readonly WorldSession WorldSession;
    public WorldSetup Setup { get; private set; }

    public BattleWorldSetup BattleSetup
    {
        get { return Setup as BattleWorldSetup; }
    }


    public readonly TileMap Tiles = new TileMap();
    public readonly AbilityCaster AbilitiesCaster = new AbilityCaster();
    public readonly EffectsFactory EffectsCaster = new EffectsFactory();
    public GlobalBuildingEffects GlobalBuildingEffectsList = new GlobalBuildingEffects();
    public readonly WorldDeterminism Determinism = new WorldDeterminism();
    public readonly TileWorldEntityDecollider Decollider = new TileWorldEntityDecollider();
    public readonly List<TileWorldComponent> Components = new List<TileWorldComponent>();
    public readonly WorldTriggers Triggers = new WorldTriggers();
    public readonly WorldEntities Entities = new WorldEntities();
    public readonly InputProcessor InputProcessor = new InputProcessor();
    public readonly WorldInputs Inputs = new WorldInputs();
    public readonly WorldDisplayBridge DisplayBridge = new WorldDisplayBridge();
    public readonly WorldEntityOwners Owners = new WorldEntityOwners();
    public WorldAttackerState AttackerState { get; private set; }

    public InputProvider InputProvider { get; private set; }
    public BattleDirector BattleDirector { get; private set; }
    public WorldEditor Editor { get; private set; }

    public bool Initialised { get; private set; }

    public TileWorld(WorldSetup setup)
    {
        Logger.InfoCh("tileworld", "Creating new tileworld " + GetHashCode().ToString("X"));

        if (setup == null)
            throw new Exception("TileWorld requires WorldSetup.");

        // Factory must be a strict subclass of EntityFactory, while WorldSession also accepts the
        // base type itself.
        if (setup.Factory == null || !setup.Factory.IsSubclassOf(typeof(EntityFactory)))
            throw new Exception("TileWorld.Setup.Factory requires EntityFactory type.");

        if (setup.WorldSession == null || ( !setup.WorldSession.IsSubclassOf(typeof(WorldSession)) && setup.WorldSession != typeof(WorldSession)))
            throw new Exception("TileWorld.Setup.WorldSession requires WorldSession type for: " + setup);

        TileLogger.Enabled = Session.IsHeadless == false && DeviceSettings.TileLogger;

        Setup = setup;

        // Stays true for the whole of construction, so RemoveImmediately only logs an error while
        // the world is being built.
        WithinEngine = true;

        Factory = (EntityFactory)Activator.CreateInstance(setup.Factory);
        WorldSession = (WorldSession)Activator.CreateInstance(setup.WorldSession);
        Random = new TileRandom(this);
        UnSyncedRandom = new TileRandom(this);

        // Fills ServerTimeAtTick and AppTimeAtTick before any component can read them.
        UpdatePreTickInfo(0);

        // Registration order is tick order: session first, then determinism, factory, map, inputs
        // and so on.
        Add(WorldSession);

        Add(Determinism);
        Add(Factory);
        Add(Tiles);
        Add(Inputs);
        Add(AbilitiesCaster);
        Add(EffectsCaster);
        Add(Entities);
        Add(Owners);
        Add(Decollider);
        Add(InputProcessor);
        Add(DisplayBridge);
        Add(GlobalBuildingEffectsList);

        if (WorldSession.CanRecordLogs)
        {
            WorldSession.RecordLog("V{0} E{1} C{2}", "1.89.0.84", 30, Config.WorldConfig.battleConfigVersion);
            // A snapshot timestamp takes priority. Otherwise the serialized layout is identified
            // by its MD5 digest, written as 32 lowercase hex characters, two per byte.
            if (setup.SnapshotTimestamp.HasValue)
            {
                WorldSession.RecordLog("ST {0}", DateUtils.DateTimeToUnixMSTimestamp(setup.SnapshotTimestamp.Value).ToString());
            }
            else if (Setup.Layout != null)
            {
                byte[] layoutBytes = ProtoOutput.ToBytes(Setup.Layout, 1024);

                using (var stream = new MemoryStream(layoutBytes))
                {
                    MD5 md5 = MD5.Create();
                    byte[] hashBytes = md5.ComputeHash(stream);

                    StringBuilder sb = new StringBuilder(hashBytes.Length * 2);

                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }

                    WorldSession.RecordLog("L{0}", sb);
                }   
            }
        }

        // Setup-specific components come after the core ones and before Triggers, so they tick
        // between them.
        setup.AttachWorldComponents(this);

        Add(Triggers);

        if (Setup.Layout != null)
        {
            // With the global flag set, Random is off only while the layout is populated;
            // UnSyncedRandom is not touched.
            if (Config.Shared.globals.dontAllowRandomNumbersWhilstLoadingTileWorld)
            {
                Random.SetAllowed(false);
            }

            Factory.PopulateFromLayoutTO(Setup.Layout);

            if (Config.Shared.globals.dontAllowRandomNumbersWhilstLoadingTileWorld)
            {
                Random.SetAllowed(true);
            }
        }
        if (Setup.Raidable != null)
            Factory.ApplyRaidableResources(Setup.Raidable);

        // Each component is told once entities from the layout and the raidable data exist.
        Components.ForEach(delegate(TileWorldComponent c) { c.InitialEntitiesPopulated(); });

        if (WorldSession.CanRecordLogs)
        {
            WorldSession.RecordLog("TE{0} U{1} W{2}", Entities.Entities.Count, Factory.GetLastUniqueIndex(), Factory.GetLastWeakIndex());
            if(!setup.CanHaveUpgradingState)
            {
                WorldSession.RecordLog("noupgrades");
            }

            // Sums gold by raidable type: a mine with 100 gold and a storage with 250 gives "RG
            // M100 S250". Null buildings, buildings without gold and other types add nothing.
            if (Setup.Raidable != null)
            {
                int totalGold = 0;
                int totalStorage = 0;
                foreach (RaidableBuildingTO raidBuilding in Setup.Raidable.buildings)
                {
                    if (raidBuilding == null) continue;

                    var goldResource = Array.Find(raidBuilding.resource, delegate(Resource r) { return r != null && r.type == ResourceType.Gold; });

                    if (goldResource != null)
                    {
                        if (raidBuilding.type == RaidableBuildingTO.RaidableBuildingType.Mine)
                        {
                            totalGold += goldResource.amount;
                        }

                        if (raidBuilding.type == RaidableBuildingTO.RaidableBuildingType.Storage)
                        {
                            totalStorage += goldResource.amount;
                        }
                    }
                }

                WorldSession.RecordLog("RG M{0} S{1}", totalGold, totalStorage);
            }

            WorldSession.RecordInteractionLog("Android");
        }

        Initialised = true;
        // Initialised is already true when the setup callback runs, while WithinEngine is still
        // true.
        Setup.OnTileWorldInitialised(this);
        WithinEngine = false;
    }

    public bool Paused
    {
        get { return _paused; }
        set
        {
            // PauseChanged fires only on an actual change.
            if (_paused != value)
            {
                _paused = value;
                if (PauseChanged != null)
                {
                    PauseChanged(value);
                }
            }
        }
    }



    public EntityOwner DefensiveOwner
    {
        get { return Owners.GetOwner((int)BattleSide.Defender); }
    }

    public EntityOwner OffensiveOwner
    {
        get { return Owners.GetOwner((int)BattleSide.Attacker); }
    }

    public EntityOwner UserOwner
    {
        get { return Owners.UserOwner; }
    }
    
    public bool WithinEngine { get; private set; }

    /// <summary>
    /// Rejects duplicates with an error log. Otherwise it stores the component in every typed
    /// shortcut property it matches, then gives it the world; SetWorld runs after the list add, so
    /// the component can already be found.
    /// </summary>
    public void Add(TileWorldComponent tileWorldComponent)
    {
        if (!Components.Contains(tileWorldComponent))
        {
            Components.Add(tileWorldComponent);
            if (tileWorldComponent is WorldAttackerState)
            {
                AttackerState = tileWorldComponent as WorldAttackerState;
            }
            if (tileWorldComponent is InputProvider)
            {
                InputProvider = tileWorldComponent as InputProvider;
            }
            if (tileWorldComponent is BattleDirector)
            {
                BattleDirector = tileWorldComponent as BattleDirector;
            }
            if (tileWorldComponent is WorldEditor)
            {
                Editor = tileWorldComponent as WorldEditor;
            }
            tileWorldComponent.SetWorld(this);
        }
        else
        {
            Logger.Error(WorldLogger.LogCategory, "TileWorldComponent already added: " + tileWorldComponent);
        }
    }

    /// <summary>
    /// Same as Add, but leaves AttackerState, InputProvider, BattleDirector and Editor untouched
    /// and ignores duplicates silently.
    /// </summary>
    public void AddWithoutHelpers(TileWorldComponent tileWorldComponent)
    {
        if (!Components.Contains(tileWorldComponent))
        {
            Components.Add(tileWorldComponent);
            tileWorldComponent.SetWorld(this);
        }
    }

    /// <summary>
    /// First registered component of type T, or null.
    /// </summary>
    public T FindComponent<T>() where T : TileWorldComponent
    {
        int count = Components.Count;
        for (int i = 0; i < count; i++)
        {
            var component = Components[i];
            if (component is T)
            {
                return (T)component;
            }
        }
        return null;
    }

    public void ForEachComponent<T>(Action<T> callback) where T : class
    {
        int count = Components.Count;
        for (int i = 0; i < count; i++)
        {
            TileWorldComponent component = Components[i];
            if(component is T)
            {
                callback(component as T);
            }
        }
    }

    /// <summary>
    /// The delta is stored even when paused. The target is raised to at least one past the current
    /// tick. TickNumber 10 with target 13 runs ticks 10, 11 and 12 with the same delta, while 10
    /// with target 10 runs one tick.
    /// </summary>
    public void Tick(float deltaTime)
    {
        tickDeltaTime = deltaTime;
        if (_paused)
        {
            return;
        }
        TargetTickNumber = Math.Max(TargetTickNumber, TickNumber + 1);
        TickDelegate();
    }

    private void TickDelegate()
    {
        WithinEngine = true;
        TickDeltaTime = tickDeltaTime;
        // Pausing from inside a component stops the catch-up loop before the next tick.
        while (!_paused && TickNumber < TargetTickNumber)
        {
            UpdatePreTickInfo(tickDeltaTime);
            TickComponents(tickDeltaTime);
            TickNumber++;
        }
        WithinEngine = false;
    }

    private void UpdatePreTickInfo(float deltaTime)
    {
        ServerTimeAtTick = BasicServerTime.Instance.GetCurrentTime();
        // Headless runs use wall-clock UTC seconds since the Unix epoch; otherwise Unity's
        // Time.time.
        AppTimeAtTick = Session.IsHeadless ?
            (float)DateUtils.DateTimeToUnixTimestampFloat(DateTime.UtcNow) :
            Time.time;
    }

    private void TickComponents(float deltaTime)
    {
        // imax is read once, so components added during a tick wait for the next one.
        for (int i = 0, imax = Components.Count; i < imax; i++)
        {   
            Components[i].Tick(deltaTime);
        }
    }

    public void OnPromotedToPrimaryWorld()
    {
        for (int i = 0, imax = Components.Count; i < imax; i++)
        {
            Components[i].OnPromotedToPrimaryWorld();
        }
    }

    public void OnDemotedFromPrimaryWorld()
    {
        // Runs in reverse registration order, the opposite of promotion.
        for (int i = Components.Count - 1; i >= 0; i--)
        {
            Components[i].OnDemotedFromPrimaryWorld();
        }
    }


    /// <summary>
    /// Matches each targetable building to the replay's survivor data by its Id string. A building
    /// missing from the data, or with healthPercentage below 1, gets its health set and a repair
    /// task started. For example, 0.4 with MaxHealth 500 sets 200, and missing data sets the 0.1
    /// floor.
    /// </summary>
    public void NotifyBuildingsOfLastAttack(BattleReplayTO battleReplay)
    {
        if (battleReplay == null)
        {
            return;
        }

        Entities.ForEachTargetableBuilding(delegate(EntityBuilding building)
        {
            SurvivingBuildingTO survivingBuilding = Array.Find(battleReplay.survivingBuildings, delegate(SurvivingBuildingTO b)
            {
                return b.buildingId == building.Entity.Id.ToString();
            });
            if (survivingBuilding == null || survivingBuilding.healthPercentage < 1)
            {
                // if no survivng building data found; make sure to respawn destroyed building
                float currentHealth = survivingBuilding != null ? survivingBuilding.healthPercentage : 0;

                // clamp health between 0.1 to max health
                building.Status.SetHealth(Mathf.Max(0.1f, currentHealth * building.Status.MaxHealth));
                building.Status.StartTask(building.Status.Repair());
            }
            return true;
        });
    }

    /// <summary>
    /// Backing state for Paused and the last delta passed to Tick; TickDeltaTime is the public copy
    /// made at the start of each catch-up run.
    /// </summary>
    private bool _paused;
    private float tickDeltaTime;
    public float TickDeltaTime;
}
