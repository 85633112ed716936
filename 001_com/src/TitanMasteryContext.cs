using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Pop-up over a titan portrait's stars: the mastery the player has reached with the titan and
/// what the next star asks for (battles won with it and titan level).
/// </summary>
public class TitanMasteryContext : MonoBehaviour
{
	[SerializeField] private UILabel starsLabel;
	[SerializeField] private UILabel requirementLabel;

	public void Setup(TitanTemplate titan)
	{
		int stars = UserProfile.Current.Titans.GetTitanStars(titan.id);
		PopulateUtil.Populate(starsLabel, Lang.Tran("titan-mastery-stars", "Stars", stars.ToString(), "[Stars] stars"));

		// Stars are 1-based, so the next star's template is at index stars.
		TitanStarTemplate next = titan.masteryPath != null && stars < titan.masteryPath.stars.Length ? titan.masteryPath.stars[stars] : null;
		if (next == null)
		{
			PopulateUtil.Populate(requirementLabel, Lang.Tran("titan-mastery-maxed", "Full mastery"));
			return;
		}

		PopulateUtil.Populate(requirementLabel, Lang.Tran("titan-mastery-next", new Dictionary<string, string>
		{
			{ "Won", TitanUtils.GetOffenceWon(titan).ToString() },
			{ "Wins", next.battlesWon.ToString() },
			{ "Level", next.titanLevel.ToString() }
		}, "Next star: [Won]/[Wins] battles won, level [Level]"));
	}
}
