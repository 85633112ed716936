/*
 * Runs arrays of scripted actions one at a time, choosing a handler for each action by its exact
 * runtime type. ActionsRunner holds the type-to-handler table and starts runs. ActionSequence
 * walks the array and asks the runner for each new action's handler. DialogActions and the small
 * runner classes supply handlers. A handler either finishes at once and lets the wrapper advance,
 * or takes the sequence and calls Next itself later, as waits and dialogs do. The constructor
 * reads Session.Instance managers, so it needs a live session.
 */
using comms;

using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using JsonFx.Json;
using raksha;

using com.torvinex.wolf.config;
using TorviNex.Lang;

public class ActionsRunner
{
	/// <summary>
	/// Keyed by exact runtime type; registering the same type again replaces the earlier handler.
	/// </summary>
	private Dictionary<Type, Action<ActionSequence>> typeToCallback = new Dictionary<Type, Action<ActionSequence>>();

	public ActionsRunner()
	{
		// Method groups that take an ActionSequence bind to the second Register overload, so those
		// handlers must call Next themselves; the others bind to the first overload and are
		// advanced automatically.
		Register<WaitAction>(WaitSequenceAction);
		Register<PromptAction>(Session.Instance.Prompts.RunPromptSequence);
		Register<InvalidateContextAction>(InvalidateContextAction);
		Register<SetSwitchAction>(new SetSwitchActionRunner().Run);

		Register<HighlightUiAction>(Session.Instance.Highlights.UiAction);
		Register<HighlightBuildingAction>(Session.Instance.Highlights.BuildingAction);
		Register<HighlightWorldAction>(Session.Instance.Highlights.HighlightWorld);
		Register<ActivateUiAction>(Session.Instance.Highlights.ActivateUiAction);

		Register<GotoHomeworldAction>(GotoHomeworldAction);
		Register<GotoWorldMapAction>(GotoWorldMapAction);
		Register<GotoCampaignAction>(GotoCampaignAction);
		Register<GotoAllianceProjectAction>(GotoAllianceProjectAction);
		Register<GotoShopAction>(GotoShopAction);

		Register<AnalyticAction>(AnalyticAction);
		Register<ChooseAdvisorAction>(ChooseAdvisorAction);
		Register<DemonstrateDragAction>(DemonstrateDragAction);
		Register<RandomNameAction>(RandomNameAction);
		Register<AskForPushPermissionAction>(AskForPushPermissionAction);
		Register<GotoURLAction>(GotoURLAction);
		Register<ShowReplayAction>(ShowReplayAction);
		Register<StoreDirectionAction>(StoreDirectionActionRunner.Run);
		Register<FakeBattleTimeAction>(FakeBattleTimeActionRunner.Run);
		Register<SpawnCanvasEnvironmentalVfxAction>(SpawnCanvasEnvironmentalVfx);
		Register<GotoLeaderboardAction>(GotoLeaderboardAction);
		Register<GotoCampaignMapAction>(GotoCampaignMap);

		var dialogs = new DialogActions();

		Register<OpenDialogAction>(dialogs.OpenDialogAction);
		Register<CloseDialogAction>(dialogs.CloseDialogAction);
		Register<ShowNewsFeedStoryAction>(dialogs.ShowNewsFeedStoryAction);
		Register<AddUiPrefabAction>(dialogs.AddUiPrefabAction);
		Register<RemoveUiPrefabAction>(dialogs.RemoveUiPrefabAction);

		var worldActions = new WorldActions();

		worldActions.RegisterTo(this);
	}

