using System;
using System.Collections.Generic;
using System.Linq;
using TorviNex.Lang;
using UnityEngine;
using com.torvinex.wolf.config;

//----------------------
// TitanBrowserSettings
//----------------------

/// <summary>
/// Data class that can be passed to the TitanBrowser view.
/// </summary>
public class TitanBrowserSettings
{
	//----------------
	// Event Bus Data
	//----------------
	public bool AutoSaveSelection = false;
	public List<TitanTemplate> Titans;
	public Predicate<TitanTemplate> Filter;
	public string SelectedTitanId = null;
	public string NoTitansStringOverride = null;
	public bool ShowTitanTroopStats = false;
	public string OverWriteSelecButtonText = null;
	public string BrowserDescText = null;
	public bool EventTitansFirst;
	public bool UpgradeableOnly;
	public int GuestTitanLevel;
	public Rarity GuestTitanRarity;
	public bool SortByLastUsed;
	public bool PrioritiseSpecialAbility;
	public bool ShowEvolution = false;
	public TitanElementType EnabledElement = TitanElementType.TitanElementWildcard;
	public TitanElementType SortElement = TitanElementType.TitanElementWildcard;
	public bool UseTitanOnce = false;
	public Dictionary<string, WarContestStage.TitanUsedData> UsedTitans = null;
	public List<TitanTemplate> UnlockedTitans = null;
	public List<string> suppressedTitans = null;
	public Dictionary<string, string> ExcludedStringOverride = null;

	public bool CanPerformUpgrade = true;
	public bool ShowPreviewTitans = true;
	public bool ShowEventBonus = true;
	public bool CompactView = true;//Test for less screen real estate usage in the Titan Browser.

	public List<List<TitanColumnDetail>> TitanColumnByElement;

