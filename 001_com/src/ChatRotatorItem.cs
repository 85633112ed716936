/*
 * Fills one entry of the chat rotator from its item data and handles its fade and its click. Setup
 * switches on the rotator type and casts the data to the matching subclass, so data of the wrong
 * class leaves the widgets untouched. OnClicked reuses the stored data to choose an action: quests
 * and news close any open dialogs before opening their own, while bundles send an analytics event
 * and then open the timeline's dialog. Show and Hide tween the widget's alpha over fadeTime.
 */
using UnityEngine;
using Holoville.HOTween;
using Wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.newsconfig;
using System;
using System.Collections.Generic;

/*
	Controller for displaying content inside the an item of the chat rotator.
 		
*/
public class ChatRotatorItem : MonoBehaviour
{
	[SerializeField] UIWidget widget = null;
	[SerializeField] RoosterSymbol rooster = null;
	[SerializeField] UILabel mainLabel = null;
	[SerializeField] UILabel secondLabel = null;
	/// <summary>
	/// Kept from Setup so that OnClicked and the RotatorItemData property act on the same entry.
	/// </summary>
	ChatRotator.RotatorItemData rotatorItemData = null;
	
	/// <summary>
	/// Seconds that each alpha fade in Show and Hide lasts.
	/// </summary>
	[SerializeField] private float fadeTime = 0.5f;
	
	public void Setup(ChatRotator.RotatorItemData _rotatorItemData)
	{
		this.rotatorItemData = _rotatorItemData;
		switch(rotatorItemData.RotatorType)
		{
		case ChatRotator.eRotatorType.QUESTS:
			ChatRotator.QuestRotatorItemData questData = rotatorItemData as ChatRotator.QuestRotatorItemData;
			if(questData != null)
			{
				SetupForQuestRotatorItemData(questData);
			}
			break;
		case ChatRotator.eRotatorType.NEWS:
			ChatRotator.NewsRotatorItemData newsData = rotatorItemData as ChatRotator.NewsRotatorItemData;
			if(newsData != null)
			{
				SetupForNewsRotatorItemData(newsData);
			}
			break;
		case ChatRotator.eRotatorType.BUNDLES:
			ChatRotator.BundleRotatorItemData bundleData = this.rotatorItemData as ChatRotator.BundleRotatorItemData;
			if(bundleData != null)
			{
				SetupForBundleRotatorItemData(bundleData);
			}
			break;
		}
	}
	
	/// <summary>
	/// Handed to the rooster as a delegate rather than a number, so the count comes from the
	/// profile's claimable quests at the time the rooster evaluates it.
	/// </summary>
	int GetQuestRoosterCount()
	{
		return Session.Instance.Profile.Quests.GetNumberOfClaimableQuests();
	}
		
	/// <summary>
	/// Shows the bundle's translated name and, only when the timeline has a next event, a countdown
	/// to that event; the rooster is hidden. Nothing changes if the timeline or its bundle is null.
	/// </summary>
	public void SetupForBundleRotatorItemData(ChatRotator.BundleRotatorItemData bundleRotatorItemData)
	{
		UserTimeline userTimeline = bundleRotatorItemData.UserTimeline;
		if(userTimeline != null && userTimeline.Bundle != null)
		{		
			if(mainLabel != null)
			{
				mainLabel.text = Lang.Tran(userTimeline.Bundle.bundleName);
			}
			
			if(secondLabel != null)
			{
				GameObjectUtils.SetActiveIfExists(secondLabel, userTimeline.NextEvent != null ? true : false);
				
				if(userTimeline.NextEvent != null)
				{				
					Countdown countdown = secondLabel.gameObject.AddComponent<Countdown>();
					if(countdown != null)
					{
						// NextEvent is nullable, so Value is read only after the null check above.
						countdown.SetTargetTime(userTimeline.NextEvent.Value);
					}
				}
			}
			
			GameObjectUtils.SetActiveIfExists(rooster, false);
		}
	}

	/// <summary>
	/// Both the story and its config item must exist; otherwise the labels and rooster keep their
	/// previous state.
	/// </summary>
	public void SetupForNewsRotatorItemData(ChatRotator.NewsRotatorItemData newsRotatorItemData)
	{
		com.torvinex.wolf.newsconfig.NewsFeedStory newsFeedStory = newsRotatorItemData.NewsStory;
		if(newsFeedStory != null && NewsFeedConfigHelper.GetItem(newsFeedStory) != null)
		{
			if(mainLabel != null)
			{
				// The text is chosen here: the story's rotator text is translated if a translation
				// exists, otherwise the config item's raw rotator text is shown.
				mainLabel.localisationExempt = true;
				if(Lang.HasTran(newsFeedStory.chatRotatorText))
				{
					mainLabel.text = Lang.Tran(newsFeedStory.chatRotatorText);
				}
				else
				{
					mainLabel.text = NewsFeedConfigHelper.GetItem(newsFeedStory).chatRotatorText;
				}
			}

			if(secondLabel != null)
			{
				secondLabel.localisationExempt = true;
				
				long currentServerTime = BasicServerTime.Instance.GetCurrentTimeLongMs();
				// The countdown appears only while a nonzero start time is still ahead. Example: a
				// start time of 5000 ms with server time 4000 ms shows it, while 0 or a time
				// already passed hides the label.
				bool showCountdown = newsFeedStory.timerStartTime != 0 && currentServerTime < newsFeedStory.timerStartTime;
				
				if(showCountdown)
				{
					GameObjectUtils.SetActiveIfExists(secondLabel, true);
					
					Countdown countdown = secondLabel.gameObject.AddComponent<Countdown>();
					if(countdown != null)
					{
						DateTime targetTime = DateUtils.UnixTimeStampToDateTime(newsFeedStory.timerStartTime);
						countdown.SetTargetTime(targetTime);
					}
				}
				else
				{
					GameObjectUtils.SetActiveIfExists(secondLabel, false);
				}
			}
			
			GameObjectUtils.SetActiveIfExists(rooster, false);
		}
	}
	
