using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Wolf;
using Holoville.HOTween;
using com.torvinex.wolf.config;
using com.torvinex.wolf.newsconfig;

public class ChatRotator : MonoBehaviour
{
	public enum eRotatorType { QUESTS, NEWS, BUNDLES }
	
	/// <summary>
	/// One rotator entry. Two entries count as the same when rotator type and id both match, which
	/// lets a refresh keep the item on screen instead of rebuilding it.
	/// </summary>
	public class RotatorItemData
	{
		// Visual types for each rotator entry. Different types will have different prefabs (to specialize design for a visual type).
		public enum eRotatorItemVisualType { SingleTextLabel, WithSecondLabel }
		protected eRotatorType rotatorType;
		protected string id = string.Empty;

		public RotatorItemData() { }
		public RotatorItemData(eRotatorType _rotatorType, string _id)
		{
			rotatorType = _rotatorType;
			id = _id;
		}

		// Override to set to a different prefab for different types of visuals
		public virtual eRotatorItemVisualType GetVisualType() { return eRotatorItemVisualType.WithSecondLabel; }

		public virtual bool Matches(eRotatorType _rotatorType, string _id)
		{
			return rotatorType == _rotatorType && id == _id;
		}

		public virtual bool Matches(RotatorItemData rotatorItemData)
		{
			return rotatorType == rotatorItemData.rotatorType && id == rotatorItemData.id;
		}

		public eRotatorType RotatorType { get { return rotatorType; } }
		public string Id { get{ return id; } }
	}


	public class BundleRotatorItemData : RotatorItemData
	{
		// The rotator will try to sort bundles from those ending soonest, and thus we keep a reference to the timeline for it to sort against
		// At time of writing, it's the only rotating chat type to need this.
		private UserTimeline userTimeline;

		/// <summary>
		/// With a null timeline the id stays empty, and GetVisualType would then fail on the null
		/// reference.
		/// </summary>
		public BundleRotatorItemData(UserTimeline _userTimeline)
		{
			rotatorType = eRotatorType.BUNDLES;
			if(_userTimeline != null)
			{
				id = _userTimeline.Bundle.id;
			}
			userTimeline = _userTimeline;
		}

		public override eRotatorItemVisualType GetVisualType()
		{
			// 'With Second Label' will show the countdown next to the text for the label
			// (Mostly for the limited-time bundles)
			if(userTimeline.NextEvent != null)
			{
				if(userTimeline.NextEvent != null)
				{
					return eRotatorItemVisualType.WithSecondLabel;
				}
			}
			return eRotatorItemVisualType.SingleTextLabel;
		}

		public UserTimeline UserTimeline { get { return userTimeline; } }
	}

	public class QuestRotatorItemData : RotatorItemData
	{
		private QuestTemplate questTemplate;
		public QuestRotatorItemData(QuestTemplate _questTemplate)
		{ 
			rotatorType = eRotatorType.QUESTS;
			if(_questTemplate != null)
			{
				id = _questTemplate.id;
			}
			questTemplate = _questTemplate;
		}

		public override eRotatorItemVisualType GetVisualType()
		{ 
			// There used to be visual types when we showed the countdown to the next quest. That requirement has since changed.
			return eRotatorItemVisualType.SingleTextLabel; 
		}

		public QuestTemplate QuestTemplate { get { return questTemplate; } }
	}

	public class NewsRotatorItemData : RotatorItemData
	{
		// Story for displaying any text or timer information
		private com.torvinex.wolf.newsconfig.NewsFeedStory newsFeedStory;

		public NewsRotatorItemData( com.torvinex.wolf.newsconfig.NewsFeedStory _newsFeedStory )
		{
			rotatorType = eRotatorType.NEWS;
			if(_newsFeedStory != null)
			{
				id = _newsFeedStory.id;
			}
			newsFeedStory = _newsFeedStory;
		}

		public override eRotatorItemVisualType GetVisualType()
		{
			long nowTimeMs  = BasicServerTime.Instance.GetCurrentTimeLongMs();
			// A timer start of zero means no countdown; the second label only shows before the
			// start time.
			bool isCountingDownTilStart = newsFeedStory.timerStartTime != 0 && nowTimeMs < newsFeedStory.timerStartTime;

			if( isCountingDownTilStart )
			{
				return eRotatorItemVisualType.WithSecondLabel;
			}
			else
			{
				return eRotatorItemVisualType.SingleTextLabel;
			}
		}

