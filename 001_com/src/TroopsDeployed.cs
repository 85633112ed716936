/*
 * Shows a portrait for each squad deploy in a battle replay. Deploy inputs are matched by squad id
 * against the replay's squad list, unmatched ids are dropped, and the remaining squads fill a grid
 * through SetSquadPortrait.
 */
using System.Linq;
using com.torvinex.wolf.model;
using UnityEngine;

public class TroopsDeployed : BaseBattleLogInfo
{
    public PortraitPanelSymbol TroopDeployedPrefab;
    public SAUIGrid Grid;

    /// <summary>
    /// Set in Populate before the query runs, and read by the squad lookup.
    /// </summary>
    BattleSquadTO[] battleSquads;

    /// <summary>
    /// Carries the current input's squad id into IsBattleSquad, since the predicate given to
    /// Array.Find receives only the candidate squad.
    /// </summary>
    int deployedSquadId;

    System.Collections.Generic.List<PortraitPanelSymbol> TroopSymbols = new System.Collections.Generic.List<PortraitPanelSymbol>();

    public override void Populate(BattleResultTO result, bool isAttack)
    {
        if (result.replay == null || result.replay.inputs == null) return;

        battleSquads = result.replay.squads;

        var netInputs = result.replay.inputs;

        // The query is lazy and runs only when enumerated, after battleSquads is set above.
        var validSquads = netInputs.Where(IsDeploySquadInput).
                            Select(CreateSquatFromPlayerInput).Where(IsSquadValid);

        ContentFiller.ContentFill(Grid, TroopDeployedPrefab, TroopSymbols, validSquads, SetSquadPortrait);
    }

    private bool IsDeploySquadInput(PlayerInputTO i)
    {
        return i.type == PlayerInputTO.Type.DeploySquad;
    }

    private Squad CreateSquatFromPlayerInput(PlayerInputTO i)
    {
        // Must be set before the Find, because IsBattleSquad compares against it; repeat deploys
        // of one squad each yield a portrait.
        deployedSquadId = i.deploySquad.squardId;
        var battleSquad = System.Array.Find(battleSquads, IsBattleSquad);

        if (battleSquad != null)
        {
            return Squad.CreateFromTO(battleSquad);
        }

        return null;
    }

    private bool IsBattleSquad(BattleSquadTO s)
    {
        return s.squardId == deployedSquadId;
    }

    private bool IsSquadValid(Squad s)
    {
        return s != null;
    }

    private void SetSquadPortrait(PortraitPanelSymbol ui, Squad squad)
    {
        ui.SetSprite(squad.Portrait);
    }
}
