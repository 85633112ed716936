/*
 * Fills one row of the levels dialog: the level number, its perks, and one of the past, current or
 * future panels. The panel comes from comparing the row's level with the level the alliance is
 * working on, taken from the project status for the same upgrade path. The current row shows the
 * required resource, and future rows are greyed out and locked.
 */
using Fabric;

using UnityEngine;

using com.torvinex.wolf.config;

public class AllianceProjectLevelsItem : MonoBehaviour, SATablePopulatable<AllianceProjectTemplate> {
	[SerializeField]
	private UILabel levelLabel;

	[SerializeField]
	private UILabel perkLabel;

	[SerializeField]
	private UISprite leftBackground;

	[SerializeField]
	private UISprite leftIcon;

	[SerializeField]
	private GameObject pastNode;

	[SerializeField]
	private GameObject currentNode;

	[SerializeField]
	private UISprite currentCostIcon;

	[SerializeField]
	private UILabel currentCostLabel;

	[SerializeField]
	private GameObject futureNode;

	[SerializeField]
	private UILabel futureLabel;

	public void Populate(AllianceProjectTemplate template) {
		int templateLevel = template.level;
		PopulateUtil.Populate(levelLabel, Lang.Tran("level-n", "Level", templateLevel.ToString()));
		PopulateUtil.Populate(perkLabel, template.GetProjectPerkString());

		// Setup nodes
		GameObjectUtils.SetAllActive(false, pastNode, currentNode, futureNode);
		// Example: status at level 2 and complete gives project level 3, so levels 1 and 2 are
		// past, level 3 is current with its cost, and level 4 and up are future.
		int projectLevel = GetProjectLevel(template);
		if (templateLevel < projectLevel) {
			GameObjectUtils.SetActiveIfExists(pastNode, true);
			if (leftIcon != null) {
				leftIcon.spriteName = "Victory";
			}
		} else if (templateLevel == projectLevel) {
			GameObjectUtils.SetActiveIfExists(currentNode, true);
			Resource cost = template.resourceRequired;
			if (cost != null) {
				if (currentCostIcon != null) {
					UnityAsset asset = ResourceAmountSymbol.GetIconAsset(cost.type);
					ResourceLoader.Instance.LoadInto(currentCostIcon, asset);
				}

				PopulateUtil.Populate(currentCostLabel, Lang.Tran("x-required", "x", cost.amount.AddCommasToNumber(), "[x] REQUIRED"));
			}

			if (leftIcon != null) {
				leftIcon.spriteName = "Build";
			}
		} else {
			GameObjectUtils.SetActiveIfExists(futureNode, true);
			// A future row names the level just below it as required: a level 5 row says level 4.
			PopulateUtil.Populate(futureLabel, Lang.Tran("level-required", "Level", (templateLevel - 1).ToString(), "LEVEL [Level] REQUIRED"));
			if (leftBackground != null) {
				leftBackground.Grayscale();
			}
			if (leftIcon != null) {
				leftIcon.spriteName = "Locked";
			}
		}
	}

	/// <summary>
	/// The level being worked on is the status template's level, plus one once that level is
	/// complete, so a finished level counts as past.
	/// </summary>
	private int GetProjectLevel(AllianceProjectTemplate template) {
		Alliance alliance = Session.Instance.Profile.Alliance;
		AllianceProjectStatus projectStatus = alliance.Projects.GetCurrentStatusByUpgradePath(template.upgradePath_id);
		return projectStatus.Template.level + (projectStatus.Complete ? 1: 0);
	}
}