		public com.torvinex.wolf.newsconfig.NewsFeedStory NewsStory { get { return newsFeedStory; } }
	}




	// UI parms
	[SerializeField] float colorTransitionTime = 0.5f;

	[SerializeField] PaginationIconHolder paginationIconHolder = null;

	[SerializeField] Color questsBGTimeColor = Color.black;
	[SerializeField] Color newsBGTimeColor = Color.black;
	[SerializeField] Color bundlesBGTimeColor = Color.black;

	[SerializeField] GameObject chatRotatorItemWithoutCountPrefab;
	[SerializeField] GameObject chatRotatorItemWithCountPrefab;
	[SerializeField] UIWidget widget;
	[SerializeField] UISprite[] bgSpritesToTint;

	// Local reference to currently displayed chat component.  Note: Currently, it only supports one at a time (which is the requirement)
	//  but we could make a member that pool them if a displaying animation we wanted to support were long enough to see multiple popping on the screen.
	private ChatRotatorItem currentChatRotatorItem = null;
	
	List<RotatorItemData> chatsToShow = new List<RotatorItemData>();
	List<RotatorItemData> questsToShow = new List<RotatorItemData>();
	List<RotatorItemData> newsToShow = new List<RotatorItemData>();
	List<RotatorItemData> bundlesToShow = new List<RotatorItemData>();
	int currentChatIndex = -1;
	
	
	void Awake()
	{
		// Hidden until there is something to show.
		widget.alpha = 0;
		currentChatIndex = -1;
		// These handlers are removed in OnDestroy, not OnDisable, so refreshes from quest or
		// switch changes still arrive while disabled.
		Session.Instance.Quests.OnChanged += ExternalRefresh;
		Session.Instance.Profile.Info.SwitchesChanged += ExternalRefresh;
	}
	
	public void UpdateEnabled()
	{
		// The flag defaults to off when it is not set.
		gameObject.SetActive(FeatureFlags.CheckFlag("chatRotatorEnabled", false));
	}
	
	void OnEnable()
	{
		Refresh();
	}
	
	void OnDisable()
	{
		// Ends the rotation timer; OnEnable refreshes and starts a new one.
		StopAllCoroutines();
	}
	
	void OnDestroy()
	{
		if(Session.HasProfile)
		{
			if(Session.Instance.Quests != null)
			{
				Session.Instance.Quests.OnChanged -= ExternalRefresh;
			}
			Session.Instance.Profile.Info.SwitchesChanged -= ExternalRefresh;
		}
	}
	
	
	void ExternalRefresh()
	{
		CheckForChanges();
		// Only starts a display when nothing has been shown yet, so the running timer is not
		// doubled.
		if(currentChatIndex < 0 && gameObject.activeInHierarchy)
		{
			StopAllCoroutines();
			ShowNextChat();
		}
	}
	
	void Refresh()
	{
		CheckForChanges();
		if(gameObject.activeInHierarchy)
		{
			ShowNextChat();
		}
	}
	
	
	void ShowNextChat()
	{
		if(chatsToShow.Count > 0)
		{
			widget.alpha = 1;
			// Wraps round the list; from the starting index of -1 the first entry shown is index
			// 0.
			currentChatIndex = ( currentChatIndex + 1 ) % chatsToShow.Count;
			RotatorItemData itemData = chatsToShow[ currentChatIndex ];
			bool isSameAsCurrent = false;

			// If the new data is the same as what we're showing (by type and id), then just change it's data but don't dismiss it
			if(currentChatRotatorItem != null && currentChatRotatorItem.RotatorItemData.Matches(itemData))
			{
				isSameAsCurrent = true;
			}

			// If the new data is different from our current on, dismiss the current display
			//  NOTE: Similarly, as above, this code only supports one at a time, and would need changes for the animations to overlap
			if(currentChatRotatorItem != null && !isSameAsCurrent)
			{
				// The old item destroys itself once its hide animation completes, so the field is
				// cleared at once and the new item can be created straight away.
				currentChatRotatorItem.Hide((chatRotatorItem) =>
				{
					if(chatRotatorItem != null && chatRotatorItem.gameObject != null)
					{
						GameObjectUtils.Destroy(chatRotatorItem.gameObject);
					}
				});
				currentChatRotatorItem = null;
			}

			if(!isSameAsCurrent)
			{
				// Instantiate the correct part for the visual style
				RotatorItemData.eRotatorItemVisualType visualType = itemData.GetVisualType();
				GameObject prefabToUse = null;
				switch(visualType)
				{
					case RotatorItemData.eRotatorItemVisualType.SingleTextLabel:
						prefabToUse = chatRotatorItemWithoutCountPrefab;
						break;
					
					case RotatorItemData.eRotatorItemVisualType.WithSecondLabel:
					default:
						prefabToUse = chatRotatorItemWithCountPrefab;
						break;
				}
				GameObject chatItemGo = NGUITools.AddChild(this.gameObject, prefabToUse);
				currentChatRotatorItem = chatItemGo.GetComponent<ChatRotatorItem>();

				// Show it
				currentChatRotatorItem.Setup(itemData);
				currentChatRotatorItem.Show();

				// Tint the BG of the rotator base to match the chat rotator
				TintBGsForChatRotator(itemData);
			}

			if(paginationIconHolder != null)
			{
				paginationIconHolder.SetActiveIcon(currentChatIndex);
			}
		}
		else
		{
			// With nothing to show the timer still runs, so new entries are picked up on the next
			// tick.
			widget.alpha = 0;
		}
		// Each call schedules the next one, keeping one rotation loop going per enable.
		StartCoroutine( WaitTimeoutForNextChat() );
	}