	public void PopulateTitans()
	{
		//If we already have some titans then don't try to
		//input any mo! Really this needs to be null
		//in order to populate the array.
		if (Titans != null)
		{
			//If we have a titan array but we are trying to
			//filter the array then we need to perform the
			//filtering.
			if (Filter != null)
			{
				// An existing list is only narrowed by Filter; preview titans are added only when
				// the list is built here.
				Titans = Titans.FindAll(Filter);
			}
		}
		else
		{
			//We are going to have to populate it.
			//Let's find all the titans that the player has.
			Titans = Session.Instance.Profile.Titans.FindTitansAvailable(Filter, UpgradeableOnly);

			//If we are doing the columns then we don't want to add any preview titans. The number of titans doesn't fit into it.
			//If we are at level 0 (usually at the start of the game) and we want to view the preview titans then we
			//need to filter and then add them.
			if (!FeatureFlags.CheckFlag("titanBrowseColumns", false) || !CompactView)
			{
				// Preview titans are added only for a zero guest level, and never in the compact
				// column layout.
				if (GuestTitanLevel == 0 && ShowPreviewTitans)
				{
					foreach (TitanTemplate previewTitan in Config.UIConfig.previewTitans)
					{
						//If it isn't in our titans array (that we had found previously)
						//then we should see if this titan works with our filtering and then
						//we should add it.
						if (!Titans.Contains(previewTitan))
						{
							// A preview titan already in the list is skipped, so none is added
							// twice; one the filter rejects is skipped too.
							if (Filter != null && Filter(previewTitan) == false)
							{
								continue;
							}

							Titans.Add(previewTitan);
						}
					}
				}
			}
		}

		//If we don't have enough Titans then turn off CompactView
		if (CompactView && Titans.Count < Config.Shared.globals.titanBrowseCompactMinTitans)
			CompactView = false;

		// The ordering steps below run in sequence, and each later step moves its matches above
		// the earlier ones, so event titans end up above the special element, which ends up above
		// the level order.
		PlayerTitans playerTitans = Session.Instance.Profile.Titans;

		//Now lets sort the array
		if (SortByLastUsed)
		{
			// Most recently used first. Equal times fall back to higher level first, so the order
			// does not depend on list position.
			Titans.Sort(delegate (TitanTemplate x, TitanTemplate y)
			{
				long xLastUsedTime = playerTitans.GetLastUsedTime(x);
				long yLastUsedTime = playerTitans.GetLastUsedTime(y);

				if (xLastUsedTime == yLastUsedTime)
				{
					// Subtraction is used as the compare result; levels are small ints, so it
					// cannot overflow.
					return playerTitans.GetTitanLevel(y) - playerTitans.GetTitanLevel(x);
				}
				return xLastUsedTime > yLastUsedTime ? -1 : 1;
			});
		}
		else
		{
			Titans.Sort(delegate (TitanTemplate x, TitanTemplate y)
			{
				return playerTitans.GetTitanLevel(y) - playerTitans.GetTitanLevel(x);
			});
		}

		//Move all the titans of a particular element to the top of the list
		if (EnabledElement != TitanElementType.TitanElementWildcard || SortElement != TitanElementType.TitanElementWildcard)
		{
			// EnabledElement wins over SortElement when both are set.
			TitanElementType specialElement = EnabledElement != TitanElementType.TitanElementWildcard ? EnabledElement : SortElement;
			int insertAt = 0;

			for (int I = 0, Count = Titans.Count; I < Count; I++)
			{
				TitanTemplate titan = Titans[I];
				TitanElementType baseElement = TitanUtils.GetBaseElement(titan);
				
				if (baseElement == specialElement)
				{
					Titans.RemoveAt(I);
					Titans.Insert(insertAt++, titan);
				}
			}
		}

		//Find the titans which are going to give us bonuses (from resource drop events)
		//Only do this when we are looking at the world battle
		if (EventTitansFirst && TileWorld.Primary != null && TileWorld.Primary.Setup is BattleWorldSetup)
		{
			List<string> allTitanIdsRelatedToActiveEvent = ResourceDropEventUtils.GetAllTitanIdsRelatedToActiveEvent(TileWorld.Primary);

			// The same move-to-front pass runs again, so event titans sit above the element
			// matches.
			for (int I = 0, Count = Titans.Count; I < Count; I++)
			{
				TitanTemplate titan = Titans[I];

				if (allTitanIdsRelatedToActiveEvent.Exists(delegate (string b) {	return b == titan.id; }))
				{
					Titans.RemoveAt(I);
					Titans.Insert(0, titan);
				}
			}
		}

		// Columns are built only in the compact layout, after all sorting, so each column keeps
		// the sorted order.
		if (FeatureFlags.CheckFlag("titanBrowseColumns", false) && CompactView)
		{
			List<TitanElementType> baseElements = new List<TitanElementType>();
			// Values are stored as object and cast back to List<TitanTemplate>. baseElements keeps
			// the order in which each element is first seen, so the groups appear in sorted order.
			Dictionary<int, object> titansByBaseElement = new Dictionary<int, object>();
			foreach (TitanTemplate titan in Titans)
			{
				TitanElementType baseElement = TitanUtils.GetBaseElement(titan);
				object rawList;
				List<TitanTemplate> list;
				if (titansByBaseElement.TryGetValue((int) baseElement, out rawList))
				{
					list = rawList as List<TitanTemplate>;
				}
				else
				{
					list = new List<TitanTemplate>();
					titansByBaseElement.Add((int) baseElement, list);
					baseElements.Add(baseElement);
				}
				list.Add(titan);
			}

			TitanColumnByElement = new List<List<TitanColumnDetail>>();
			foreach (TitanElementType element in baseElements)
			{
				//Zigzag the list of two entries wide.
				List<TitanColumnDetail> columns = new List<TitanColumnDetail>();
				List<TitanTemplate> titans = titansByBaseElement[(int)element] as List<TitanTemplate>;
				// Pairs fill a column top then bottom. Five titans give three columns, and the
				// last has no bottomTemplate.
				for (int I = 0; I < titans.Count; I += 2)
				{
					TitanColumnDetail columnItem = new TitanColumnDetail();
					columnItem.topTemplate = titans[I];
					if (I + 1 < titans.Count)
					{
						columnItem.bottomTemplate = titans[I + 1];
					}
					// Only the first column of each element group gets the element label.
					if (I == 0)
					{
						columnItem.leftText = TitanUtils.GetElementNameCaps(element);
					}
					columns.Add(columnItem);
				}

				TitanColumnByElement.Add(columns);
			}
		}
	}

