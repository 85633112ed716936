/*
 * Fills one leaderboard row for an alliance project donation. It looks up the donor among the
 * local player's alliance members by the donation's id and shows the position, name, role, amount
 * and emblem. When the member is not found, the name shows a translated loading text, the role
 * icon is hidden and the emblem is left unchanged.
 */
using UnityEngine;
using com.torvinex.wolf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using raksha;

public class ProjectLeaderboardDonation : MonoBehaviour
{
	public UILabel PositionLabel;
	public UILabel PlayerNameLabel;
	public UILabel DonationAmountLabel;
	public UILabel PlayerRoleLabel;
	public EmblemSymbol PlayerEmblem;
	public ResourceAmountSymbol DonationAmount;
	public UISprite PlayerRoleIcon;

	public void UpdateDonation(int position, AllianceProjectTemplate template, AllianceProjectDonationTO to)
	{
		PopulateUtil.Populate(PositionLabel, position.ToString());

		AllianceMember member = Session.Instance.Profile.Alliance.Members.Find(to.clide);

		if (PlayerRoleIcon)
		{
			// The icon is shown only when the member, the role and the role icon all exist.
			bool hasRole = (member != null && member.Role != null && member.Role.icon != null);
			if (hasRole)
			{
				ResourceLoader.Instance.LoadInto(PlayerRoleIcon, member.Role.icon);
			}
			PlayerRoleIcon.gameObject.SetActive(hasRole);
		}

		PopulateUtil.Populate(PlayerNameLabel, member != null? member.Name : Lang.Tran("loading", "Loading..."));
		// Null is passed to clear the role label when there is no member or role.
		PopulateUtil.Populate(PlayerRoleLabel, member != null && member.Role != null? AllianceUtils.GetLocalisedRoleSingular(member.Role, member.IsFemale) : null);

		PopulateUtil.Populate(DonationAmountLabel, to.donated64.ToString());

		if (DonationAmount)
		{
			// The amount widget appears only when the project template requires a resource, and
			// then takes that resource's type and the 64-bit donated amount.
			bool hasResource = template.resourceRequired != null;
			if (hasResource)
			{
				DonationAmount.SetType(template.resourceRequired.type);
				DonationAmount.SetAmountLong(to.donated64);
			}
			DonationAmount.gameObject.SetActive(hasResource);
		}

		if (PlayerEmblem != null && member != null)
		{
			PlayerEmblem.Setup(member);
		}
	}
}
