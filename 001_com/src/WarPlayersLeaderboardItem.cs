/*
 * Fills one leaderboard row, with our player on the left and the rival's on the right. Each side
 * shows name, role label and icon, comma-formatted points and a morale bar. Either side may be
 * null and is then blanked. The whole row is greyed unless both sides are present.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class WarPlayersLeaderboardItem : MonoBehaviour
{
	[SerializeField] private UILabel LeftName;
	[SerializeField] private UILabel LeftRole;
	[SerializeField] private UILabel LeftScore;
	[SerializeField] private UISprite LeftRoleIcon;
	[SerializeField] private UIProgressBar LeftMorale;
	
	[SerializeField] private UILabel RightName;
	[SerializeField] private UILabel RightRole;
	[SerializeField] private UILabel RightScore;
	[SerializeField] private UISprite RightRoleIcon;
	[SerializeField] private UIProgressBar RightMorale;

	[SerializeField] private EmblemSymbol RightAllianceEmblem;

	public void Repopulate(WarContestStage warStage, WarPlayerProgressTO left, WarPlayerProgressTO right)
	{
		var warConfig = warStage.WarConfig;
		// Without a WarConfig the morale base falls back to 5. The bar value is morale divided by
		// this float, e.g. 3 / 5 = 0.6.
		float initialMorale = warConfig != null ? warConfig.initialMorale : 5;

		if (LeftName)
			LeftName.text = left != null ? left.name : string.Empty;
	
		if (LeftRole)
			LeftRole.text = left != null ? AllianceUtils.GetLocalisedRoleSingular(left.role, AllianceUtils.IsFemale(left)) : string.Empty;

		if (LeftScore)
			LeftScore.text = left != null ? StringUtils.AddCommasToNumber(left.points) : string.Empty;

		if (LeftMorale)
			LeftMorale.value = left != null ? left.morale / initialMorale : 0;

		// SetRole sets the role label again from the role config, or blanks it and hides the icon
		// when the role is unknown.
		SetRole(LeftRoleIcon, LeftRole, left != null ? left.role : null, AllianceUtils.IsFemale(left));

		if (RightName)
			RightName.text = right != null ? right.name : string.Empty;
		
		if (RightRole)
			RightRole.text = right != null ? AllianceUtils.GetLocalisedRoleSingular(right.role, AllianceUtils.IsFemale(right)) : string.Empty;
		
		if (RightScore)
			RightScore.text = right != null ? StringUtils.AddCommasToNumber(right.points) : string.Empty;

        if (RightMorale)
            RightMorale.value = right != null ? right.morale / initialMorale : 0;

        if (RightAllianceEmblem)
        {
            // The emblem always shows the stage's rival alliance, whatever the row.
            RightAllianceEmblem.Setup(warStage.GetRivalAlliance());
        }

        SetRole(RightRoleIcon, RightRole, right != null ? right.role : null, AllianceUtils.IsFemale(right));

		// Rows where either side is missing are drawn grey.
		bool isAbleToMatch = left != null && right != null;
		Color pColor = isAbleToMatch ? Color.white : Color.gray;

		if (LeftName)
			LeftName.color = pColor;

		if (RightName)
			RightName.color = pColor;
		
		if (LeftRole)
			LeftRole.color = pColor;
		
		if (RightRole)
			RightRole.color = pColor;

		if (LeftScore)
			LeftScore.color = pColor;

		if (RightScore)
			RightScore.color = pColor;

		// Scale is reset because rows come from the table's pool.
		transform.localScale = Vector3.one;
	}

	private void SetRole(UISprite sprite, UILabel roleLbl, string roleId, bool isFemale)
	{
		// The config is looked up by role id; a null result hides the sprite and empties the
		// label.
		var roleCfg = Config.Shared.GetAllianceRoleConfigById(roleId);
		if (roleCfg != null)
		{
			if (sprite)
			{
				sprite.enabled = true;
				ResourceLoader.Instance.LoadInto(sprite, roleCfg.icon);
			}

			PopulateUtil.Populate(roleLbl, AllianceUtils.GetLocalisedRoleSingular(roleCfg.id, isFemale));
		}
		else
		{
			if (sprite)
			{
				sprite.enabled = false;
			}

			PopulateUtil.Populate(roleLbl, string.Empty);
		}
	}
}
