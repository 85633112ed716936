/*
 * Models one entity in a TileWorld as a list of EntityComponent objects, plus step-by-step tasks,
 * tags and ownership. The constructor attaches position, status, abilities and effects components,
 * but none of them gets a parent until SetParent binds the entity to its world. From then on,
 * AddComponent parents new components at once. Each Tick runs the components in list order and
 * then the pending tasks. Removal has two stages: Remove flags the entity and casts its on-destroy
 * abilities, then OnRemoved detaches components, informs the owner and raises Removed;
 * RemoveImmediately performs both when called outside the world's tick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class TileEntity
{
    /// <summary>
    /// Raised at the end of OnRemoved, after components and owner have been told; Remove alone does
    /// not raise it.
    /// </summary>
    public event Action<TileEntity> Removed;

    public int CommandInputId;
    public readonly EntityTemplate Template;
    public readonly EntityOwner Owner;
    /// <summary>
    /// Starts out equal to Owner in the constructor but, unlike the readonly Owner, can be
    /// reassigned later.
    /// </summary>
    public EntityOwner AssumedOwner;
    public EntityOwner ConfusedTargetOwner;
    public TileEntity ParentEntity;
    public CastModifier CastingModifier;
    public TitanGearEffectModifier TitanGearCastingModifier;
    public bool DebugSelected;
    public readonly List<EntityComponent> Components = new List<EntityComponent>();
    public bool ViewRepresentable = true;

    /// <summary>
    /// Running TileTasks, stepped in Tick after the components; hasTasks mirrors whether this list
    /// is non-empty so Tick can skip the loop.
    /// </summary>
    private readonly List<TileTask> tasks = new List<TileTask>();
    /// <summary>
    /// Caches filled lazily by Selectable and Building. A null lookup result is not remembered, so
    /// the search repeats on each access until such a component exists.
    /// </summary>
    private EntitySelectable _selectable;
    private EntityBuilding _building;

    private bool hasTasks;

    public TileEntity(EntityTemplate template, EntityOwner owner, int id)
    {
        if (template == null)
        {
            throw new Exception("TileEntity constructed with null EntityTemplate.");
        }
        if (owner == null)
        {
            throw new Exception("TileEntity constructed with null EntityOwner.");
        }
        Id = id;
        Template = template;
        AssumedOwner = Owner = owner;
        Position = new EntityPosition();
        Status = new EntityStatus(template);
        Effects = new EntityEffects();
        Abilities = new EntityAbilities();
        // World is still null here, so AddComponent only lists these four; SetParent(world)
        // parents them later.
        AddComponent(Position);
        AddComponent(Status);
        AddComponent(Abilities);
        AddComponent(Effects);
    }

    public uint Uid
    {
        get
        {
            // Negative ids map to 0, e.g. Id -3 gives Uid 0 while Id 42 gives 42.
            return (uint)(Id >= 0 ? Id : 0);
        }
    }

    public int Id { get; private set; }

    public BuildingTemplate TemplateAsBuilding
    {
        get { return Template as BuildingTemplate; }
    }

    public TroopTemplate TemplateAsTroop
    {
        get { return Template as TroopTemplate; }
    }

    public BannerTemplate TemplateAsBanner
    {
        get { return Template as BannerTemplate; }
    }

    public BannerTemplate Banner { get; set; }

    public EntityTitanJunction TitanJunction { get; set; }
    public EntityTroopJunciton TroopJunction { get; set; }

    public EntityStatuePlinth StatuePlinth { get; set; }

    public EntityMithrilUpgradeData Mithril { get; set; }

    /// <summary>
    /// Set once by SetParent. Tiles, Caster and EffectsCaster dereference it, so they need
    /// SetParent first.
    /// </summary>
    public TileWorld World { get; private set; }

    public TileMap Tiles
    {
        get { return World.Tiles; }
    }

    public AbilityCaster Caster
    {
        get { return World.AbilitiesCaster; }
    }
    public EffectsFactory EffectsCaster
    {
        get { return World.EffectsCaster; }
    }

    public EntityPosition Position { get; private set; }
    public EntityStatus Status { get; private set; }
    public EntityEffects Effects { get; private set; }
    public EntityAbilities Abilities { get; private set; }
    public EntityNavigation Navigation { get; private set; }

    public TileEntity TargetEntity
    {
        get
        {
            EntityNavigation navigation = Navigation;
            // Null when the entity has no navigation component.
            return navigation != null ? navigation.TargetEntity : null;
        }
    }
    
    /// <summary>
    /// Center in model space.  DON'T USE THIS FOR DISPLAY.
    /// </summary>
    public Vector3 CenterPosition
    {
        get { return Position.Center; }
    }

    /// <summary>
    /// Center in view space.  USE THIS FOR DISPLAY.
    /// </summary>
    public Vector3 ViewPosition
    {
        get { return TileViewUtils.ModelToView(Position.Center); }
    }

    public Vector3 ProjectedViewPosition
    {
        // Needs a navigation component, since Navigation is dereferenced directly.
        get { return Navigation.GetProjectedViewPosition(); }
    }

    /// <summary>
    /// Removed is a state that the entity can enter at any time.
    /// Removed indicates that the entity is no longer relevant and it flagged for later removal.
    /// </summary>
    public bool IsRemoved { get; private set; }

    public bool Targetable
    {
        get { return !IsRemoved && Status.TargetableHealth > 0; }
    }


    public EntitySelectable Selectable
    {
        get
        {
            if (_selectable == null)
            {
                _selectable = FindComponent<EntitySelectable>();
            }
            return _selectable;
        }
    }

    public EntityBuilding Building
    {
        get
        {
            if (_building == null)
            {
                _building = FindComponent<EntityBuilding>();
            }
            return _building;
        }
    }

    /// <summary>
    /// Binds the entity to its world exactly once; a second call throws. Components already added
    /// are parented in list order, then the owner is told about the new entity.
    /// </summary>
    public void SetParent(TileWorld world)
    {
        if (World != null)
        {
            throw new Exception("TileEntity already has parent.");
        }
        World = world;
        int count = Components.Count;
        for (int i = 0; i < count; i++)
        {
            Components[i].SetParent(this);
        }
        Owner.OnOwnedEntityAdded(this);
    }

    public void Tick(float deltaTime)
    {
        // The count is read once, so components added during this loop are first ticked on the
        // next call.
        for (int i = 0, imax = Components.Count; i < imax; i++)
        {
            Components[i].Tick(deltaTime);
        }

        if (hasTasks)
        {
            // Walks backwards so that RemoveAt on a finished task (its Tick returned true) does
            // not shift tasks not yet visited.
            for (int i = tasks.Count - 1; i >= 0; i--)
            {
                if (tasks[i].Tick())
                {
                    tasks.RemoveAt(i);
                }
            }
            hasTasks = tasks.Count > 0;
        }
    }

    public void AddComponent(EntityComponent component)
    {
        // The new component is appended before any previous navigation is taken out.
        Components.Add(component);
        if (component is EntityNavigation)
        {
            // Only one navigation is kept. The previous one is told OnRemoved and dropped from
            // Components, and every task whose Parent is that navigation is discarded so it stops
            // running.
            if (Navigation != null)
            {
                TileLogger.Log(this, () => "Replaced previous navigation " + Navigation + " with " + component);
                Navigation.OnRemoved();
                Components.Remove(Navigation);
                tasks.RemoveAll(delegate(TileTask t)
                {
                    return t.Parent == Navigation;
                });
            }
            Navigation = component as EntityNavigation;
        }

        if (component is EntityTitanJunction)
        {
            TitanJunction = component as EntityTitanJunction;
            if (TitanJunction != null)
            {
                // TitanChanged clears the cached tag set so titan tags are rebuilt; OnRemoved
                // unsubscribes this handler.
                TitanJunction.TitanChanged += TitanChanged;
            }
        }


       
        if (component is EntityTroopJunciton)
        {
            TroopJunction = component as EntityTroopJunciton;
        }

        

        if (component is EntityStatuePlinth)
        {
            StatuePlinth = component as EntityStatuePlinth;
        }

        if(component is EntityMithrilUpgradeData)
        {
            // The Mithril shortcut is only set when the owner's world setup enables the mithril
            // flag; the component stays in Components either way. This reads Owner.World, so the
            // owner must already belong to a world.
            if (Owner.World.Setup.GetFeatureFlag("mithril"))
            {
                Mithril = component as EntityMithrilUpgradeData;
            }
        }

        // Before SetParent(world) has run, parenting is left to that method.
        if (World != null)
        {
            component.SetParent(this);
        }
    }

    private void TitanChanged()
    {
        _tagHashSet = null;
    }

    /// <summary>
    /// Returns the first component assignable to T in insertion order, or null.
    /// </summary>
    public T FindComponent<T>() where T : EntityComponent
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


    /// <summary>
    /// Only buildings can match, and placeholders or removed entities never do. A null selector
    /// accepts every other building. Expects an EntitySelectable whenever an EntityBuilding exists,
    /// since Selectable is dereferenced.
    /// </summary>
    public bool Matches(BuildingSelector selector)
    {
        if (Building == null)
        {
            return false;
        }

        int level = Building.EffectiveLevel;
        // Each selector field is ANDed in and left open by its neutral value: null upgradePath,
        // DontCare, null levelRange, empty tag, mithrilLevel 0 or less. == binds left to right, so
        // True accepts only work in progress and False only idle buildings. The level range is
        // inclusive (min 3, max 5 accepts 3, 4 and 5), and the tag test reads the template's tags,
        // not ones added with AddTag.
        return !Selectable.Placeholder
            && !IsRemoved
            && (selector == null
            || ((selector.upgradePath == null || selector.upgradePath_id == TemplateAsBuilding.upgradePath_id)
            && (selector.underConstruction == BooleanOrDontCare.DontCare || selector.underConstruction == BooleanOrDontCare.True == Building.WorkInProgress)
            && (selector.readyToFinish == BooleanOrDontCare.DontCare || selector.readyToFinish == BooleanOrDontCare.True == Building.CanFinishWork())
            && (selector.levelRange == null || (level >= selector.levelRange.min && level <= selector.levelRange.max))
            && (string.IsNullOrEmpty(selector.tag) || Array.IndexOf(Template.tags, selector.tag) >= 0)
            && (selector.mithrilLevel <= 0 || (Mithril != null && Mithril.Level >= selector.mithrilLevel))));
    }

    

    /// <summary>
    /// Only the first non-empty criterion counts, in the order entityId, templateId, building. A
    /// selector with none of them matches nothing, and a null selector matches everything. entityId
    /// is compared to Id as a decimal string, e.g. "42" matches Id 42.
    /// </summary>
    public bool Matches(EntitySelector selector)
    {
        if (selector == null)
        {
            return true;
        }
        if (!string.IsNullOrEmpty(selector.entityId))
        {
            return selector.entityId == Id.ToString();
        }
        if (!string.IsNullOrEmpty(selector.templateId))
        {
            return selector.templateId == ConfigUtils.GetId(Template);
        }
        if (selector.building != null)
        {
            return Matches(selector.building);
        }
        return false;
    }

    public void PopulateViewComponents(GameObject go)
    {
        for (int i = 0, imax = Components.Count; i < imax; i++)
        {
            Components[i].PopulateViewComponents(go);
        }
    }

    public void PopulateFromLayoutTO(LayoutEntity to)
    {
        // Overwrites the id given at construction with the layout's id, cast from its unsigned
        // form, before each component reads its own part.
        Id = (int)to.id;
        Components.ForEach(delegate(EntityComponent c) { c.PopulateFromLayoutTO(to); });
    }

    public bool CanPopulateLayoutTO()
    {
        // Only live buildings that are not placed under another building (PlacementParent null)
        // are written to layouts.
        return !IsRemoved && Building != null && Building.PlacementParent == null;
    }

    public void PopulateToLayoutTO(LayoutEntity to)
    {
        // Written as Uid, so a negative Id becomes 0. type and entityId are only set for troop and
        // building templates; for any other template they keep whatever the TO already held.
        to.id = Uid;
        to.owner = Owner.PlayerInfo.Index;
        if (Template is TroopTemplate)
        {
            to.type = LayoutEntityType.Troop;
            to.entityId = (Template as TroopTemplate).id;
        }
        else if (Template is BuildingTemplate)
        {
            to.type = LayoutEntityType.Building;
            to.entityId = (Template as BuildingTemplate).id;
        }
        Components.ForEach(delegate(EntityComponent c) { c.PopulateToLayoutTO(to); });
    }

    /// <summary>
    /// First stage of removal, and a second call does nothing. It flags the entity and self-casts
    /// each on-destroy ability, but leaves the entity in the world with its components attached;
    /// OnRemoved does the detaching.
    /// </summary>
    public void Remove()
    {
        if (IsRemoved)
        {
            return;
        }

        IsRemoved = true;

        if (Template.abilitiesOnDestroy.Length > 0)
        {
            foreach (AbilityTemplate ability in Template.abilitiesOnDestroy)
            {
                Abilities.CastCustomAbilityImmediately(ability, CastData.CreateSelfCast(this));
            }
        }
    }


    /// <summary>
    /// Second stage: notifies components in order, then the owner, unhooks the titan handler and
    /// finally raises Removed.
    /// </summary>
    public void OnRemoved()
    {
        for (int i = 0, imax = Components.Count; i < imax; i++)
        {
            Components[i].OnRemoved();
        }
        Owner.OnOwnedEntityRemoved(this);

        if (TitanJunction != null)
        {
            TitanJunction.TitanChanged -= TitanChanged;
        }

        if (Removed != null)
        {
            Removed(this);
        }

    }

    public void RemoveImmediately()
    {
        if (!IsRemoved)
        {
            Remove();
            // Outside a tick, the entity is taken out of the world's entity list and detached at
            // once. Inside a tick only the error is logged, but Remove has already run, so the
            // entity stays flagged and its on-destroy abilities have been cast.
            if (World.WithinEngine == false)
            {
                World.Entities.Entities.Remove(this);
                OnRemoved();
            }
            else
            {
                Logger.ErrorCh("tileworld", WorldLogger.LogCategory, "You can not use entity.RemoveImmediately from within Tick().");
            }
        }
    }

    /// <summary>
    /// Delivers the command first to every matching component, then to every matching active
    /// effect. A match is a CommandableEntity whose CommandTag equals the command's Tag. Several
    /// receivers may handle one command, and no match is a silent no-op.
    /// </summary>
    public void TryCommand(EntityCommandData commandData)
    {
        //Additive Commandable components
        int count = Components.Count;
        for (int i = 0; i < count; ++i)
        {
            if (Components[i] is CommandableEntity)
            {
                CommandableEntity commandorder = Components[i] as CommandableEntity;
                if (commandorder.CommandTag == commandData.Tag)
                {
                    commandorder.OnReceivedCommand(commandData);
                }
            }
        }

        //Commandable effect components
        List<EntityEffect> effects = Status.Effects.List;
        count = effects.Count;
        for (int i = 0; i < count; i++)
        {
            if (effects[i] is CommandableEntity)
            {
                CommandableEntity commandableEffect = effects[i] as CommandableEntity;
                if (commandableEffect.CommandTag == commandData.Tag)
                {
                    commandableEffect.OnReceivedCommand(commandData);
                }
            }
        }
    }

    /// <summary>
    /// Tasks are stepped in this entity's Tick after the components and dropped once their Tick
    /// returns true.
    /// </summary>
    public TileTask StartTask(System.Collections.IEnumerator enumerator, EntityComponent source)
    {
        TileTask task = new TileTask(this, enumerator, source);
        tasks.Add(task);
        hasTasks = true;
        return task;
    }


    /// <summary>
    /// Stays null until AddTag or RemoveTag copies the template's tags, so Tags returns the shared
    /// template array until the first change.
    /// </summary>
    private string[] _tags;

    public string[] Tags
    {
        get
        {
            if (_tags == null)
            {
                return Template.tags;
            }
            else
            {
                return _tags;
            }
        }
    }

    /// <summary>
    /// Union of Tags and the current titan's defensive-ability tags. It is built on first access
    /// and cleared by TitanChanged; tags added with AddTag survive a rebuild because they live in
    /// _tags.
    /// </summary>
    private HashSet<string> _tagHashSet;

    public HashSet<string> TagHashSet
    {
        get
        {
            if (_tagHashSet == null)
            {
                _tagHashSet = new HashSet<string>(Tags);
                //Add titan tags too if there are any
                if (TitanJunction != null && TitanJunction.Titan != null && TitanJunction.Titan.defensiveAbility != null && TitanJunction.Titan.defensiveAbility.tags != null)
                {
                    for (int i = 0; i < TitanJunction.Titan.defensiveAbility.tags.Length; i++)
                    {
                        if (!_tagHashSet.Contains(TitanJunction.Titan.defensiveAbility.tags[i]))
                        {
                            _tagHashSet.Add(TitanJunction.Titan.defensiveAbility.tags[i]);
                        }
                    }
                }
            }  

            return _tagHashSet;
        }
    }


    /// <summary>
    /// Changes the private copy and keeps the cached set in step. If the set has not been built
    /// yet, building it from Tags already picks up the new tag.
    /// </summary>
    public void AddTag(string tag)
    {
        InitLocalTags();
        ArrayUtils.AddToArray(ref _tags, tag);

        if (!TagHashSet.Contains(tag))
        {
            TagHashSet.Add(tag);
        }
        
    }

    /// <summary>
    /// Removing a tag that also comes from the titan drops it from the set until the next rebuild
    /// adds it back.
    /// </summary>
    public void RemoveTag(string tag)
    {
        InitLocalTags();
        ArrayUtils.RemoveFromArray(ref _tags, tag);

        if (TagHashSet.Contains(tag))
        {
            TagHashSet.Remove(tag);
        }
    }

    /// <summary>
    /// A null or empty list means no requirement, so the answer is true; HasAnyTag returns false
    /// for the same input.
    /// </summary>
    public bool HasAnyOptionalTag(string[] optionaltags)
    {
        if (optionaltags == null || optionaltags.Length == 0)
        {
            return true;
        }

        return HasAnyTag(optionaltags);
    }

    public bool HasAnyTag(string[] anyTags)
    {
        if (anyTags == null)
        {
            return false;
        }
        for (int i = 0; i < anyTags.Length; i++)
        {
            if (TagHashSet.Contains(anyTags[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The template array is shared, so it is copied before the first change.
    /// </summary>
    private void InitLocalTags()
    {
        if (_tags == null)
        {
            int length = Template.tags.Length;
            _tags = new string[length];
            Array.Copy(Template.tags, _tags, length);
        }
    }

    public override string ToString()
    {
        if (Position != null)
        {
            Vector3 pos = Position.Center;
            // For example, Id 42 at (1.5, 3, 0) gives "[<template id>:42 @ 1.5,3.0 0x…]"; a
            // nonzero z prints the full vector instead.
            return string.Format("[{0}:{1} @ {2} 0x{3:X}]",
                                 ConfigUtils.GetId(Template),
                                 Id,
                                 pos.z == 0
                                     ? string.Format("{0},{1}", pos.x.ToString("0.0"), pos.y.ToString("0.0"))
                                     : pos.ToString(),
                                 GetHashCode());
        }
        else
        {
            return base.ToString();
        }
    }

    /// <summary>
    /// Levels are 1-based on the entity and 0-based in the data, e.g. Level 2 reads levels[1]. No
    /// mithril data, a Level of 0 or below, or a Level beyond the table gives null.
    /// </summary>
    public MithrilUpgradeDataLevel GetMithrilUpgradeLevelData()
    {
        if(Mithril == null)
        {
            return null;
        }

        if(Mithril.Level <= 0)
        {
            return null;
        }
        if(Mithril.Level > Mithril.Data.levels.Length)
        {
            return null;
        }

        return Mithril.Data.levels[Mithril.Level - 1];
    }
}
