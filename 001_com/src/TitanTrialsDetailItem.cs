/*
 * One titan row in the trial detail dialog. Populate sets the portrait, then shows content by
 * trial type: a star meter for mastery, a level or win count for those types, or a rarity-coloured
 * badge. It hides the parts each type does not use. Level and win counts are clamped to the trial
 * amount, so a titan past the target shows the target value.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanTrialsDetailItem : MonoBehaviour
{
	#region Prefab Variables

	[SerializeField] PortraitPanelSymbol titanPortrait;
	
	[SerializeField] private UISprite[] starSprites;

	[SerializeField] private UILabel titanProgressLabel;
	
	[SerializeField] private GameObject titanRarityRoot;
	[SerializeField] private UISprite titanRarityLabelBG;

	#endregion
	
	public void Populate(TitanTrial trialTemplate, TitanTemplate titanTemplate)
	{
		if(titanPortrait != null)
		{
			titanPortrait.SetTemplate(titanTemplate);
		}

		PlayerTitans titans = Session.Instance.Profile.Titans;


		switch(trialTemplate.trialType)
		{
			case TitanTrialType.TTTMastery:
				// Fractional progress toward the next star is added on top. For example, 2 stars
				// plus 0.7 progress gives 2.7.
				float totalStars = titans.GetTitanStars(titanTemplate);
				totalStars += TitanUtils.GetProgressToNextStar(titanTemplate);
				
				SetupStars(totalStars, trialTemplate.amount);
				PopulateUtil.Populate(titanProgressLabel, string.Empty);
				GameObjectUtils.SetActiveIfExists(titanRarityRoot, false);
				break;
				
			case TitanTrialType.TTTLevel:
				SetupStars(0, 0);
				
				int titanLevel = Mathf.Min(titans.GetTitanLevel(titanTemplate), trialTemplate.amount);
				GameObjectUtils.SetActiveIfExists(titanRarityRoot, false);
				PopulateUtil.Populate(titanProgressLabel, Lang.Tran("level-n", "Level", StringUtils.AddCommasToNumber(titanLevel)));
				GameObjectUtils.SetActiveIfExists(titanRarityRoot, false);
				break;
				
			case TitanTrialType.TTTWin:
				SetupStars(0, 0);
				int offenceWon = Mathf.Min(TitanUtils.GetOffenceWon(titanTemplate), trialTemplate.amount);
				PopulateUtil.Populate(titanProgressLabel, Lang.Tran("titan-mastery-wins", "wins", StringUtils.AddCommasToNumber(offenceWon)));
				GameObjectUtils.SetActiveIfExists(titanRarityRoot, false);
				break;
				
			case TitanTrialType.TTTRarity:
				SetupStars(0, 0);
				
				PopulateUtil.Populate(titanProgressLabel, string.Empty);

				if(titanRarityLabelBG != null)
				{
					Rarity rarity = TitanUtils.GetRarity(titanTemplate);
					ConfigUtils.SetRaritySpriteColour(titanRarityLabelBG, rarity);
				}
				
				GameObjectUtils.SetActiveIfExists(titanRarityRoot, true);
				break;
		}
	}
	
	/// <summary>
	/// Shows at most max stars. The first floor(totalStars) stars are full, the next is half filled
	/// when the remainder is at least 0.5, and the rest are empty. For example, 2.7 with max 5
	/// gives 1, 1, 0.5, 0, 0, while max 0 hides every star.
	/// </summary>
	private void SetupStars(float totalStars, int max)
	{
		int filled = Mathf.FloorToInt(totalStars);
		float leftover = totalStars - filled;
		
		for(int i = 0; i < starSprites.Length; i++) 
		{
			UISprite starSprite = starSprites[i];
			// Unassigned star slots are skipped.
			if(!starSprite) 
				continue;
			
			if(i >= max) 
			{
				starSprite.gameObject.SetActive(false);
				continue;
			}

			starSprite.gameObject.SetActive(true);
			
			float fillAmount = 0f;
			
			if(i < filled) 
			{
				fillAmount = 1f;
			} 
			else if(i == filled) 
			{
				fillAmount = leftover < 0.5f ? 0f : 0.5f; 
			}
			
			starSprite.fillAmount = fillAmount;
		}
	}
}
