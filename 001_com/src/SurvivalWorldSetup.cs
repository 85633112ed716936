/*
 * Adds survival-event buffs to a world setup. The attacker's castle level and survival streak
 * select a battle config whose extreme HP and damage buffs decide extreme mode, which in turn
 * selects the extreme-mode canvas.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public abstract class SurvivalWorldSetup : WorldSetup
{
    public SurvivalWorldSetup(VillageLayout layout = null, List<WorldPlayerInfo> players = null)
        : base(layout, players)
    {
    }

    public bool IsSurvivalExtremeMode()
    {
        // Either buff above zero is enough, e.g. HP 0 and damage 0.2 counts as extreme.
        bool extremeMode = GetSurvivalBuffHP() > 0 || GetSurvivalBuffDamage() > 0;
        return extremeMode;
    }

    public CanvasConfig GetSurvivalCanvas()
    {
        if (IsSurvivalExtremeMode())
        {
            return Config.Shared.battleConfig.extremeModeCanvas;
        }
        return null;
    }

    private PVPBattleConfig GetBattleConfig()
    {
        if (Attacker.SurvivalEvent != null)
        {
            return ConfigUtils.FindSurvivalBattleConfig(Attacker.CastleLevel, Attacker.SurvivalEvent.streak);
        }
        // Without a survival event both buffs read 0, so extreme mode is off and no canvas is
        // returned.
        return null;
    }

    public float GetSurvivalBuffHP()
    {
        PVPBattleConfig cfg = GetBattleConfig();
        return cfg == null ? 0 : cfg.extremeHPBuff;
    }

    public float GetSurvivalBuffDamage()
    {
        PVPBattleConfig cfg = GetBattleConfig();
        return cfg == null ? 0 : cfg.extremeDamageBuff;
    }
}
