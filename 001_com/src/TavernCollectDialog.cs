/*
 * Builds the tavern dialog that lists friends for resource collection. Show loads the prefab and,
 * when friend data and friend config exist, calls Setup. Setup splits friends into harvested,
 * active and inactive groups, ranks them, inserts the player and an invite placeholder, and hands
 * two sections to the pooled table, whose row callback reads the cached cut-off and timestamp.
 * Static helpers decide whether collecting is possible, compute a per-friend resource amount and
 * send a Facebook invite to non-users.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Facebook.Unity;
using UnityEngine;
using Wolf;

public class TavernCollectDialog : BaseDialog
{
	[SerializeField]
	private SAPooledUITable contentTable;

	[SerializeField]
	private TavernCollectSection sectionPrefab;

	[SerializeField]
	private TavernCollectItem itemPrefab;

	[SerializeField]
	public UIPanel floaterPanel;

	/// <summary>
	/// Set once a message is sent, after which OnMessageSent asks later rows to refresh their
	/// message buttons.
	/// </summary>
	public static bool FacebookReminderShown = false;

	/// <summary>
	/// Filled by Setup and read by the row callbacks and OnMessageSent, so Setup has to run before
	/// the table populates.
	/// </summary>
	private long cachedTimeStamp;
	private int cachedMaxPosition;
	private string[] cachedInactiveFBList;

	public static void Show ()
	{
		var dialogPrefab = ResourceLoader.Instance.Load (Config.UIConfig.tavernCollectDialog) as GameObject;

		if (dialogPrefab != null) {
			var profile = Session.Instance.Profile;
			var friendCollectionTO = profile.Friends.friendsTO;
			var friendConfig = Config.Shared.globals.friendConfig;

			if (friendCollectionTO != null && friendCollectionTO.friends != null && friendConfig != null) {
				var dialog = RootUI.AddDialogPrefab<TavernCollectDialog> (dialogPrefab);
				dialog.Setup (friendCollectionTO.friends, friendConfig);
				Sound.PostEvent ("amb_tavern", dialog.gameObject);
				Sound.PauseMusic ();
			}
		}
	}

	/// <summary>
	/// Orders by castle level descending, then by clide through String.Compare; e.g. levels 5 and 3
	/// give 3 - 5 = -2, so the level-5 friend comes first.
	/// </summary>
	private class FriendComparer : IComparer<FriendTO>{
		public int Compare (FriendTO a, FriendTO b)
		{
			if (b.castleLevel == a.castleLevel) {
				return String.Compare (a.clide, b.clide);
			} else {
				return b.castleLevel - a.castleLevel;
			}
		}
	}


	private void Setup (FriendTO[] friends, FriendConfig friendConfig)
	{
		var inactiveFriends = new List<FriendTO> ();

		var harvestedFriends = new List<FriendTO> ();

		var showFriends = new List<FriendTO> ();

		FriendTO me = null;

		var profile = Session.Instance.Profile;

		long currentTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

		foreach (var friend in friends) {
			if (friend.clide == profile.Clide) {
				me = friend;
			}

			else {
				bool isActive = true;
				
				// A friend harvested within the refresh interval goes to the harvested list even
				// if long offline; otherwise one offline longer than friendActive is inactive, and
				// the rest are shown as collectable.
				if (currentTime - friend.lastHarvestTime < friendConfig.harvestFriendsRefreshInterval) {
					harvestedFriends.Add (friend);
					isActive = true;
				}
				
				else if(currentTime - friend.lastOnlineTime > friendConfig.friendActive){
					inactiveFriends.Add (friend);
					isActive = false;
				}
				
				else {
					showFriends.Add (friend);
					isActive = true;
				}

				var trackData = new Dictionary<string, string> ()
				{
					{ "active_flag", isActive.ToString() }
				};

				// One analytics event per friend other than the player, flagged false only for the
				// inactive group.
				Analytics.TrackEvent ("tavern.friends", trackData);
			}
		}

		var comparer = new FriendComparer ();
		
		inactiveFriends.Sort(comparer);
		
		harvestedFriends.Sort(comparer);
		
		showFriends.Sort (comparer);

		var l4HCount = harvestedFriends.Count;

		int maxPosition;

		// With no harvested friends the ranked window is just the top count capped by the shown
		// list, e.g. top 3 and 2 shown gives 2.
		if (l4HCount > 0) {		
			

			var totalCollectableFriends = showFriends.Count + l4HCount;
			
			// Window for ranking: at least every harvested friend and at least the top count, but
			// no more than the collectable total. Example: top 3, 2 harvested, 4 shown gives
			// min(max(3, 2), 6) = 3.
			var takeMiximunCount = Mathf.Min(Mathf.Max(friendConfig.harvestTopFriendsMax.Resolve(0), l4HCount), totalCollectableFriends);

			//iterate and insert l4Hs


			showFriends.InsertRange(0, harvestedFriends);

			// After the harvested friends are prepended, only the first takeMiximunCount entries
			// are re-sorted together, so in the example the 2 harvested friends and the first
			// shown friend share the 3 ranked slots.
			showFriends.Sort (0, takeMiximunCount, comparer);

			maxPosition = takeMiximunCount;
			
		} else {

			//show movement - fill the space up until the maximum number of harvest
			maxPosition = Mathf.Min (friendConfig.harvestTopFriendsMax.Resolve(0), showFriends.Count);
		}

		if (me != null) {
			//order DOES NOT matter. it is sorted already
			showFriends.Insert (maxPosition, me);
			// The player's own row sits right after the ranked window and counts toward it, which
			// pushes the invite placeholder one further.
			maxPosition++;
		}

		showFriends.Insert (maxPosition, null); //null used for the invite button position

		//now populate with this
		
		var allContent = new List<List<FriendTO>>();
		
		allContent.Add(showFriends);

		allContent.Add(inactiveFriends);

		this.cachedMaxPosition = maxPosition;

		this.cachedTimeStamp = currentTime;

		// Facebook ids of inactive friends, exposed through GetInactiveFBList.
		this.cachedInactiveFBList = (from x in inactiveFriends select x.facebookId).ToArray ();

		contentTable.PopulateSections (allContent, PopulateSectionHandle, PopulateSectionRowHandle);
	}

	private GameObject PopulateSectionHandle (SAPooledUITable table, int sectionIndex)
	{
		var section = table.GetPooledInstance<TavernCollectSection> (sectionPrefab);

		// Section 0 is the collectable list, section 1 the inactive one.
		section.Setup (sectionIndex == 0);

		return section.gameObject;
	}

	private GameObject PopulateSectionRowHandle (SAPooledUITable table, FriendTO item, int sectionIndex, int rowIndex)
	{
		var tavernCollectItem = table.GetPooledInstance<TavernCollectItem> (itemPrefab);

		var localPosition = -1;
		
		// Rows before the cut-off get their rank index; the invite row and every inactive row get
		// -1.
		if(sectionIndex == 0 && rowIndex < cachedMaxPosition)
		{
			localPosition = rowIndex;
		}

		tavernCollectItem.Setup (this, item, cachedTimeStamp, localPosition, sectionIndex == 0);

		return tavernCollectItem.gameObject;	
	}

	public string[] GetInactiveFBList ()
	{
		return this.cachedInactiveFBList;
	}

	public void OnMessageSent ()
	{
		FacebookReminderShown = true;

		var count = contentTable.NumberOfCells;
		// Skips the first cachedMaxPosition + 2 cells and refreshes the message button on later
		// cells; cells without a TavernCollectItem are passed over.
		for(var i = cachedMaxPosition + 2; i < count; i++)
		{
			var cell = contentTable.GetCell(i);
			if (cell != null)
			{
				var item = cell.GetComponent<TavernCollectItem>();
				if (item != null)
				{
					item.UpdateMessageButton();
				}
			}
		}
	}
	
	public override void Close ()
	{		
		// Stops the ambience started in Show and resumes music before the base close.
		Sound.PostStopEvent ("amb_tavern", gameObject);
		Sound.ResumeMusicIfEnabled ();		
		base.Close ();
	}

	public static void SendInvite ()
	{
		// The loading transition stays up until the request callback releases it, whether or not
		// the request failed.
		var transitionLock = Transition.Show (TransitionType.QuickLoad);
		
		var title = Lang.HasTran("fb-invite-title") ? LangLocaliseTest.PostProcessUILabel(null, Lang.Tran("fb-invite-title"), false) : null;
		var message = LangLocaliseTest.PostProcessUILabel(null, Lang.Tran("fb-invite-message"), false);
		
		string[] to = null; //send to everyone
		
		FB.AppRequest(
			message,
			to,
			new List<object>() { "app_non_users"},
			null,
			null,
			null,
			title,
			delegate(IAppRequestResult result){ 
				transitionLock.Release();
				// On success, one tavern.nudge event is tracked per recipient listed under "to" in
				// the result.
				if(string.IsNullOrEmpty(result.Error))
				{
					var json = result.ResultDictionary;
					if (json.ContainsKey("to"))
					{
						var recepientsList = json["to"] as IList;
						if (recepientsList != null) {
							foreach (var iDString in recepientsList) {
								Analytics.TrackEvent ("tavern.nudge");
							}
						}
					}
				}
			}
		);		
	}

	public static bool IsCollectAvailable ()
	{
		var profile = Session.Instance.Profile;
		var friendCollectionTO = profile.Friends.friendsTO;
		var friendConfig = Config.Shared.globals.friendConfig;
		
		if (friendCollectionTO != null && friendCollectionTO.friends != null && friendConfig != null) {
			
			int free4harvestSlots = 0;
			int totalAvailableSlots = 0;
			
			var friends = friendCollectionTO.friends;
			var timeStamp = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
			
			foreach (var friendTO in friends) {
				
				// An own entry that is not recently harvested returns true at once. Otherwise only
				// friends online within friendActive count, split into recently harvested and
				// still harvestable.
				var isRecentlyHarvestAlready = timeStamp - friendTO.lastHarvestTime < friendConfig.harvestFriendsRefreshInterval;
				if (friendTO.clide == profile.Clide && !isRecentlyHarvestAlready)
				{
					return true;
				}
				
				if(timeStamp - friendTO.lastOnlineTime < friendConfig.friendActive)
				{
					if (isRecentlyHarvestAlready)
					{
						free4harvestSlots++;
					}
					else
					{
						totalAvailableSlots++;
					}
				}
			}
			
			// Collecting is available while fewer than the top count are harvested and at least
			// one active friend remains; e.g. top 3, 1 harvested, 2 harvestable gives true.
			if (free4harvestSlots < friendConfig.harvestTopFriendsMax.Resolve(0) && totalAvailableSlots > 0)
			{
				return true;
			}
		}
		
		return false;
	}

	public static int GetResourceAmount(FriendConfig friendConfig, int castleLevel)
	{
		// Integer division truncates and the result is at least 1; e.g. base 5, increment 2: level
		// 10 gives (10 - 5) / 2 = 2, level 4 gives -1 / 2 = 0, raised to 1.
		int amount = Mathf.Max ((castleLevel - friendConfig.harvestBaseCastleLevel) / friendConfig.harvestCastleLevelIncrement,1);
		return amount;
	}
}