	public TitanTemplate SelectedTitan
	{
		// A null or empty id gives no selection without a config lookup.
		get { return string.IsNullOrEmpty(SelectedTitanId) ? null : Config.Shared.GetTitanById(SelectedTitanId); }
	}
	
	//Get the level of a titan that we are making the setting use. We need to
	//check whether it is for a titan we own or for a (empty) guest titan.
	public int GetTitanLevel(string titanId)
	{
		// A level of 0 or less counts as not owned, so the guest level is used instead.
		int pTitanLevel = Session.Instance.Profile.Titans.GetTitanLevel(titanId);
		return (pTitanLevel > 0) ? pTitanLevel : GuestTitanLevel;
	}

	//If we have a comprehensive list that contains only locked and unlocked
	//titans then we can do the check if the titan is unlocked,
	public bool IsTitanUnlocked(string titanId)
	{
		// With no UnlockedTitans list, every titan counts as unlocked.
		return UnlockedTitans == null || UnlockedTitans.Find(delegate (TitanTemplate x) {	return x.id == titanId; }) != null;
	}
}

public class TroopSelectorDraggableTroop : UIDragDropItem {

	public BattleSetupBanner BannerConnected;
	public PortraitPanelSymbol Portrait;
	public PortraitPanelSymbol FlyoverPrefab;
	public TooltipAnchor RequirementTooltipAnchor;
	public string troopId;
	public RoosterSymbol Rooster;

    //Used to store all the portraits that we have spawned for the pop over effect that we are implementing.
    public List<GameObject> popOverClones = new List<GameObject>();
    public UIWidget[] TroopSpaceUseds = new UIWidget[0];

    public TroopTemplate Troop {
		get { return Config.Shared.GetTroopById(troopId); }
	}

