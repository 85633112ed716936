/*
 * Holds a personal tournament's leaderboard as a list of progress entries. The whole list is
 * refreshed from contest states, and single entries are refreshed from participant updates. Each
 * refresh goes through SortProgresses, so list order is the rank order that analytics report and
 * that the leaderboard dialog gets through its Tournament field. Only the running and finished
 * stage subclasses may send chat.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class PersonalTournamentStage : ContestStageBase
{
    public PersonalTournamentConfig Confg
    {
        get
        {
            // This is null when there is no template or when its config is another config type.
            // ShowLeaderboard reads Confg.leaderboardDialog directly, so it needs a
            // PersonalTournamentConfig.
            return (ContestTemplate != null) ? (ContestTemplate.contestConfig as PersonalTournamentConfig) : null;
        }
    }

    public List<PTProgressItemTO> Progresses { get; protected set; }

    public PersonalTournamentStage()
    {
    }

    public override void TransitionLiveFrom(ContestStageBase previousStage, ContestTO state = null)
    {
        if (state != null && state.ptProgress != null)
        {
            // A new list is built so that sorting and adding change only this copy and not the
            // state's array. A state without progress keeps the previous list.
            Progresses = new List<PTProgressItemTO>(state.ptProgress.ptProgressItems);
        }
        base.TransitionLiveFrom(previousStage, state);
    }

    /// <summary>
    /// Sorts on every update once Progresses is set, even when the state carries no progress.
    /// </summary>
    public override void UpdateState(ContestTO state)
    {
        if (state != null && state.ptProgress != null)
        {
            Progresses = new List<PTProgressItemTO>(state.ptProgress.ptProgressItems);
        }
        if (Progresses != null) SortProgresses();
        base.UpdateState(state);
    }

    public void SortProgresses()
    {
        // Orders entries by points descending, then by fightsRemaining descending, then by
        // secondsToAchieveScore ascending. Example: A and B both have 10 points, A has 2 fights
        // left and B has 3, so B ranks first. With equal fights too, whoever reached the score in
        // fewer seconds ranks first.
        this.Progresses.Sort((x, y) =>
        {
            if (x.points == y.points)
            {
                if (y.fightsRemaining == x.fightsRemaining)
                {
                    return x.secondsToAchieveScore - y.secondsToAchieveScore;
                }
                return y.fightsRemaining - x.fightsRemaining;
            }
            else
            {
                return y.points - x.points;
            }
        });
    }

    public PTProgressItemTO FindPlayerProgress(string clide)
    {
        if (Progresses == null) return null;
        // Entries with no player or no profile are skipped instead of throwing.
        return Progresses.Find((PTProgressItemTO p) => p.player != null && p.player.profile != null && p.player.profile.clide == clide);
    }

    public void UpdatePlayerProgress(ContestParticipantUpdateTO updateTo)
    {
        if (Progresses == null) return;

        PTProgressItemTO pro = FindPlayerProgress(updateTo.participantId);
        // A player who is not yet listed is added only when the update carries a player and the
        // config is known. The new entry starts from the config's fightsForScoring, and the lines
        // below then overwrite it with the update's values.
        if (pro == null && updateTo.ptProgress.player != null && Confg != null)
        {
            pro = new PTProgressItemTO { fightsRemaining = Confg.fightsForScoring, player = updateTo.ptProgress.player, points = updateTo.ptProgress.points };
            Progresses.Add(pro);
        }

        if (pro != null)
        {
            pro.points = updateTo.ptProgress.points;
            pro.fightsRemaining = updateTo.ptProgress.fightsRemaining;
            pro.secondsToAchieveScore = updateTo.ptProgress.secondsToAchieveScore;
            SortProgresses();
            // Listeners are told only after the list is re-sorted, so they read the new ranks.
            AnnounceChanged();
        }
    }

    public override void ShowLeaderboard()
    {
        UnityEngine.Object leaderboard = ResourceLoader.Instance.Load(Confg.leaderboardDialog, false);
        if (leaderboard)
        {
            PersonalTLeaderboardDialog disp = RootUI.AddDialogPrefab<PersonalTLeaderboardDialog>(leaderboard);
            if (disp)
            {
                disp.Tournament = this;
            }
        }
    }

    public override void PopulateAnalyticFields(Dictionary<string, string> dict)
    {
        base.PopulateAnalyticFields(dict);
        if ((dict != null) && (Progresses != null))
        {
            PTProgressItemTO pro = FindPlayerProgress(Session.Instance.Profile.Clide);
            if (pro != null)
            {
                dict["pv_contest_score"] = pro.points.ToString();
                int index = Progresses.IndexOf(pro);
                // Rank is the 1-based position in Progresses, which matches the leaderboard rank
                // when the list was last sorted by SortProgresses.
                dict["pv_contest_rank"] = (index + 1).ToString();
            }
            dict["pv_contest_total_player"] = Progresses.Count.ToString();
            dict["pv_league_level"] = profile.Info.LeagueLevel.ToString();
        }
    }

    public virtual bool CanSendChat()
    {
        return (((this is PersonalTournamentInProgress) || (this is PersonalTournamentPost)) && !string.IsNullOrEmpty(Id));
    }

    protected override void ExecuteStartContestCommand(ContestTemplate contest)
    {
        comms.StartPersonalTournamentCommand.StartCoroutine(contest);
    }
}