	public void Register<T>(Action<T> callback)
		where T : BaseAction
	{
		// The wrapper casts the current action, runs the callback and then advances, so the
		// callback never sees the sequence. If the cast fails, only an error is logged and Next is
		// not called, which leaves the sequence stopped at that action.
		typeToCallback[typeof(T)] = (sequence) => {
			T action = sequence.Current as T;
			if (action != null)
			{
				Logger.InfoCh(LogChannels.Actions, "Run action " + action);
				callback(action);
				// Advancing after the callback returns means this action's side effects are in
				// place before the next one starts; the next handler runs nested inside this call.
				sequence.Next();
			}
			else
			{
				Logger.ErrorCh(LogChannels.Actions, "Action run sequence out of sync... Not expecting: " + action + " from handler: " + typeof(T));
			}
		};
	}

	public void Register<T>(Action<ActionSequence> handler) 
		where T : BaseAction
	{
		// Stored as is: the handler gets the whole sequence and must call Next when its action is
		// done, or the run stops there.
		typeToCallback[typeof(T)] = handler;
	}

	/// <summary>
	/// Returns null for a null array. Otherwise the first Next runs before returning, and each
	/// action that finishes synchronously triggers the next, so a run only pauses at a handler that
	/// defers Next. Example: [SetSwitchAction, WaitAction(2s), GotoShopAction] applies the switch,
	/// starts the wait and returns with Current on the wait; two seconds later the shop opens, and
	/// the following Next sets Ended.
	/// </summary>
	public ActionSequence Run(BaseAction[] actions)
	{
		if (actions != null)
		{
			ActionSequence sequence = new ActionSequence(this, actions.GetEnumerator());
			sequence.Next();
			return sequence;
		}
		return null;
	}

	/// <summary>
	/// Lookup uses the exact type from GetType, so a subclass of a registered action type gets no
	/// handler; returns null when none is registered.
	/// </summary>
	public Action<ActionSequence> GetHandler(Type t)
	{
		Action<ActionSequence> handler = null;
		typeToCallback.TryGetValue(t, out handler);
		return handler;
	}

	/// <summary>
	/// On a cast failure it returns without advancing. World-bound waits run as a task on the user
	/// owner's entity when a primary world exists; all other waits, including world-bound ones with
	/// no world, use a Unity coroutine on the session.
	/// </summary>
	private void WaitSequenceAction(ActionSequence sequence)
	{

		var waitAction = sequence.Current as WaitAction;
		if (waitAction == null)
		{
			Logger.ErrorCh(LogChannels.Actions, "WaitSequenceAction is not expecting: " + sequence.Current);
			return;
		}
		var world = TileWorld.Primary;
		if (waitAction.worldBound && world != null)
		{
			world.Owners.UserOwner.Entity.StartTask(WorldWaitTask(waitAction.seconds, sequence), world.Owners.UserOwner);
		}
		else
		{
			Session.Instance.StartCoroutine(WaitCoroutine(waitAction.seconds, sequence));
		}
	}

	private void InvalidateContextAction(InvalidateContextAction action)
	{
		Session.Instance.Context.InvalidateContext();
	}


	private IEnumerator WorldWaitTask(float seconds, ActionSequence sequence)
	{
		// Yields the plain seconds value to the task started by StartTask, not a WaitForSeconds
		// object.
		yield return seconds;
		sequence.Next();
	}

	private IEnumerator WaitCoroutine(float seconds, ActionSequence sequence)
	{
		yield return new WaitForSeconds(seconds);
		sequence.Next();
	}

	private void GotoCampaignMap(GotoCampaignMapAction action)
	{
		Session.Instance.Scenes.GoToCampaignMap(action.campaign);
	}

	private void GotoHomeworldAction(GotoHomeworldAction action)
	{
		// Skips the scene change when already at the home land, so repeating this action does
		// nothing.
		if(!Session.Instance.Scenes.AtHomeLand())
		{
			Session.Instance.Scenes.GoToHomeWorld();
		}
	}

	private void GotoWorldMapAction(GotoWorldMapAction action)
	{
		Session.Instance.Scenes.GoToWorldMap(BattleType.BTUnknown);
	}

	private void GotoCampaignAction(GotoCampaignAction action)
	{
		var world_setup = new CampaignWorldSetup(action.level);
		Session.Instance.Scenes.GoToWorld(world_setup);
	}

