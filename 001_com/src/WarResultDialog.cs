using UnityEngine;
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// End-of-war results dialog for the player's alliance against its rival. CreateDialog does nothing
/// unless a profile in an alliance exists, then loads the prefab and calls Setup. Setup reads both
/// sides' points from the war stage, picks win, draw, loss or forfeit wording and icons, and
/// colours the player's side yellow or red. ShowLeaderboard opens the stage's leaderboard only when
/// the war was not forfeited.
/// </summary>
public class WarResultDialog : BaseDialog 
{
	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UILabel dateLabel;
	[SerializeField]
	private GameObject winIcon;
	[SerializeField]
	private GameObject relicWinIcon;
	[SerializeField]
	private GameObject loseIcon;
	[SerializeField]
	private UILabel kingdomLabel;
	[SerializeField]
	private UILabel winLoseLabel;
	[SerializeField]
	private UILabel otherKingdomLabel;
	[SerializeField]
	private UILabel scoreLabel;
	[SerializeField]
	private ButtonSymbol leaderboardButton;

	private WarStagePost warStagePost;

	public static void CreateDialog(WarStagePost warStagePost, ContestTO state)
	{
		if (!Session.HasProfile || !UserProfile.Current.InAlliance) return;//if user is not in an alliance, they cannot be participating in a KW, so they have no stats to report

		// Uses the shared config's prefab when set, otherwise the baked config's.
		var asset = Config.Shared.uiDialogMigration.WarResultDialog ?? Config.SharedBaked.uiDialogMigration.WarResultDialog;
		var prefab = ResourceLoader.Instance.Load<UnityEngine.Object>(asset);
		var dialog = RootUI.AddDialogPrefab<WarResultDialog>(prefab);
		dialog.Setup(warStagePost, state);
	}

	private void Setup(WarStagePost warStagePostIn, ContestTO state)
	{
		warStagePost = warStagePostIn;
		bool forfeit = warStagePost.IsForfeited();
		// Only RelicWar counts as a relic war here; the title and win icon follow it.
		bool isRelicWar = warStagePost.ContestType == ContestType.RelicWar;

		PopulateUtil.Populate(titleLabel, isRelicWar ? Lang.Tran("relicwar-results-caps") : Lang.Tran("kingdom-raid-results-caps"));
		// The date shows only when the contest state has a positive stage start time; otherwise
		// the label is cleared.
		if(state != null && state.stageStartTime > 0)
		{
			var warStartTime = DateUtils.UnixTimeStampToDateTime(state.stageStartTime);
			dateLabel.text = DateUtils.CreateFriendlyDateString(warStartTime);
		}
		else
		{
			dateLabel.text = string.Empty;
		}

		var leftAlliance = Session.Instance.Profile.Alliance;
		var rightAlliance = warStagePost.GetRivalAlliance();

		kingdomLabel.text = leftAlliance.Name;
		otherKingdomLabel.text = rightAlliance.Name;
		
		WarProgressItemTO myKingdomProgress = warStagePost.GetProgressOfAlliance(leftAlliance.Id);
		WarProgressItemTO otherKingdomProgress = warStagePost.GetProgressOfAlliance(rightAlliance.Id);

		// Ties count as wins: 1200 against 1200 shows the win icon in yellow with the "drew-with"
		// wording.
		bool didWin = myKingdomProgress.points >= otherKingdomProgress.points;

		winIcon.SetActive(didWin && !isRelicWar);
		relicWinIcon.SetActive(didWin && isRelicWar);
		loseIcon.SetActive(!didWin);

		Color color = didWin ? UIUtils.YellowColor : UIUtils.RedColor;
		// A clear win reads "defeated", a tie "drew-with", a loss "defeated-by".
		string winLoseString = didWin ? (myKingdomProgress.points == otherKingdomProgress.points ? "drew-with" : "defeated") : "defeated-by";
		if (forfeit)
		{
			// A forfeit overrides the result wording: "forfeited" when the player's alliance
			// forfeited, "forfeited-by" when the rival did.
			winLoseString = myKingdomProgress.forfeited ? "forfeited" : "forfeited-by";
		}
		// Every result key gets the caps suffix, for example "defeated-by-caps".
		winLoseString += "-caps";

		kingdomLabel.color = color;
		scoreLabel.color = color;

		winLoseLabel.text = Lang.Tran(winLoseString);
		scoreLabel.text = StringUtils.AddCommasToNumber(myKingdomProgress.points) + " - "
		                    + StringUtils.AddCommasToNumber(otherKingdomProgress.points);
		// Forfeited wars have no leaderboard, so the button is disabled to match the check in
		// ShowLeaderboard.
		if(forfeit && leaderboardButton)
		{
			leaderboardButton.Disable();
		}
	}

	public void ShowLeaderboard()
	{
		if (warStagePost != null && !warStagePost.IsForfeited())
		{
			warStagePost.ShowLeaderboard();
		}
	}
}
