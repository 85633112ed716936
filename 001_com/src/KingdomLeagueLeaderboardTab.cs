/*
 * Kingdom league leaderboard tab that fills the sibling panel with the current league stage. It
 * shows the battle button only when a war stage exists and allows going to the war map.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

[RequireComponent(typeof(KingdomLeagueLeaderboardPanel))]
public class KingdomLeagueLeaderboardTab : KingdomLeagueBaseTab {

	[SerializeField] private ButtonSymbol battleButton;

    protected override void Populate() {

		var panel = GetComponent<KingdomLeagueLeaderboardPanel>();
		if (panel) {
			var kingdomLeague = this.GetLeagueStage();
			panel.Populate(kingdomLeague);
		}

		if (battleButton) {
			battleButton.ResetOnClick(BattleButtonClicked);

			var warContestStage = GetWarStage();
			battleButton.gameObject.SetActive(warContestStage != null && warContestStage.CanGoToWarMap());
		}
	}

	/// <summary>
	/// If the war map already open belongs to this war stage, it jumps to an attackable node and
	/// closes the enclosing dialog. Otherwise it loads the war map scene, if the stage allows it.
	/// </summary>
	private void BattleButtonClicked(ButtonSymbol btn) {

		if (WarMap.Current != null && GetWarStage() != null && WarMap.Current.GetWarStage().Id == GetWarStage().Id) {
			WarMap.Current.GoToPlayerAttackableNode();

			var dialog = GetComponentInParent<KingdomLeagueBaseDialog>();
			if (dialog != null) {
				dialog.Close();
			}
		} else {
			var stage = GetWarStage();
			if (stage != null && stage.CanGoToWarMap()) {
				Session.Instance.Scenes.GoToWarMap(stage.ContestType, 0);
			}
		}
	}
}
