/*
 * Shows the arena honour leaderboard for the visible guardian season. Start wraps that season's
 * snapshot rewards and id in a PointsEvent and hands it to the base loader. Each request asks for
 * ArenaHonour with the season id. Each response records when the next snapshot is due and shows
 * the honour reward the player's current rank would earn. Update counts down to that snapshot and
 * asks for a fresh page once it passes. OnEnable shows or hides the points panel and picks the
 * description by whether a season is visible.
 */
using System;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


public class ArenaLeaderboardLoader : PersonalPointsEventLeaderboardLoader
{
	[UnityEngine.SerializeField] UILabel snapshotTimeLbl;
	[UnityEngine.SerializeField] UILabel myScore;
	[UnityEngine.SerializeField] UILabel sidePanelLbl;
	[UnityEngine.SerializeField] UnityEngine.GameObject pointsRoot;

	DateTime nextExpectedSnapshotTime;
	/// <summary>
	/// When true, a refresh has already been asked for the current expired snapshot time, so Update
	/// doesn't request again every frame.
	/// </summary>
	bool nextExpectedSnapshotTimeRequested;

	private PointsEvent season;

	public override string trackingTag { get { return "leaderboard_arena_tab"; } }
	
	public void Start()
	{
		UserProfile profile = UserProfile.Current;
		season = profile.GuardianMode.FindVisibleSeason();

		// With no visible season, the event gets an empty rewards array and an empty id.
		LeaderboardEventReward[] seasonRewards = (season != null ? profile.GuardianMode.GetSnapshotRewards() : new LeaderboardEventReward[0]);

		this.SetPointsEvent(new PointsEvent() {
			leaderboardRewards = seasonRewards,
			scoreIcon = Config.UIConfig.honorGuardianIcon_id,
			id = (season != null ? season.id : string.Empty) });

		if(myScore)
		{
			myScore.text = string.Empty;
		}
		// Called directly so the countdown label is set before the first frame.
		Update();
	}
	
	protected override void SendNextRequest(int offset)
	{
		var cmd = new comms.GetLeaderboardCommand()
		{
			Type = LeaderboardType.ArenaHonour,
			Offset = offset,
			Count = RequestCount,
			PointsEventId = season != null ? season.id : string.Empty
		};
		cmd.Execute(OnResponse, OnOffline);
	}
	
	protected override void OnResponse(com.torvinex.wolf.commands.WolfServiceResp resp)
	{
		base.OnResponse(resp);

		// keeps track of when the next stats will be updated.
		nextExpectedSnapshotTime = DateUtils.UnixTimeStampToDateTime(resp.leaderboard.leaderboard.nextExpectedSnapshotTime);

		if(myScore && resp.leaderboard != null && resp.leaderboard.leaderboard != null && resp.leaderboard.leaderboard.myItem != null)
		{
			PlayerLeaderBoardItemTO item = resp.leaderboard.leaderboard.myItem;
			// The reward tier is found from the player's reward position and score. An index
			// outside the ordered rewards shows a score of 0.
			int rewardIndex = orderedEventRewards.FindLeaderboardEventRewardIndexForRank(item.rewardPosition, LeaderboardUtil.GetScore(item));
			if(rewardIndex >= 0 && rewardIndex <orderedEventRewards.Count)
			{
				LeaderboardEventReward eventReward = orderedEventRewards[rewardIndex];
				int honorAmount = LeaderboardEventSectionCell.GetCurrencyAmount(eventReward, ResourceType.ArenaSeasonPoints);

				if(honorAmount > 0)
				{
					myScore.text = StringUtils.AddCommasToNumber(honorAmount);
				}
				else
				{
					// A matched tier with no arena season points hides the score label instead of
					// showing 0.
					myScore.gameObject.SetActive(false);
				}
			}
			else
			{
				myScore.text = StringUtils.AddCommasToNumber(0);
			}
		}
	}

	void Update()
	{
		if(snapshotTimeLbl)
		{
			var nextExpectedTime = nextExpectedSnapshotTime - ServerTime.Now;
			// A non-negative span means the snapshot is still ahead. Clearing the flag lets the
			// next expiry trigger another request.
			if(nextExpectedTime.TotalSeconds >= 0)
			{
				snapshotTimeLbl.gameObject.SetActive(true);
				snapshotTimeLbl.text = DateUtils.CreateFriendlyTimeSpanString(nextExpectedTime, string.Empty, false);
				nextExpectedSnapshotTimeRequested = false;
			}
			else
			{
				snapshotTimeLbl.gameObject.SetActive(false);
				if(!nextExpectedSnapshotTimeRequested)
				{
					RequestNext();
					nextExpectedSnapshotTimeRequested = true;
				}
			}
		}
	}

	public override void OnEnable()
	{
		base.OnEnable();

		// This local season is read fresh from the session on each enable and hides the season
		// field.
		var season = Session.Instance.Profile.GuardianMode.FindVisibleSeason();
		GameObjectUtils.SetActiveIfExists(pointsRoot, season != null);

		if(sidePanelLbl != null)
		{
			if(season != null)
			{
				sidePanelLbl.text = Lang.Tran("arena-leaderboard-desc");
			}
			else
			{
				sidePanelLbl.text = Lang.Tran("arena-not-running-leaderboard-desc");
			}
		}
	}
}