	void TintBGsForChatRotator(RotatorItemData rotatorItemData)
	{
		if(bgSpritesToTint != null)
		{
			for(int i=0; i<bgSpritesToTint.Length; ++i)
			{
				TweenParms tp = new TweenParms();
				tp.Prop("color", GetColorForRotatorType(rotatorItemData.RotatorType));
				HOTween.To(bgSpritesToTint[i], colorTransitionTime, tp);
			}
		}
	}

	Color GetColorForRotatorType(eRotatorType rotatorType)
	{
		switch(rotatorType)
		{
			case eRotatorType.QUESTS:
			default:
				return questsBGTimeColor;
			
			case eRotatorType.NEWS:
				return newsBGTimeColor;
			
			case eRotatorType.BUNDLES:
				return bundlesBGTimeColor;
		}
	}

	public void ChatRotatorClicked()
	{
		if(currentChatRotatorItem != null)
		{
			currentChatRotatorItem.OnClicked();
		}
	}


	IEnumerator WaitTimeoutForNextChat()
	{
		// Rotation time is held to at least one second.
		float waitTime = Mathf.Max( 1.0f, Config.UIConfig.chatRotatorRotateTime );
		yield return new WaitForSeconds( waitTime );
		CheckForChanges();
		ShowNextChat();
	}


	bool ChatRotatorShouldShowForType(eRotatorType rotatorType)
	{
		switch(rotatorType)
		{
			case eRotatorType.QUESTS:
				return true;

			case eRotatorType.NEWS:
			case eRotatorType.BUNDLES:
			default:
				// News and bundles only show once the castle reaches the configured level; without
				// a profile they stay hidden.
				if(Session.Instance != null && Session.Instance.Profile != null)
				{
					return Session.Instance.Profile.CastleLevel >= Config.UIConfig.chatRotatorMinLevelForRotate;
				}
				else
				{
					return false;
				}
		}
	}
	
