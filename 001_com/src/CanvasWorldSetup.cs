/*
 * Sets up the player's home village world for editing and viewing, not a battle. It has no battle
 * type, installs the canvas entity factory and session type, and adds editor, director and
 * villager components on top of the base ones. The canvas prefers a perk canvas and otherwise uses
 * the home canvas from shared config or baked config. Pathfinder radii come from battle config,
 * with a two-value default when none are set.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;

public class CanvasWorldSetup : WorldSetup
{
    public CanvasWorldSetup(VillageLayout layout, List<WorldPlayerInfo> players = null) : base(layout, players)
    {
        MaxDeployabilityGridCycle = int.MaxValue;

        Factory = typeof(CanvasEntityFactory);
        WorldSession = typeof(CanvasWorldSession);

        ShowUIOverlays = true;

        IsUserHomeworld = true;
    }

    public override WorldType GetWorldType()
    {
        return WorldType.CanvasWorldType;
    }

    public override BattleType GetBattleType()
    {
        return BattleType.BTUnknown;
    }

    public override CanvasConfig GetCanvasConfig()
    {
        CanvasConfig perkCanvas = GetPerkCanvas();
        if (perkCanvas != null)
        {
            return perkCanvas;
        }
        // Live shared config is tried first, and the baked copy serves when it has no home canvas.
        return Config.Shared.GetCanvaseById(HOME_CANVAS_ID) ?? Config.SharedBaked.GetCanvaseById(HOME_CANVAS_ID);
    }

    public override void AttachWorldComponents(TileWorld world)
    {
        base.AttachWorldComponents(world);
        world.Add(new WorldEditor());
        world.Add(new CanvasDirector());
        world.Add(new VillagersController());
    }

    public override float[] GetPathfinderRadiuses()
    {
        // An empty radius list falls back to {0, 1}. Otherwise ToArray hands callers a new array,
        // so changes to it do not reach the config.
        if (Config.Shared.battleConfig.collidableRadiusRangesCanvas.Length < 1)
            return new float[] {0.0f, 1.0f};

        return Config.Shared.battleConfig.collidableRadiusRangesCanvas.ToArray();
    }
}