	/// <summary>
	/// Shows the quest description and its progress as current/goal, with both numbers formatted by
	/// StringUtils.AddCommasToNumber.
	/// </summary>
	public void SetupForQuestRotatorItemData(ChatRotator.QuestRotatorItemData questRotatorItemData)
	{
		com.torvinex.wolf.config.QuestTemplate questTemplate = questRotatorItemData.QuestTemplate;
		if(questRotatorItemData == null)
		{
			return;
		}
		
		if(mainLabel != null)
		{
			mainLabel.text = Lang.Tran(questTemplate.desc);
		}
		
		QuestStatus questStatus = Session.Instance.Quests.GetQuestStatus(questTemplate.id);

		if(secondLabel != null)
		{
			int totalProgress = questStatus.GetGoalProgress();
			// Progress is capped at the goal, so 12 steps toward a goal of 10 displays as 10/10.
			int currentProgress = Mathf.Min(questStatus.GetCurrentProgress(), totalProgress);
			if(secondLabel != null)
			{
				secondLabel.text = StringUtils.AddCommasToNumber(currentProgress) + "/" + StringUtils.AddCommasToNumber(totalProgress);
			}
		}
		
		if(rooster != null)
		{
			// The rooster counts claimable quests across the profile, not only this quest.
			rooster.SetRoosterFormula(GetQuestRoosterCount);
			rooster.Refresh();
		}
	}	
	
	public ChatRotator.RotatorItemData RotatorItemData 
	{
		get{ return rotatorItemData; }
	}
	
	/// <summary>
	/// Fades the widget to full alpha with no completion callback.
	/// </summary>
	public void Show()
	{
		TweenParms tweenParms = new TweenParms();
		tweenParms.Prop("alpha",1f);
		HOTween.To(widget, fadeTime, tweenParms);
	}
	
	/// <summary>
	/// Fades the widget to zero alpha and, once the tween completes, passes this item to complete
	/// if one was given.
	/// </summary>
	public void Hide(Action<ChatRotatorItem> complete)
	{
		TweenParms tweenParms = new TweenParms();
		tweenParms.Prop("alpha",0f);
			tweenParms.OnComplete(()=>
			{
				if(complete != null)
				{
					complete(this);
				}
			});		
		HOTween.To(widget, fadeTime, tweenParms);
	}
	
	public void OnClicked()
	{
		if(rotatorItemData != null)
		{
			switch(rotatorItemData.RotatorType)
			{
			case ChatRotator.eRotatorType.QUESTS:
				
				//Close any other dialogs first...
				if(RootUI.Exists)
				{
					RootUI.Instance.CloseAllDialogs();;
				}
				QuestDialog.Show();
				break;
			case ChatRotator.eRotatorType.BUNDLES:
				// These ids stay empty when the timeline has no template or bundle, yet the event
				// is still sent and the dialog still opened.
				string timelineId = "";
				string bundleId = "";
				
				ChatRotator.BundleRotatorItemData bundleRotatorItemData = rotatorItemData as ChatRotator.BundleRotatorItemData;
				if(bundleRotatorItemData != null && bundleRotatorItemData.UserTimeline != null)
				{
					if(bundleRotatorItemData.UserTimeline.Template != null && bundleRotatorItemData.UserTimeline.Bundle != null)
					{
						timelineId = bundleRotatorItemData.UserTimeline.Template.id;
						bundleId = bundleRotatorItemData.UserTimeline.Bundle.id;
					}
					
					Dictionary<string, string> parameters = new Dictionary<string, string>
					{
						{ "iap_timeline", timelineId },
						{ "iap_bundle", bundleId },
					};
					Analytics.TrackEvent("bundle.click", parameters);
					bundleRotatorItemData.UserTimeline.OpenDialog("hud_button");
				}
				break;
			case ChatRotator.eRotatorType.NEWS:
				if(RootUI.Exists)
				{
					RootUI.Instance.CloseAllDialogs();
				}
				// News data of another class still opens the feed, with a null story passed to
				// Setup.
				com.torvinex.wolf.newsconfig.NewsFeedStory newsFeedStory = null;
					ChatRotator.NewsRotatorItemData newsRotatorItemData = rotatorItemData as ChatRotator.NewsRotatorItemData;
				if(newsRotatorItemData != null)
				{
					newsFeedStory = newsRotatorItemData.NewsStory;
				}
				
				NewsFeed newsFeed = NewsFeed.Show();
				// Unity's object truth test, false when Show returned null or a destroyed object.
				if(newsFeed)
				{
					newsFeed.Setup(newsFeedStory);
				}
				break;
			}
		}
	}
}
