/*
 * Shows one project donation as an alliance member's emblem, or a no-contribution marker when the
 * donation is null. A donor no longer among the members falls back to the player's own alliance.
 */
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using UnityEngine;

public class AllianceProjectContributionGridEntry : MonoBehaviour {
	[SerializeField]
	private EmblemSymbol emblem;
	[SerializeField]
	private GameObject noContribution;

	public void Setup(AllianceProjectDonationTO donation)
	{
		// The emblem image and the empty marker are toggled as opposites.
		emblem.InnerTexture.gameObject.SetActive(donation != null);
		if (noContribution)
		{
			noContribution.SetActive(donation == null);
		}
		if (donation != null)
		{
			var members = Session.Instance.Profile.Alliance.Members;
	        var alliance = members.Find(donation.clide);
			if (alliance != null)
			{
				emblem.Setup(alliance);
			}
			else
			{
				emblem.Setup(Session.Instance.MyAlliance); // player has left kingdom since donation
			}
		}
	}
}
