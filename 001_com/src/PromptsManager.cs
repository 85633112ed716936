/*
 * Shows at most one prompt overlay for PromptAction steps and closes it after a context evaluation
 * that yields no prompt. PreEvaluate sets invalidated and clears hadPromptSinceInvalidate, and
 * Evaluated sets the flag again if any PromptAction came back. The next Update then closes the
 * current prompt only if the flag is still clear. Running a prompt also sets the flag.
 */
using comms;

using System;
using System.Collections.Generic;

using UnityEngine;

using com.torvinex.wolf.config;

public class PromptsManager : ISessionManaged
{
	private ActionPromptOverlay CurrentPrompt;
	private HashSet<PromptAction> oncePromptsShown = new HashSet<PromptAction>();
	private bool invalidated;
	private bool hadPromptSinceInvalidate;

	public PromptsManager()
	{
		Session.Instance.Context.PreEvaluate += HandlePreEvaluate;
		Session.Instance.Context.Evaluated += HandleEvaluated;
	}

	private void HandlePreEvaluate()
	{
		invalidated = true;
		hadPromptSinceInvalidate = false;
	}

	private void HandleEvaluated(BaseAction[] actions)
	{
		if (actions != null)
		{
			if (Array.Exists(actions, a => a is PromptAction))
			{
				hadPromptSinceInvalidate = true;
			}
		}
	}

	/// <summary>
	/// Does not call Next itself; the sequence is passed to the overlay through TryRepopulate or
	/// Set. A once prompt already in the set advances at once. It is recorded before the overlay is
	/// created, so it counts even if the prefab fails to load.
	/// </summary>
	public void RunPromptSequence(ActionSequence sequence)
	{
		var action = sequence.Current as PromptAction;
		if (action == null)
		{
			Logger.ErrorCh(LogChannels.Actions, "RunPromptSequence is not expecting: " + sequence.Current);
			return;
		}
		hadPromptSinceInvalidate = true;

		var repopulated = false;

		if (action.once && oncePromptsShown.Contains(action))
		{
			Logger.InfoCh(LogChannels.Actions, "Not showing prompt again as it was already seen in this session.");
			sequence.Next();
			return;
		}

		if (action.once)
		{
			oncePromptsShown.Add(action);
		}

		if (CurrentPrompt)
		{
			repopulated = CurrentPrompt.TryRepopulate(sequence);
		}
		if (!repopulated)
		{
			CloseCurrent();
			CurrentPrompt = CreatePrompt(sequence);
		}
	}

	public void CloseCurrent()
	{
		if (CurrentPrompt)
		{
			CurrentPrompt.Close();
			CurrentPrompt = null;
		}
	}

	public ActionPromptOverlay GetCurrent()
	{
		return CurrentPrompt;
	}

	public void Update()
	{
		if (invalidated)
		{
			invalidated = false;

			if (!hadPromptSinceInvalidate && CurrentPrompt)
			{
				CloseCurrent();
			}
		}
	}

	/// <summary>
	/// Returns null when the prefab fails to load or lacks an ActionPromptOverlay, which leaves no
	/// current prompt. The caller has already checked that Current is a PromptAction.
	/// </summary>
	private ActionPromptOverlay CreatePrompt(ActionSequence sequence)
	{
        var action = sequence.Current as PromptAction;
        var prefabObj = ResourceLoader.Instance.Load(action.prefab);
        if (prefabObj == null)
        {
            return null;
        }
        var overlay = RootUI.AddPrefab<ActionPromptOverlay>(prefabObj);
        if (overlay)
        {
            overlay.Set(sequence);
        }
        else
        {
            Logger.ErrorCh(LogChannels.Actions, "Prompt action prefab does not have ActionPromptOverlay component for: " + prefabObj);
        }
        return overlay;
	}



	#region ISessionManaged implementation

	public void Dispose()
	{
	}

	public void OnApplicationPause(bool pauseStatus)
	{
	}

	#endregion
}
