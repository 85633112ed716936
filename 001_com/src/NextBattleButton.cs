/*
 * Shows a button after a battle that starts a search for the next PvP opponent. OnEnable shows it,
 * with a cost of one Stones, only after a PvP attack the user can afford. A click disables the
 * button. FinalizeBattle may first show a king-defeated dialog or a daily-campaign-complete
 * dialog, and when that dialog ends it starts the search.
 */
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class NextBattleButton : MonoBehaviour
{
    [SerializeField] protected ButtonSymbol battleButton;

    private void OnEnable()
    {
        if (ShouldShowButton())
        {
            SetPvp();
        }
        else
        {
            SetHidden();
        }
    }

    private bool ShouldShowButton()
    {
        // The checks run in order: the global flag, the user being the attacker, a PvP battle
        // type, a loaded profile, and enough Stones for one search.
        bool showNextBattle = Config.Shared.globals.showNextBattleButton;

        if (!showNextBattle)
        {
            return false;
        }

        WorldSetup setup = TileWorld.Primary == null ? null : TileWorld.Primary.Setup;
        if (setup == null || setup.UserPlayer != setup.Attacker)
        {
            return false;
        }

        BattleType battleType = setup.GetBattleType();
        if (battleType != BattleType.BTPvP)
        {
            return false;
        }
        
        if (!Session.HasProfile)
        {
            return false;
        }
        
        return Session.Instance.Profile.Resources.CanAfford(ResourceType.Stones, 1);
    }

    private void SetHidden()
    {
        if (battleButton == null)
        {
            return;
        }

        battleButton.gameObject.SetActive(false);
    }

    private void SetPvp()
    {
        if (battleButton == null)
        {
            return;
        }

        battleButton.gameObject.SetActive(true);

        var resourceText = this.battleButton.GetComponent<ResourceAmountSymbol>();
        if (resourceText != null)
        {
            // The button's cost label shows one Stones, the same amount ShouldShowButton checks.
            resourceText.Set(ResourceType.Stones, 1);
        }
    }

    public void OnClicked(ButtonSymbol symbol)
    {
        // The button is disabled before anything else so that repeated clicks cannot start more
        // than one search. Nothing here enables it again.
        symbol.Enabled = false;
        FinalizeBattle();
    }

    private void FinalizeBattle()
    {
        BattleDirector battleDirector = TileWorld.Primary == null ? null : TileWorld.Primary.BattleDirector;
        // Setups that are not PVPWorldSetup, and battles the user lost, go straight to the next
        // search.
        if (battleDirector.Setup is PVPWorldSetup)
        {
            PVPWorldSetup battleSetup = (PVPWorldSetup) battleDirector.Setup;
            if (battleDirector.UserWon)
            {
                if (!string.IsNullOrEmpty(battleSetup.ContestNodeId))
                {
                    ContestType contestType = RelicUtils.GetContestTypeFromBattleSetup(battleSetup);
                    var progressData = Session.Instance.Contests.GetWarStage(contestType);
                    var progressItemTO = progressData.GetProgressOfAlliance(Session.Instance.Profile.Alliance.Id);
                    //we only show king defeated for overall progress
                    var finalNodeTO = progressItemTO.nodes[(progressItemTO.nodes.Length - 1)];

                    //Get clide from attacked player
                    if (battleSetup.Defender.Clide == finalNodeTO.clide)
                    {
                        KingDefeatedDialog kingDialog =
                            KingDefeatedDialog.CreateDialog(battleSetup.Defender, contestType);
                        // The search starts only when the king dialog ends, and returning here
                        // stops the direct call below.
                        kingDialog.Ended = GoToNextPvP;
                        return;
                    }
                }

                if (battleSetup.GetBattleType() == BattleType.BTDailyCampaign)
                {
                    int completedLevels = DailyCampaignUtils.GetProgressForDayIndex(battleSetup.DailyCampaignDayIndex);
                    // The complete dialog appears only once the completed levels reach the
                    // completion count. If ShowComplete returns null, control falls through to the
                    // direct search.
                    if (completedLevels >= DailyCampaignUtils.GetCompleteCount())
                    {
                        var dailyCampaignDialog = DailyCampaignDialog.ShowComplete(battleSetup.DailyCampaignDayIndex);
                        if (dailyCampaignDialog != null)
                        {
                            dailyCampaignDialog.OnClickAction += GoToNextPvP;
                            return;
                        }
                    }
                }
            }
        }
        GoToNextPvP();
    }

    private void GoToNextPvP()
    {
        comms.FindPlayerToAttackPvPCommand.StartCoroutine();
    }
}