	public void SetTroop(TroopTemplate troopTemplate, bool isUnlocked) {
		// A null template clears troopId; the steps that need a template are then skipped.
		troopId = troopTemplate != null ? troopTemplate.id : null;

		if (troopId != null && Portrait != null) {
			Portrait.SetTemplate(troopTemplate, -1);

			if (Portrait.ScalingSprite != null) {
				if (isUnlocked) {
					UIUtils.UnsetGrayscale(Portrait.ScalingSprite);
				}
				else {
					UIUtils.Grayscale(Portrait.ScalingSprite);
				}
			}
		}

		if (RequirementTooltipAnchor && troopTemplate != null) {
			if (isUnlocked) {
				if (RequirementTooltipAnchor.GetComponent<Collider>()) {
					RequirementTooltipAnchor.GetComponent<Collider>().enabled = false;
				}
			} else {
				// The tooltip lists the troop's own requirement and, when it has one, the
				// requirement of the building that provides it.
				List<BasePredicate> predicates = new List<BasePredicate>();

				//Add the troop requirement
				BasePredicate troopRequirementPredicate = BasePredicate.Create(troopTemplate.requirement);
				if (troopRequirementPredicate != null) {
					predicates.Add(troopRequirementPredicate);
				}

				BuildingTemplate buildingWhichProvidesTroop = Config.Shared.buildings.FirstOrDefault(b => b.providesTroop == troopTemplate);
				if (buildingWhichProvidesTroop != null) {
					bool buildingRequirementAdded = false;

					if (buildingWhichProvidesTroop.requirement != null) {
						// The building requirement is listed only while it still fails, so
						// requirements already met are not shown.
						Requirements.EvalResult result = Requirements.Eval(BasePredicate.Create(buildingWhichProvidesTroop.requirement), new RequirementContext());

						if (!result.Passed) {
							//Add in the building requirements which give us this troop.
							predicates.Add(BasePredicate.Create(buildingWhichProvidesTroop.requirement));
							buildingRequirementAdded = true;
						}
					}

					// If no unmet building requirement was added, require one finished building on
					// this upgrade path at the providing level.
					if (!buildingRequirementAdded) {
						//Add a requirement that we need a building with the current level range (as a catchall if the building requirement wasn't created above)
						IntRange quantityRequired = new IntRange(Config.GameHandle.Root) {min = 1, max = 1};
						BuildingSelector buildingSelector = new BuildingSelector(Config.GameHandle.Root) {
							upgradePath_id = buildingWhichProvidesTroop.upgradePath_id, 
							underConstruction = BooleanOrDontCare.False, 
							levelRange = new IntRange(Config.GameHandle.Root) {min = buildingWhichProvidesTroop.level, max = buildingWhichProvidesTroop.level}
						};

						RequirementTemplate buildingRequirement = new BuildingRequirement(Config.GameHandle.Root) {quantityRequired = quantityRequired, selector = buildingSelector};
						predicates.Add(BasePredicate.Create(buildingRequirement));
					}
				}

				RequirementTooltipAnchor.RequirementTitle = Lang.Tran(troopTemplate.name);
				RequirementTooltipAnchor.TooltipRequirement = PredicateCombinator.CreateAnd(predicates);
			}
		}

		//Activate the correct number of troopspaceuseds based on the number of troopspaces the banner requires.
		if (troopTemplate != null) {
			for (int I = 0; I < TroopSpaceUseds.Length; I++) {
				UIWidget troopSpaceUsedWidget = TroopSpaceUseds[I];
				if (troopSpaceUsedWidget) {
					// Only the widget whose 1-based position equals bannerSlotsRequired is shown.
					// With bannerSlotsRequired of 2, only element 1 is active.
					troopSpaceUsedWidget.gameObject.SetActive(I+1 == troopTemplate.bannerSlotsRequired);
				}
			}
		}

		ActionHighlightUi highlight = GetComponent<ActionHighlightUi>();
		if (highlight && troopTemplate != null)
			highlight.SetHighlightKey("troop_drag_source_" + troopTemplate.upgradePath.id);

		UpdateRooster();
	}

	private void UpdateRooster() {
		if (Rooster != null) {
			RoosterUtils.SetIndividualTroopRooster(Rooster, troopId);
		}
	}

	protected override void OnDragDropStart()
	{
		base.OnDragDropStart();

		Sound.PostEvent("troop_select");

		TweenAlpha.Begin(this.Portrait.gameObject, 0.1f, 0.5f);
		TweenScale.Begin(this.gameObject, 0.1f, new Vector3(1.05f, 1.05f, 1.0f));
	}
	
	protected override void OnDragDropMove(Vector2 delta)
	{
		base.OnDragDropMove(delta);

		BattleSetupBanner banner = null;
		
		// The banner is found from the object under the current touch, so a hit on any child of a
		// banner counts.
		GameObject surface = UICamera.currentTouch.current;
		
		if (surface != null) {
			banner = surface.GetComponentInParent<BattleSetupBanner>();
			if (banner != null) {
				banner.UpdateHovered(this.Troop);
			}
		}

		//If the thing I'm hovering over isn't a banner,
		//then clear the hover state to stop the portrait from animating.
		if(banner == null) {
			BattleSetupBanner.ClearHover();
		}

		//If the banner I am looking at can handle this much, "simulate" an extra troop banner on hover.
		if (banner != null)
		{
			// One clone is shown for each troop the hovered banner already holds.
			UpdatePopOverClones(banner.GetTroopCount());
		}
		else //And just clear any that exist
		{
			UpdatePopOverClones(0);
		}
	}

