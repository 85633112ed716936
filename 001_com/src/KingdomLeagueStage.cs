/*
 * Base class for the kingdom league stage handlers, relic leagues included. It holds the
 * standings, fixtures, relic id and rewards taken from server contest states, and builds the
 * dialogs the UI needs. The relic id is copied only when it is non-empty, so a missing one keeps
 * the old value, while the rewards are always replaced. SetData stores progress and ProcessData
 * sorts it. UpdateProgress patches one alliance's entry in place and sorts again, so position
 * lookups see the current ranking.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class KingdomLeagueStage : ContestStageBase
{
	/// <summary>
	/// Latest league progress from the server. It is null until a state carries progress, and until
	/// then Progresses, Fixtures and the values built on them are null or 0.
	/// </summary>
	private KLProgressTO data = null;
	protected string relicId = null;
	protected BaseReward[] leagueRewards = null;

	public KingdomLeagueStage()
	{
	}
	
	public KingdomLeagueConfig KLConifg
	{
		get { return ContestTemplate != null ? ContestTemplate.contestConfig as KingdomLeagueConfig : null; }
	}
	
	/// <summary>
	/// Zero-based round, set in ProcessData from the fixtures' one-based current round.
	/// </summary>
	public int DayIndex { get; protected set; }
	
	public string RelicId
	{
		get
		{
			return relicId;
		}
	}

	public BaseReward[] LeagueRewards
	{
		get
		{
			return leagueRewards;
		}
	}
	
	public override void UpdateState (ContestTO state)
	{
		if (!String.IsNullOrEmpty (state.relicId))
			relicId = state.relicId;

		leagueRewards = state.leagueRewards;

		SetData(state.klProgress);
		
		base.UpdateState (state);
	}
	
	protected override void StateEnteredLive (ContestTO state = null)
	{
		if(state != null)
		{
			if (!String.IsNullOrEmpty(state.relicId))
				relicId = state.relicId;

			leagueRewards = state.leagueRewards;
		}
	}
	
	public override void StateEnteredPreSync (ContestTO pastState)
	{
		if (pastState != null)
		{
			if (!String.IsNullOrEmpty(pastState.relicId))
				relicId = pastState.relicId;

			leagueRewards = pastState.leagueRewards;
		}
	}
	
	public KLProgressItemTO[] Progresses
	{
		get { return data != null && data.klProgressItems != null ? data.klProgressItems : null; }
	}
	
	public FixtureListTO[] Fixtures
	{
		get { return data != null && data.fixtures != null ? data.fixtures.fixtureList : null; }
	}
	
	public int TotalRounds
	{
		get { return Fixtures != null ? Fixtures.Length : 0; }
	}
	
	protected void SetData(KLProgressTO data)
	{
		this.data = data;
		ProcessData();
	}
	
	public void UpdateProgress(ContestParticipantUpdateTO updateTo)
	{
		// updateTo.klProgress is read in this log line before any check, so it must be non-null
		// even when no league data is held.
		Logger.InfoCh("contests", "KingdomLeague.UpdateProgress: " + updateTo.participantId + " currentRaidPoints=" + updateTo.klProgress.currentRaidPoints);
		if(data == null)
			return;
		
		var origProgress = Progresses;
		// The entry is matched by alliance id. A participant who is not in the standings only
		// produces the warning below.
		var updatedProgresss = origProgress != null ? Array.Find(origProgress, (p => p.alliance.id == updateTo.participantId)) : null;
		if(updatedProgresss != null)
		{
			var newData = updateTo.klProgress;
			
			// The entry is the same object held in the sorted array, so writing its fields changes
			// the standings directly.
			updatedProgresss.currentRaidPoints = newData.currentRaidPoints;
			updatedProgresss.matchesPlayed = newData.matchesPlayed;
			updatedProgresss.points = newData.points;
			updatedProgresss.secondsToAchieveScore = newData.secondsToAchieveScore;
			updatedProgresss.totalRaidPoints = newData.totalRaidPoints;
			updatedProgresss.wins = newData.wins;
			
			// DayIndex counts from 0 and fixture rounds count from 1. With DayIndex 2, the score
			// goes into the round 3 fixtures, which is the server's current round.
			int round = DayIndex + 1;
			if(Fixtures != null)
			{
				foreach (var fixtures in Fixtures)
				{
					if (fixtures.round == round) 
					{
						foreach(var fixture in fixtures.fixtures)
						{
							// Only the first fixture naming the participant gets the score, on
							// whichever side they appear, and the outer loop stops after the first
							// matching round.
							if(fixture.participantId1 == updateTo.participantId)
							{
								fixture.score1 = newData.currentRaidPoints;
								break;
							}
							
							if(fixture.participantId2 == updateTo.participantId)
							{
								fixture.score2 = newData.currentRaidPoints;
								break;
							}
						}
						break;
					}
				}
			}
			
			// Sorting again moves the changed alliance to its new place before listeners are told
			// of the change.
			ProcessData();

			AnnounceChanged();
		}
		else
		{
			Logger.Warn("KingdomLeague update progress, could not find participantId " + updateTo.participantId);
		}
	}
	
	private void ProcessData()
	{
		if(Fixtures != null)
			Array.Sort(Fixtures, (a, b) => a.round - b.round);
		
		if(Progresses != null)
		{
			// Ranking puts more wins first, then more total raid points, then fewer seconds taken
			// to reach the score. For example, two alliances on 3 wins and 500 points are ordered
			// with the one that took 100 s ahead of the one that took 200 s. The arrays are sorted
			// in place inside data.
			Array.Sort(Progresses, (x, y) => x.wins == y.wins ? y.totalRaidPoints == x.totalRaidPoints ? x.secondsToAchieveScore - y.secondsToAchieveScore : y.totalRaidPoints - x.totalRaidPoints : y.wins - x.wins);
		}
		
		if (data != null && data.fixtures != null)
			DayIndex = Mathf.Max(0, data.fixtures.currentRound - 1);
		else
			DayIndex = 0;
	}
	
	public KLProgressItemTO FindProgress(string allianceId)
	{
		var allProgress = Progresses;
		return allProgress != null ? Array.Find(allProgress, (p => p.alliance.id == allianceId)) : null;
	}

	public AllianceCurrencyReward FindLeagueCurrencyReward(int positionIndex)
	{
		// Rewards are matched by rank counted from 1, within an inclusive minRank to maxRank
		// range, and the first currency reward whose range holds the rank is returned. For
		// example, index 2 is rank 3, which matches a 1 to 3 tier.
		int rank = positionIndex + 1;
		if (leagueRewards != null)
		{
			for (int i = 0; i < leagueRewards.Length; i++)
			{
				if (leagueRewards[i] is AllianceCurrencyReward && rank >= leagueRewards[i].minRank && rank <=
				    leagueRewards[i].maxRank)
					return (AllianceCurrencyReward)leagueRewards[i];
			}
		}
		return null;
	}
	
	public DateTime GetStartDateForFixtureDay(int dayIndex)
	{
		// One fixture day lasts as long as all the alliance war stages added together. Day n
		// starts n such lengths after StartTime: stages of 3600 s and 1800 s put day 2 at
		// StartTime plus 10800 s. Without a war config every day starts at StartTime.
		int duration = 0;
		if (KLConifg != null && KLConifg.allianceWarConfig != null)
		{
			var warConfig = KLConifg.allianceWarConfig;
			foreach (var stage in warConfig.stages)
			{
				duration += stage.envDurationSeconds.Resolve(0);
			}
		}

		return StartTime.AddSeconds(duration * dayIndex);
	}
	
	public int GetPositionIndex(string allianceId)
	{
		// Returns -1 when there are no standings or the alliance is not in them; otherwise returns
		// the zero-based place in the sorted ranking.
		int position = -1;
		if (Progresses != null)
		{
			var klProgress = FindProgress(allianceId);
			if (klProgress != null)
			{
				position = Array.IndexOf(Progresses, klProgress);
			}
		}
		return position;
	}
	
	public bool CheckCanEnroll(out string failureReason)
	{
		// failureReason stays null on success. Otherwise it holds a fixed text when no contest is
		// available, or the requirement's own short message.
		failureReason = null;
		
		// Check config allows it.
		RequirementContext ctx = Session.Instance.RequirementContext;
		ContestTemplate contest = FindAvailableContest();
		if(contest == null)
		{
			failureReason = "No contest available";
			return false;
		}
		var predicate = BasePredicate.Create(contest.enrollRequirements);
		if(!predicate.Evaluate(ctx))
		{
			failureReason = predicate.GetShortMessage(ctx);
			return false;
		}
		
		return true;
	}
	
	public virtual bool CanSendChat()
	{
		// Chat is allowed only for a running or finished league that already has a server id.
		return (this is KingdomLeagueInProgress || this is KingdomLeaguePost) && !String.IsNullOrEmpty(Id);
	}
	
	public virtual void TryNudgeForNextRound()
	{
	}
	
	public override void ShowLeaderboard ()
	{
		UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.kingdomLeagueLeaderboard);
		if(prefab)
		{
			var dlg = RootUI.AddDialogPrefab<KingdomLeagueLeaderboardDialog>(prefab);
			if(dlg)
				dlg.KingdomLeague = this;
		}
	}
	
	public override void OnUserAllianceChange (Alliance alliance)
	{
		base.OnUserAllianceChange (alliance);
		Logger.InfoCh("contests", "Alliance changed reseting kingdom league");

		// A new alliance drops this league entirely, because ClearContest swaps in a fresh
		// no-contest handler for the type.
		profile.Contests.ClearContest(ContestType);
	}
	
	public override void PopulateAnalyticFields(Dictionary<string, string> dict)
	{
		base.PopulateAnalyticFields(dict);
		
		if(dict != null && profile.Alliance != null)
		{
			dict["pv_league_level"] = profile.Alliance.Info.LeagueLevel.ToString();
			if(!String.IsNullOrEmpty(relicId))
			{
				// Item keys already in the dictionary are left as they are, so earlier values are
				// not overwritten.
				if(!dict.ContainsKey("ig_item"))
					dict.Add("ig_item", relicId);
				
				if(!dict.ContainsKey("ig_item_group"))
					dict.Add("ig_item_group", Analytics.RELIC_ITEM_GROUP);
			}
		}
	}
	
	public override GameObject ShowMainDialog(string relicId = null)
	{
		// A call that passes a relic id still goes ahead for a player who has no alliance.
		if(relicId == null && !profile.InAlliance)
			return null;
		
		UIConfig uiConfig = Config.UIConfig;
		UIConfig sharedUiConfig = Config.SharedBaked.uiConfig;
		
		UnityAsset dialogAsset = null;
		// Between leagues, the inactive dialog is used only when a contest can be joined. Each
		// dialog falls back to the shared baked UI config when the local config has no asset.
		if(StageTemplate == null || StageTemplate.type == ContestStageType.ContestStageNone || StageTemplate.type == ContestStageType.ContestStageFinished)
		{
			ContestTemplate contest = FindAvailableContest();
			if(contest != null)
				dialogAsset = uiConfig.kingdomLeagueInactiveDialog ?? sharedUiConfig.kingdomLeagueInactiveDialog;
		}
		else if(StageTemplate.type == ContestStageType.ContestStageWaiting)
			dialogAsset = uiConfig.kingdomLeagueWaitingDialog ?? sharedUiConfig.kingdomLeagueWaitingDialog;
		else if(StageTemplate.type == ContestStageType.ContestStageInProgress)
			dialogAsset = uiConfig.kingdomLeagueInprogressDialog ?? sharedUiConfig.kingdomLeagueInprogressDialog;
		else if(StageTemplate.type == ContestStageType.ContestStagePost)
		{
			// A finished league that is not the player's current one for this type opens the
			// leaderboard instead, and the method then returns null.
			if(Id == contests.Get(ContestType).Id)
				dialogAsset = uiConfig.kingdomLeaguePostDialog ?? sharedUiConfig.kingdomLeaguePostDialog;
			else
				ShowLeaderboard();
		}
		
		if(dialogAsset != null)
		{
			UnityEngine.Object dlgPrefab = ResourceLoader.Instance.Load(dialogAsset);
			if(dlgPrefab)
			{
				GameObject go = RootUI.AddDialogPrefab(dlgPrefab);
				KingdomLeagueBaseDialog dlg = go.GetComponent<KingdomLeagueBaseDialog>();
				if (dlg != null)
				{
					dlg.Populate(this, relicId);
				}
				// The dialog object is returned even when it has no KingdomLeagueBaseDialog to
				// populate.
				return go;
			}
		}
		
		return null;
	}
	
	protected override void ExecuteStartContestCommand(ContestTemplate contest)
	{
		// start the start kl command coroutine
		comms.StartKingdomLeagueCommand.StartCoroutine(contest);
	}
	
	public override bool IsStateStillAppliable(ContestTO pastState)
	{
		// A past state still applies only if the player is in an alliance and that alliance
		// appears in the state's standings.
		return profile.InAlliance && pastState != null && pastState.klProgress != null && Array.Exists(pastState.klProgress.klProgressItems, (p => p.alliance != null && p.alliance.id == profile.Alliance.Id));
	}
	
	public ContestType GetWarType()
	{
		// Relic leagues pair with relic wars; every other league type pairs with plain wars.
		if (ContestType == ContestType.RelicLeague)
			return ContestType.RelicWar;
		else
			return ContestType.War;
	}
}
