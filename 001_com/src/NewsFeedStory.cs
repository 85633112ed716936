/*
 * Fills a news feed story view from story config. Header, body and button texts come from the
 * story's translations, with the first enabled item filling any that are missing. Each button's
 * click handler runs its configured actions, and a countdown shows while the timer start is still
 * ahead. Update watches label and panel heights and resets the scroll position whenever one
 * changes. InsertEventTimeIntoText replaces the timer placeholders in every text set here.
 */
using UnityEngine;
using System;
using System.Linq;

public class NewsFeedStory : MonoBehaviour
{
	[SerializeField] private GameObject countdownRoot;
	[SerializeField] private Countdown countdown;
	
	public LabelSymbol Labels;
	public ButtonSymbol[] ActionButtons;
	
	public UIScrollView ScrollView;
	
	
	private com.torvinex.wolf.newsconfig.NewsFeedStory story;
	
	public void Setup(com.torvinex.wolf.newsconfig.NewsFeedStory _story)
	{
		story = _story;
		
		// The has* flags record which texts the story itself supplied, so the first enabled item
		// can fill only the missing ones further down.
		bool hasHeaderText = Lang.HasTran(story.headerText);
		if (hasHeaderText)
		{
			Labels.SetText( InsertEventTimeIntoText(Lang.Tran(story.headerText), story.timerStartTime) );
		}
		bool hasBodyText = Lang.HasTran(story.bodyText);
		if (hasBodyText)
		{
			Labels.SetText2( InsertEventTimeIntoText(Lang.Tran(story.bodyText), story.timerStartTime) );
		}

		// Both buttons are blanked first so that no text from an earlier Setup stays when neither
		// the story nor the item supplies one.
		if (ActionButtons.Length > 0 && ActionButtons[0] != null)
		{
			ActionButtons[0].SetText( string.Empty );
		}
		if (ActionButtons.Length > 1 && ActionButtons[1] != null)
		{
			ActionButtons[1].SetText( string.Empty );
		}

		bool hasActionButtonText = Lang.HasTran(story.callToActionButtonText);
		if (hasActionButtonText && ActionButtons.Length > 0 && ActionButtons[0] != null)
		{
			ActionButtons[0].SetText( Lang.Tran(story.callToActionButtonText) );
		}
		bool hasActionButton2Text = Lang.HasTran(story.callToActionButtonText2);
		if (hasActionButton2Text && ActionButtons.Length > 1 && ActionButtons[1] != null)
		{
			ActionButtons[1].SetText( Lang.Tran(story.callToActionButtonText2) );
		}
		// FirstOrDefault gives null when no item is enabled. In that case only the texts above are
		// set: no item fallback, no button handlers, no scroll reset and no countdown change.
		com.torvinex.wolf.newsconfig.NewsFeedStoryItem firstEnabledItem = story.items.FirstOrDefault(i => i.enabled);
		if (firstEnabledItem != null)
		{
			if (!hasHeaderText)
			{
				// Item header and body texts are used as they are, while item button texts go
				// through Lang.Tran.
				Labels.SetText( InsertEventTimeIntoText(firstEnabledItem.headerText, story.timerStartTime) );
			}
			if (!hasBodyText)
			{
				Labels.SetText2( InsertEventTimeIntoText(firstEnabledItem.bodyText, story.timerStartTime) );
			}
			if (!hasActionButtonText && ActionButtons.Length > 0 && ActionButtons[0] != null)
			{
				ActionButtons[0].SetText( Lang.Tran(firstEnabledItem.callToActionButtonText) );
			}
			if (!hasActionButton2Text && ActionButtons.Length > 1 && ActionButtons[1] != null)
			{
				ActionButtons[1].SetText( Lang.Tran(firstEnabledItem.callToActionButtonText2) );
			}
			
			
			
			UIUtils.ResetScrollViewPosition(ScrollView);
			
			
			if (ActionButtons != null)
			{
				for (int i = 0; i < ActionButtons.Length; i ++)
				{
					com.torvinex.wolf.config.BaseAction[] actions = GetActionsForButtonIndex(story, firstEnabledItem, i);
					bool hasActions = (actions != null && actions.Length > 0);
					if (hasActions)
					{
						ButtonSymbol btn = ActionButtons[i];
						if (btn != null)
						{
							btn.ClickFunctionName = null; // force unregister of click function
							// actions is declared inside the loop, so each handler captures the
							// array for its own button.
							btn.ResetOnClick((ButtonSymbol sym) =>
							{
								Session.Instance.Actions.Run(actions);
							});
						}
					}
					// Buttons with no actions are hidden, so none keeps the handler of an earlier
					// Setup or shows from the prefab.
					ActionButtons[i].SetActiveIfExists(hasActions);
				}
			}
			
			long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
			// A timerStartTime of 0 means no timer. Otherwise the countdown shows only while the
			// server time is still before the start; for example, a start 1,000 ms after now is
			// shown, and a start already reached is hidden.
			bool showCountdown = (story.timerStartTime != 0) && (now < story.timerStartTime);
			if (showCountdown)
			{
				if (Lang.HasTran(story.timerText))
				{
					countdown.SetFormatTran( story.timerText );
				}
				else
				{
					countdown.SetFormatTran( string.Empty );
				}
				
				GameObjectUtils.SetActiveIfExists(countdownRoot, true);
				
				if (countdown != null)
				{
					DateTime eventTime = DateUtils.UnixTimeStampToDateTime(story.timerStartTime);
					countdown.SetTargetTime(eventTime);
				}
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(countdownRoot, false);
			}
		}
	}
	