	private void UpdatePopOverClones(int numClones)
	{
		//Check if we need to create any more clones
		while(popOverClones.Count < numClones)
		{
			GameObject newClone = NGUITools.AddChild(this.gameObject, FlyoverPrefab.gameObject); 
			newClone.GetComponent<PortraitPanelSymbol>().SetTemplate(Troop, -1);
			popOverClones.Add(newClone);

			foreach (UIWidget widget in newClone.GetComponentsInChildren<UIWidget>())
			{
				// Each new clone is drawn further behind, 5 depth steps per clone in the list.
				widget.depth -= popOverClones.Count * 5;
			}
		}

		//Check if we need to destroy any clones
		while(popOverClones.Count > numClones)
		{
			int index = popOverClones.Count - 1;
			
			GameObject goToBeRemoved = popOverClones[index];
			// The clone leaves the list at once, but it is destroyed only after its tween back to
			// the centre finishes.
			TweenPosition.Begin(goToBeRemoved, 0.05f, Vector3.zero).AddOnFinished(
				delegate() {
					UnityEngine.Object.Destroy(goToBeRemoved);
				});
		
			popOverClones.RemoveAt(index);
		}

		//Update the positioning of all the clones we have so far.

		//(The clones are spread over an arc of a quarter of PI)
		float distance = (Mathf.PI / 4) / popOverClones.Count;
		
		for(int index = 0; index < popOverClones.Count; index ++)
		{
			GameObject currClone = popOverClones[index];
			
			//X = SinA * R, Y = CosA * R
			float angle = (index - popOverClones.Count * 0.5f) * distance;
			
			TweenPosition.Begin(currClone, 0.05f, 
				new Vector3(Mathf.Sin(angle) * 80.0f,
				            Mathf.Cos(angle) * 80.0f,
				            0.0f));
		}
	}

	protected override void OnDragDropRelease(GameObject surface)
	{
		base.OnDragDropRelease(surface);

		// Reparenting comes before the drop logic so that the local position resets below are
		// relative to the source banner.
		if (BannerConnected) {
			transform.parent = BannerConnected.transform;
		}

		BattleSetupBanner banner = null;
		
		if (surface != null)
		{
			banner = surface.GetComponentInParent<BattleSetupBanner>();
			if (banner != null) {
				var troop = Troop;
				if (BannerConnected) {
					// Dropping a banner-held troop onto another banner swaps the two troops, and
					// the source banner takes the target's troop.
					BannerConnected.Troop = banner.Troop;
					if (banner.Troop != null) {
						transform.position = banner.transform.position;
						TweenPosition.Begin(this.gameObject, 0.1f, Vector3.zero);
					} else {
						transform.localPosition = Vector3.zero;
					}
				}
				Sound.PostEvent("troop_assign");
				banner.Troop = troop;
			}
		}

		if (BannerConnected) {
			if (banner == null) {
				transform.localPosition = Vector3.zero;
				BannerConnected.Troop = null;
			}

			TweenAlpha.Begin(this.Portrait.gameObject, 0.1f, 1.0f);
			TweenScale.Begin(this.gameObject, 0.1f, Vector3.one);
		} else {
			// A drag that came from the selector rather than a banner is only a copy, so it is
			// destroyed on release.
			UnityEngine.Object.Destroy(this.gameObject);
		}
		
		BattleSetupBanner.ClearHover();
		
		//Clear any highlights upon dragging from the troop selector
		UpdatePopOverClones(0);
	}

	public void OnInfoClicked(){
		TroopDetailDialog dialog = TroopDetailDialog.Show();
		dialog.SetTemplate(Troop);
		dialog.SetTroops(Session.Instance.Profile.Troops.GetTroopsAvailable());
	}
};
