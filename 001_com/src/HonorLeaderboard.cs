/*
 * Tabbed leaderboard dialog. Show loads the prefab, adds it under RootUI and calls Setup with an
 * optional tab id. Setup rebuilds the tabs every time. It destroys earlier runtime tabs and
 * contents, re-adds the default tabs, then adds leaderboard event, arena season and relic wars
 * tabs according to feature flags, and finally picks the active tab. createdTabs and
 * createdContents hold only instantiated objects, so CleanupNewTabs can destroy them on a rebuild
 * or on destroy. tabNames runs parallel to the first tabs and maps an index to an event id.
 * TogglePreview flips preview events and rebuilds.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using UnityEngine;
using Callback=System.Action;
using WolfServiceResp=com.torvinex.wolf.commands.WolfServiceResp;

public class HonorLeaderboard : BaseDialog
{
	[SerializeField] SATabbedUI tabs;
	[SerializeField] GameObject tabPrefab;
	[SerializeField] ButtonSymbol debugButton;
	[SerializeField] List<ButtonSymbol> defaultTabs;
	[SerializeField] List<GameObject> defaultContents;
	[SerializeField] GameObject leaderboardEventPrefab;
	[SerializeField] GameObject arenaSeasonContents;
	[SerializeField] GameObject relicWarsContents;
	[SerializeField] ButtonSymbol playerSearch;
	bool showPreview;

	/// <summary>
	/// Holds only objects instantiated here. Serialized default tabs and contents are never listed,
	/// so they are never destroyed.
	/// </summary>
	private List<GameObject> createdTabs = new List<GameObject>();
	private List<GameObject> createdContents = new List<GameObject>();
	/// <summary>
	/// Holds an empty string per default tab and the event id per event tab. The arena season and
	/// relic wars tabs add no entry, so they can't be selected by id.
	/// </summary>
	private List<string> tabNames = new List<string>();

	public static BaseDialog ShowDefaultToRunning()
	{
		string leaderboardName = null;
		// The first event from this list chooses the tab. With no events the id stays null and
		// Setup opens tab 0.
		var eventsToShow = Config.LiveHandle.GetLeaderboardEventsToShow(Config.Shared, true, false);
		if(eventsToShow != null && eventsToShow.Count > 0)
		{
			leaderboardName = eventsToShow[0].id;
		}

		return HonorLeaderboard.Show(leaderboardName);
	}

	public static BaseDialog Show(string leaderboardId = null)
	{
		var prefab = (GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.leaderboardDialog);
		if (prefab != null)
		{
			var go = RootUI.AddDialogPrefab(prefab);
			var dlg = go.GetComponent<HonorLeaderboard>();
			if(dlg != null)
			{
				dlg.Setup(leaderboardId);
				return dlg;
			}
		}
		// Null is returned when the prefab can't be loaded or has no HonorLeaderboard component.
		return null;
	}

	void OnDestroy()
	{
		CleanupNewTabs();
	}

	public override bool IsBlocking
	{
		get { return false; }
	}

	private void CleanupNewTabs()
	{
		// Each slot is nulled before the list is cleared, so a second call finds nothing to
		// destroy.
		for(int i = 0; i < createdTabs.Count; i++)
		{
			if(createdTabs[i] != null)
			{
				Destroy(createdTabs[i]);
				createdTabs[i] = null;
			}
		}
		createdTabs.Clear();

		for(int j = 0; j < createdContents.Count; j++)
		{
			if(createdContents[j] != null)
			{
				Destroy(createdContents[j]);
				createdContents[j] = null;
			}
		}
		createdContents.Clear();
	}

	public void Setup(string leaderboardId = null)
	{
		tabNames.Clear();
		GameObjectUtils.SetActiveIfExists(debugButton, false);

		// If either default list is missing, the tab rebuild is skipped, but the active tab and
		// search button are still set.
		if(defaultTabs != null && defaultContents != null)
		{
			tabs.ClearAllTabs();
			CleanupNewTabs();

			for(int i = 0; i < defaultTabs.Count; i++)
			{
				if(defaultTabs[i] != null)
				{
					GameObject theContent = null;
					// A default tab without a matching content index gets null content.
					if(i < defaultContents.Count)
					{
						theContent = defaultContents[i];
					}
					AddExistingTab(defaultTabs[i], theContent);
					tabNames.Add(string.Empty);
				}
			}

			// Event tabs appear only while leaderboardEvents is on and pointsEvents is off.
			if(FeatureFlags.CheckFlag("leaderboardEvents", false) && !FeatureFlags.CheckFlag("pointsEvents", false))
			{
				var eventsToShow = Config.LiveHandle.GetLeaderboardEventsToShow(Config.Shared, false, showPreview);
				if(eventsToShow != null)
				{
					for(int i = 0; i < eventsToShow.Count; i++)
					{
						var content = CreateLeaderboardEventContents(eventsToShow[i]);
						// A tab is added even when no content was created. Only non-null content
						// is tracked for destruction.
						if(content != null)
						{
							createdContents.Add(content);
						}

						AddNewTab(eventsToShow[i].eventName, content);
						tabNames.Add(eventsToShow[i].id);
					}
				}
			}

			// The season tab needs the flag, its content object and a visible season on the
			// current profile.
			if(FeatureFlags.CheckFlag("guardianSeasons", false) && arenaSeasonContents != null && UserProfile.Current != null && UserProfile.Current.GuardianMode != null && UserProfile.Current.GuardianMode.FindVisibleSeason() != null)
			{
				AddNewTab("guardian-arena-season", arenaSeasonContents);
			}

			if(FeatureFlags.CheckFlag("relicWars", false) && relicWarsContents != null)
			{
				AddNewTab("relic-wars-leaderboard-tab",relicWarsContents);
			}else if(!FeatureFlags.CheckFlag("relicWars", false) && relicWarsContents != null){
				GameObjectUtils.SetActiveIfExists(relicWarsContents, false);
			}
		}

		int activeTab = 0;
		if(!string.IsNullOrEmpty(leaderboardId))
		{
			// The fixed names map to tabs 0 and 1. Any other id is looked up in tabNames, and an
			// unknown id falls back to tab 0.
			if(leaderboardId == "Player" || leaderboardId =="player")
			{
				activeTab = 0;
			}
			else if(leaderboardId == "Kingdom" || leaderboardId =="kingdom")
			{
				activeTab = 1;
			}
			else
			{
				var indexOfTab = tabNames.IndexOf(leaderboardId);
				if(indexOfTab != -1)
				{
					activeTab = indexOfTab;
				}
			}
		}
		tabs.SetActiveTab(activeTab);
		GameObjectUtils.SetActiveIfExists(playerSearch, FeatureFlags.CheckFlag("playerSearch", false));
	}

	private GameObject CreateLeaderboardEventContents(LeaderboardEvent leaderboardEvent)
	{
		GameObject newTabContent = null;

		// Content is built only for Personal events. Any other event type returns null.
		if(leaderboardEvent != null && leaderboardEvent.eventType == LeaderboardEventType.Personal && leaderboardEventPrefab != null)
		{
			newTabContent = GameObject.Instantiate(leaderboardEventPrefab) as GameObject;
			var creator = newTabContent.GetComponent<LeaderboardEventListCreator>();
			creator.Setup(leaderboardEvent);

			newTabContent.transform.parent = transform;
			// The new content is placed 214 units above the dialog origin with unit scale and no
			// rotation.
			newTabContent.transform.localPosition = new Vector3(0, 214, 0);
			newTabContent.transform.localScale = Vector3.one;
			newTabContent.transform.localRotation = Quaternion.identity;
		}

		return newTabContent;
	}

	public void TogglePreview()
	{
		this.showPreview = !this.showPreview;
		this.Setup();
	}

	/// <summary>
	/// A null button is ignored. Tabs are resized after every addition.
	/// </summary>
	private void AddExistingTab(ButtonSymbol tabButton, GameObject tabContents)
	{
		if(tabButton != null)
		{
			tabs.AddTab(tabButton, tabContents);
			tabs.ResizeTabsToFit();
		}
	}

	private void AddNewTab(string locKey, GameObject tabContents)
	{
		if(tabPrefab != null)
		{
			GameObject newTab = GameObject.Instantiate(tabPrefab) as GameObject;
			if(newTab != null)
			{
				createdTabs.Add(newTab);
				ButtonSymbol newButton = newTab.GetComponent<ButtonSymbol>();
				if(newButton)
				{
					tabs.AddTab(newButton, tabContents);
					// The tab text is a translation key looked up through Lang.
					newButton.SetText(Lang.Tran(locKey));
				}

				// The button is parented under the tab bar after AddTab, then reset to a zero
				// position, unit scale and no rotation.
				newTab.transform.parent = tabs.transform;
				newTab.transform.localScale = Vector3.one;
				newTab.transform.localPosition = Vector3.zero;
				newTab.transform.localRotation = Quaternion.identity;
				tabs.ResizeTabsToFit();
			}
		}
	}
	
	public void ClickSearchAlliance()
	{
		RootUI.Instance.CloseCurrentDialog();
		SearchAllianceDialog.Show();
	}
	
	public void ClickSearchPlayer()
	{
		RootUI.Instance.CloseCurrentDialog();
		SearchPlayerDialog.Show();
	}
}
