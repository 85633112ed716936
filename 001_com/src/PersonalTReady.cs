/*
 * Enroll view for the personal tournament: sets the join button's state when enabled and starts
 * the contest on click.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class PersonalTReady : MonoBehaviour {

	[SerializeField] private ButtonSymbol JoinButton;

	private void OnEnable()
	{
		UpdateJoinButton();
		Analytics.TrackEvent("app.view", "app_funnel_page", "personalTournamentEnroll");
	}

	/// <summary>
	/// Three states: enabled when the contest can start and either no available contest is found or
	/// its enroll requirements pass; enabled with the disabled look when those requirements fail;
	/// disabled when it cannot start.
	/// </summary>
	private void UpdateJoinButton()
	{
		if (JoinButton)
		{
			var tournament = Session.Instance.Contests.PersonalTournament;
			if (tournament.CanStartContest()) {
				var content = tournament.FindAvailableContest();
				if (content == null || Requirements.Eval(content.enrollRequirements)) {
					JoinButton.Enable();
				} else {
					JoinButton.EnableUsingDisabledState();
				}
			} else {
				JoinButton.Enabled = false;
			}
		}
	}

	public void JoinClicked() {
		Session.Instance.Contests.PersonalTournament.StartContest();
		// Re-evaluated right after starting so the button reflects the new state.
		UpdateJoinButton();
	}

}
