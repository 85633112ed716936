/*
 * Event value pairing a TroopTemplate with a TitanTemplate, exposed as Troop and CompanionAncient,
 * both read-only outside the constructor.
 */
using com.torvinex.wolf.config;

public struct OnShowBeastInfoDialog {
	public OnShowBeastInfoDialog(TroopTemplate troop, TitanTemplate companion) : this() {
		Troop = troop;
		CompanionAncient = companion;
	}

	public TroopTemplate Troop { get; private set; }
	public TitanTemplate CompanionAncient { get; private set; }
}
