/*
 * Keeps the set of active UI highlight keys and at most one world overlay, both changed by the
 * highlight actions that ActionsRunner dispatches here. Any context evaluation whose actions
 * contain no highlight action clears both. UI elements register themselves by key, while other
 * code checks MatchesKey or GetHighlightNamed and listens to ActiveHighlightChanged. The
 * constructor subscribes to Session.Instance.Context, so the session must exist first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.torvinex.wolf.config;

using raksha;
using JsonFx.Json;


public class HighlightsManager
{
	public event Action ActiveHighlightChanged;
	public event Action<ActivateUiAction> ActivateUI;
	/// <summary>
	/// Raw string last passed to SetUiActiveHighlightKey; repeated calls with the same value change
	/// nothing and fire no event.
	/// </summary>
	string lastValue;

	ActionHighlightOverlay worldOverlay;
	private List<string> activeKeys = new List<string>();

	public List<string> ActiveKeys {get {return this.activeKeys;}}
	readonly Dictionary<string,ActionHighlightUi> highlightUis = new Dictionary<string,ActionHighlightUi>();

	public HighlightsManager()
	{
		Session.Instance.Context.Evaluated += HandleEvaluated;
	}

	void HandleEvaluated(BaseAction[] actions)
	{
		if (actions == null || !Array.Exists(actions, (a) => a is HighlightUiAction || a is HighlightBuildingAction || a is HighlightWorldAction))
		{
			Clear();
		}
	}

	public void Clear()
	{
		SetUiActiveHighlightKey(null);
		ClearWorldOverlay();
	}

	public void UiAction(HighlightUiAction action)
	{
		if (action == null)
		{
			return;
		}
		SetUiActiveHighlightKey(action.key);
	}

	public void BuildingAction(HighlightBuildingAction action)
	{
		if (action == null)
		{
			return;
		}
		// ClearWorldOverlay is also called directly because SetUiActiveHighlightKey only clears
		// the overlay when the key actually changes.
		SetUiActiveHighlightKey(null);
		ClearWorldOverlay();
		if (WorldView.IsReady())
		{
			// Takes the first entity that matches the selector. The overlay's z is 1.5 times the
			// entity's physical radius, so a radius of 2 gives 3.
			var entity = WorldView.Current.World.Entities.Entities.Find(e => e.Matches(action.selector));

			if (entity != null)
			{
				if (WorldView.Current != null && WorldView.Current.Camera != null)
				{
					WorldView.Current.Camera.SoftPanToPosition(entity.CenterPosition.x, entity.CenterPosition.y);
				}
				var extraScale = entity.Template.physicalRadius*1.5f;
				worldOverlay = ActionHighlightOverlay.CreateForWorld(entity, new Vector3(0, 0, extraScale));
			}
			else
			{
				Logger.WarnCh(LogChannels.Actions, "Could not find building for " + raksha.RakshaJson.Serialize(action));
			}
		}
	}

	public void HighlightWorld(HighlightWorldAction action)
	{
		if (action == null)
		{
			return;
		}
		SetUiActiveHighlightKey(null);
		ClearWorldOverlay();
		if (WorldView.IsReady())
		{
			worldOverlay = ActionHighlightOverlay.CreateForWorld(new Vector3(action.x, action.y));
		}
	}

	public void ActivateUiAction(ActivateUiAction action)
	{
		if (action != null && ActivateUI != null)
		{
			ActivateUI(action);
		}
	}

	void ClearWorldOverlay()
	{
		if (worldOverlay)
		{
			worldOverlay.Hide();
			worldOverlay = null;
		}
	}

	public bool MatchesKey(string value)
	{
		return this.activeKeys.Contains(value);
	}

	public void SetUiActiveHighlightKey(string value)
	{
		if (lastValue != value)
		{
			lastValue = value;
			this.activeKeys.Clear();
			if(value != null) {
				this.activeKeys.AddRange(StringUtils.SplitByComma(value));
			}

			ClearWorldOverlay();
			if (this.ActiveHighlightChanged != null)
			{
				this.ActiveHighlightChanged();
			}
		}
	}

	public void RegisterHighlight(ActionHighlightUi actionHighlightUi)
	{
		if (!String.IsNullOrEmpty(actionHighlightUi.HighlightKey))
		{
			// A previous entry is replaced if it allows override or is null by Unity equality,
			// which includes destroyed objects; otherwise the new one is ignored with a warning.
			ActionHighlightUi prevObject = null;
			var key = actionHighlightUi.HighlightKey;

			highlightUis.TryGetValue(key, out prevObject);
			if (prevObject && prevObject.AllowOverride)
			{
				// The previous highlight is not hidden here; its own update removes it.
				highlightUis[key] = actionHighlightUi;
			}
			else if(prevObject == null)
			{
				highlightUis[actionHighlightUi.HighlightKey] = actionHighlightUi;
			}
			else
			{
				Logger.WarnCh(LogChannels.UI, "Refusing to override still active highlight object", prevObject);
			}
		}
	}

	public void UnregisterHighlight(ActionHighlightUi actionHighlightUi)
	{
		if (!String.IsNullOrEmpty(actionHighlightUi.HighlightKey))
		{
			ActionHighlightUi existing = null;
			highlightUis.TryGetValue(actionHighlightUi.HighlightKey, out existing);
			// Removes the entry only if this exact object is stored, so a displaced highlight
			// cannot remove the one that replaced it.
			if (existing == actionHighlightUi)
			{
				highlightUis.Remove(actionHighlightUi.HighlightKey);
			}
		}
	}

	public ActionHighlightUi GetHighlightNamed(string name)
	{
		ActionHighlightUi highlight;
		bool success = highlightUis.TryGetValue(name, out highlight);
		if (success)
		{
			// Entries whose object was destroyed or whose key changed since registration are
			// dropped and reported as missing.
			if (highlight == null || highlight.HighlightKey != name)
			{
				// Invalid references should be cleaned up
				highlightUis.Remove(name);
				highlight = null;
			}
		}
		return highlight;
	}
}
