/*
 * Sets the headline text and colour from the battle outcome, with separate cases for a win, a
 * retreat, and a failed defence or attack.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoResult : BattleResultInfo {
	[SerializeField]
	private UILabel VictoryOrFailLabel;

	[SerializeField]
	private Color winColor;

	[SerializeField]
	private Color looseColor;

	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		bool userWon = director.UserWon;
		if(VictoryOrFailLabel) {
			if(userWon) {
				// Epic victory needs all available destruction done. For example, 40 of 40 gives
				// the epic title, while 39 of 40 gives the plain one.
				if(director.DestructionDone < director.DestructionAvaviable) {
					VictoryOrFailLabel.text = Lang.Tran("battle-result-epic-title", "VICTORY!");
				} else {
					VictoryOrFailLabel.text = Lang.Tran("battle-result-epic-victory-title", "EPIC VICTORY!");
				}
				VictoryOrFailLabel.color = winColor;
			} else if(director.UserRetreated) {
				VictoryOrFailLabel.text = Lang.Tran("battle-result-retreat-title", "RETREAT!");
				VictoryOrFailLabel.color = looseColor;
			} else {
				if(director.UserOnDefense) {
					VictoryOrFailLabel.text = Lang.Tran("battle-result-def-loss-title", "DEFENCE FAILED!");
				} else {
					VictoryOrFailLabel.text = Lang.Tran("battle-result-loss-title", "ATTACK FAILED!");
				}
				VictoryOrFailLabel.color = looseColor;
			}
		}
	}
}
