/*
 * Post-stage dialog that shows the alliance's rank, its win count and a cooldown countdown, and
 * opens the leaderboard from the results button. Update closes the dialog as soon as the league
 * stage is no longer a post stage.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class KingdomLeaguePostDialog : KingdomLeagueBaseDialog {

	[SerializeField] private UILabel timeleftLabel;
	[SerializeField] private UILabel positionLabel;
	[SerializeField] private UILabel winsLabel;
	[SerializeField] private ButtonSymbol resultsButton;

	public override void Populate(KingdomLeagueStage leagueStage, string _relicId = null) {
		base.Populate(leagueStage, _relicId);

		var alliance = Session.Instance.MyAlliance;
		// Without an alliance there is nothing to rank, so the dialog closes before any label is
		// filled.
		if (alliance == null)
		{
			Close();
			return;
		}

        var kingdomLeague = this.GetLeagueStage();

		if (positionLabel) {
			var index = -1;
			index = kingdomLeague.GetPositionIndex(alliance.Id);
			// Turns the zero-based index into a one-based ordinal; if GetPositionIndex returns -1,
			// the ordinal of 0 is shown.
			positionLabel.text = StringUtils.AddOrdinalLoc(index + 1);
		}

		if (winsLabel) {
			var progress = kingdomLeague.FindProgress(alliance.Id);
			if (progress != null) {
				winsLabel.text = Lang.Tran("league-wins", "wins", StringUtils.AddCommasToNumber(progress.wins), "[wins] WINS!");
			} else {
				winsLabel.text = string.Empty;
			}
		}

		if (resultsButton) {
			resultsButton.ResetOnClick(ResultClicked);
		}
	}

	private void ResultClicked(ButtonSymbol btn)
	{
		this.GetLeagueStage().ShowLeaderboard();
	}

	protected override void Update()
	{
		base.Update();

		// Returns once closed, so a closed dialog neither closes again nor writes labels.
		if (IsClosed) {
			return;
		}
        
        var kl = this.GetLeagueStage();
		if (!(kl is KingdomLeaguePost)) {
			Logger.InfoCh("UI", "Auto closing KingdomLeaguePostDialog due to being on wrong stage.");
			Close();
			return;
		}

		// The countdown text is rebuilt every frame from the stage's time to expiry.
		PopulateUtil.Populate(
			timeleftLabel, 
			Lang.Tran("league-cooldown", "time", DateUtils.CreateFriendlyTimeSpanString(kl.GetTimeToExpire(), string.Empty, false), "[time] COOLDOWN"));
	}
}