	private void GotoAllianceProjectAction(GotoAllianceProjectAction action)
	{
		// Without an alliance the action does nothing.
		if (Session.Instance.Profile.Alliance != null)
		{
			Session.Instance.Scenes.GotoAllianceMapAndSelectProjectByUpgradePath(action.project_id);
		}
	}

	private void GotoLeaderboardAction(GotoLeaderboardAction action)
	{
		HonorLeaderboard.Show(action.leaderboardEventId);
	}

	private void GotoShopAction(GotoShopAction action)
	{
		if (action.shopCategory != null) {
			ShopDialog.ShowCategory(action.shopCategory);
		}
		else
		{
			ShopDialog.Show();
		}
	}

	private void AnalyticAction(AnalyticAction action)
	{
		// A null or empty event name sends nothing. Parameters are copied into a dictionary, so a
		// repeated key keeps its last value.
		if (!String.IsNullOrEmpty(action.eventName))
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			foreach (var kv in action.parameters)
			{
				parameters[kv.key] = kv.value;
			}
			Analytics.TrackEvent(action.eventName, parameters);
		}
	}

	private void ChooseAdvisorAction(ChooseAdvisorAction action)
	{
		// Without a titan only a warning is logged and no command is queued.
		if(action.titan == null)
		{
			Logger.WarnCh(LogChannels.Actions, "Missing titan in ChooseAdvisorAction", action);
			return;
		}
		ChooseAdviserCommand.CreateAndEnqueue(action.titan);
	}

	private void DemonstrateDragAction(DemonstrateDragAction action)
	{
		ActionDemonstrateDrag.Show(action);
	}

	private void RandomNameAction(RandomNameAction action)
	{
		// Acts only when a profile exists and its current name fails IsNameValid. It tries the
		// cropped social username first and falls back to a cropped generated name if that is not
		// valid.
		if (Session.HasProfile)
		{
			if(!PlayerInfo.IsNameValid(Session.Instance.Profile.Name))
			{
				var name = PlayerInfo.CropName(WolfSocial.GetUsername());
				if (!PlayerInfo.IsNameValid(name))
				{
					name = PlayerInfo.CropName(NameGen.MakeName());
				}
				NamePlayerCommand.CreateAndEnqueue(name, true);
			}
			else
			{
				Logger.WarnCh(LogChannels.Actions, "Trying to give a random name while player already has name. Ignoring...");
			}
		}
	}

	private void AskForPushPermissionAction(AskForPushPermissionAction action)
	{
		if (Session.HasProfile)
		{
			PushNotificationUtils.AskForPushNotification();
		}
	}

	private void GotoURLAction(GotoURLAction action)
	{
		// Placeholders in the resolved URL are filled from the profile: clide, castle and name,
		// plus kingdom and kingdomId only for alliance members. Without a profile the dictionary
		// is empty. An empty resolved URL opens nothing but is still logged.
		var url = ConfigUtils.Resolve(action.url);
		if (!String.IsNullOrEmpty(url))
		{
			var dict = new Dictionary<string, string>();
			if(Session.HasProfile)
			{
				UserProfile me = UserProfile.Current;
				dict["clide"] = me.Clide;
				dict["castle"] = me.ToString();
				dict["name"] = me.Name;
				if (me.Alliance != null)
				{
					dict["kingdom"] = me.Alliance.Name;
					dict["kingdomId"] = me.Alliance.Id;
				}
			}

			url = global::TorviNex.Lang.Lang.ReplaceString(url, dict);

			Application.OpenURL(url);
		}
		Debug.Log("GotoURLAction: " + url);
	}

	private void ShowReplayAction(ShowReplayAction action)
	{
		var replayId = new BattleReplayId()
		{
			ReplayId = action.replayId,
			AttackClide = action.attackerClide,
			battleType = action.battleType
		};
		ReplayAttackCommand.StartCoroutine(replayId, null);
	}

	private void SpawnCanvasEnvironmentalVfx(SpawnCanvasEnvironmentalVfxAction action)
	{
		// BackgroundSettings is tested as a Unity object, so a missing or destroyed component
		// skips the spawn.
		if (Session.HasProfile
			&& WorldView.Current != null
			&& WorldView.Current.BackgroundSettings)
		{
			WorldView.Current.BackgroundSettings.SpawnEnvironmentalEffects(action.vfxPrefabs);
		}
	}
}

