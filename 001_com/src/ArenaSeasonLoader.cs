/*
 * Arena season leaderboard tab. Start sets the leaderboard type, finds the visible season when a
 * profile exists, fills the description and hands the season to the base loader. Update shows the
 * time left until the season ends.
 */
using System;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


public class ArenaSeasonLoader : PersonalPointsEventLeaderboardLoader
{
	[UnityEngine.SerializeField] UILabel descText;
	[UnityEngine.SerializeField] UILabel endTimeLb;

	private PointsEvent season;

	public override string trackingTag { get { return "leaderboard_arenaseason_tab"; } }

	public void Start()
	{
		Type = LeaderboardType.ArenaSeason;
		season = Session.HasProfile ? Session.Instance.Profile.GuardianMode.FindVisibleSeason() : null;

		if(season != null)
		{		
			PopulateUtil.Populate(descText, Lang.Tran(season.eventDescription));

			this.SetPointsEvent(season);
		}
	}
	
	protected override void OnResponse(com.torvinex.wolf.commands.WolfServiceResp resp)
	{
		base.OnResponse(resp);
	}

	void Update()
	{
		if(endTimeLb)
		{
			// The end time is in milliseconds. With no season it falls back to 0.
			ulong endTime = (season != null ? season.eventEndTime : 0);
			// This is recomputed every frame, so the label keeps counting down against server
			// time.
			endTimeLb.text = DateUtils.CreateFriendlyTimeSpanString(DateUtils.ToDateTimeMs(endTime) - ServerTime.Now, string.Empty, false);
		}
	}
}
