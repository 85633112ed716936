/*
 * Shows or hides its own GameObject by matching inspector flags against the battle outcome for the
 * user and for the attacker, and against replays.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class BattleResultInfoEnabler : BattleResultInfo {
	[SerializeField]
	private bool enableOnUserWin;

	[SerializeField]
	private bool disableOnUserWin;

	[SerializeField]
	private bool enableOnUserLose;

	[SerializeField]
	private bool disableOnUserLose;

	[SerializeField]
	private bool enableOnAttackerWin;

	[SerializeField]
	private bool disableOnAttackerWin;

	[SerializeField]
	private bool enableOnAttackerLose;

	[SerializeField]
	private bool disableOnAttackerLose;

	[SerializeField]
	private bool disableOnReplay;

	/// <summary>
	/// The checks run in a fixed order, and each one that matches overrides the earlier ones. So a
	/// later disable wins over an earlier enable that also matched. When no flag matches, the
	/// active state is left unchanged.
	/// </summary>
	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		if(enableOnUserWin && director.UserWon) {
			gameObject.SetActive(true);
		}

		if(disableOnUserWin && director.UserWon) {
			gameObject.SetActive(false);
		}

		if(enableOnUserLose && !director.UserWon) {
			gameObject.SetActive(true);
		}

		if(disableOnUserLose && !director.UserWon) {
			gameObject.SetActive(false);
		}

		if(enableOnAttackerWin && director.AttackerWon) {
			gameObject.SetActive(true);
		}

		if(disableOnAttackerWin && director.AttackerWon) {
			gameObject.SetActive(false);
		}

		if(enableOnAttackerLose && !director.AttackerWon) {
			gameObject.SetActive(true);
		}

		// For example, with enableOnUserWin and disableOnAttackerLose both set, a user win in
		// which the attacker lost ends inactive.
		if(disableOnAttackerLose && !director.AttackerWon) {
			gameObject.SetActive(false);
		}

		// Only disable on replays, don't enable.
		if(disableOnReplay && director.Setup is ReplayWorldSetup) {
			gameObject.SetActive(false);
		}
	}
}
