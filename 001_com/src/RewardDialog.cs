/*
 * Collects rewards into per-dialog collections, decides for each reward whether it is claimed or
 * stashed, and shows them in reward dialogs. Rewards are grouped by aggregation into counts and
 * queued on the profile's QueuedRewards. The queue is then sorted, and each collection is either
 * shown at once or deferred to a single non-battle queue item. A shown dialog chooses its header,
 * its layout and its buttons from the first count. Its buttons enqueue the claim, stash, quest or
 * trial commands through Run, and Close may then open the inventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using comms;
using UnityEngine;

public class RewardDialog : BasicDialog
{
	/// <summary>
	/// When true, every button and hidden-entry path skips enqueuing claim or stash commands,
	/// though the dialog still shows and closes; the Show Me button also skips opening the quest.
	/// </summary>
	public bool DontClaim;

	[SerializeField]
	private UILabel headerLabel;

	[SerializeField]
	private ButtonSymbol ctaButton;

	[SerializeField]
	private RewardInfo singleReward;

	[SerializeField]
	private RewardInfo totaliserSingleReward;

	[SerializeField]
	private RewardInfo gridPrefab;

	[SerializeField]
	private UIGrid rewardGrid;
    [SerializeField]
    private SAPooledUITable rewardTable;
    [SerializeField]
	private ButtonSymbol[] ctaDoubleButton;

	[SerializeField]
	private UIScrollView rewardScrollView;

	public System.Action OnClose;

	/// <summary>
	/// Set by the OK and Save buttons when ShouldOpenInventoryOnClose agrees, and read by Close to
	/// choose which item the inventory opens on.
	/// </summary>
	private BaseReward itemToShowInInventory;

	/// <summary>
	/// Static, so a request made by one dialog can be carried out by whichever RewardDialog closes
	/// last; it is reset only when the inventory actually opens.
	/// </summary>
	private static bool wantToOpenInventory = false;

	/// <summary>
	/// Instance list that ContentFiller fills for the grid layout.
	/// </summary>
	private readonly List<RewardInfo> rewardUIs = new List<RewardInfo>();

	private RewardDialogCollection rewardCollection;

	/// <summary>
	/// Run acts only on Claim and Stash; ClaimOrStash is resolved by the two-button choice, and
	/// CompleteQuest counts enqueue nothing per reward, leaving delivery to the quest or trial
	/// command in RewardDialogCollection.Run.
	/// </summary>
	public enum RewardClaimMode
	{
		None,
		Claim,
		Stash,
		ClaimOrStash,
		CompleteQuest
	}

	/// <summary>
	/// One dialog's worth of rewards, with rewardCounts holding one entry per aggregated group.
	/// GetSortValue, GetDialogAsset and Setup call First() on rewardCounts, so a collection must
	/// hold at least one count before it is queued or shown.
	/// </summary>
	public class RewardDialogCollection
	{
		internal QuestTemplate Quest;

		internal TitanTrial TitanTrialTemplate;

		internal TitanTrialReward TitanTrialRewardThreshold;

		internal readonly List<RewardCount> rewardCounts = new List<RewardCount>();
		
		/// <summary>
		/// A currency's index in this array forms the low four bits of GetSortValue; a type not
		/// listed gives IndexOf -1.
		/// </summary>
		private static ResourceType[] resourceTypeOrder = new ResourceType[]
	{
		ResourceType.Premium,
		ResourceType.Mithril,
		ResourceType.Astralite,
		ResourceType.PrestigeReset,
		ResourceType.Morale,
		ResourceType.ContestPoints,
		ResourceType.Onyx,
		ResourceType.Platinum,
		ResourceType.Honour,
		ResourceType.Stones,
		ResourceType.Gold
	};


		/// <summary>
		/// During a transition the method re-queues itself as non-battle work, passing whether IAP
		/// rewards are inside, and drops the request if no session exists. Otherwise it loads the
		/// dialog prefab and calls Preload on the prefab's component, not an instance. The callback
		/// adds the collection to the queue.
		/// </summary>
		public void PreloadAndEnqueue()
		{
			if (Transition.Transitioning)
			{
				if (Session.Exists)
				{
					Session.Instance.Queues.QueueNonBattle(PreloadAndEnqueue, ContainsIAPReward());
				}
				return;
			}
			UnityEngine.Object original = ResourceLoader.Instance.Load(GetDialogAsset(this), false);
			GameObject gameObject = (GameObject)original;
			if (gameObject == null)
			{
				UnityAsset dialogAsset = GetDialogAsset(this);
				Logger.Error(ErrorCodes.AssetError, "Could not load reward dialog asset: " + ((dialogAsset != null) ? dialogAsset.id : "NULL"));
				return;
			}
			RewardDialog prefabDialog = gameObject.GetComponent<RewardDialog>();
			prefabDialog.Preload(delegate
			{
				if (Session.HasProfile)
				{
					List<RewardDialogCollection> queuedRewards = Session.Instance.Profile.Records.QueuedRewards;
					// Enqueue(RewardTO) can pass a collection that is already queued after merging
					// a reward into it; this guard keeps it in the list once.
					if (!queuedRewards.Contains(this))
					{
						queuedRewards.Add(this);
						// Only the addition that makes the queue non-empty starts EnqueueDialog.
						// Collections added while it is still pending are picked up by that pass
						// or by its deferred queue item.
						if (queuedRewards.Count == 1)
						{
							EnqueueDialog();
						}
					}
				}
			});
		}

		/// <summary>
		/// Scans every reward of every count and stops at the first whose template source is IAP;
		/// null counts, lists and entries are skipped.
		/// </summary>
		public bool ContainsIAPReward()
		{
			if (rewardCounts != null)
			{
				for (int i = 0; i < rewardCounts.Count; i++)
				{
					if (rewardCounts[i] != null && rewardCounts[i].rewards != null)
					{
						for (int j = 0; j < rewardCounts[i].rewards.Count; j++)
						{
							if (rewardCounts[i].rewards[j] != null && rewardCounts[i].rewards[j].rewardTemplate.sourceType == RewardSourceType.IAP)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Claims every unclaimed reward in every count, whatever each count's own claimMode is.
		/// </summary>
		public void RunClaim()
		{
			foreach (RewardCount rewardCount in rewardCounts)
			{
				rewardCount.RunClaim();
			}
		}

		/// <summary>
		/// Same as RunClaim, but it stashes every unclaimed reward instead.
		/// </summary>
		public void RunStash()
		{
			foreach (RewardCount rewardCount in rewardCounts)
			{
				rewardCount.RunStash();
			}
		}

		/// <summary>
		/// A titan trial gets its claim command; otherwise a quest gets a completion command,
		/// unless the profile shows it is already completed. Each count then runs by its own mode.
		/// </summary>
		public void Run()
		{
			if (TitanTrialTemplate != null)
			{
				ClaimTitanTrialCommand.CreateAndEnqueue(TitanTrialTemplate, TitanTrialRewardThreshold);
			}
			else if (Quest != null && (!Session.HasProfile || !Session.Instance.Profile.Quests.IsQuestCompleted(Quest)))
			{
				CompleteQuestCommand.CreateAndEnqueue(Quest);
			}
			foreach (RewardCount rewardCount in rewardCounts)
			{
				rewardCount.Run();
			}
		}

		/// <summary>
		/// Puts the reward into the first count whose first reward can aggregate with it. A
		/// matching count keeps its existing claimMode, so the claimMode argument or the derived
		/// mode applies only when a new count is created. For example, two aggregatable gold
		/// rewards end up as one count holding 2.
		/// </summary>
		public void AddReward(RewardTO reward, RewardClaimMode? claimMode = default(RewardClaimMode?))
		{
			RewardCount rewardCount = rewardCounts.Find((RewardCount rc) => ConfigUtils.CanAggregate(rc.rewards.First().rewardTemplate, reward.rewardTemplate));
			if (rewardCount == null)
			{
				rewardCount = new RewardCount
				{
					claimMode = (claimMode.HasValue ? claimMode.Value : RewardDialog.GetRewardClaimMode(reward.rewardTemplate))
				};
				rewardCounts.Add(rewardCount);
			}
			rewardCount.rewards.Add(reward);
		}

		/// <summary>
		/// Packs a key from the first count only: bit 6 is set for Stash, bits 4–5 hold the kind
		/// (currency 0, titan 1, other 2), and bits 0–3 hold the resource index. For example,
		/// stashed Gold gives ((1&lt;&lt;2)+0)&lt;&lt;4 = 64, plus index 10, which is 74. A claimed
		/// TitanLevelReward gives (0+1)&lt;&lt;4 = 16.
		/// </summary>
		internal int GetSortValue()
		{
			RewardCount rewardCount = rewardCounts.First();
			int sortValue = ((rewardCount.claimMode == RewardClaimMode.Stash) ? 1 : 0);
			BaseReward baseRewardTO = rewardCount.baseRewardTO;
			sortValue <<= 2;
			if (baseRewardTO is CurrencyReward)
			{
				// Shifting by zero leaves the value unchanged, so currency keeps kind 0.
				sortValue <<= 0;
			}
			else if (baseRewardTO is TitanLevelReward)
			{
				sortValue += 1;
			}
			else
			{
				sortValue += 2;
			}
			sortValue <<= 4;
			if (baseRewardTO is CurrencyReward && ((CurrencyReward)baseRewardTO).resource != null)
			{
				sortValue += Array.IndexOf(resourceTypeOrder, ((CurrencyReward)baseRewardTO).resource.type);
			}
			return sortValue;
		}
	}

	/// <summary>
	/// An aggregated group of rewards shown as one entry. baseRewardTO is the first reward's
	/// template and drives display, sorting and dialog choice, so rewards must be non-empty.
	/// allAvailableRewards is passed through to the commands.
	/// </summary>
	internal class RewardCount
	{
		internal RewardClaimMode claimMode;

		internal string allAvailableRewards;

		internal List<RewardTO> rewards = new List<RewardTO>();

		public BaseReward baseRewardTO => rewards.First().rewardTemplate;

		/// <summary>
		/// Skips rewards already marked claimed, and needs a session with a profile.
		/// </summary>
		internal void RunClaim()
		{
			foreach (RewardTO reward in rewards)
			{
				if (!reward.claimed)
				{
					ClaimRewardCommand.CreateAndEnqueue(Session.Instance.Profile, reward, allAvailableRewards);
				}
			}
		}

		internal void RunStash()
		{
			foreach (RewardTO reward in rewards)
			{
				if (!reward.claimed)
				{
					// Each stash command is stamped with the current server time in milliseconds.
					StashRewardCommand.CreateAndEnqueue(Session.Instance.Profile, reward, ServerTime.NowMs, allAvailableRewards);
				}
			}
		}

		/// <summary>
		/// Modes other than Stash and Claim enqueue nothing here.
		/// </summary>
		internal void Run()
		{
			if (claimMode == RewardClaimMode.Stash)
			{
				RunStash();
			}
			else if (claimMode == RewardClaimMode.Claim)
			{
				RunClaim();
			}
		}
	}

	/// <summary>
	/// Maps the config claim method onto the dialog mode; any other value gives None.
	/// </summary>
	public static RewardClaimMode GetRewardClaimMode(RewardClaimMethod claimMethod)
	{
		switch (claimMethod)
		{
		case RewardClaimMethod.RewardClaimMethodClaim:
			return RewardClaimMode.Claim;
		case RewardClaimMethod.RewardClaimMethodStash:
			return RewardClaimMode.Stash;
		default:
			return RewardClaimMode.None;
		}
	}

	/// <summary>
	/// The checks run in order and the first match wins. A duplicate-titan reward is resolved
	/// before any type check: its currency type is looked up in the config list, with Stash as the
	/// default. Stones are claimed unless their source is listed for stashing, and gold is stashed
	/// unless its source is listed for claiming. A currency with a null resource falls through to
	/// the later type checks.
	/// </summary>
	public static RewardClaimMode GetRewardClaimMode(BaseReward reward)
	{
		if (reward.sourceType == RewardSourceType.DuplicateTitanReward)
		{
			if (reward is CurrencyReward && ((CurrencyReward)reward).resource != null && Config.Shared.globals.duplicateTitanCurrencyClaimModes != null)
			{
				CurrencyReward currencyReward = reward as CurrencyReward;
				for (int i = 0; i < Config.Shared.globals.duplicateTitanCurrencyClaimModes.Length; i++)
				{
					if (Config.Shared.globals.duplicateTitanCurrencyClaimModes[i].type == currencyReward.resource.type)
					{
						return GetRewardClaimMode(Config.Shared.globals.duplicateTitanCurrencyClaimModes[i].claimMethod);
					}
				}
			}
			return RewardClaimMode.Stash;
		}
		if (reward is BattleBoosterReward)
		{
			return RewardClaimMode.Claim;
		}
		if (reward is ChestReward)
		{
			return RewardClaimMode.Stash;
		}
		if (reward is CurrencyReward && ((CurrencyReward)reward).resource != null)
		{
			switch (((CurrencyReward)reward).resource.type)
			{
			case ResourceType.Stones:
				// Example: battle stones from a source found in this list are stashed, while
				// stones from any other source are claimed.
				if (Config.Shared.globals.stashBattleStonesInsteadOfClaim != null && Config.Shared.globals.stashBattleStonesInsteadOfClaim.Contains(reward.sourceType))
				{
					Debug.Log("<color=magenta>GetRewardClaimMode for BATTLESTONES - came from " + reward.sourceType + "</color> SO I SHOULD <color=lime>STASH</color>");
					return RewardClaimMode.Stash;
				}
				Debug.Log("<color=magenta>GetRewardClaimMode for BATTLESTONES - came from " + reward.sourceType + "</color> SO I SHOULD <color=lime>CLAIM</color>");
				return RewardClaimMode.Claim;
			case ResourceType.Gold:
				if (Config.Shared.globals.claimGoldInsteadOfStash != null && Config.Shared.globals.claimGoldInsteadOfStash.Contains(reward.sourceType))
				{
					Debug.Log("<color=magenta>GetRewardClaimMode for GOLD - came from " + reward.sourceType + "</color> SO I SHOULD <color=lime>CLAIM</color>");
					return RewardClaimMode.Claim;
				}
				Debug.Log("<color=magenta>GetRewardClaimMode for GOLD - came from " + reward.sourceType + "</color> SO I SHOULD <color=lime>STASH</color>");
				return RewardClaimMode.Stash;
			default:
				return RewardClaimMode.Claim;
			}
		}
		if (reward is MaterialReward)
		{
			return RewardClaimMode.Stash;
		}
		if (reward is EvolutionMaterialReward)
		{
			return RewardClaimMode.Stash;
		}
		if (reward is CraftingResourceReward)
		{
			return RewardClaimMode.Stash;
		}
		if (reward is TimeLimitedPerkReward || reward is TimeLimitedEvolutionMaterialReward || reward is TimeLimitedAncientReward)
		{
			return RewardClaimMode.Stash;
		}
		if (reward is CraftingRecipeReward)
		{
			return RewardClaimMode.Claim;
		}
		if (reward is RewardSubscriptionReward)
		{
			return RewardClaimMode.Stash;
		}
		if (reward is TimeLimitedGriffinReward)
		{
			return RewardClaimMode.Claim;
		}
		// Any reward type not matched above is claimed.
		return RewardClaimMode.Claim;
	}

	/// <summary>
	/// Two rewards share a dialog only with the same mode and source type. Stash rewards then share
	/// regardless of type; for example, a chest and a material from the same source both stash and
	/// share. Other rewards share only when they can aggregate.
	/// </summary>
	public static bool RewardSharesDialog(BaseReward o1, BaseReward o2)
	{
		RewardClaimMode rewardClaimMode = RewardDialog.GetRewardClaimMode(o1);
		RewardClaimMode rewardClaimMode2 = RewardDialog.GetRewardClaimMode(o2);
		if (rewardClaimMode == rewardClaimMode2 && o1.sourceType == o2.sourceType && (rewardClaimMode == RewardClaimMode.Stash || ConfigUtils.CanAggregate(o1, o2)))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Always builds a new collection, never merging with a queued one. The source fields are
	/// written onto the trial's reward template object itself. The CompleteQuest mode means
	/// confirming runs ClaimTitanTrialCommand instead of per-reward claims.
	/// </summary>
	public static void Enqueue(TitanTrial titanTrial, TitanTrialReward titanTrialReward)
	{
		RewardDialogCollection rewardDialogCollection = new RewardDialogCollection();
		rewardDialogCollection.TitanTrialTemplate = titanTrial;
		rewardDialogCollection.TitanTrialRewardThreshold = titanTrialReward;
		BaseReward baseReward = titanTrialReward.reward;
		baseReward.sourceId = titanTrial.id;
		baseReward.sourceType = RewardSourceType.TitanTrial;
		rewardDialogCollection.AddReward(new RewardTO
		{
			rewardTemplate = baseReward
		}, RewardClaimMode.CompleteQuest);
		rewardDialogCollection.PreloadAndEnqueue();
	}

	/// <summary>
	/// Always builds a new collection, with every quest reward added under CompleteQuest so
	/// delivery goes through CompleteQuestCommand.
	/// </summary>
	public static void Enqueue(QuestTemplate quest)
	{
		RewardDialogCollection rewardDialogCollection = new RewardDialogCollection();
		rewardDialogCollection.Quest = quest;
		foreach (BaseReward reward in quest.rewards)
		{
			BaseReward rewardTemplate = null;
			// A titan the player already owns is shown as its duplicate material instead.
			if (RewardDialog.IsTitanRewardAndPlayerOwnsIt(reward))
			{
				rewardTemplate = new MaterialReward
				{
					material_id = ((TitanLevelReward)reward).titan.duplicateTitanMaterial_id
				};
			}
			else
			{
				rewardTemplate = reward;
			}
			// The reward id is the current UTC time as a Windows file-time string.
			string rewardId = DateTime.UtcNow.ToFileTime().ToString();
			RewardTO rewardTO = new RewardTO
			{
				id = rewardId,
				rewardTemplate = rewardTemplate
			};
			reward.sourceId = quest.id;
			reward.sourceType = RewardSourceType.Quest;
			rewardDialogCollection.AddReward(rewardTO, RewardClaimMode.CompleteQuest);
		}
		rewardDialogCollection.PreloadAndEnqueue();
	}

	private static bool IsTitanRewardAndPlayerOwnsIt(BaseReward reward)
	{
		if (!Session.HasProfile)
		{
			return false;
		}
		TitanLevelReward titanLevelReward = reward as TitanLevelReward;
		if (titanLevelReward == null)
		{
			return false;
		}
		return Session.Instance.Profile.Titans.OwnsTitan(titanLevelReward.titan_id);
	}

	/// <summary>
	/// Needs a session profile. The reward is merged into the first queued collection whose first
	/// reward shares a dialog with it, or into a new collection if none does.
	/// </summary>
	public static void Enqueue(RewardTO reward)
	{
		List<RewardDialogCollection> queuedRewards = Session.Instance.Profile.Records.QueuedRewards;
		RewardDialogCollection rewardDialogCollection = queuedRewards.Find((RewardDialogCollection rc) => RewardDialog.RewardSharesDialog(rc.rewardCounts.First().rewards.First().rewardTemplate, reward.rewardTemplate)) ?? new RewardDialogCollection();
		rewardDialogCollection.AddReward(reward);
		rewardDialogCollection.PreloadAndEnqueue();
	}

	/// <summary>
	/// The sort is descending by GetSortValue, so stash collections come first. Within each group,
	/// other kinds come before titans and titans before currency, with higher resource indexes
	/// first: Gold before Premium.
	/// </summary>
	private static void EnqueueDialog()
	{
		List<RewardDialogCollection> queuedRewards = Session.Instance.Profile.Records.QueuedRewards;
		queuedRewards.Sort((RewardDialogCollection a, RewardDialogCollection b) => b.GetSortValue() - a.GetSortValue());
		for (int i = 0; i < queuedRewards.Count; i++)
		{
			RewardDialogCollection rewardDialogCollection = queuedRewards[i];
			if (rewardDialogCollection.rewardCounts.Count > 0)
			{
				List<RewardTO> rewards = rewardDialogCollection.rewardCounts[0].rewards;
				if (rewards.Count > 0 && CanShowImmediate(rewards[0]))
				{
					// Stepping i back after RemoveAt keeps the next collection from being skipped.
					queuedRewards.RemoveAt(i);
					i--;
					Show(rewardDialogCollection);
				}
			}
		}
		if (queuedRewards.Count > 0)
		{
			// The deferred item holds the list itself, so collections queued before it runs are
			// shown too. It then empties the list, letting the next addition start EnqueueDialog
			// again.
			Session.Instance.Queues.QueueNonBattle(delegate
			{
				foreach (RewardDialogCollection item in queuedRewards)
				{
					Show(item);
				}
				queuedRewards.Clear();
			}, false, 0);
		}
	}

	/// <summary>
	/// The checks run in order. A missing template or scene travel blocks showing. Titan trials
	/// then show even while notifications are processing. Otherwise processing notifications block
	/// showing, and only IAP and quest rewards show at once.
	/// </summary>
	private static bool CanShowImmediate(RewardTO reward)
	{
		if (reward == null || reward.rewardTemplate == null)
		{
			return false;
		}
		if (Session.Instance.Scenes.TravellingOrTransitioning)
		{
			return false;
		}
		RewardSourceType sourceType = reward.rewardTemplate.sourceType;
		if (sourceType == RewardSourceType.TitanTrial)
		{
			return true;
		}
		if (Session.Instance.Notifications != null && Session.Instance.Notifications.IsCurrentlyProcessing())
		{
			return false;
		}
		if (sourceType == RewardSourceType.IAP)
		{
			CurrencyReward currencyReward = reward.rewardTemplate as CurrencyReward;
			if (currencyReward != null && currencyReward.resource.type == ResourceType.Premium)
			{
				return true;
			}
		}
		if (sourceType == RewardSourceType.IAP || sourceType == RewardSourceType.Quest)
		{
			return true;
		}
		return false;
	}

	private static UnityAsset GetDialogAsset(RewardDialogCollection reward)
	{
		// The first count's first template decides which asset the whole collection uses.
		return GetDialogAsset(reward.rewardCounts.First().baseRewardTO);
	}

	/// <summary>
	/// A special-case asset wins. Next comes the config entry for the source type, then the first
	/// config entry. Config.UIConfig.rewardDialog is used only when that list is null or empty, and
	/// an error is logged if no asset results.
	/// </summary>
	private static UnityAsset GetDialogAsset(BaseReward baseRewardTO)
	{
		UnityAsset specialCaseAsset = GetSpecialCaseAsset(baseRewardTO);
		if (specialCaseAsset != null)
		{
			return specialCaseAsset;
		}
		RewardSourceType sourceType = baseRewardTO.sourceType;
		RewardDialogByType rewardDialogByType = (Config.Shared.uiConfig.rewardDialogsByType != null) ? Array.Find(Config.Shared.uiConfig.rewardDialogsByType, (RewardDialogByType dt) => dt.type == sourceType) : null;
		if (rewardDialogByType == null && Config.Shared.uiConfig.rewardDialogsByType != null && Config.Shared.uiConfig.rewardDialogsByType.Length > 0)
		{
			rewardDialogByType = Config.Shared.uiConfig.rewardDialogsByType[0];
		}
		specialCaseAsset = ((rewardDialogByType != null) ? rewardDialogByType.rewardDialog : Config.UIConfig.rewardDialog);
		if (specialCaseAsset == null)
		{
			Logger.Error(ErrorCodes.Reward, "Could not determine DialogAsset for reward with sourceType:" + baseRewardTO.sourceType);
		}
		return specialCaseAsset;
	}

	/// <summary>
	/// Titan rewards fall back to the baked config. A Mithril reward switches to the maxed dialog
	/// once the player's Mithril is at or above mithrilCap. Every other reward gets null.
	/// </summary>
	private static UnityAsset GetSpecialCaseAsset(BaseReward baseRewardTo)
	{
		UnityAsset unityAsset = null;
		if (baseRewardTo is TitanLevelReward)
		{
			unityAsset = (Config.Shared.uiConfig.titanRewardDialog ?? Config.SharedBaked.uiConfig.titanRewardDialog);
		}
		else if (baseRewardTo is MaterialReward)
		{
			unityAsset = Config.Shared.uiConfig.materialRewardDialog;
		}
		else if (baseRewardTo is StatueReward)
		{
			unityAsset = Config.Shared.uiConfig.statueUpgradeDialog;
		}
		else if (baseRewardTo is GiftReward)
		{
			unityAsset = Config.Shared.uiConfig.giftReceivedDialog;
		}
		else if (baseRewardTo is CurrencyReward)
		{
			CurrencyReward currencyReward = baseRewardTo as CurrencyReward;
			if (currencyReward.resource.type == ResourceType.Mithril && Session.Instance.Profile.Resources.Get(ResourceType.Mithril) >= Config.Shared.globals.mithrilCap)
			{
				unityAsset = Config.Shared.uiConfig.mithrilMaxedDialog;
			}
		}
		return unityAsset;
	}

	/// <summary>
	/// The base version calls back at once, so queuing in PreloadAndEnqueue happens synchronously
	/// unless a subclass overrides this.
	/// </summary>
	public virtual void Preload(Action onLoaded)
	{
		onLoaded();
	}

	/// <summary>
	/// Instantiates the dialog under RootUI and sets it up with splash VFX; it returns null without
	/// showing anything when no asset resolves.
	/// </summary>
	private static RewardDialog Show(RewardDialogCollection reward, Vector3 vfxOffset = default(Vector3))
	{
		UnityAsset dialogAsset = GetDialogAsset(reward);
		if (dialogAsset == null)
		{
			return null;
		}
		RewardDialog dialog = RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(dialogAsset, false)).GetComponent<RewardDialog>();
		dialog.Setup(reward, showVFX: true, vfxOffset);
		return dialog;
	}

	/// <summary>
	/// Shows one reward directly, bypassing QueuedRewards, the sort order and the immediate-show
	/// checks.
	/// </summary>
	public static RewardDialog Show(RewardTO reward, Vector3 vfxOffset = default(Vector3), string allAvailableRewards = null)
	{
		UnityAsset dialogAsset = GetDialogAsset(reward.rewardTemplate);
		if (dialogAsset == null)
		{
			return null;
		}
		RewardDialog rewardDialog = RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(dialogAsset, false)).GetComponent<RewardDialog>();
		rewardDialog.Setup(reward, showVFX: true, vfxOffset, allAvailableRewards);
		return rewardDialog;
	}

	/// <summary>
	/// Wraps the reward in a one-count collection, with its mode taken from GetRewardClaimMode.
	/// </summary>
	private void Setup(RewardTO reward, bool showVFX, Vector3 vfxOffset, string allAvailableRewards = null)
	{
		RewardDialogCollection rewardDialogCollection = new RewardDialogCollection();
		RewardCount item = new RewardCount
		{
			rewards = 
			{
				reward
			}
		};
		rewardDialogCollection.rewardCounts.Add(item);
		item.claimMode = GetRewardClaimMode(reward.rewardTemplate);
		item.allAvailableRewards = allAvailableRewards;
		Setup(rewardDialogCollection, showVFX, vfxOffset);
	}

	/// <summary>
	/// The object is instantiated at the offset in world space and then reparented. Setting
	/// localPosition afterwards makes the offset relative to the dialog.
	/// </summary>
	public void SpawnVFX(Vector3 offset)
	{
		UnityAsset unityAsset = Config.Shared.uiConfig.rewardSplashVFX ?? Config.SharedBaked.uiConfig.rewardSplashVFX;
		if (unityAsset != null)
		{
			UnityEngine.Object original = ResourceLoader.Instance.Load(unityAsset, false);
			if (original != null)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(original, offset, Quaternion.identity) as GameObject;
				gameObject.transform.parent = base.transform;
				gameObject.transform.localPosition = offset;
			}
		}
	}

	/// <summary>
	/// Plays the claim sound, chooses the header from the first count, shows exactly one layout,
	/// then wires the buttons for the first reward.
	/// </summary>
	protected virtual void Setup(RewardDialogCollection collection, bool showVFX, Vector3 vfxOffset)
	{
        Sound.PostEvent("reward_claim");
		rewardCollection = collection;
		RewardCount firstRewardCount = collection.rewardCounts.First();
		if (headerLabel != null)
		{
			PointsEvent liveEvent = null;
			BaseReward baseRewardTO = firstRewardCount.baseRewardTO;
			if (baseRewardTO != null)
			{
                // A totaliser source id is tried first as a points event and then as an arena
                // season.
                if (baseRewardTO.sourceType == RewardSourceType.LiveTotaliserEvent)
                {
                    liveEvent = Config.LiveConfig.GetPointsEventById(baseRewardTO.sourceId);
                    if (liveEvent == null)
                    {
                        liveEvent = Config.LiveConfig.GetArenaSeasonById(baseRewardTO.sourceId);
                    }
                }
                else if (baseRewardTO.sourceType == RewardSourceType.EliteModeReward)
                {
                    liveEvent = Config.LiveConfig.GetArenaSeasonById(baseRewardTO.sourceId);
                }
            }
			if (liveEvent != null)
			{
				headerLabel.text = Lang.Tran(liveEvent.eventName);
			}
			else
			{
				if (baseRewardTO != null && baseRewardTO.sourceType == RewardSourceType.EliteModeReward)
				{
					headerLabel.text = Lang.Tran("guardian-season-reward", "Arena Season Reward");
				}
				else if (baseRewardTO != null && baseRewardTO.sourceType == RewardSourceType.TitanWinReward)
				{
					headerLabel.text = Lang.Tran("ancient-win-reward", "Ancient Victory Reward");
				}
				else if (baseRewardTO != null && baseRewardTO.sourceType == RewardSourceType.Subscription)
				{
					string subscriptionName = string.Empty;
					if (!string.IsNullOrEmpty(baseRewardTO.sourceId))
					{
						RewardSubscriptionTemplate subscription = Config.Shared.GetRewardSubscriptionById(baseRewardTO.sourceId);
						if (subscription != null && !string.IsNullOrEmpty(subscription.name) && Lang.HasTran(subscription.name))
						{
							subscriptionName = subscription.name;
						}
					}
					if (!string.IsNullOrEmpty(subscriptionName))
					{
						headerLabel.text = Lang.Tran(subscriptionName);
					}
					else
					{
						headerLabel.text = Lang.Tran("subscription-reward", "Subscription Reward");
					}
				}
				else if (baseRewardTO != null && baseRewardTO.sourceType == RewardSourceType.TimedBattleReward)
				{
					string rewardText = string.Empty;
					if (!string.IsNullOrEmpty(baseRewardTO.sourceId))
					{
						TimedBattleReward timedBattleReward = Config.Shared.GetTimedBattleRewardById(baseRewardTO.sourceId);
						if (timedBattleReward != null && !string.IsNullOrEmpty(timedBattleReward.rewardText) && Lang.HasTran(timedBattleReward.rewardText))
						{
							rewardText = timedBattleReward.rewardText;
						}
					}
					if (!string.IsNullOrEmpty(rewardText))
					{
						headerLabel.text = Lang.Tran(rewardText);
					}
					else
					{
						headerLabel.text = Lang.Tran("timed-battle-win-reward", "Timed Battle Reward");
					}
				}
				else if (firstRewardCount.claimMode == RewardClaimMode.Stash)
				{
					headerLabel.text = Lang.Tran("reward-title-stash", "New Inventory Items!");
				}
				else
				{
					// The key uses the enum name, so a Quest source looks for "reward-title-Quest"
					// and otherwise falls back to the generic title.
					string key = "reward-title-" + firstRewardCount.baseRewardTO.sourceType;
					if (Lang.HasTran(key))
					{
						headerLabel.text = Lang.Tran(key);
					}
					else
					{
						headerLabel.text = Lang.Tran("reward-title-UnknownRewardSourceType", "Reward!");
					}
				}
			}
		}
		// Every layout is hidden first, so only the one chosen below is visible.
		if (singleReward != null)
		{
			singleReward.gameObject.SetActive(value: false);
		}
		if (totaliserSingleReward != null)
		{
			totaliserSingleReward.gameObject.SetActive(value: false);
		}
		if (rewardTable != null)
		{
			rewardTable.gameObject.SetActive(value: false);
		}
		if (rewardGrid != null)
		{
			rewardGrid.gameObject.SetActive(value: false);
		}
		RewardInfo rewardInfo = null;
		// The single layout is used only for exactly one count, which may still hold several
		// aggregated rewards.
		if (collection.rewardCounts.Count == 1)
		{
			RewardCount rewardCount = collection.rewardCounts.First();
			RewardTO rewardTO = rewardCount.rewards.First();
			if (rewardTO.rewardTemplate.sourceType == RewardSourceType.LiveTotaliserEvent && totaliserSingleReward != null)
			{
				rewardInfo = totaliserSingleReward;
			}
			else
			{
				rewardInfo = singleReward;
			}
		}
		if (rewardInfo != null)
		{
			rewardInfo.gameObject.SetActive(value: true);
			RewardCount singleCount = collection.rewardCounts.First();
			// When RewardInfo.Setup reports that nothing was shown, the player has nothing to
			// press, so the collection runs at once.
			if (!rewardInfo.Setup(singleCount.baseRewardTO, singleCount.rewards.Count) && !DontClaim)
			{
				collection.Run();
			}
		}
        else if (rewardTable != null && gridPrefab != null)
        {
            rewardTable.gameObject.SetActive(value: true);
            // A hidden entry runs only its own count right away; shown entries wait for the
            // buttons.
            rewardTable.Populate(gridPrefab, collection.rewardCounts, delegate (RewardInfo ui, RewardCount rewardCount) {
                bool isShown = ui.Setup(rewardCount.baseRewardTO, rewardCount.rewards.Count);
                if (!isShown)
                {
                    ui.gameObject.SetActive(value: false);
                    if (!DontClaim)
                    {
                        rewardCount.Run();
                    }
                }
            });
        }
		else if (rewardGrid != null && gridPrefab != null)
		{
			rewardGrid.gameObject.SetActive(value: true);
			ContentFiller.ContentFill(rewardGrid.gameObject, gridPrefab, rewardUIs, collection.rewardCounts, delegate(RewardInfo ui, RewardCount rewardCount)
			{
				bool isShown = ui.Setup(rewardCount.baseRewardTO, rewardCount.rewards.Count);
				if (!isShown)
				{
					ui.gameObject.SetActive(value: false);
					if (!DontClaim)
					{
						rewardCount.Run();
					}
				}
				// The scroll position is rechecked after each entry is filled.
				UpdateGridPositionIfNecessary();
			});
		}
		BaseReward reward = firstRewardCount.rewards.First().rewardTemplate;
		SwitchReward switchReward = reward as SwitchReward;
		// A SwitchReward gets quest buttons only if some quest's showSwitch_id matches its switch.
		QuestTemplate questReward = ((switchReward == null) ? null : Config.Shared.quests.FirstOrDefault((QuestTemplate q) => q.showSwitch_id == switchReward.playerSwitch_id));
		if (switchReward != null && questReward != null)
		{
			// Show Me runs only the first count before closing and opening the quest; Redeem More
			// runs it and opens the promo-code dialog.
			SetupDoubleButton(Lang.Tran("button-reward-showMe", "Show Me"), delegate(ButtonSymbol sym)
			{
				if (!DontClaim)
				{
					firstRewardCount.Run();
				}
				Close();
				if (!DontClaim)
				{
					ConfigUtils.ShowQuest(questReward);
				}
			}, Lang.Tran("button-reward-redeemMore", "Redeem More"), delegate(ButtonSymbol sym)
			{
				if (!DontClaim)
				{
					firstRewardCount.Run();
				}
				Close();
				if (Config.UIConfig.redeemPromoCodeDialog != null)
				{
					UnityEngine.Object dialog = ResourceLoader.Instance.Load(Config.UIConfig.redeemPromoCodeDialog, false);
					if (dialog != null)
					{
						RootUI.AddDialogPrefab(dialog);
					}
				}
			});
		}
		else if (firstRewardCount.claimMode == RewardClaimMode.ClaimOrStash)
		{
			// Save stashes and Use claims, acting only on the first count.
			SetupDoubleButton(Lang.Tran("button-reward-save", "Save for later"), delegate(ButtonSymbol sym)
			{
				if (!DontClaim)
				{
					firstRewardCount.RunStash();
				}
				if (ShouldOpenInventoryOnClose(reward, firstRewardCount.claimMode))
				{
					wantToOpenInventory = true;
					itemToShowInInventory = reward;
				}
				Close();
			}, Lang.Tran("button-reward-use", "Use now!"), delegate(ButtonSymbol sym)
			{
				if (!DontClaim)
				{
					firstRewardCount.RunClaim();
				}
				Close();
			});
		}
		else if (ctaButton != null)
		{
			// ctaDoubleButton must be assigned here, even when empty, because it is iterated to
			// hide the double buttons.
			ButtonSymbol[] array = ctaDoubleButton;
			foreach (ButtonSymbol buttonSymbol in array)
			{
				buttonSymbol.gameObject.SetActive(value: false);
			}
			ctaButton.gameObject.SetActive(value: true);
			ctaButton.SetText(Lang.Tran("button-ok"));
			// OK runs the whole collection, including any quest or trial command, before closing.
			ctaButton.ResetOnClick(delegate
			{
				if (!DontClaim)
				{
					collection.Run();
				}
				if (ShouldOpenInventoryOnClose(reward, firstRewardCount.claimMode))
				{
					wantToOpenInventory = true;
					itemToShowInInventory = reward;
				}
				Close();
			});
		}
		if (showVFX)
		{
			SpawnVFX(vfxOffset);
		}
	}

	private bool IsPreviousDialogInventory()
	{
		return RootUI.Instance.IsPreviousQueuedDialogType(typeof(InventoryDialog)) || RootUI.Instance.IsPreviousQueuedDialogType(typeof(InventoryDialogNew));
	}

	/// <summary>
	/// Applies only to Stash rewards. It is false when the previous queued dialog is an inventory
	/// or a chest, for materials, and for crafting resources opened over CraftingDialog. With
	/// checkQueue set, it also returns false while any queued collection would want the inventory,
	/// so only the last such dialog asks for it; the nested call passes false to stop recursion.
	/// </summary>
	private bool ShouldOpenInventoryOnClose(BaseReward firstReward, RewardClaimMode claimMode, bool checkQueue = true)
	{
		bool notFromCrafting = !(firstReward is CraftingResourceReward) || (firstReward is CraftingResourceReward && !RootUI.Instance.IsPreviousQueuedDialogType(typeof(CraftingDialog)));
		bool shouldOpen = claimMode == RewardClaimMode.Stash && !IsPreviousDialogInventory() && !RootUI.Instance.IsPreviousQueuedDialogType(typeof(ChestDialog)) && !(firstReward is MaterialReward) && notFromCrafting;
		if (!shouldOpen)
		{
			return false;
		}
		if (checkQueue)
		{
			RewardDialogCollection rewardDialogCollection = Session.Instance.Profile.Records.QueuedRewards.Find(delegate(RewardDialogCollection collection)
			{
				RewardCount queuedCount = collection.rewardCounts.First();
				return ShouldOpenInventoryOnClose(queuedCount.rewards.First().rewardTemplate, queuedCount.claimMode, false);
			});
			if (rewardDialogCollection != null)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The scroll view is reset only when its content overflows horizontally, and only if the view,
	/// grid and panel all exist.
	/// </summary>
	private void UpdateGridPositionIfNecessary()
	{
		if (rewardScrollView == null || rewardGrid == null || rewardScrollView.panel == null)
		{
			return;
		}
		Debug.Log("rewardScrollView.shouldMoveHorizontally = " + rewardScrollView.shouldMoveHorizontally);
		if (rewardScrollView.shouldMoveHorizontally)
		{
			UIUtils.ResetScrollViewPosition(rewardScrollView, false);
		}
	}

	/// <summary>
	/// Needs ctaButton and at least two ctaDoubleButton entries. The single button is hidden, and
	/// each double button's click handler is replaced.
	/// </summary>
	private void SetupDoubleButton(string leftText, Action<ButtonSymbol> leftAction, string rightText, Action<ButtonSymbol> rightAction)
	{
		ctaButton.gameObject.SetActive(value: false);
		ctaDoubleButton[0].gameObject.SetActive(value: true);
		ctaDoubleButton[0].SetText(leftText);
		ctaDoubleButton[0].ResetOnClick(leftAction);
		ctaDoubleButton[1].gameObject.SetActive(value: true);
		ctaDoubleButton[1].SetText(rightText);
		ctaDoubleButton[1].ResetOnClick(rightAction);
	}

	public RewardDialogCollection GetRewardCollection()
	{
		return rewardCollection;
	}

	/// <summary>
	/// Base close, the OnClose callback and asset unloading happen first. The inventory opens only
	/// when a request is pending, the showInventoryAfterChestReward flag is on, and RootUI, given
	/// this dialog, reports no RewardDialog.
	/// </summary>
	public override void Close()
	{
		base.Close();
		if (OnClose != null)
		{
			OnClose();
		}
		Resources.UnloadUnusedAssets();
		bool inventoryAfterChestEnabled = FeatureFlags.CheckFlag("showInventoryAfterChestReward");
		if (wantToOpenInventory && inventoryAfterChestEnabled && RootUI.Instance != null && !RootUI.Instance.HasDialogType<RewardDialog>(this))
		{
			wantToOpenInventory = false;
			InventoryDialogNew.OpenInventory(itemToShowInInventory);
		}
	}

	/// <summary>
	/// Re-enabling a grid dialog rechecks the scroll position, since the content may have been laid
	/// out while it was disabled.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		if (rewardGrid != null && gridPrefab != null)
		{
			UpdateGridPositionIfNecessary();
		}
	}
}
