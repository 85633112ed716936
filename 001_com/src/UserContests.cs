/*
 * Keeps the player's contest handlers, one per contest type, and swaps them as server states move
 * contests between stages. Get creates a no-contest handler on first use. UpdateState looks up the
 * template and stage for a state, then either feeds the state to the current handler or replaces
 * that handler; the live transition runs only for live updates, and StageChanged is raised after a
 * replacement. Battle, poll, alliance and display events go out to every stored handler.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;


public class UserContests : PlayerComponent
{
	/// <summary>
	/// The alliance last seen, compared on each membership change so that handlers are told only
	/// when the alliance really changes.
	/// </summary>
	private Alliance alliance;
	
	private Dictionary<ContestType, ContestStageBase> stagesByType = new Dictionary<ContestType, ContestStageBase>();
	
	private ContestStage _noneStageTemplate;
	
	public event Action<ContestType> StageChanged;
	
	public UserContests()
	{
	}
	
	public override void SetParent (PlayerProfile profile)
	{
		base.SetParent(profile);
		alliance = Profile.Alliance;
		
		// The component must be given its parent before alliance changes reach the handlers.
		profile.AllianceMembershipChanged += HandleAllianceMembershipChanged;
	}

	public ContestStageBase Get(string contestId)
	{
		// A linear search of the stored handlers by server contest id; it returns null when none
		// matches.
		foreach (KeyValuePair<ContestType, ContestStageBase> pair in stagesByType)
			if (pair.Value.Id == contestId)
				return pair.Value;
		
		return null;
	}
	
	public ContestStageBase Get(ContestType type)
	{
		// A type with no handler yet gets a no-contest handler, which is stored so later calls
		// return the same one.
		if (!stagesByType.ContainsKey(type))
			stagesByType[type] = ContestHandlersMapping.Create(this, type, NoneStageTemplate, null);
		
		return stagesByType[type];
	}
	
	public KingdomLeagueStage GetLeagueStage(ContestType type)
	{
		ContestStageBase stage = Get(type);
		return stage as KingdomLeagueStage;
	}
	
	public WarContestStage GetWarStage(ContestType type)
	{
		ContestStageBase stage = Get(type);
		return stage as WarContestStage;
	}
	
	public PersonalTournamentStage PersonalTournament { get { return Get(ContestType.PersonalTournament) as PersonalTournamentStage; } }
	public WarContestStage War { get { return Get(ContestType.War) as WarContestStage; } }
	public KingdomLeagueStage KingdomLeague { get { return Get(ContestType.KingdomLeague) as KingdomLeagueStage; } }
	public WarContestStage RelicWar { get { return Get(ContestType.RelicWar) as WarContestStage; } }
	public KingdomLeagueStage RelicLeague { get { return Get(ContestType.RelicLeague) as KingdomLeagueStage; } }
	public EliteModeStage EliteMode { get { return Get(ContestType.EliteMode) as EliteModeStage; } }
	
	public void PopulateFromTOs(ContestTO[] contests)
	{
		// Each call swaps the league state into slot 0 of the array when the matching war state is
		// also present. For example, [War, KingdomLeague] becomes [KingdomLeague, War]. The
		// caller's array is changed in place.
		OrderTOs(contests, ContestType.KingdomLeague, ContestType.War);
		OrderTOs(contests, ContestType.RelicLeague, ContestType.RelicWar);
		foreach (ContestTO contest in contests)
		{
			UpdateState(contest, ContestStateUpdatePeriod.Load);
		}
	}
	
	private void OrderTOs(ContestTO[] contests, ContestType first, ContestType second)
	{
		int firstIndex = FindContestTypeIndex(contests, first);
		if (firstIndex > 0)
		{
			int second_index = FindContestTypeIndex(contests, second);
			if (second_index >= 0)
			{
				ContestTO temp = contests[firstIndex];
				contests[firstIndex] = contests[0];
				contests[0] = temp;
			}
		}
	}
	
	private int FindContestTypeIndex(ContestTO[] contests, ContestType type)
	{
		if (contests == null)
			return -1;
		
		for (int i = 0; i < contests.Length; ++i)
		{
			ContestTO contest = contests[i];
			// States whose template id is unknown are skipped, and the first state whose template
			// has the requested type is returned.
			ContestTemplate id = Config.Shared.GetContestById(contest.contestTemplateId);
			if (id != null && id.type == type)
			{
				return i;
			}
		}
		return -1;
	}

	public void UpdateState(ContestTO state, ContestStateUpdatePeriod period)
	{
		if (state == null)
			return;

		ContestStage stage = null;
		ContestTemplate contest = Config.Shared.GetContestById(state.contestTemplateId);
		if (contest != null)
		{
			// A stage id that is missing from the template is logged and treated as the no-contest
			// stage, while an unknown template drops the state altogether.
			ContestStage temp = Array.Find(contest.stages, s => s.id == state.contestStage);
			if (temp != null)
				stage = temp;
			else
				Logger.ErrorCh("contests", "Contest stage id " + state.contestStage + " for " + contest.id + " does not exist...");
		}
		else
		{
			Logger.ErrorCh("contests", "Contest id " + state.contestTemplateId + " does not exist...");
			return;
		}
		
		ContestType type = contest.type;
		if (type == ContestType.ContestTypeUnknown)
			return;
		
		if(stage == null)
			stage = NoneStageTemplate;
		
		ContestStageBase handler = Get(type);
		// The current handler is kept when it accepts the stage; otherwise a handler built for
		// this template and stage replaces it.
		if (handler.CanHandleStage(stage))
		{
			Logger.InfoCh("contests", "UpdateState for", type, "@", stage.id, ": continue current stage handler: " + handler);
			handler.UpdateState(state);
		}
		else
		{
			var old = handler;
			handler = ContestHandlersMapping.Create(this, type, stage, contest);
			// When no handler can be created, the old handler stays in place and no change is
			// announced.
			if (handler == null)
				return;
			
			stagesByType[type] = handler;
			
			Logger.InfoCh("contests", "UpdateState for", type, "@", stage.id, ": new stage handler: " + handler + " from " + old);
			
			// Live updates run the transition from the old handler. Loads and other periods only
			// apply the state.
			if (period == ContestStateUpdatePeriod.Live)
				handler.TransitionLiveFrom(old, state);
			else
				handler.UpdateState(state);

			if (StageChanged != null)
				StageChanged(type);
		}
	}
	
	public ContestStageBase GenerateContestStage(ContestTO state)
	{
		ContestTemplate contest = Config.Shared.GetContestById(state.contestTemplateId);
		if (contest!= null)
		{
			ContestStage stage = Array.Find(contest.stages, s => s.id == state.contestStage);
			// Builds a separate handler for a state without storing it, and uses state.contestType
			// rather than the template's type.
			ContestStageBase st = ContestHandlersMapping.Create(this, state.contestType, stage, contest);
			st.UpdateState(state);
			return st;
		}
		return null;
	}

	public void ClearContest(ContestType contestType)
	{
		ContestStage stage = NoneStageTemplate;
		
		ContestStageBase handler = Get(contestType);
		// Nothing happens if the current handler already accepts the no-contest stage. Otherwise
		// the replacement runs its live transition from the old handler with no state.
		if (!handler.CanHandleStage(stage))
		{
			Logger.InfoCh("contests", "Clear contest for", contestType);
			
			ContestStageBase replacement = ContestHandlersMapping.Create(this, contestType, stage, null);
			stagesByType[contestType] = replacement;
			replacement.TransitionLiveFrom(handler, null);
			
			if (StageChanged != null)
				StageChanged(contestType);
		}
	}

	public void StateEnteredPreSync(ContestTO pastState)
	{
		ContestTemplate contest = Config.Shared.GetContestById(pastState.contestTemplateId);
		if (contest != null)
		{
			ContestType type = contest.type;
			if (type == ContestType.ContestTypeUnknown)
				return;

			ContestStage stage = Array.Find(contest.stages, s => s.id == pastState.contestStage);
			if (stage != null)
			{
				// A separate handler for the past stage passes the past state on only if it still
				// applies, and the stored handlers are left untouched.
				var st = ContestHandlersMapping.Create(this, contest.type, stage, contest);
				if (st != null)
				{
					if (st.IsStateStillAppliable(pastState))
					{
						Logger.InfoCh("contests", "Contest stage entered pre sync: ", contest.type.ToString(),  " id:", stage.id + " handler: " + st.GetType());
						st.StateEnteredPreSync(pastState);
					}
					else
					{
						Logger.InfoCh("contests", "Contest stage no longer pre sync: ", contest.type.ToString(), " id:", stage.id + " handler: " + st.GetType());
					}
				}	
			}
		}
	}
	
	private ContestStage NoneStageTemplate
	{
		get
		{
			if (_noneStageTemplate == null)
			{
				// One no-contest stage template is shared by every handler that is reset or
				// created empty, and it is made on first use.
				_noneStageTemplate = new ContestStage(Config.GameHandle.Root) {type = ContestStageType.ContestStageNone};
			}
			return _noneStageTemplate;
		}
	}
	
	private void HandleAllianceMembershipChanged()
	{
		if(Profile.Alliance != alliance)
		{
			alliance = Profile.Alliance;
			ForEachContest(stage => stage.OnUserAllianceChange(alliance));
		}
	}

	public void OnPrePollNotification()
	{
		ForEachContest(stage => stage.OnPrePollNotification());
	}

	public void OnBattleFinished(TileWorld world)
	{
		ForEachContest(stage => stage.OnBattleFinished(world));
	}
	
	public void PopulateCanvasDisplays(UIWidget area)
	{
		ForEachContest(stage => stage.PopulateCanvasDisplay(area));
	}
	
	private void ForEachContest(Action<ContestStageBase> handler)
	{
		// handler could to result of the iteration in creation of new special event so we create new list
		foreach (ContestStageBase contestStage in new List<ContestStageBase>(stagesByType.Values))
		{
			// For example, a league handler's OnUserAllianceChange calls ClearContest, which
			// replaces an entry in stagesByType during this loop; iterating over the copied list
			// keeps the dictionary enumeration from failing.
			handler(contestStage);
		}
	}
}
