/*
 * Wraps a personal tournament leaderboard; it uses a tournament assigned before Start, otherwise
 * the session's current one.
 */
using UnityEngine;

public class PersonalTLeaderboardDialog : BaseDialog
{
	[SerializeField] private PersonalTLeaderboardPanel leaderboard;

    public PersonalTournamentStage Tournament;
    
    protected override void Start() {
        base.Start();

        if (Tournament == null) {
            Tournament = Session.Instance.Contests.PersonalTournament;
        }

        leaderboard.Init(Tournament);
    }
}
