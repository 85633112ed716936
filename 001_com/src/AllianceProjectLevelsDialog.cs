/*
 * Loads the levels dialog prefab and fills its table with every level template on one upgrade
 * path, from lowest to highest level. The dialog title and description come from the path. A phase
 * countdown is shown only when the lowest level is temporary.
 */
using System;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


public class AllianceProjectLevelsDialog : BaseDialog {
	[SerializeField]
	private SAPooledUITable table;

	[SerializeField]
	private AllianceProjectLevelsItem prefab;

	[SerializeField]
	private Countdown timeCountdown;

	public static void Show(string upgradePathId) {
		GameObject item = (GameObject)ResourceLoader.Instance.Load(Config.UIConfig.allianceProjectLevelsDialog);
		if (item != null) {
			AllianceProjectLevelsDialog dialog = RootUI.AddDialogPrefab<AllianceProjectLevelsDialog>(item);
			dialog.Setup(upgradePathId);
		}
	}

	public void Setup(string upgradePathId) {
		UpgradePath upgradePath = Config.Shared.GetUpgradePathById(upgradePathId);
		if (Dialog != null) {
			Dialog.Title = Lang.Tran(upgradePath.name);
			Dialog.Desc = Lang.Tran(upgradePath.description);
		}

		AllianceProjectTemplate[] templates = Array.FindAll(Config.Shared.allianceProjects, x => x.upgradePath_id == upgradePath.id);
		// The subtraction comparer sorts ascending: levels 3 and 1 give 2, so level 1 comes first.
		Array.Sort(templates, (x, y) => x.level - y.level);

		if (timeCountdown != null) {
			// The lowest level decides whether the path is temporary; with no templates the
			// countdown is hidden.
			if (templates.Length > 0 && templates[0].temporary) {
				AllianceProjectDefaultContextMenu.SetupTemporaryCountdown(timeCountdown, upgradePathId);
			} else {
				timeCountdown.gameObject.SetActive(false);
			}
		}

		table.Populate<AllianceProjectLevelsItem, AllianceProjectTemplate>(prefab, templates);
	}
}
