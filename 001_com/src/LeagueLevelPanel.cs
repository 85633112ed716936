using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// One row of the league levels list: shows the league's title, description and icon, and marks the
/// row when it matches the player's alliance league level.
/// </summary>
public class LeagueLevelPanel : MonoBehaviour
{
	[SerializeField]
	private UISprite icon;
	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UILabel descriptionLabel;
	[SerializeField]
	private GameObject currentTag;

	public void Populate(int leagueNumber, int cellIndex)
	{
		GameObjectUtils.SetActiveIfExists(currentTag, Session.Instance.MyAlliance.Info.LeagueLevel == leagueNumber);
		var number = leagueNumber.ToString();
		// Keys follow "league-N" and "league-N-info", so league 2 reads "league-2" and
		// "league-2-info".
		titleLabel.text = Lang.Tran("league-" + number);
		descriptionLabel.text = Lang.Tran("league-" + number + "-info");
		var leagueIcon = ContestUtils.GetAllianceLeagueIcon(leagueNumber);
		if (leagueIcon != null)
		{
			ResourceLoader.Instance.LoadInto(icon, leagueIcon);
		}
	}
}