/// <summary>
/// Cursor over one run's actions. It has no handlers of its own: each Next moves the enumerator and
/// dispatches to whatever handler the runner returns for the new action's type.
/// </summary>
public class ActionSequence
{
	public ActionSequence(ActionsRunner runner, IEnumerator sequence)
	{
		this.runner = runner;
		this.sequence = sequence;
	}

	private ActionsRunner runner;
	private IEnumerator sequence;

	/// <summary>
	/// Set only when the enumerator runs out; it stays false while a handler is pending or when the
	/// run stopped on an unhandled action.
	/// </summary>
	public bool Ended { get; private set; }

	public BaseAction Current
	{
		get
		{
			return sequence.Current as BaseAction;
		}
	}

	/// <summary>
	/// Called by Run and by handlers, possibly much later from coroutines or dialog events. When no
	/// handler is found, the error is logged and nothing advances further. An element that is not a
	/// BaseAction, such as a null entry, also leaves the sequence waiting without setting Ended.
	/// </summary>
	public void Next()
	{
		if (sequence.MoveNext())
		{
			var curActionNode = sequence.Current as BaseAction;
			if (curActionNode != null)
			{
				var handler = runner.GetHandler(curActionNode.GetType());
				if (handler != null)
				{
					handler(this);
				}
				else
				{
					Logger.ErrorCh(LogChannels.Actions, "Failed to find action runner for ", curActionNode);
				}
			}
		}
		else
		{
			Ended = true;
		}
	}
}

/// <summary>
/// Handlers for dialogs and loose UI prefabs. The runner keeps one instance, so uiObjectsById
/// persists across all of its runs.
/// </summary>
public class DialogActions
{
	/// <summary>
	/// Objects created by AddUiPrefabAction under a non-empty id, looked up later by
	/// RemoveUiPrefabAction.
	/// </summary>
	Dictionary<string, GameObject> uiObjectsById = new Dictionary<string, GameObject>();

	public DialogActions()
	{
	}

	/// <summary>
	/// Sequence-style handler: the run waits for the opened dialog's Closed event before moving on.
	/// When dialog stays null it advances immediately, for example MithrilInfo with the mithril
	/// flag off or an unlisted choice. SelectedTitanDialog never assigns dialog, so the run
	/// continues without waiting for the titan dialog to close.
	/// </summary>
	public void OpenDialogAction(ActionSequence sequence)
	{
		var action = sequence.Current as OpenDialogAction;
		if (action == null)
		{
			Logger.ErrorCh(LogChannels.Actions, "OpenDialogActionSeq is not expecting: " + sequence.Current);
			return;
		}
		BaseDialog dialog = null;
		switch (action.dialog)
		{
			case DialogChoice.NameVillage:
				dialog = NamePlayerDialog.Show();
				break;
			case DialogChoice.PersonalFlag:
				dialog = AvatarDialog.ShowAvatarOrLegacyFlagCreator();
				break;
			case DialogChoice.WeeklyQuestDialog:
				dialog = QuestDialog.ShowWeekly();
				break;
			case DialogChoice.EventLeaderboard:
				if(FeatureFlags.CheckFlag ("pointsEvents", false)) {
					dialog = PointsEventDialog.Show();
				} else {
					dialog = HonorLeaderboard.ShowDefaultToRunning();
				}
				break;
			case DialogChoice.MithrilInfo:
				if(FeatureFlags.CheckFlag ("mithril", false)) {
					dialog = MithrilCollectionDialog.Show();
				}
				break;
			case DialogChoice.SelectedTitanDialog:
				if (Session.HasProfile)
				{
					var titan = Session.Instance.Profile.Titans.GetSelectedTitan();
					if (titan != null)
					{
						TitanCollectionDetailDialog.ShowTitanDialog(titan.id);
					}
				}
				break;
			case DialogChoice.CraftingDialog:
				dialog = Crafting.CraftingDialogFactory.ShowOnFirstBuildingIfHaveOtherwiseSorryMessage();
				break;
			case DialogChoice.AstronomyTowerCraftingDialog:
				dialog = Crafting.CraftingDialogFactory.ShowOnFirstAstronomyTowerIfHaveOtherwiseSorryMessage();
				break;
			case DialogChoice.AlchemyHutCraftingDialog:
				dialog = Crafting.CraftingDialogFactory.ShowOnFirstAlchemyHutIfHaveOtherwiseSorryMessage();
				break;
			default:
				break;
		}
		if (dialog != null)
		{
			dialog.Closed += closedDialog => sequence.Next();
		}
		else
		{
			sequence.Next();
		}
	}