	void CheckForChanges()
	{
		// Get the sources of our rotator data
		bool changedQuests = false;
		List<RotatorItemData> possibleQuests = new List<RotatorItemData>();
		if(ChatRotatorShouldShowForType(eRotatorType.QUESTS))
		{
			// Past castle level 2 the tutorial quests are skipped even if the tutorial was not
			// finished.
			bool useSkipFTUE = Session.Instance.Profile.Info.TutorialFinished || Session.Instance.Profile.CastleLevel > 2;
			IList<QuestTemplate> suggestedQuests = Session.Instance.Quests.GetSuggestedQuests(useSkipFTUE);
		
			QuestTemplate newQuest = null;
			// Shows the first suggested quest that cannot yet be completed.
			for(int quest = 0; quest < suggestedQuests.Count; quest ++)
			{
				QuestTemplate eachQuest = suggestedQuests[quest];
				QuestStatus questStatus = Session.Instance.Quests.GetQuestStatus(eachQuest.id);
				bool canComplete = questStatus.CanComplete();
				if(!canComplete)
				{
					newQuest = eachQuest;
					break;
				}
			}
			
			// If they ALL can complete, then just display the first quest
			if(newQuest == null && suggestedQuests.Count > 0)
			{
				newQuest = suggestedQuests[0];
			}
			
			if(newQuest != null)
			{
				if(questsToShow.Count == 0)
				{
					changedQuests = true;
					possibleQuests.Add( new QuestRotatorItemData( newQuest ) );
				}
				else
				{
					// A quest already in the list is left alone, so an unchanged quest causes no
					// rebuild.
					if(!HasRotatorItemData(questsToShow, eRotatorType.QUESTS, newQuest.id))
					{
						changedQuests = true;
						possibleQuests.Add( new QuestRotatorItemData( newQuest ) );
					}
				}
			}
			else
			{
				// No quest to suggest empties the quest list.
				changedQuests = true;
				possibleQuests.Clear();
			}
		}

		// Figure out if we have new stories
		bool changedNews = false;
		List<RotatorItemData> possibleNews = new List<RotatorItemData>();
		if(ChatRotatorShouldShowForType(eRotatorType.NEWS))
		{
			List<com.torvinex.wolf.newsconfig.NewsFeedStory> validStories = Config.NewsHandle.GetChatRotatorStories();
			bool hasMissingStory = false;
			for(int l=0; l<validStories.Count; ++l)
			{
				com.torvinex.wolf.newsconfig.NewsFeedStory story = validStories[l];
				bool storyAlreadyShown = HasRotatorItemData(newsToShow, eRotatorType.NEWS, story.id);
				if(!storyAlreadyShown)
				{
					hasMissingStory = true;
					break;
				}
			}
			
			// If there was one that wasn't shown, lets reset the whole list
			if(validStories.Count != newsToShow.Count || hasMissingStory)
			{
				changedNews = true;
				for(int i=0; i<validStories.Count; ++i)
				{
					possibleNews.Add( new NewsRotatorItemData( validStories[ i ] ) );
				}
			}
		}

		// Figure out if we have a new bundle countdown
		bool changedBundle = false;
		List<RotatorItemData> possibleBundles = new List<RotatorItemData>();
		if(FeatureFlags.CheckFlag("bundleTimelines", false) && ChatRotatorShouldShowForType(eRotatorType.BUNDLES))
		{
			// Only the bundle ending soonest is shown, at most one at a time.
			UserTimeline timelineEndingSoonest = Session.Instance.Profile.Timelines.GetTimelineWithBundleEndingSoonest();
			if(timelineEndingSoonest != null)
			{
				if(bundlesToShow.Count == 0)
				{
					changedBundle = true;
					possibleBundles.Add( new BundleRotatorItemData( timelineEndingSoonest ) );
				}
				else
				{
					if(!HasRotatorItemData(bundlesToShow, eRotatorType.BUNDLES, timelineEndingSoonest.Bundle.id))
					{
						changedBundle = true;
						possibleBundles.Add( new BundleRotatorItemData( timelineEndingSoonest ) );
					}
				}
			}
			else
			{
				// No live bundle empties the bundle list.
				changedBundle = true;
				possibleBundles.Clear();
			}
		}
		
		// Update as need be
		if(changedQuests || changedNews || changedBundle)
		{
			// The combined list is always rebuilt in the order quests, news, bundles, using the
			// lists kept from last time for sources that did not change.
			chatsToShow.Clear();

			if(changedQuests)
			{
				chatsToShow.AddRange(possibleQuests);
				questsToShow.Clear();
				questsToShow.AddRange(possibleQuests);
			}
			else
			{
				chatsToShow.AddRange(questsToShow);
			}
		
			if(changedNews)
			{
				chatsToShow.AddRange(possibleNews);
				newsToShow.Clear();
				newsToShow.AddRange(possibleNews);
			}
			else
			{
				chatsToShow.AddRange(newsToShow);
			}
			
			if(changedBundle)
			{
				chatsToShow.AddRange(possibleBundles);
				bundlesToShow.Clear();
				bundlesToShow.AddRange(possibleBundles);
			}
			else
			{
				chatsToShow.AddRange(bundlesToShow);
			}
			
			if(paginationIconHolder != null)
			{
				paginationIconHolder.SetNumIcons(chatsToShow.Count);
				// The index is not reset here, so after the list shrinks it may be past the end
				// until ShowNextChat wraps it.
				paginationIconHolder.SetActiveIcon(currentChatIndex);
			}
		}
	}

	bool HasRotatorItemData(List<RotatorItemData> items, eRotatorType _rotatorType, string _id)
	{
		if(items != null)
		{
			for(int i=0; i<items.Count; ++i)
			{
				if(items[i].Matches(_rotatorType, _id))
				{
					return true;
				}
			}
		}
		return false;
	}
}
