/*
 * Overrides the world overload, so it uses the TileWorld directly without a BattleDirector lookup.
 * For non-replay battles with an attacker profile, it reports when the titan's star mastery
 * exceeds the stars recorded in the battle setup.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoMastery : BattleResultInfo {
	[SerializeField]
	private UILabel MasteryLabel;

	public override void Setup(TileWorld World) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		if (MasteryLabel && !(World.Setup is ReplayWorldSetup) && World.Setup.Attacker != null && World.Setup.Attacker.Profile != null)
		{
			int newMastery = World.Setup.Attacker.Profile.Titans.GetTitanStars(World.Setup.TitanGiven);
			// Text is only written on an increase. Otherwise the label keeps its existing text.
			if (World.BattleSetup.TitanStars < newMastery) {
				MasteryLabel.text = Lang.Tran("titan-mastery-increased",
					new Dictionary<string, string> { { "Stars", newMastery.ToString() } },
					"Titan's mastery has increased to [Stars] stars");
			}
		}
	}
}
