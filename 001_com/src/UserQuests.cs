/*
 * Holds the player's completed quests and titan-trial claim thresholds, builds per-quest status
 * objects on demand, and decides which configured quests are visible, suggested or claimable.
 * Progress notifications work in two phases. PreStateChange snapshots the progress of visible,
 * uncompleted quests and of every titan trial. The next Update compares against that snapshot,
 * tracks analytics, queues HUD toasts and raises OnChanged. Saved data goes in and out through the
 * quests section of PlayerTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;
using Fabric.Core.Unity;

public class UserQuests : PlayerComponent, ISessionManaged
{
	/// <summary>
	/// Raised when a completed quest is added and when an Update finds progressed quests.
	/// </summary>
	public event Action OnChanged;
	/// <summary>
	/// Raised on every SetTitanTrialClaimedThreshold call.
	/// </summary>
	public event Action OnTitanTrialChanged;
	
	/// <summary>
	/// Keyed by quest id; a quest is completed exactly when its id is present.
	/// </summary>
	private readonly Dictionary<string, CompletedQuestTO> completedQuestsById = new Dictionary<string, CompletedQuestTO>();
	/// <summary>
	/// Status objects are built lazily by GetQuestStatus and reused afterwards.
	/// </summary>
	private readonly Dictionary<string, QuestStatus> statusById = new Dictionary<string, QuestStatus>();
	private readonly Dictionary<string, TitanTrialTO> titanTrialsById = new Dictionary<string, TitanTrialTO>();
	
	private List<QuestTemplate> visibleQuests;
	/// <summary>
	/// True from PreStateChange until the next Update; while set, further PreStateChange calls keep
	/// the first snapshot.
	/// </summary>
	private bool preStateInvalidated = false;
	/// <summary>
	/// Progress per quest id captured by PreStateChange, read by Update.
	/// </summary>
	private readonly Dictionary<string, int> preStateProgresses = new Dictionary<string, int>();
	private readonly Dictionary<string, float> titanTrialPreStateProgresses = new Dictionary<string, float>();

	/// <summary>
	/// Entries are added to the existing dictionaries without clearing them. Each completed quest
	/// goes through AddCompletedQuest, so it raises OnChanged and awards its achievement.
	/// Dictionary.Add throws if a trial id is already present.
	/// </summary>
	public override void PopulateFromTO (PlayerTO player)
	{
		if (player.quests != null)
		{
			foreach (CompletedQuestTO completedQuest in player.quests.completed)
			{
				AddCompletedQuest(completedQuest);
			}
			
			foreach (TitanTrialTO titanTrialTO in player.quests.titanTrials)
			{
				titanTrialsById.Add(titanTrialTO.trialId, titanTrialTO);
			}
		}
	}

	/// <summary>
	/// Creates the quests section if absent; otherwise empties both arrays before refilling them
	/// from the dictionaries.
	/// </summary>
	public override void PopulateToTO (PlayerTO player)
	{
		if (player.quests == null)
		{
			player.quests = new QuestsTO();
		}
		else
		{
			ArrayUtils.ClearArray(ref player.quests.completed);
			ArrayUtils.ClearArray(ref player.quests.titanTrials);
		}
		
		ArrayUtils.AddToArray(ref player.quests.completed, completedQuestsById.Values.ToArray());
		
		ArrayUtils.AddToArray(ref player.quests.titanTrials, titanTrialsById.Values.ToArray());
	}

	/// <summary>
	/// Overwrites any earlier entry with the same id. An achievement is awarded only when the quest
	/// exists in config.
	/// </summary>
	public void AddCompletedQuest(CompletedQuestTO completeTo)
	{
		completedQuestsById[completeTo.id] = completeTo;
		RaiseChanged();

		QuestTemplate questTemplate = Config.Shared.GetQuestById(completeTo.id);
		if (questTemplate != null)
		{
			WolfSocial.AwardAchievement(questTemplate);
		}
	}

	public List<QuestTemplate> FindAllVisibleQuests()
	{
		// The flag defaults to false, so timed quests stay hidden unless the flag is on.
		bool timedQuestsEnabled = FeatureFlags.CheckFlag("weeklyQuests", false);
		
		return Config.Shared.quests.ToList().FindAll(q => IsQuestVisible(q, timedQuestsEnabled));
	}

	/// <summary>
	/// Each check can only hide the quest; a quest is visible only when it passes all of them.
	/// </summary>
	private bool IsQuestVisible(QuestTemplate q, bool allowTimedQuests)
	{
		if (q.hidden)
		{
			return false;
		}
        
		// AB groups must be enabled if AB group parameters are specified
		if (q.abGroups.Length > 0)
		{
			// The tutorial group is cast to uint to match the element type of abGroups.
			uint group = (uint)Session.Instance.Profile.Info.TutorialGroup;
			if (!q.abGroups.Contains(group))
			{
				return false;
			}
		}
        
		// Timed quests are hidden if the weekly quest feature is not enabled
		if ((q is TimedQuest) && !allowTimedQuests)
		{
			return false;
		}

		string showSwitch = q.showSwitch_id;
		if (!string.IsNullOrEmpty(showSwitch))
		{
			// The "tutorialfinished" switch is enforced only when DeviceSettings.Tutorial is on;
			// otherwise that switch counts as satisfied. Every other switch is always checked.
			if (DeviceSettings.Tutorial || showSwitch != "tutorialfinished")
			{
				if (!Session.Instance.Profile.Info.HasSwitch(showSwitch))
				{
					return false;
				}
			}
		}

		if (!string.IsNullOrEmpty(q.showRequirement_id))
		{
			var reqTemplate = Config.Shared.GetRequirementById(q.showRequirement_id);
			bool valid = Requirements.Eval(reqTemplate);
			if (!valid)
			{
				return false;
			}
		}
		
		return true;
	}

	public ICollection<QuestTemplate> FindAllVisibleQuestsPerUpgradePath()
	{
		var visibleQuests = this.FindAllVisibleQuests();
		// Groups by upgradePath, falling back to tag. Completed quests are dropped, and
		// completable ones are kept individually.
		return GetBestQuestPerKey(visibleQuests, q => string.IsNullOrEmpty(q.upgradePath) ? q.tag : q.upgradePath, false, true);
	}

	public bool IsQuestCompleted(QuestTemplate quest)
	{
		return quest != null && this.IsQuestCompleted(quest.id);
	}
	
	public bool IsQuestCompleted(string questId)
	{
		return completedQuestsById.ContainsKey(questId);
	}

	public QuestStatus GetQuestStatus(string questId)
	{
		var quest = Config.Shared.GetQuestById(questId);
		return GetQuestStatus(quest);
	}
	
	/// <summary>
	/// Returns null for a null quest or for a type other than RequirementQuest or TimedQuest. Those
	/// null results are not cached and are rebuilt on every call.
	/// </summary>
	public QuestStatus GetQuestStatus(QuestTemplate quest)
	{
		if (quest == null)
		{
			return null;
		}
		
		QuestStatus questStatus = null;
		
		if (!statusById.ContainsKey(quest.id))
		{
			if (quest is RequirementQuest)
			{
				questStatus = new RequirementQuestStatus(quest as RequirementQuest);
			}
			else if (quest is TimedQuest)
			{
				questStatus = new TimedQuestStatus(quest as TimedQuest);
			}
			
			if (questStatus != null)
			{
				statusById[quest.id] = questStatus;
				// The status is cached before SetParent runs.
				questStatus.SetParent(this);				
			}
		}
		else
		{
			questStatus = statusById[quest.id];
		}
		
        return questStatus;
	}
	
	/// <summary>
	/// Call before a change that may advance quests; the matching Update reports the difference.
	/// </summary>
	public void PreStateChange()
	{
		if (preStateInvalidated)
		{
			return;
		}
		
		preStateInvalidated = true;
		preStateProgresses.Clear();
		titanTrialPreStateProgresses.Clear();
		// record quest progress for quests first
		foreach (var quest in this.FindAllVisibleQuests())
		{
			var status = this.GetQuestStatus(quest);
			// Completed quests get no snapshot entry, so Update never counts them as progressed.
			if (status != null && !this.IsQuestCompleted(quest.id))
			{
				preStateProgresses[quest.id] = status.GetCurrentProgress();
			}
		}

		PlayerTitans playerTitans = Profile.Titans;
		// All configured trials are snapshotted regardless of the titanTrials feature flag.
		foreach (TitanTrial titanTrial in Config.Shared.titanTrials)
		{
			float titanTrialProgress = TitanUtils.GetProgress(titanTrial, playerTitans);
			titanTrialPreStateProgresses[titanTrial.id] = titanTrialProgress;
		}
	}

	public void Update()
	{
		if (preStateInvalidated)
		{
			// The flag is cleared before work, so each snapshot is consumed exactly once.
			preStateInvalidated = false;
			List<QuestStatus> progressedQuests = new List<QuestStatus>(); 
			var quests = this.FindAllVisibleQuests();
			foreach (var quest in quests)
			{
				var status = this.GetQuestStatus(quest);
				// Only quests that were snapshotted are compared; quests that became visible since
				// then are ignored.
				if (status != null && preStateProgresses.ContainsKey(quest.id))
				{
					int postProgress = status.GetCurrentProgress();
					int preProgress = preStateProgresses[quest.id];
					if (postProgress > preProgress)
					{
						progressedQuests.Add(status);
					}
				}
			}

			if (progressedQuests.Count > 0)
			{
				foreach (var q in progressedQuests)
				{
					// Every progressed quest gets a progress event, and those that are now
					// claimable also get a completion event.
					if (q.CanComplete())
					{
						Analytics.TrackEvent(
							"ig.quest.complete",
							new Dictionary<string, string>()
							{
								{"ig_item_group", q.Template.upgradePath},
								{"ig_item", q.Template.id}
							}
						);
					}

					Analytics.TrackEvent(
						"ig.quest.progress",
						new Dictionary<string, string>()
						{
							{"ig_item_group", q.Template.upgradePath},
							{"ig_item", q.Template.id},
							{"ig_progress", q.GetPercentageProgress().ToString()},
						}
					);
				}
				
				// show UI notifications only if the player is past the window of evaluation for the owner-only quest notifications
				var owner_only_requirement = Config.Shared.uiConfig.showQuestRequirement;
				// A null requirement always allows toasts; otherwise a session must exist and the
				// predicate must pass.
				if (owner_only_requirement == null || (Session.Exists && BasePredicate.Create(owner_only_requirement).Evaluate(Session.Instance.RequirementContext)))
				{
					// Each completable progressed quest gets its own toast. Among the rest, only
					// the most advanced quest per tag is shown.
					var displayQuests = GetBestQuestPerKey(progressedQuests.ConvertAll(a => a.Template), q => q.tag, true, true);
					foreach (var displayQuest in displayQuests)
					{
						QueueProgressToUI(displayQuest);
					}
				}
                
				RaiseChanged ();
			}
			
			if (FeatureFlags.CheckFlag("titanTrials", false))
			{
				PlayerTitans playerTitans = Profile.Titans;
				foreach (TitanTrial titanTrial in Config.Shared.titanTrials)
				{
					// A missing snapshot entry leaves preProgress at 0, so any positive progress
					// counts as an increase.
					titanTrialPreStateProgresses.TryGetValue(titanTrial.id, out float preProgress);
					float titanTrialProgress = TitanUtils.GetProgress(titanTrial, playerTitans);
					if (titanTrialProgress > preProgress)
					{
						// only notify if new threshold count
						TitanTrialReward claimableReward = TitanUtils.GetClaimableReward(titanTrial, User);
						// A toast appears only when the increase makes a reward claimable.
						if (claimableReward != null)
						{					
							TitanTrialProgressToUI(titanTrial);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Completed quests are skipped unless includeCompleted. Quests with an empty key, or
	/// completable ones when includeCompletable, pass straight through. The rest keep one quest per
	/// key with the highest current-to-goal ratio, and the first seen wins ties. The result lists
	/// pass-through quests first, then the per-key winners.
	/// </summary>
	private List<QuestTemplate> GetBestQuestPerKey(ICollection<QuestTemplate> quests, Func<QuestTemplate, String> keyGetter, bool includeCompleted, bool includeCompletable)
	{
		// Determine the best quest (maybe one deems most progress, or furthest along in the progress bar)
		// Have one per type of quests. In this case it is the tag
		
		// We also want to include showing partially completed quests
		// Have one per upgrade path tag.
		
		var bestQuestsPerKey = new List<QuestTemplate>();
        var statusPerKey = new Dictionary<String, QuestStatus>();
        
        foreach (var quest in quests)
        {
	        var key = keyGetter(quest);
	        var status = GetQuestStatus(quest);
	        
	        if (!includeCompleted && status.IsCompleted())
	        {
	        	continue;
	        }
	        
	        if (!String.IsNullOrEmpty(key) && (!includeCompletable || !status.CanComplete()))
	        {
		        QuestStatus currentBest;
                
		        if (!statusPerKey.TryGetValue(key, out currentBest))
		        {
			        statusPerKey.Add(key, status);
		        }
		        else
		        {
			        // Example: 3/10 gives 0.3 and beats an earlier 5/20 at 0.25, so the 3/10 quest
			        // replaces it.
			        float percentageProgress = (float)status.GetCurrentProgress() / (float)status.GetGoalProgress();
			        float currentBestPercentageProgress = (float)currentBest.GetCurrentProgress() / (float)currentBest.GetGoalProgress();
			        if (percentageProgress > currentBestPercentageProgress)
			        {
				        statusPerKey[key] = status;
			        }
		        }
            }
            else
            {
                bestQuestsPerKey.Add(quest);
            }
        }

        foreach (var status in statusPerKey.Values)
        {
	        bestQuestsPerKey.Add(status.Template);
        }

        return bestQuestsPerKey;
	}

	private void RaiseChanged()
	{
		if (OnChanged != null)
			OnChanged();
	}

	private void QueueProgressToUI(QuestTemplate questTemplate)
	{
		// The toast is built later on the canvas queue, and only when the current HUD is a
		// CanvasHud.
		Session.Instance.Queues.QueueCanvas(() =>
		{
			if (WorldView.Current
				&& WorldView.Current.HudUi is CanvasHud)
			{
				var canvasHud = (CanvasHud)WorldView.Current.HudUi;
				var subject = canvasHud.NotificationsToaster.GetActiveOrQueuedToasts(
					t => t.GetComponent<QuestItem>() != null && t.GetComponent<QuestItem>().Quest.id == questTemplate.id);
				// An active or queued toast for the same quest is reused and set up again;
				// otherwise a new one spawns after the configured delay.
				var toast = subject.Count > 0 ? subject[0] : canvasHud.SpawnNotification(canvasHud.QuestNotificationPrefab, Config.Shared.uiConfig.questNotificationDelay);
				toast.GetComponent<QuestItem>().Setup(questTemplate);
			}
		});
	}
	
	
	private void TitanTrialProgressToUI(TitanTrial titanTrial)
	{
		Session.Instance.Queues.QueueCanvas(() =>
		{
			if (WorldView.Current
			    && WorldView.Current.HudUi is CanvasHud)
			{
				var canvasHud = (CanvasHud)WorldView.Current.HudUi;
				var subject = canvasHud.NotificationsToaster.GetActiveOrQueuedToasts(
					t =>
					{
						TitanTrialToast tt = t.GetComponent<TitanTrialToast>();
						return tt != null && tt.GetTrialId() == titanTrial.id;
					});
				// Unlike quest toasts, an existing trial toast is left as it is rather than
				// refreshed.
				if (subject.Count <= 0)
				{
					var toast = canvasHud.SpawnNotification(canvasHud.TitanTrialNotificationPrefab, Config.Shared.uiConfig.questNotificationDelay);
					TitanTrialToast titanTrialToast = toast.GetComponent<TitanTrialToast>();
					titanTrialToast.Setup(titanTrial);
				}
			}
		});
	}
	
	/// <summary>
	/// Completed quests are dropped. Timed quests are set aside and used only when allowTimed is
	/// set and no other quest remains. Quests are sorted by descending sort order, grouped by tag,
	/// trimmed per tag, then sorted again.
	/// </summary>
	public IList<QuestTemplate> GetSuggestedQuests(bool allowTimed = false)
	{
		List<QuestTemplate> visibleQuests = new List<QuestTemplate>(FindAllVisibleQuests());
		List<QuestTemplate> timedQuests = new List<QuestTemplate>();
		Dictionary<QuestTemplate, int> sortOrderCache = new Dictionary<QuestTemplate, int>();
		
		QuestTemplate q;
		for (int i = visibleQuests.Count - 1; i >= 0; i--)
		{
			q = visibleQuests[i];
			
			if (IsQuestCompleted(q))
			{
				visibleQuests.RemoveAt(i);
				continue;
			}
			
			if (q is TimedQuest)
			{
				visibleQuests.RemoveAt(i);
				timedQuests.Add(q);
			}
			
			// Timed quests are cached as well, so sorting still works if they replace the main
			// list.
			sortOrderCache[q] = GetSortOrder(q);
		}

		if (allowTimed && visibleQuests.Count <= 0)
		{
			visibleQuests = timedQuests;
		}

		// Subtracting left from right sorts highest values first.
		visibleQuests.Sort((l, r) => sortOrderCache[r] - sortOrderCache[l]);
		
		Dictionary<string, object> bucketByTag = new Dictionary<string, object>();
		foreach (var quest in visibleQuests)
		{
			object tag;
			if (!bucketByTag.TryGetValue(quest.tag, out tag))
			{
				tag = new List<object>();
				bucketByTag.Add(quest.tag, tag);
			}

			((List<object>)tag).Add(quest);
		}

		visibleQuests.Clear();
		
		foreach (object objectBucket in bucketByTag.Values)
		{
			var bucket = (List<object>)objectBucket;
			// Completable quests carry bit 30 and so sort to the front of each bucket. Example:
			// with 2 per category, 1 completable and 5 quests, the first 3 are kept, the
			// completable one plus 2 others.
			int completableQuestCount = bucket.FindAll(a => GetQuestStatus((QuestTemplate)a)?.CanComplete() ?? false).Count;
			int maxSuggestedQuestsInBucket = Mathf.Min(Config.Shared.uiConfig.suggestedQuestsPerCategory + completableQuestCount, bucket.Count);
			
			for (int i = 0; i < maxSuggestedQuestsInBucket; i++)
			{
				q = (QuestTemplate)bucket[i];
				visibleQuests.Add(q);
			}
		}
		
		// Order the quests to pick the best one from each bucket
		visibleQuests.Sort((l, r) => sortOrderCache[r] - sortOrderCache[l]);

		return visibleQuests;
	}

	public int GetSortOrder(QuestTemplate quest)
	{
		// Bit 30 is set for claimable quests and combined with sortOrder by OR. Example: sortOrder
		// 5 while claimable gives 1073741829, ranking above any unclaimable quest whose sortOrder
		// is below 2^30.
		int sortValue = GetQuestStatus(quest).CanComplete() ? (1 << 30) : 0;
		sortValue |= quest.sortOrder;
		return sortValue;
	}

	/// <summary>
	/// Counts claimable quests among the visible ones only.
	/// </summary>
	public int GetNumberOfClaimableQuests()
	{
		int claimableCount = 0;
        
		List<QuestTemplate> visibleQuests = this.FindAllVisibleQuests();

		foreach (var quest in visibleQuests)
		{
			var qstatus = GetQuestStatus(quest);
			if (qstatus != null && qstatus.CanComplete())
			{
				claimableCount++;
			}
		}
        
		return claimableCount;
	}

	public float GetTitantTrialClaimedThreshold(string titanTrialId)
	{
		// Returns 0 when no record exists for the trial.
		TitanTrialTO titanTrialTO = titanTrialsById.TryGetValue(titanTrialId, out TitanTrialTO existingTO) ? existingTO : null;
		return titanTrialTO?.lastRewardThreshold ?? 0.0f;
	}

	public void SetTitanTrialClaimedThreshold(string titanTrialId, float claimedThresh)
	{
		// Updates the stored record, or creates one when the trial has none yet.
		TitanTrialTO titanTrialTO = titanTrialsById.TryGetValue(titanTrialId, out TitanTrialTO existingTO) ? existingTO : null;
		if (titanTrialTO != null)
		{
			titanTrialTO.lastRewardThreshold = claimedThresh;
		}
		else
		{
			titanTrialTO = new TitanTrialTO();
			titanTrialTO.trialId = titanTrialId;
			titanTrialTO.lastRewardThreshold = claimedThresh;
			titanTrialsById.Add(titanTrialId, titanTrialTO);
		}

		if (OnTitanTrialChanged != null)
		{
			OnTitanTrialChanged();
		}
	}

	/// <summary>
	/// Counts configured trials that currently have a claimable reward.
	/// </summary>
	public int GetNumClaimableTitanTrials()
	{
		int claimableCount = 0;
        
		foreach (var titanTrial in Config.Shared.titanTrials)
		{
			TitanTrialReward claimableReward = TitanUtils.GetClaimableReward(titanTrial, User);
			if (claimableReward != null)
			{
				claimableCount++;
			}
		}
		
		return claimableCount;
	}
	
	public void Dispose()
	{
	}

	public void OnApplicationPause(bool pauseStatus)
	{
	}
}
