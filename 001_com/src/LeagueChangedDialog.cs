/*
 * Announces a league change for a player or an alliance, choosing promotion or demotion wording
 * and the matching league name.
 */
using UnityEngine;

public class LeagueChangedDialog : BaseDialog {

	[SerializeField]
	private UILabel promoteDemoteLbl;

	[SerializeField]
	private UILabel whoLbl;

	[SerializeField]
	private UILabel positionLbl;

	protected override void Start() {
		base.Start();
	}

	public void Setup(bool isAlliance, int targetLeague, int prevLeague) {
		// Only a strictly higher target counts as promotion: 3 after 2 is a promotion, while 2
		// after 2 shows as a demotion.
		var isPromotion = targetLeague > prevLeague;

		PopulateUtil.Populate(promoteDemoteLbl, isPromotion ? Lang.Tran("league-up", "PROMOTION!") : Lang.Tran("league-down", "DEMOTION!"));
		if (isPromotion) {
			PopulateUtil.Populate(whoLbl, isAlliance ? Lang.Tran("league-alliance-up", "Your alliance is promoted to:") : Lang.Tran("league-player-up", "You are promoted to:"));
		} else {
			PopulateUtil.Populate(whoLbl, isAlliance ? Lang.Tran("league-alliance-down", "Your alliance is demoted to:") : Lang.Tran("league-player-down", "You are demoted to:"));
		}

		// Alliance and personal leagues have separate name tables.
		PopulateUtil.Populate(positionLbl, isAlliance ? ContestUtils.GetAllianceLeagueName(targetLeague) : ContestUtils.GetPersonalLeagueName(targetLeague));
	}
}
