/*
 * Sets up a world for visiting a village rather than battling: the user fills the defender slot
 * with their profile, the battle type is unknown, and a villagers controller is added. Exit runs a
 * caller-supplied override or returns home or to the last attack, and CopyTo carries that override
 * over. The canvas prefers one granted by a canvas-modifier perk of the visited player, then falls
 * back to the base setup.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class VisitWorldSetup : WorldSetup
{
    public Action ExitOverride;
    private bool               allianceRecruitmentMessageExists;
    private PlayerTO VisitPlayer;

    public VisitWorldSetup(VillageLayout layout, PlayerProfile profile, bool recruitmentMessageExists, PlayerTO visitPlayer = null) : base(layout)
    {
        Factory = typeof(BattleEntityFactory);
        WorldSession = typeof(VisitWorldSession);
        // UserPlayer points at Defender, so the lines below fill in the defender's identity from
        // the profile.
        UserPlayer = Defender;
        UserPlayer.Clide = profile.Clide;
        UserPlayer.Name = profile.Name;
        UserPlayer.Profile = profile;
        AllianceRecruitmentMessageExists = recruitmentMessageExists;
        VisitPlayer = visitPlayer;
    }

    public bool AllianceRecruitmentMessageExists
    {
        get { return this.allianceRecruitmentMessageExists; }
        set { this.allianceRecruitmentMessageExists = value; }
    }

    public override WorldType GetWorldType()
    {
        return WorldType.VisitWorldType;
    }

    public override BattleType GetBattleType()
    {
        return BattleType.BTUnknown;
    }

    public override void AttachWorldComponents(TileWorld world)
    {
        base.AttachWorldComponents(world);

        world.Add(new VillagersController());
    }

    public override void CopyTo(WorldSetup target)
    {
        // The base copy runs first; the exit override is copied only when the target is also a
        // VisitWorldSetup.
        base.CopyTo(target);

        if (target is VisitWorldSetup)
        {
            var visitWorldSetup = target as VisitWorldSetup;
            visitWorldSetup.ExitOverride = ExitOverride;
        }
    }

    public void Exit()
    {
        if (ExitOverride == null)
        {
            Session.Instance.Scenes.GoToHomeOrLastAttack();
        }
        else
        {
            ExitOverride();
        }
    }

    public override CanvasConfig GetCanvasConfig()
    {
        CanvasConfig defending = GetDefendersCanvasPerk();
        // Null means no canvas perk, so the base canvas is used.
        if(defending != null)
        {
            return defending;
        }

        return base.GetCanvasConfig();
    }

    /// <summary>
    /// Returns the canvas of the first perk id that resolves to a CanvasModifierPerk; ids of other
    /// perk kinds or unknown ids fail the as-cast and are skipped. Null when there is no visited
    /// player, config, perk table or perk id list.
    /// </summary>
    protected override CanvasConfig GetDefendersCanvasPerk() 
    {
        if(VisitPlayer == null || Config.Shared == null)
        {
            return null;
        }
        // The perk table is only checked for presence; each lookup goes through GetPerkById.
        PerkTemplate[] perks = Config.Shared.perks;
        if(perks == null)
        {
            return null;
        }
        string[] perkIds = VisitPlayer.perkIds;
        if(perkIds == null)
        {
            return null;
        }
        for(int i = 0; i < perkIds.Count(); ++i)
        {
            PerkTemplate perk = Config.Shared.GetPerkById(perkIds[i]);
            CanvasModifierPerk canvasPerk = perk as CanvasModifierPerk;
            if(canvasPerk != null)
            {
                return canvasPerk.canvas;
            }
        }
        return null;
    }
}
