/*
 * Base class for the parts of a TileWorld. SetWorld binds it once (a second call throws), after
 * which the Tiles, Setup, Owners and caster shortcuts read through that world. The virtual hooks
 * do nothing by default; TileWorld calls them after layout population, on every tick, and on
 * promotion to or demotion from primary world.
 */
using System;

public abstract class TileWorldComponent
{
    public TileWorld World { get; private set; }

    public TileMap Tiles
    {
        get { return World.Tiles; }
    }

    public WorldSetup Setup
    {
        get { return World.Setup; }
    }

    public WorldEntityOwners Owners
    {
        get { return World.Owners; }
    }

    public AbilityCaster Caster
    {
        get { return World.AbilitiesCaster; }
    }
    public EffectsFactory EffectsCaster
    {
        get { return World.EffectsCaster; }
    }

    protected TileWorldComponent()
    {
    }

    public virtual void SetWorld(TileWorld world)
    {
        if (World != null)
        {
            throw new Exception("Already has parent TileWorld.");
        }
        World = world;
    }

    public virtual void InitialEntitiesPopulated()
    {
    }

    public virtual void Tick(float deltaTime)
    {
    }

    public virtual void OnPromotedToPrimaryWorld()
    {
    }

    public virtual void OnDemotedFromPrimaryWorld()
    {
    }
}
