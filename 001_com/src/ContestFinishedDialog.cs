/*
 * Fills an end-of-contest result dialog, either for a personal tournament or for a kingdom or
 * relic league. Both public setup methods work out a zero-based position and whether the score
 * reached the template's minimum. They then hand off to the shared Setup, which writes the title,
 * the ordinal position, the headline, the icon and the currency rewards for that position. Setup
 * also stores the contest that LeaderboardClicked later uses, so the leaderboard button does
 * nothing until one of the setup methods has run.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class ContestFinishedDialog : BaseDialog {
    [SerializeField]
    private UILabel contestTitle;
    [SerializeField]
    private UILabel victorOrLostTitle;
    [SerializeField]
    private UILabel positionLabel;

    [SerializeField]
    private List<ResourceAmountSymbol> resourceBars;
    [SerializeField]
    private GameObject earnedHolder;
    [SerializeField]
    private GameObject victoryIcon;
    [SerializeField]
    private GameObject relicVictoryIcon;
    [SerializeField]
    private GameObject defeatIcon;

    private ContestStageBase contest;

    public void SetupPersonalTournament(PersonalTournamentStage tournament) {
        // When the local player has no progress entry, a placeholder holding only the player's
        // data stands in, so the position and score checks below still have an object to read.
        var progress = tournament.FindPlayerProgress(Session.Instance.Profile.Clide);
        
        if (progress == null) {
            progress = new PTProgressItemTO
            {
                player = Session.Instance.Profile.PopulateToTO()
            };
        }

        // A placeholder is not in Progresses, so IndexOf gives -1. The position then becomes one
        // past the last entry: with 10 entries the index is 10, shown as 11th.
        var positionIndex = tournament.Progresses.IndexOf(progress);
        if (positionIndex < 0) {
            positionIndex = tournament.Progresses.Count;
        }

        bool canWin = progress.points >= tournament.ContestTemplate.minScoreRequired;

        Setup(tournament, positionIndex, canWin);
    }

    public void SetupKingdomLeague(KingdomLeagueStage league) {
        var alliance = Session.Instance.MyAlliance;
        // Without an alliance there is nothing to rank, so the dialog object is destroyed instead
        // of filled.
        if (alliance == null) {
            Destroy(gameObject);
            return;
        }

        var positionIndex = league.GetPositionIndex(alliance.Id);
        KLProgressItemTO allianceProgress = league.FindProgress(alliance.Id);
        // A missing progress entry counts as not reaching the minimum score.
        bool canWin = allianceProgress != null && allianceProgress.points >= league.ContestTemplate.minScoreRequired;

        // Participation is read from the matching war contest: War for KingdomLeague and RelicWar
        // for RelicLeague. Any other league leaves it false, which removes the rewards in Setup.
        bool isParticipant = false;
        if (league == Session.Instance.Contests.KingdomLeague) {
            isParticipant = Session.Instance.Contests.War.FindPlayerProgress(UserProfile.Current) != null;
        } else if (league == Session.Instance.Contests.RelicLeague) {
            isParticipant = Session.Instance.Contests.RelicWar.FindPlayerProgress(UserProfile.Current) != null;
        }

        Setup(league, positionIndex, canWin, isParticipant);
    }

    /// <summary>
    /// positionIndex is zero-based. canGetRewards defaults to true, so tournaments always keep the
    /// rewards their score allows.
    /// </summary>
    private void Setup(ContestStageBase contest, int positionIndex, bool canWin, bool canGetRewards = true) {
        this.contest = contest;
        PopulateUtil.Populate(contestTitle, Lang.Tran(contest.ContestTemplate.name));
        PopulateUtil.Populate(positionLabel, StringUtils.AddOrdinalLoc(positionIndex + 1));

        var rewards = contest.GetRewardsForPosition(positionIndex);
        // Only currency rewards are shown. A score below the minimum empties the list, and an
        // empty list also rules out the plain victory branch below.
        var resources = rewards.FindAll(r => r is CurrencyReward);
        if (!canWin) {
            resources.Clear();
        }

        bool isRelicWar = contest.ContestType == ContestType.RelicLeague;


        GameObjectUtils.SetAllActive(false, this.victoryIcon, this.relicVictoryIcon, this.defeatIcon);

        // First place with a qualifying score gives the epic headline. A lower place counts as a
        // victory only if it still carries at least one currency reward. Relic leagues swap in the
        // relic victory icon.
        if (canWin && positionIndex == 0) {
            PopulateUtil.Tran(victorOrLostTitle, "pt-end-epic-victory", "EPIC VICTORY!");
            GameObjectUtils.SetActiveIfExists(this.victoryIcon, !isRelicWar);
            GameObjectUtils.SetActiveIfExists(this.relicVictoryIcon, isRelicWar);
        } else if (canWin && resources.Count > 0) {
            // WON . can win but not first place
            PopulateUtil.Tran(victorOrLostTitle, "pt-end-victory", "VICTORY!");
            GameObjectUtils.SetActiveIfExists(this.victoryIcon, !isRelicWar);
            GameObjectUtils.SetActiveIfExists(this.relicVictoryIcon, isRelicWar);
        } else {
            // FAILED
            PopulateUtil.Tran(victorOrLostTitle, "pt-end-failed", "DEFEATED");
            GameObjectUtils.SetActiveIfExists(this.defeatIcon, true);
        }

        // This clears the rewards after the headline is chosen, so a non-participant can still see
        // a victory title with no rewards listed.
        if (!canGetRewards) {
            resources.Clear();
        }

        bool shouldShowEarned = false;
        var rewardsEnumerator = resources.GetEnumerator();
        // Bars and rewards are walked in step, and each live bar takes the next reward. A
        // destroyed bar fails the Unity bool check and is skipped without using up a reward. With
        // 3 bars and 2 rewards, two bars are filled and the third is hidden.
        for (int i = 0; i < this.resourceBars.Count; i++)
        {
            ResourceAmountSymbol resourceAmountSymbol = this.resourceBars[i];
            if (!(bool) resourceAmountSymbol)
                continue;

            if (rewardsEnumerator.MoveNext() && rewardsEnumerator.Current is CurrencyReward)
            {
                shouldShowEarned = true;
                resourceAmountSymbol.SetCost(((CurrencyReward) rewardsEnumerator.Current).resource, false);
            }
            else
            {
                resourceAmountSymbol.gameObject.SetActive(false);
            }
        }
        // The earned section is shown only when at least one bar received a reward.
        GameObjectUtils.SetActiveIfExists(earnedHolder, shouldShowEarned);
    }

    public void LeaderboardClicked() {
        if (contest != null) {
            contest.ShowLeaderboard();
        }
    }
}
