/*
 * Shows the alliance's kingdom league rank once at Start and the league's remaining time on every
 * frame.
 */
using System;
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeaguePostPanel : MonoBehaviour
{
	[SerializeField] private UILabel positionLabel;
	[SerializeField] private UILabel timeLeft;

	private void Start()
	{
		if (positionLabel)
		{
			var kingdomLeague = Session.Instance.Contests.KingdomLeague;
			// Stays -1 when the player has no alliance, which shows the ordinal of 0.
			int index = -1;
			if (Session.Instance.MyAlliance != null)
			{
				index = kingdomLeague.GetPositionIndex(Session.Instance.MyAlliance.Id);
			}
			positionLabel.text = StringUtils.AddOrdinalLoc(index + 1);
		}
	}

	private void Update()
	{
		PopulateUtil.Populate(timeLeft, DateUtils.CreateFriendlyTimeSpanString(Session.Instance.Contests.KingdomLeague.GetTimeToExpire(), String.Empty, false));
	}
}
