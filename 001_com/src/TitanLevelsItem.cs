/*
 * Renders one row of a titan's level ladder by comparing the row's level with the player's level
 * for that titan from the session profile. Levels already reached get a full bar and a check mark.
 * The current level also spawns an effect whose render queue is placed behind the parent's widget.
 * The next level up shows live XP against the XP cap.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class TitanLevelsItem : MonoBehaviour 
{
	[SerializeField] private TitanLevelInfo levelInfo;
	
	[SerializeField] private BarSymbol progressBar;
	
	[SerializeField] private GameObject checkMark;
	
	[SerializeField] private UILabel levelName;

	[SerializeField] private GameObject currentLevelFXPrefab;
	
	[SerializeField] private GameObject currentLevelFXParent;

	public void Setup(TitanTemplate titanTemplate, int level)
	{
		levelInfo.UpdateInfo(titanTemplate, level);
		PopulateUtil.Populate(levelName, Lang.Tran("level-n", new Dictionary<string, string>() { { "Level", level.ToString() }}));

		// These defaults leave the bar empty for levels more than one above the current one. For
		// example, with the titan at level 3, row 6 matches neither branch and shows 0 of 1.
		float progressCurrValue = 0f, progressMaxValue = 1f;
		bool showCheckMark = false;
		PlayerTitans titans = Session.Instance.Profile.Titans;
		int titanLevel = titans.GetTitanLevel(titanTemplate.id);
		if (titanLevel >= level)
		{
			if(titanLevel == level && currentLevelFXPrefab != null && currentLevelFXParent != null) {
				GameObject currentLevelFX = NGUITools.AddChild(currentLevelFXParent, currentLevelFXPrefab);
				if(currentLevelFX != null) {
					RenderQueueModifier rqm = currentLevelFX.GetComponentInChildren<RenderQueueModifier>();
					rqm.m_type = RenderQueueModifier.RenderType.BACK;
					UIWidget backplate = currentLevelFXParent.GetComponent<UIWidget>();
					if(backplate != null) {
						rqm.m_target = backplate;
					}
				}
			}
			progressCurrValue = 1f;
			showCheckMark = true;
		}
		else if (titanLevel == level - 1)
		{
			// Only the row directly above the current level tracks XP. For example, with the titan
			// at level 4, row 5 shows the current XP over GetTitanXpCap.
			progressCurrValue = titans.GetTitanXp(titanTemplate.id);
			progressMaxValue = titans.GetTitanXpCap(titanTemplate.id);
		}

		GameObjectUtils.SetActiveIfExists(checkMark, showCheckMark);
		if (progressBar != null)
		{
			// Clears the secondary value before the main fill is set, so no leftover overlay shows
			// on a reused row.
			progressBar.SetSecondaryValue(0, 0);
			progressBar.SetValue(progressCurrValue, progressMaxValue);
		}
	}

	public BarSymbol GetProgressBar()
	{
		return progressBar;
	}
}
