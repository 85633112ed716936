/*
 * Shows how much of the available destruction was done, as a rounded whole percent in a translated
 * label.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class BattleResultInfoDestruction : BattleResultInfo {
	[SerializeField]
	private UILabel DestructionLabel;

	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		if(DestructionLabel) {
			// Casting both values to float keeps the fraction. For example, 30 done of 40
			// available gives 0.75, which shows as 75 after rounding.
			float percent = (float)director.DestructionDone / (float)director.DestructionAvaviable;
			DestructionLabel.text = Lang.Tran("destruction-percentage",
				new Dictionary<string, string> {
					{"Percent", SAMath.Round(percent*100).ToString()}
				}, "[Percent]% Destruction");
		}
	}
}
