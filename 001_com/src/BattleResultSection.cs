/*
 * Picks which victory icon a battle result section shows, and maps a battle's director state to a
 * coarse battle category through the static GetBattleType. Setup goes by the section's serialized
 * battleType field, not by the director it is given. Only a War section can swap the default
 * "Victory" sprite for the relic-war icon, and nothing happens when no icon sprite is assigned.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class BattleResultSection : MonoBehaviour
{
    public enum EBattleType
    {
        Unknown,
        PVP,
        PVE,
        War,
        DefenceReplay,
        Guardian,
        SurvivalContest
    }

    [SerializeField] internal EBattleType battleType;

    [SerializeField] private UISprite victoryBattleIconSprite;

    internal static EBattleType GetBattleType(BattleDirector director)
    {
        // Defence is checked before the setup's battle type, so a battle the user defended is
        // always reported as DefenceReplay, even when its setup is PvP or War.
        if (director.UserOnDefense)
        {
            return EBattleType.DefenceReplay;
        }

        switch (director.Setup.GetBattleType())
        {
            case BattleType.BTCampaign:
                return EBattleType.PVE;
            case BattleType.BTWar:
                return EBattleType.War;
            case BattleType.BTPvP:
                return EBattleType.PVP;
            case BattleType.BTGuardian:
                return EBattleType.Guardian;
            case BattleType.BTSurvivalContest:
                return EBattleType.SurvivalContest;
            default:
                return EBattleType.Unknown;
        }
    }

    public void Setup(BattleDirector director)
    {
        if (victoryBattleIconSprite != null)
        {
            switch (this.battleType)
            {
                case EBattleType.War:
                    PVPWorldSetup warSetup = director.Setup as PVPWorldSetup;
                    // The relic-war icon needs all three checks to pass: the setup is a
                    // PVPWorldSetup, its battleType is BTWar, and its contest is RelicWar. Any
                    // other War setup falls back to "Victory".
                    if (warSetup != null && warSetup.battleType == BattleType.BTWar && warSetup.ContestType == ContestType.RelicWar)
                    {
                        this.victoryBattleIconSprite.spriteName = "Icon_relicWars_large";
                    }
                    else
                    {
                        victoryBattleIconSprite.spriteName = "Victory";
                    }
                    break;
                default:
                    victoryBattleIconSprite.spriteName = "Victory";
                    break;
            }
        }
    }
}