	/// <summary>
	/// Button 0 uses the item's ctaActions when it has any, else the story's. Button 1 always uses
	/// story.ctaActions2. Any other index, or a null item, gives null, which hides that button.
	/// </summary>
	private com.torvinex.wolf.config.BaseAction[] GetActionsForButtonIndex(com.torvinex.wolf.newsconfig.NewsFeedStory story, com.torvinex.wolf.newsconfig.NewsFeedStoryItem item, int index)
	{
		if (item == null) { return null; }
		switch (index)
		{
		case 0: return item.ctaActions.Length > 0 ? item.ctaActions : story.ctaActions;
		case 1: return story.ctaActions2;
		default: return null;
		}
	}
	
	/// <summary>
	/// Adds the gap between the timer start and server time to the device clock, so
	/// [TimerLocalTime] shows the start in device-local time. Example: server 12:00, start 12:30
	/// and device 14:05 give 14:35 and 30 minutes remaining. Once the start has passed, the
	/// remaining time is held at zero. Null text comes back unchanged.
	/// </summary>
	public static string InsertEventTimeIntoText(string text, long timerStartTime)
	{
		if (text == null) { return text; }

		DateTime timerStartDateTime = DateUtils.UnixTimeStampToDateTime(timerStartTime);
		DateTime current = Wolf.BasicServerTime.Instance.GetCurrentTime();
		TimeSpan diffFromCurrent = timerStartDateTime - current;
		DateTime localTime = DateTime.Now + diffFromCurrent;

		if (diffFromCurrent <= TimeSpan.Zero)
		{
			diffFromCurrent = TimeSpan.Zero;
		}
		string friendlyTimeRemaining = DateUtils.CreateFriendlyTimeSpanString(diffFromCurrent, string.Empty, false /* no need to show seconds */);
		string friendlyTimeLoc = DateUtils.CreateFriendlyDateString(localTime);

		// Text without either placeholder comes back unchanged.
		string result = text.Replace("[TimerRemaining]", friendlyTimeRemaining);
		result = result.Replace("[TimerLocalTime]", friendlyTimeLoc);
		return result;
	}
	
	public void OnActionClick() { }
	
	
	
	
	/// <summary>
	/// Compares the label heights and the scroll panel height against the cached values. Any change
	/// resets the scroll position and updates the cache, so the view stays correct after layout
	/// settles.
	/// </summary>
	private void Update()
	{
		if (Labels != null && Labels.InternalLabels != null)
		{
			int newHeaderHeight = headerHeight, newBodyHeight = bodyHeight;
			float newScrollViewHeight = scrollViewHeight;
			if (Labels.InternalLabels.Length > 0 && Labels.InternalLabels[0].height != headerHeight)
			{
				newHeaderHeight = (int)Labels.InternalLabels[0].height;
			}
			if (Labels.InternalLabels.Length > 1 && Labels.InternalLabels[1].height != bodyHeight)
			{
				newBodyHeight = (int)Labels.InternalLabels[1].height;
			}
			if (ScrollView != null && ScrollView.panel != null && ScrollView.panel.height != scrollViewHeight)
			{
				newScrollViewHeight = ScrollView.panel.height;
			}
			if (newHeaderHeight != headerHeight || newBodyHeight != bodyHeight || newScrollViewHeight != scrollViewHeight)
			{
				UIUtils.ResetScrollViewPosition(ScrollView, true);
				headerHeight = newHeaderHeight;
				bodyHeight = newBodyHeight;
				scrollViewHeight = newScrollViewHeight;
			}
		}
	}
	
	/// <summary>
	/// These start at -1 so the first Update that reads real heights sees a change and resets the
	/// scroll.
	/// </summary>
	private int headerHeight = -1, bodyHeight = -1;
	private float scrollViewHeight = -1;
}