	public void ShowNewsFeedStoryAction(ShowNewsFeedStoryAction action)
	{
		var story = Config.NewsConfig.GetStoryById(action.storyId);
		if (story != null)
		{
			Session.Instance.StartCoroutine(NewsFeed.ShowAlertTask(story, null));
		}
	}

	public void CloseDialogAction(CloseDialogAction action)
	{
		if (action.allDialogs)
		{
			RootUI.Instance.CloseAllDialogs();
		}
		else
		{
			// Closes only the topmost dialog, and only if it carries a component of the requested
			// type; otherwise nothing happens.
			var current = RootUI.Instance.GetCurrentDialog();
			if (current != null && current.GetComponent(action.dialog) != null)
			{
				current.Close();
			}
		}
	}

	public void AddUiPrefabAction(AddUiPrefabAction action)
	{
		// Prefabs with a BaseDialog are added as dialogs, others as plain UI. A failed load or a
		// non-GameObject result does nothing. Reusing an id overwrites the stored reference
		// without removing the earlier object.
		var prefab = ResourceLoader.Instance.Load(action.prefab) as GameObject;
		if (prefab)
		{	
			GameObject go;
			if (prefab.GetComponent<BaseDialog>())
			{
				go = RootUI.AddDialogPrefab(prefab);
			}
			else
			{
				go = RootUI.AddPrefab(prefab);
			}
			if (go && !String.IsNullOrEmpty(action.id))
			{
				uiObjectsById[action.id] = go;
			}
		}
	}

	public void RemoveUiPrefabAction(RemoveUiPrefabAction action)
	{
		// An empty id removes every stored object and clears the map; a specific id removes just
		// that object.
		if (String.IsNullOrEmpty(action.id))
		{
			foreach (var kv in uiObjectsById)
			{
				Remove(kv.Value);
			}
			uiObjectsById.Clear();
		}
		else if (uiObjectsById.ContainsKey(action.id))
		{
			Remove(uiObjectsById[action.id]);
		}
	}

	/// <summary>
	/// The null check uses Unity's equality, so already-destroyed objects are skipped. Objects with
	/// an IUIActionHandler are closed through it instead of being destroyed directly.
	/// </summary>
	private void Remove(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		var actionHandler = go.GetComponent(typeof(IUIActionHandler)) as IUIActionHandler;
		if (actionHandler != null)
		{
			actionHandler.Close();
		}
		else
		{
			GameObject.Destroy(go);
		}
	}

}

/// <summary>
/// The static Run is registered directly as a method group, so no instance is needed.
/// </summary>
public class FakeBattleTimeActionRunner
{
	public FakeBattleTimeActionRunner()
	{
	}

	public static void Run(FakeBattleTimeAction action)
	{
		BattleInactivePredicate.SetFakeBattleTime();
	}
}
