/*
 * Upgrade-complete dialog that populates exactly as the base upgraded-building dialog does.
 */
using UnityEngine;

public class UpgradedAlchemyHutDialog : UpgradedBuildingDialog {
	protected override void StartPopulation ()
	{
		base.StartPopulation ();
	}
}
