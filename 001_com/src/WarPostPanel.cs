/*
 * Sets the post-war result text once in Start. The winner is compared with the player's alliance
 * by Id: a match is a win, a mismatch or missing own alliance is a loss, and no winner is a draw.
 * The countdown caption shows kingdom league day text while that league is waiting, active or
 * post, and a cooldown caption otherwise.
 */
using UnityEngine;
using com.torvinex.wolf.model;
using TorviNex.Lang;

public class WarPostPanel : WarWithPointsPanelBase
{
	[SerializeField] private UILabel WinLostLabel;
	[SerializeField] private UILabel WinnerLabelSub;
	[SerializeField] private UILabel endInLabel;

	protected override void Start()
	{
		base.Start();
		
		string winningText = string.Empty;
		string subText = string.Empty;

		Alliance winningAlliance = Stage.GetWinningAlliance();

		if (winningAlliance != null) //someone won
		{
			Alliance me = Session.Instance.MyAlliance;

			if (me != null && me.Id == winningAlliance.Id) //we won
			{
				winningText = Lang.Tran("war-post-win", "winningAlliance", winningAlliance.Name, "EPIC VICTORY!");
				subText = Lang.Tran("war-post-winsub", "You defeated");
			}
			else //we lost
			{
				winningText = Lang.Tran("war-post-lost", "winningAlliance", winningAlliance.Name, "LOST");
				subText = Lang.Tran("war-post-lostsub", "You were defeated by");
			}
		}
		else //draw
		{
			winningText = Lang.Tran("war-post-draw", "DRAW");
			subText = string.Empty;
		}

		if (WinLostLabel)
		{
			WinLostLabel.text = winningText;
		}

		if (WinnerLabelSub)
		{
			WinnerLabelSub.text = subText;
		}

		if (endInLabel && Session.Instance.Contests != null)
		{
			if (Session.Instance.Contests.KingdomLeague.IsWaitingActiveOrPost())
			{
                KingdomLeagueStage league = Session.Instance.Contests.KingdomLeague;
                // Example: DayIndex 0 with 5 rounds gives dayNum 2, so day 2 commences next.
                // DayIndex 3 gives 5, which is not below 5, so it shows day 4 finishing.
                int dayNum = league.DayIndex + 2; 
                int totalRounds = league.TotalRounds; 
                if (dayNum < totalRounds)
				{			
                    endInLabel.text = Lang.Tran("kl-postwar", "day", dayNum.ToString(), "DAY [day] COMMENCES IN:");
                } 
                else
                {
                    endInLabel.text = Lang.Tran("kl-round-finishin", "day", (dayNum - 1).ToString(), "DAY [day] FINISH IN:");
                }
			}
			else
			{
				endInLabel.text = Lang.Tran("WarPost_Cooldown", "Post-Raid cooldown:");
			}
		}

	}


}
