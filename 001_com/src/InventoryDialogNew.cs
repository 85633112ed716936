/*
 * Builds and shows the player's inventory as a grid of category tabs and pooled item rows, and
 * handles selecting, using and selling items. Start reads the user profile, creates the category
 * buttons, converts the profile's inventory array into per-category lists of item rows cached in
 * itemsForCategory, and shows the initial category. Inventory and titan gear change events rebuild
 * that cache through Refresh. Each item's selection callback is OnSelectItem, which records
 * selectedItem and fills the popup, countdown and use and sell buttons. UseItem and SellItem then
 * act on selectedItem, and sells go through confirmation dialogs first.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config.extensions;

public class InventoryDialogNew : BaseDialog
{
	/// <summary>
	/// Number of item cells per table row. It splits each flat item list into rows and gives each
	/// item its row as index / cellsPerRow. It must not be zero, because both that division and the
	/// modulo would throw.
	/// </summary>
	[SerializeField]
	int cellsPerRow = 2;

	// Tweaked parameters for our sorting function. May need quite a bit of tuning
	private const int NOT_TL = 100;
	private const int TL_NOT_STARTED = 10;
	private const int TL_STARTED = 0;

	/// <summary>
	/// Inspector-assigned references. EmptyContainer, Portrait, useButton, sellButton and
	/// TitanGearEquippedTitan are checked for null before use.
	/// </summary>
	[SerializeField]
    private UIGrid CategoryGrid;
    [SerializeField]
    private SAPooledUITable ContentsTable;
    [SerializeField]
    private InventoryCategoryItem InventoryCategoryPrefab;
    [SerializeField]
    private InventoryCellRow cellRow;

    [SerializeField]
    private GameObject EmptyContainer;
    [SerializeField]
    private GameObject PopupContainer;
    [SerializeField]
	private GameObject InventoryContainer;
    [SerializeField]
    private PortraitPanelSymbol Portrait;
    [SerializeField]
    private ButtonSymbol useButton;
    [SerializeField]
    private ButtonSymbol sellButton;
	[SerializeField]
	private GameObject tlCountdownRoot;
	[SerializeField]
	private Countdown tlCountdownLabel;
	[SerializeField]
	private GameObject useButtonDisabledOverlay;
	[SerializeField]
	private UILabel useButtonDisabledLabel;
    [SerializeField]
    private GameObject rarityRoot;
    [SerializeField]
	private UIScalingSprite TitanGearEquippedTitan;
	[SerializeField]
	private GameObject GachaTooltip;

    /// <summary>
    /// The getter reads activeInHierarchy, so it reports false while a parent is inactive even
    /// after being set true. The setter only toggles the tooltip's own active flag.
    /// </summary>
    bool ShowGachaTooltip
    {
        get { return GachaTooltip.activeInHierarchy; }
        set { GachaTooltip.SetActive(value); }
    }

    /// <summary>
    /// One button per category, filled by CreateCategories in display order. BuildAllInventoryItems
    /// and UpdateCategorySelected iterate this list.
    /// </summary>
    List<InventoryCategoryItem> categoryItems = new List<InventoryCategoryItem>();
    /// <summary>
    /// Cache of rows per category. BuildAllInventoryItems fills it once per category and Refresh
    /// empties it before a rebuild. SelectCategory reads it to feed the table.
    /// </summary>
    Dictionary<InventoryCategoryType, List<BaseInventoryItemRow>> itemsForCategory = new Dictionary<InventoryCategoryType, List<BaseInventoryItemRow>>();

	/// <summary>
	/// The item whose popup was last opened. ClosePopupContainer unselects it but keeps the
	/// reference, so UseItem, SellItem and OnShowGachaDetails still act on it.
	/// </summary>
	BaseInventoryItem selectedItem;
	/// <summary>
	/// Set by Show right after the prefab is added, before Start runs.
	/// </summary>
	BaseReward itemToSelect;

    /// <summary>
    /// Remembered by SelectCategory so that Refresh can re-show the same category after rebuilding.
    /// </summary>
    InventoryCategoryType currentCategoryType;

    /// <summary>
    /// Set in Start. The build methods read the inventory and titan gear from it, and OnDestroy
    /// uses it to detach the handlers Start attached.
    /// </summary>
    UserProfile profile;
    /// <summary>
    /// The order matters here. The profile must be set before anything is built, and
    /// CreateCategories must fill categoryItems before BuildAllInventoryItems iterates it and
    /// before the initial category is chosen.
    /// </summary>
    protected override void Start()
    {
        base.Start();

		profile = Session.Instance.InitUserProfile();

        Dialog.CloseClicked += Close;

		profile.Inventory.InventoryChanged += OnInventoryChange;
		profile.TitanGear.Changed += OnInventoryChange;
		profile.RoosterData.SetRoosterToCurrentTime(RoosterType.InventoryViewTime, true);
        CreateCategories();

        // Prefers the All button, and the loop keeps the last match if there is more than one. If
        // no All button exists, it falls back to the first button.
        InventoryCategoryItem initialCategory = null;
        for (int i = 0; i < categoryItems.Count; i++)
        {
            if (categoryItems[i] != null && categoryItems[i].InventoryCategoryType == InventoryCategoryType.InventoryCategoryTypeAll)
            {
                initialCategory = categoryItems[i];
            }
        }
        if (initialCategory == null && categoryItems.Count > 0)
        {
            initialCategory = categoryItems[0];
        }

		// Builds rows for every category before the first selection, so later category switches
		// only read the cache.
		BuildAllInventoryItems();
        // With no buttons, initialCategory is null and CategoryPressed only clears the selected
        // state of every button, leaving the table unpopulated.
        CategoryPressed(initialCategory);
        // SelectCategory inside CategoryPressed already closes the popup, but it does not run when
        // there is no initial category, so the popup is hidden here as well.
        GameObjectUtils.SetActiveIfExists(PopupContainer, false);
        UpdateEmptyState();
    }

    /// <summary>
    /// Does nothing unless the config flag is on. It sums rows, not items, across all categories,
    /// so any category with a row shows the inventory. The empty view, which also hides the popup,
    /// is only chosen when EmptyContainer is assigned.
    /// </summary>
    void UpdateEmptyState()
    {
        if (!Config.Shared.uiConfig.useEmptyStateInNewInventory)
        {
            return;
        }
        if (itemsForCategory == null)
        {
            return;
        }
        int total = 0;
        foreach (KeyValuePair<InventoryCategoryType, List<BaseInventoryItemRow>> pair in itemsForCategory)
        {
            total += pair.Value.Count;
        }
        if (total == 0 && EmptyContainer != null)
        {
            GameObjectUtils.SetActiveIfExists(EmptyContainer, true);
            GameObjectUtils.SetActiveIfExists(InventoryContainer, false);
            GameObjectUtils.SetActiveIfExists(PopupContainer, false);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(EmptyContainer, false);
            GameObjectUtils.SetActiveIfExists(InventoryContainer, true);
        }
    }

	/// <summary>
	/// Detaches the one handler from both events Start attached it to. The profile is null if Start
	/// never ran.
	/// </summary>
	public void OnDestroy()
	{
		if(profile != null)
		{
			profile.Inventory.InventoryChanged -= OnInventoryChange;
			profile.TitanGear.Changed -= OnInventoryChange;
		}
	}

	/// <summary>
	/// Changes to both the inventory and the titan gear arrive here and trigger a full rebuild.
	/// </summary>
	public void OnInventoryChange()
	{
		Refresh();
	}

	/// <summary>
	/// Clearing first is required, because BuildAllInventoryItems skips any category already in the
	/// dictionary and would keep the stale rows. SelectCategory then repopulates the table, which
	/// also closes the popup.
	/// </summary>
	void Refresh()
	{
		itemsForCategory.Clear();
		BuildAllInventoryItems();
		SelectCategory(currentCategoryType);
        UpdateEmptyState();
	}

	/// <summary>
	/// Splits each category's flat list into rows using ceiling division. Example: 5 items with
	/// cellsPerRow 2 give 5 / 2 = 2 rows, plus one for the remainder 1, so 3 rows: [0,1], [2,3],
	/// [4]. A category that yields no items still gets an entry with zero rows.
	/// </summary>
	void BuildAllInventoryItems()
	{
		for (int i = 0; i < categoryItems.Count; i++)
		{
			// Skips categories that are already cached. This also covers duplicate category
			// buttons, which would otherwise make Add throw on the repeated key.
			if (!itemsForCategory.ContainsKey(categoryItems[i].InventoryCategoryType))
			{
				List<BaseInventoryItem> itemsForThisCategory = BuildInventoryItems(categoryItems[i].InventoryCategoryType);
				List<BaseInventoryItemRow> rows = new List<BaseInventoryItemRow>();
                if (itemsForThisCategory != null)
                {
                    int rowCount = itemsForThisCategory.Count / cellsPerRow;
                    if (itemsForThisCategory.Count % cellsPerRow != 0)
                    {
                        rowCount += 1;
                    }
                    for (int j = 0; j < rowCount; j++)
                    {
                        BaseInventoryItemRow rowItemsContainer = new BaseInventoryItemRow();
                        for (int k = 0; k < cellsPerRow; k++)
                        {
                            // Rows fill left to right. With cellsPerRow 2, row 1 holds list
                            // positions 2 and 3, and the last row may be short.
                            int currentIndex = j * cellsPerRow + k;
                            if (currentIndex < itemsForThisCategory.Count)
                            {
                                rowItemsContainer.items.Add(itemsForThisCategory[currentIndex]);
                            }
                        }
                        rows.Add(rowItemsContainer);
                    }
                }
				itemsForCategory.Add(categoryItems[i].InventoryCategoryType, rows);
			}
		}
	}

	/// <summary>
	/// Each call creates fresh item objects from the profile's current inventory array. An
	/// unhandled category type gets an empty list.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryItems(InventoryCategoryType categoryType)
	{
		List<BaseInventoryItem> itemsForThisCategory = null;
		InventoryItemTO[] inventoryItems = profile.Inventory.Items;
		switch(categoryType)
		{
			case InventoryCategoryType.InventoryCategoryTypeAll:
			{
				itemsForThisCategory = BuildInventoryAllInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypeBoosts:
			{
				itemsForThisCategory = BuildInventoryBoostInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypeChests:
			{
				itemsForThisCategory = BuildInventoryChestInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypeCrafting:
			{
				itemsForThisCategory = BuildInventoryCraftingInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypeCurrencies:
			{
				itemsForThisCategory = BuildInventoryCurrencyInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypePerks:
			{
				itemsForThisCategory = BuildInventoryPerkInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypePrimus:
			{
				itemsForThisCategory = BuildInventoryPrimusInventoryItems(inventoryItems);
				break;
			}
			case InventoryCategoryType.InventoryCategoryTypeEvoMaterials:
			{
				itemsForThisCategory = BuildInventoryEvoMaterialInventoryItems(inventoryItems);
				break;
			}
		case InventoryCategoryType.InventoryCategoryTypeRewardSubscriptions:
		{
			itemsForThisCategory = BuildInventoryRewardSubscriptionItems(inventoryItems);
			break;
		}
			default:
			{
				itemsForThisCategory = new List<BaseInventoryItem>();
				break;
			}
		}
		
		return itemsForThisCategory;
	}

	/// <summary>
	/// Combines the categories named in config, each at most once, and is empty when that config
	/// list is null. Seeding the set with All means All never builds itself, which would recurse
	/// without end. Time-limited items are pulled out of every gathered category and placed,
	/// sorted, ahead of the rest. The rest keep their per-category order, in config order.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryAllInventoryItems(InventoryItemTO[] inventoryItems)
	{
		// First get all items in all categories of the inventory
		// except for all category
		List<BaseInventoryItem> allItems = new List<BaseInventoryItem>();
		List<BaseInventoryItem> allTimeLimitedItems = new List<BaseInventoryItem>();
		HashSet<InventoryCategoryType> categoriesGathered = new HashSet<InventoryCategoryType>();
		categoriesGathered.Add(InventoryCategoryType.InventoryCategoryTypeAll);
		if (Config.Shared.inventoryConfig.contentsOfAllCategory != null)
		{
			for (int i = 0; i < Config.Shared.inventoryConfig.contentsOfAllCategory.Length; i++)
			{
				InventoryCategoryType categoryType = Config.Shared.inventoryConfig.contentsOfAllCategory[i];
				if (!categoriesGathered.Contains(categoryType))
				{
					categoriesGathered.Add(categoryType);
					List<BaseInventoryItem> itemsForThisCategory = BuildInventoryItems(categoryType);
					// Walks backwards so that RemoveAt does not shift the indexes still to be
					// visited.
					for (int j = itemsForThisCategory.Count - 1; j >= 0; j--)
					{
						if (IsTimeLimited(itemsForThisCategory[j]))
						{
							allTimeLimitedItems.Add(itemsForThisCategory[j]);
							itemsForThisCategory.RemoveAt(j);
						}
					}
					// Items keep the index and row they were given when created, taken from their
					// inventory array position. Those values are not their position in this
					// combined list.
					allItems.AddRange(itemsForThisCategory);
				}
			}
		}

		// TL needs to be placed at the front and sorted
		allTimeLimitedItems.Sort(delegate(BaseInventoryItem a, BaseInventoryItem b)
		                         {
			return CompareTLBaseInventoryItems(a, b);
		});
		// For example, time-limited [a, b] and regular [x, y, z] become [a, b, x, y, z].
		allItems.InsertRange(0, allTimeLimitedItems);

		return allItems;
	}

	/// <summary>
	/// Orders by weight first, and breaks ties between two started or two not-started items by
	/// earlier expiryTime. Example: weights 0 and 10 give a negative result, so the started item
	/// comes first. Two started items expiring at 5000 and 3000 put the 3000 one first. Two NOT_TL
	/// items compare equal. The expiry branch only runs for TL weights, which GetInitialTLSortValue
	/// gives to InventoryItem instances alone, so the casts hold.
	/// </summary>
	int CompareTLBaseInventoryItems(BaseInventoryItem a, BaseInventoryItem b)
	{
		int aInitialWeight = GetInitialTLSortValue(a);
		int bInitialWeight = GetInitialTLSortValue(b);

		// If they have the same initial weight, and they are waiting on their TL period to start, 
		// or they are already active, sort by their expiry time
		if (aInitialWeight == bInitialWeight &&
		    (aInitialWeight == TL_NOT_STARTED || aInitialWeight == TL_STARTED))
		{
			return (a as InventoryItem).ItemTO.expiryTime.CompareTo((b as InventoryItem).ItemTO.expiryTime);
		}
		return aInitialWeight.CompareTo(bInitialWeight);
	}

	/// <summary>
	/// Evolution materials and perks count as started once activationTime is positive, and
	/// subscriptions always count as started. Non-inventory items, and items without a reward, get
	/// NOT_TL. The currency branch is not reached from the All list, because IsTimeLimited does not
	/// include time-limited currency.
	/// </summary>
	int GetInitialTLSortValue(BaseInventoryItem a)
	{
		InventoryItem item = a as InventoryItem;
		if (item == null || item.BaseReward == null)
		{
			return NOT_TL;
		}
		if (item.BaseReward is TimeLimitedEvolutionMaterialReward)
		{
			if (item.ItemTO.activationTime > 0)
			{
				return TL_STARTED;
			}
			return TL_NOT_STARTED;
		}
		if (item.BaseReward is TimeLimitedPerkReward)
		{
			if (item.ItemTO.activationTime > 0)
			{
				return TL_STARTED;
			}
			return TL_NOT_STARTED;
		}
		if (item.BaseReward is TimeLimitedCurrencyReward)
		{
			return TL_STARTED; // Currently time limited currency rewards have no time period setting, so they are always started
		}
		if (item.BaseReward is RewardSubscriptionReward)
		{
			return TL_STARTED;
		}
		return NOT_TL;
	}

	/// <summary>
	/// Unlike GetInitialTLSortValue, this treats a time-limited perk as started whatever its
	/// activationTime is.
	/// </summary>
	bool hasTLPeriodStarted(BaseInventoryItem baseInventoryItem)
	{
		InventoryItem item = baseInventoryItem as InventoryItem;
		if (item != null && item.BaseReward != null)
		{
			if (item.BaseReward is TimeLimitedEvolutionMaterialReward)
			{
				return item.ItemTO.activationTime > 0;
			}
			if (item.BaseReward is TimeLimitedPerkReward)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Selects the items BuildInventoryAllInventoryItems moves to the front: time-limited evolution
	/// materials, time-limited perks and reward subscriptions.
	/// </summary>
	bool IsTimeLimited(BaseInventoryItem baseInventoryItem)
	{
		InventoryItem item = baseInventoryItem as InventoryItem;
		if (item == null || item.BaseReward == null)
		{
			return false;
		}

		if (item.BaseReward is TimeLimitedEvolutionMaterialReward)
		{
			return true;
		}

		if (item.BaseReward is TimeLimitedPerkReward)
		{
			return true;
		}

		if (item.BaseReward is RewardSubscriptionReward)
		{
			return true;
		}

		return false;
	}

	/* This function makes sense if it's used to CONTAIN a certain type of inventory invalid
	 * If you want to combine TL items with regular items in different categories, we have
	 * specific functions like BuildInventoryList<T1, T2>
	 */
	List<BaseInventoryItem> BuildInventoryList<T>(InventoryItemTO[] inventoryItems) where T : BaseReward
	{
		int inventoryItemsCount = inventoryItems.Length;
		List<BaseInventoryItem> items = new List<BaseInventoryItem>(inventoryItemsCount);
		for (int index = 0; index < inventoryItemsCount; index++)
		{
			InventoryItemTO item = inventoryItems[index];
			CreateInventoryItem<T>(item, index, items);
		}
		return items;
	}

	/* This function makes sense if it's used to CONTAIN 2 certain types of inventory invalid
	 * Enables containing TL items with regular items in different categories
	 */
	List<BaseInventoryItem> BuildInventoryList<T1, T2>(InventoryItemTO[] inventoryItems)
		where T1 : BaseReward
		where T2 : BaseReward
	{
		int inventoryItemsCount = inventoryItems.Length;
		List<BaseInventoryItem> items = new List<BaseInventoryItem>(inventoryItemsCount);
		for (int index = 0; index < inventoryItemsCount; index++)
		{
			InventoryItemTO item = inventoryItems[index];
			if (!CreateInventoryItem<T1>(item, index, items))
			{
				CreateInventoryItem<T2>(item, index, items);
			}
		}
		return items;
	}

	/// <summary>
	/// Returns true only when an item was added. Invalid rewards are logged and skipped. The row is
	/// index / cellsPerRow, so array index 5 with 2 cells per row lands in row 2. Every created
	/// item reports selection back to OnSelectItem.
	/// </summary>
	bool CreateInventoryItem<T>(InventoryItemTO item, int index, List<BaseInventoryItem> items) where T : BaseReward
	{
		T reward = item.reward as T;
		if (reward != null)
		{
			if (reward.IsRewardValid() == false)
			{
				Logger.WarnCh("UI", "There is an invalid reward when building the inventory");
				return false;
			}
			InventoryItem inventoryItem = new InventoryItem(profile, item, 0, index, index / cellsPerRow);
			inventoryItem.SelectionChangeListener = OnSelectItem;
			items.Add(inventoryItem);
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Sorts by translated boost name, then by rarity order when names match. The casts rely on
	/// BuildInventoryList&lt;BattleBoosterReward&gt; having admitted only boost rewards.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryBoostInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<BattleBoosterReward>(inventoryItems);
		
		items.Sort(delegate(BaseInventoryItem item1, BaseInventoryItem item2)
		{
			BaseBoost boostItem1 = ((item1 as InventoryItem).ItemTO.reward as BattleBoosterReward).boost;
			BaseBoost boostItem2 = ((item2 as InventoryItem).ItemTO.reward as BattleBoosterReward).boost;

			int result = Lang.TranWithoutDebug(boostItem1.name).CompareTo(Lang.TranWithoutDebug(boostItem2.name));
			if (result == 0)
			{
				result = boostItem1.baseRarity.order.CompareTo(boostItem2.baseRarity.order);
			}
			return result;
		});

		return items;
	}

	List<BaseInventoryItem> BuildInventoryChestInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<ChestReward>(inventoryItems);

		return items;
	}

	List<BaseInventoryItem> BuildInventoryCraftingInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<CraftingResourceReward>(inventoryItems);

		return items;
	}

	/// <summary>
	/// Combines plain and time-limited currency rewards in one list and orders them with
	/// RewardCurrency's comparison. The loop then logs each sorted entry's amount and type.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryCurrencyInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<CurrencyReward, TimeLimitedCurrencyReward>(inventoryItems);

		items.Sort(SortCurrencyRewards);

		for(int i = 0; i < items.Count; ++i)
		{
			RewardCurrency reward = new RewardCurrency(items[i]);
			Resource r = reward.CurrencyResource;
			Debug.Log(i + ": " + r.amount + ", " + r.type);
		}

		return items;
	}
	
	/// <summary>
	/// Wraps both items and defers to RewardCurrency.CompareTo. That comparison puts time-limited
	/// entries first, then orders by expiry and by amount.
	/// </summary>
	int SortCurrencyRewards(BaseInventoryItem i1, BaseInventoryItem i2)
	{
		// First sort by type
		// Then sort by amount
		// Then sort by time limited-ness
		RewardCurrency reward1 = new RewardCurrency(i1);
		RewardCurrency reward2 = new RewardCurrency(i2);
		
		return reward1.CompareTo(reward2);
	}

	/// <summary>
	/// Stones rank 0, Gold 1 and every other type 2.
	/// </summary>
	int ResourceTypePriority(ResourceType rt)
	{
		switch(rt)
		{
		case ResourceType.Stones: return 0;
		case ResourceType.Gold: return 1;
		default: return 2;
		}
	}

	/// <summary>
	/// Only time-limited perks appear in this category.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryPerkInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<TimeLimitedPerkReward>(inventoryItems);

		return items;
	}

	/// <summary>
	/// Empty when the subscription feature is off. Otherwise it is ordered by earliest expiryTime
	/// first.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryRewardSubscriptionItems(InventoryItemTO[] inventoryItems)
	{
		if (ConfigUtils.RewardSubscriptionsEnabled())
		{
			List<BaseInventoryItem> items = BuildInventoryList<RewardSubscriptionReward>(inventoryItems);
			
			items.Sort(delegate(BaseInventoryItem item1, BaseInventoryItem item2)
			           {
				return (item1 as InventoryItem).ItemTO.expiryTime.CompareTo((item2 as InventoryItem).ItemTO.expiryTime);
			});		
			
			return items;
		}
		else
		{
			return new List<BaseInventoryItem>();
		}
	}

	/// <summary>
	/// Time-limited materials come first, then regular ones, then titan gear when its flag is on.
	/// Material items are numbered by inventory array position, while gear numbering starts at the
	/// running count. For example, after 3 materials the first gear gets index 3.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryEvoMaterialInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<TimeLimitedEvolutionMaterialReward>(inventoryItems);
		items.AddRange(BuildInventoryList<EvolutionMaterialReward>(inventoryItems));
		if(TitanGear.IsFeatureFlagEnabled())
			items.AddRange(BuildTitanGearItems(items.Count));

		return items;
	}

	/// <summary>
	/// Sorts by experienceGiven in descending order, because material2 is compared against
	/// material1. Ties are then ordered by materialElement, ascending.
	/// </summary>
	List<BaseInventoryItem> BuildInventoryPrimusInventoryItems(InventoryItemTO[] inventoryItems)
	{
		List<BaseInventoryItem> items = BuildInventoryList<MaterialReward>(inventoryItems);
		
		items.Sort(delegate(BaseInventoryItem item1, BaseInventoryItem item2) {
			EnhanceMaterialTemplate material1 = ((item1 as InventoryItem).ItemTO.reward as MaterialReward).material;
			EnhanceMaterialTemplate material2 = ((item2 as InventoryItem).ItemTO.reward as MaterialReward).material;
			
			int result = material2.experienceGiven.CompareTo(material1.experienceGiven);
			if(result == 0)
			{
				result = material1.materialElement.CompareTo(material2.materialElement);
			}

			return result;
		});

		return items;
	}

	/// <summary>
	/// Numbers gear consecutively from startingIndex, in the order GetAllGearSortedByNameThenRarity
	/// returns, and derives each row as index / cellsPerRow.
	/// </summary>
	List<BaseInventoryItem> BuildTitanGearItems(int startingIndex)
	{
		List<BaseInventoryItem> titanGearInventoryItems = new List<BaseInventoryItem>();
		int index = startingIndex;
		foreach(var tg in profile.TitanGear.GetAllGearSortedByNameThenRarity())
		{
			TitanGearInventoryItem inventoryItem = new TitanGearInventoryItem(profile, tg, 0, index, index / cellsPerRow);
			inventoryItem.SelectionChangeListener = OnSelectItem;
			titanGearInventoryItems.Add(inventoryItem);
			index++;
		}
		return titanGearInventoryItems;
	}

    /// <summary>
    /// Copies the configured list so that inserting All, when it is missing, leaves the config
    /// array untouched. ContentFiller fills categoryItems from the resulting list, and each
    /// button's Setup receives this dialog and its category type.
    /// </summary>
    void CreateCategories()
    {
        List<InventoryCategoryType> categories = new List<InventoryCategoryType>(Config.Shared.inventoryConfig.inventoryCategories);
        if (!categories.Contains(InventoryCategoryType.InventoryCategoryTypeAll))
        {
            categories.Insert(0, InventoryCategoryType.InventoryCategoryTypeAll);
        }
        ContentFiller.ContentFill(CategoryGrid.gameObject, InventoryCategoryPrefab, categoryItems, categories, (ui, category) =>
        {
            ui.Setup(this, category);
        });
    }

	/// <summary>
	/// This dialog opens only when the inventory config and its dialog asset both exist and the
	/// redesign flag is on. The flag defaults to false when unset.
	/// </summary>
	public static void OpenInventory(BaseReward rewardToSelect = null)
    {
        if (Config.Shared.inventoryConfig != null && Config.Shared.inventoryConfig.inventoryDialog != null && FeatureFlags.CheckFlag("inventoryRedesignEnabled", false))
        {
            // New inventory
            Show(rewardToSelect);
        }
        else
        {
            // Classic inventory
            InventoryDialog.Show(rewardToSelect);
        }
	}

	/// <summary>
	/// Loads the configured prefab and adds it under RootUI. itemToSelect is assigned straight
	/// after, so it is already in place when Start later runs.
	/// </summary>
	public static InventoryDialogNew Show(BaseReward rewardToSelect = null)
	{
		UnityAsset dialogToLoad = Config.Shared.inventoryConfig.inventoryDialog;
		UnityEngine.Object prefab = ResourceLoader.Instance.Load(dialogToLoad);
		InventoryDialogNew dialog = RootUI.AddDialogPrefab<InventoryDialogNew>(prefab);
		dialog.itemToSelect = rewardToSelect;
		return dialog;
	}

    public override bool IsBlocking
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// A null type deselects every button. Otherwise only the buttons whose type matches are marked
    /// selected.
    /// </summary>
    void UpdateCategorySelected(InventoryCategoryType? categoryType)
    {
        for (int i = 0; i < categoryItems.Count; i++)
        {
            categoryItems[i].SetSelected(categoryType.HasValue && categoryItems[i].InventoryCategoryType == categoryType.Value);
        }
    }

    /// <summary>
    /// Entry point for the category buttons and for Start. A null button only updates the highlight
    /// and leaves the table as it is.
    /// </summary>
    public void CategoryPressed(InventoryCategoryItem inventoryCategoryItem)
    {
        InventoryCategoryType? categoryType = null;
        if (inventoryCategoryItem != null)
        {
            categoryType = inventoryCategoryItem.InventoryCategoryType;
            SelectCategory(inventoryCategoryItem.InventoryCategoryType);
        }
        UpdateCategorySelected(categoryType);
    }

    /// <summary>
    /// Called by the table for each row, with cellIndex as the row number. cellIndex * cellsPerRow
    /// is the flat position of the row's first item, so row 3 with 2 cells per row starts at 6.
    /// </summary>
    UnityEngine.GameObject PopulateSectionCellHandle(SAPooledUITable table, BaseInventoryItemRow item, int cellIndex)
    {
        var instance = table.GetPooledInstance<InventoryCellRow>(cellRow);
        instance.Setup(item.items, cellIndex, cellIndex * cellsPerRow);
        return instance.gameObject;
    }

    /// <summary>
    /// Closes the popup first, which unselects the previous item before the table is repopulated. A
    /// category missing from the cache empties the table.
    /// </summary>
    void SelectCategory(InventoryCategoryType inventoryCategoryType)
    {
        ClosePopupContainer();

        currentCategoryType = inventoryCategoryType;

        if (itemsForCategory.ContainsKey(currentCategoryType))
        {
            ContentsTable.Populate(PopulateSectionCellHandle, itemsForCategory[currentCategoryType]);
        }
        else
        {
            ContentsTable.RemoveAll();
        }
    }

	/// <summary>
	/// Shows the countdown for time-limited perks or evolution materials that have any of
	/// activationTime, duration or expiry set. Activated items use the ends-in text and unactivated
	/// ones the expires-in text, and both target expiryTime. Subscriptions show it only while
	/// nextClaimTime is ahead. Every other case hides the countdown root.
	/// </summary>
	void UpdateSelectedItemForTimeLimited()
	{
		bool active = false;

		if(selectedItem != null && selectedItem is InventoryItem)
		{
			InventoryItem item = selectedItem as InventoryItem;
			if(item != null)
			{
				if(item.BaseReward is TimeLimitedPerkReward || item.BaseReward is TimeLimitedEvolutionMaterialReward)
				{
					long activationTime = 0;
					long expiryTime = 0;
					uint durationSeconds = 0;
					bool isEvoMat = false;
					bool isPerk = false;
					if(item.BaseReward is TimeLimitedPerkReward)
					{
						activationTime = item.ItemTO.activationTime;
						expiryTime = item.ItemTO.expiryTime;
						isPerk = true;
						durationSeconds = (item.BaseReward as TimeLimitedPerkReward).durationSeconds;
					}
					else if(item.BaseReward is TimeLimitedEvolutionMaterialReward)
					{
						isEvoMat = true;
						activationTime = item.ItemTO.activationTime;
						expiryTime = item.ItemTO.expiryTime;
						durationSeconds = (item.BaseReward as TimeLimitedEvolutionMaterialReward).durationSeconds;
					}
					if(activationTime > 0 || durationSeconds > 0 || expiryTime > 0)
					{
						active = true;
						if(activationTime > 0)
						{
							if (tlCountdownLabel != null)
							{
								tlCountdownLabel.SetFormatTran("ends-in-time");
								tlCountdownLabel.SetTargetTime( expiryTime.UnixTimeStampToDateTime() );
							}
						}
						else
						{
							if (tlCountdownLabel != null)
							{
								tlCountdownLabel.SetFormatTran("expires-in-time");
								tlCountdownLabel.SetTargetTime( expiryTime.UnixTimeStampToDateTime() );
							}
						}
					}
				}
			}

			if (item != null && item.BaseReward is RewardSubscriptionReward)
			{
				// Current server time in milliseconds. If nextClaimTime is, say, 1000 ms past now,
				// the countdown shows available-in for that second. A past value hides it.
				long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
				if (item.ItemTO.nextClaimTime > now)
				{
					active = true;
					tlCountdownLabel.SetFormatTran("available-in-time");
					tlCountdownLabel.SetTargetTime( item.ItemTO.nextClaimTime.UnixTimeStampToDateTime() );
				}
				else
				{
					active = false; // Subscription already claimed
				}
			}
		}

		GameObjectUtils.SetActiveIfExists(tlCountdownRoot, active);
	}

	/// <summary>
	/// Ignores deselect callbacks, so only a newly selected item drives the popup. It unselects the
	/// previous item and opens the popup. It then refreshes the portrait, rarity, gacha tooltip,
	/// titan gear sprite, countdown and the use and sell buttons for the new item.
	/// </summary>
	public void OnSelectItem(BaseInventoryItem baseInventoryItem, bool selected)
    {
        if (selected == false)
        {
            return;
        }

        if (selectedItem != null)
		{
            selectedItem.Unselect();
        }
        selectedItem = baseInventoryItem;
        if (selected)
        {
            OpenItemOverlay(baseInventoryItem);
        }
        
        InventoryItem inventoryItem = baseInventoryItem as InventoryItem;
        // Rarity visibility is left unchanged for titan gear and for items without a reward.
        if (inventoryItem != null && inventoryItem.BaseReward != null)
        {
            GameObjectUtils.SetActiveIfExists(rarityRoot, inventoryItem.BaseReward.HasRarity());
        }
    
		if (Portrait)
		{
		    selectedItem.Populate(Portrait);

            // Runs after Populate, so the subscription text is appended to the description
            // Populate just filled.
            if (ConfigUtils.RewardSubscriptionsEnabled())
            {
                AddSubscriptionInformationToDescription(selectedItem);
            }
		}

        ShowGachaTooltip = selectedItem.ShouldShowGachaTooltip();

        // Titan gear shows which titan has it equipped, and any other item hides that sprite.
        if (TitanGearEquippedTitan != null && Session.HasProfile && baseInventoryItem is TitanGearInventoryItem)
		{
			TitanGearInventoryItem tItem = baseInventoryItem as TitanGearInventoryItem;
			tItem.PopulateTitanEquipped(Session.Instance.Profile, TitanGearEquippedTitan);
		}
		else if (TitanGearEquippedTitan != null)
		{
			GameObjectUtils.SetActiveIfExists(TitanGearEquippedTitan.gameObject, false);
		}

		UpdateSelectedItemForTimeLimited();

		if (useButton != null)
		{
			string cantUseReason;
			// The reason overlay appears only when use is blocked and an id was given. A boost
			// sets use-boost-in-inventory, while a crafting item blocked by its flag shows no
			// overlay.
			bool canUse = CanUseItem(baseInventoryItem, out cantUseReason);
			useButton.Enabled = canUse;
			useButton.SetText(GetUseButtonStringId(baseInventoryItem), 0);

			bool shouldShowReason = false;
			if (canUse == false && string.IsNullOrEmpty(cantUseReason) == false)
			{
				shouldShowReason = true;
				useButtonDisabledLabel.Populate(Lang.Tran(cantUseReason));
			}
			GameObjectUtils.SetActiveIfExists(useButtonDisabledOverlay, shouldShowReason);
		}

		if (sellButton != null)
		{
			// A null sell cost blanks the price label through SetSellCost.
			Resource sellValue = GetSellCost(baseInventoryItem);
			SetSellCost(sellValue);
			sellButton.Enabled = CanSellItem(baseInventoryItem);
			sellButton.SetText(Lang.Tran("sell"), 0);
		}
	}

	/// <summary>
	/// Returns the item's own string unchanged when it has one. Otherwise it returns the translated
	/// generic use text.
	/// </summary>
	string GetUseButtonStringId(BaseInventoryItem baseInventoryItem)
	{
		if (baseInventoryItem != null)
		{
			string useStringId = baseInventoryItem.GetUseButtonStringId();
			if (useStringId != null)
			{
				return useStringId;
			}
		}
		return Lang.Tran("button-use");
	}

    /// <summary>
    /// Adds text only for subscription rewards. With 1 interval left it picks the singular key
    /// reward-subscription-interval-one- plus the interval type. With 3 left it picks the plural
    /// key. The last Tran argument is the fallback pattern.
    /// </summary>
    void AddSubscriptionInformationToDescription(BaseInventoryItem selectedItem)
    {
        if (selectedItem != null && selectedItem is InventoryItem && Portrait != null)
        {
            InventoryItem item = selectedItem as InventoryItem;
            if (item != null && item.BaseReward != null && item.BaseReward is RewardSubscriptionReward && item.ItemTO != null)
            {
                RewardSubscriptionReward subscriptionReward = item.BaseReward as RewardSubscriptionReward;
                if (subscriptionReward != null && subscriptionReward.rewardSubscription != null)
                {
                    int intervalsLeft = ConfigUtils.GetRewardSubscriptionIntervalsLeft(subscriptionReward, item.ItemTO.activationTime, item.ItemTO.expiryTime, Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs());
                    string intervalTypeTran = Lang.Tran((intervalsLeft == 1 ? "reward-subscription-interval-one-" : "reward-subscription-interval-") + subscriptionReward.rewardSubscription.intervalType.ToString());
                    string intervalsLeftText = Lang.Tran("reward-subscription-description-with-intervals",
                        new Dictionary<string, string>
                        {
                                {"intervalsLeft", intervalsLeft.ToString()}, {"intervalLength", intervalTypeTran}
                        },
                        "[intervalsLeft] [intervalLength] left");

                    Portrait.Desc += intervalsLeftText;
                }
            }
        }
    }

    /// <summary>
    /// Needs a ResourceAmountSymbol on the sell button object. A null cost clears the text and sets
    /// the type to NA instead of showing a price.
    /// </summary>
    void SetSellCost(Resource cost)
    {
        if (sellButton != null)
        {
            ResourceAmountSymbol symbol = sellButton.gameObject.GetComponent<ResourceAmountSymbol>();
            if (symbol != null)
            {
                if (cost == null)
                {
                    symbol.SetCustomText(string.Empty, ResourceType.Custom);
                    symbol.SetType(ResourceType.NA);
                }
                else
                {
                    symbol.SetCost(cost, false);
                }
            }
        }
    }
    
    /// <summary>
    /// Applies to time-limited perks and evolution materials only; other rewards pass straight
    /// through. First, the number of active time-limited items must stay below the global maximum,
    /// or a dialog explains and use stops. Then CanUseCanvasPerk runs. For an evolution material,
    /// tlPerkReward is null, so that second check passes.
    /// </summary>
    bool CheckBeforeUse(InventoryItem inventoryItem)
    {
		if(inventoryItem.BaseReward is TimeLimitedPerkReward || inventoryItem.BaseReward is TimeLimitedEvolutionMaterialReward)
		{
			InventoryItemTO[] allActiveItems = profile.Inventory.GetAllActiveTimeLimitedItems(ServerTime.NowMs);
			// With a maximum of 3 and 3 items already active, 3 >= 3 blocks use.
			if(allActiveItems.Length >= Config.Globals.maxActiveTimeLimitedItems)
			{
				BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
			               {Title = Lang.Tran("inventory-maxactiveitems-title"),
				           Headline = Lang.Tran("inventory-maxactiveitems-headline"),
				           Body = Lang.Tran("inventory-maxactiveitems-body", "number", StringUtils.AddCommasToNumber(Config.Globals.maxActiveTimeLimitedItems))});
				return false;
			}
		}

		// Don't allow use of TL perk if there is already one active
		TimeLimitedPerkReward tlPerkReward = inventoryItem.BaseReward as TimeLimitedPerkReward;
		if(tlPerkReward != null || inventoryItem.BaseReward is TimeLimitedEvolutionMaterialReward)
		{
			if (!CanUseCanvasPerk(tlPerkReward))
			{
				return false;
			}
		}

        return true;
    }

	/// <summary>
	/// The first matching branch wins, so the order matters if one reward type derives from
	/// another. Time-limited perks, evolution materials and ancients are usable only when ItemTO
	/// exists and activationTime is not yet positive. Boosts are never usable here. Titan gear
	/// depends on its feature flag and button requirement. Any other case returns false with an
	/// empty reason.
	/// </summary>
	public bool CanUseItem(BaseInventoryItem baseInventoryItem, out string cantUseReason)
	{
		cantUseReason = string.Empty;
		if (baseInventoryItem != null && baseInventoryItem is InventoryItem)
		{
			InventoryItem inventoryItem = baseInventoryItem as InventoryItem;
			if (inventoryItem.BaseReward is CraftingResourceReward)
			{
				return FeatureFlags.CheckFlag("crafting", false);
			}
			if(inventoryItem.BaseReward is TimeLimitedPerkReward)
			{
				TimeLimitedPerkReward perkReward = inventoryItem.BaseReward as TimeLimitedPerkReward;
				
				// Canvas perk is it's own special case where you can only use it if you don't have one active
				if(perkReward.perk is CanvasModifierPerk)
				{
					bool hasPerk = Session.Instance.Profile.Perks.GetCanvasPerk() != null;
					if(hasPerk)
						cantUseReason = "canvas-perk-in-use";
					return !hasPerk;
				}
				else if (IsTLPerkActive(perkReward) == true)
				{
					cantUseReason = "tl-perk-in-use";
					return false;
				}
				InventoryItemTO itemTO = inventoryItem.ItemTO;
				return (itemTO != null && itemTO.activationTime <= 0 ? true : false);
			}
			else if(inventoryItem.BaseReward is TimeLimitedEvolutionMaterialReward || inventoryItem.BaseReward is TimeLimitedAncientReward)
			{
				InventoryItemTO itemTO = inventoryItem.ItemTO;
				return (itemTO != null && itemTO.activationTime <= 0 ? true : false);
			}
			else if (inventoryItem.BaseReward is BattleBoosterReward)
			{
				cantUseReason = "use-boost-in-inventory";
				return false;
			}
			else if (inventoryItem.BaseReward is CurrencyReward)
			{
				return true;
			}
			else if (inventoryItem.BaseReward is ChestReward)
			{
				return true;
			}
			else if (inventoryItem.BaseReward is MaterialReward)
			{
				return true;
			}
			else if (inventoryItem.BaseReward is EvolutionMaterialReward)
			{
				return true;
			}
			else if(inventoryItem.BaseReward is TimeLimitedCurrencyReward)
			{
				TimeLimitedCurrencyReward tlcReward = inventoryItem.BaseReward as TimeLimitedCurrencyReward;
				// A cap of 0 or less means the type is uncapped. Example: with cap 1000, holding
				// 1000 returns false. Holding 600 with the expiry still ahead returns true.
				int cap = Session.Instance.Profile.Resources.GetCap(tlcReward.resource.type);
				if(cap <= 0)
				{
					// We don't have a cap, so go ahead and claim it.
					return true;
				}
				int current = Session.Instance.Profile.Resources.Get(tlcReward.resource.type);

				// We already have enough so we won't be able to use the reward at all
				if(current >= cap)
				{
					return false;
				}

				// Has it expired?
				if(inventoryItem.ItemTO.expiryTime < ServerTime.NowMs)
				{
					return false;
				}

				return true;
			}
		}
		else if (baseInventoryItem != null && baseInventoryItem is TitanGearInventoryItem)
		{
			return TitanGear.IsFeatureFlagEnabled() && TitanGear.MeetsButtonShowRequirement();
		}
		return false;
	}

	/// <summary>
	/// Maps the four sellable reward types to their sellPrice. Any other type, or null, gives null,
	/// which PerformSell treats as nothing to sell.
	/// </summary>
	public static Resource GetSellCost(BaseReward baseReward)
	{
		if (baseReward != null)
		{
			if (baseReward is CraftingResourceReward)
			{
				return (baseReward as CraftingResourceReward).craftingResource.sellPrice;
			}
			else if (baseReward is BattleBoosterReward)
			{
				return (baseReward as BattleBoosterReward).boost.sellPrice;
			}
			else if (baseReward is MaterialReward)
			{
				return (baseReward as MaterialReward).material.sellPrice;
			}
			else if (baseReward is EvolutionMaterialReward)
			{
				return (baseReward as EvolutionMaterialReward).evolutionMaterial.sellPrice;
			}
		}
		return null;
	}

	/// <summary>
	/// Inventory items are priced through their reward, and titan gear prices itself.
	/// </summary>
	public static Resource GetSellCost(BaseInventoryItem baseInventoryItem)
	{
		if (baseInventoryItem != null)
		{
			if(baseInventoryItem is InventoryItem)
			{
				InventoryItem inventoryItem = baseInventoryItem as InventoryItem;
				return GetSellCost(inventoryItem.BaseReward);
			}
			else if (baseInventoryItem is TitanGearInventoryItem)
			{
				TitanGearInventoryItem titanGearInventoryItem = baseInventoryItem as TitanGearInventoryItem;
				return titanGearInventoryItem.GetSellCost();
			}
		}
		return null;
	}

	/// <summary>
	/// For inventory items this checks the same four types as GetSellCost and requires a non-null
	/// sellPrice. Titan gear answers for itself.
	/// </summary>
	public bool CanSellItem(BaseInventoryItem baseInventoryItem)
	{
		if (baseInventoryItem != null)
		{
			if(baseInventoryItem is InventoryItem)
			{
				InventoryItem inventoryItem = baseInventoryItem as InventoryItem;
				if (inventoryItem.BaseReward is CraftingResourceReward)
				{
					return (inventoryItem.BaseReward as CraftingResourceReward).craftingResource.sellPrice != null;
				}
				else if (inventoryItem.BaseReward is BattleBoosterReward)
				{
					return (inventoryItem.BaseReward as BattleBoosterReward).boost.sellPrice != null;
				}
				else if (inventoryItem.BaseReward is MaterialReward)
				{
					return (inventoryItem.BaseReward as MaterialReward).material.sellPrice != null;
				}
				else if (inventoryItem.BaseReward is EvolutionMaterialReward)
				{
					return (inventoryItem.BaseReward as EvolutionMaterialReward).evolutionMaterial.sellPrice != null;
				}
			}
			else if (baseInventoryItem is TitanGearInventoryItem)
			{
				TitanGearInventoryItem titanGearInventoryItem = baseInventoryItem as TitanGearInventoryItem;
				return titanGearInventoryItem.CanSell();
			}
		}
		return false;
	}

	/// <summary>
	/// Confirmation shown when selling would push a capped resource past its cap. Example: holding
	/// 900 with a sell value of 300 and a cap of 1000 gives finalCount 1200, and the message
	/// reports 200 lost. Confirming sells the item that was passed in, and cancel has no action.
	/// </summary>
	void WarnAboutResourceCapConsume(BaseInventoryItem inventoryItem)
    {
		Resource sellValue = GetSellCost(inventoryItem);
		ResourceType type = sellValue.type;
		int reward = sellValue.amount;

        BasicDialog.DialogData dialogData = new BasicDialog.DialogData("title-headline-1");
        dialogData.Headline = Lang.Tran("confirm-building-sell-title", new Dictionary<string, string>() { { "Resource", WolfLang.GetName(type) } }, "CONFIRM [Resource] USAGE").ToUpper();

        int finalCount = Session.Instance.Profile.Resources.Get(type) + reward;
        int overCapAmount = finalCount - Session.Instance.Profile.Resources.GetCap(type);
        Dictionary<string, string> info = new Dictionary<string, string>() { { "Amount", reward.ToString() }, { "Resource", WolfLang.GetName(type) }, { "LoseAmount", overCapAmount.ToString() } };
        dialogData.Body = Lang.Tran("confirm-building-sell", info, "Are you sure you want to use [Amount] [Resource]? You don't have enough [Resource] Storage to fit it all. If you use it now, you will lose [LoseAmount] [Resource].");

        Dictionary<string, System.Action> buttonsInformation = new Dictionary<string, System.Action>();
        buttonsInformation.Add(Lang.Tran("button-cancel", "Cancel"), null);
        buttonsInformation.Add(Lang.Tran("sell", "Use"), () =>
        {
			DoSell(inventoryItem);
        });
        dialogData.Buttons = buttonsInformation;

        BasicDialog.Show(dialogData);
    }

    /// <summary>
    /// Entry point for the sell button. It does nothing without a selection, or when the selection
    /// cannot be sold.
    /// </summary>
    public void SellItem()
    {
		if(selectedItem != null && CanSellItem(selectedItem))
		{
			PerformSell(GetSellCost(selectedItem));
		}
    }

	/// <summary>
	/// Chooses between the over-cap warning and a plain confirmation. The cap test applies only to
	/// types that ConfigUtils.HasCap reports. For example, holding 500 plus 200 against a cap of
	/// 1000 gets the plain dialog. The confirm lambda reads selectedItem when pressed, not when the
	/// dialog opens.
	/// </summary>
	void PerformSell(Resource sellValue)
	{
		if(sellValue != null)
		{
			int resourceCap = Session.Instance.Profile.Resources.GetCap(sellValue.type);
			if (ConfigUtils.HasCap(sellValue.type) && Session.Instance.Profile.Resources.Get(sellValue.type) + sellValue.amount > resourceCap)
			{
				WarnAboutResourceCapConsume(selectedItem);
			}
			else
			{
				BasicDialog.DialogData dialogData = new BasicDialog.DialogData("title-headline-1");
				dialogData.Headline = Lang.Tran("confirm-building-sell-title").ToUpper();
				dialogData.Body = Lang.Tran("confirm-building-sell-body", new Dictionary<string, string>() { { "Amount", StringUtils.AddCommasToNumber(sellValue.amount) }, { "Resource", WolfLang.GetName(sellValue.type) } });

				Dictionary<string, System.Action> buttonsInformation = new Dictionary<string, System.Action>();
				buttonsInformation.Add(Lang.Tran("button-cancel", "Cancel"), null);
				buttonsInformation.Add(Lang.Tran("sell", "Sell"), () => {
					DoSell(selectedItem);
				});
				dialogData.Buttons = buttonsInformation;
				
				BasicDialog.Show(dialogData);
			}
		}
	}

	/// <summary>
	/// Inventory items are sold through an enqueued command. Its callback closes the popup and
	/// restores the scroll offset saved before the request. Titan gear sells directly and closes
	/// the popup at once. Any other item kind does nothing.
	/// </summary>
	void DoSell(BaseInventoryItem item)
	{
		if (item is InventoryItem)
		{
			InventoryItem inventoryItem = item as InventoryItem;

			// As we change the layout when we clos the popup container
			// we need to preserver the scroll position
			// so that the item that is selected won't jump around
			var lastScrollPosition = ContentsTable.ScrollView.transform.localPosition;

			comms.SellInventoryItemCommand.CreateAndEnqueue(inventoryItem.BaseReward,
			() =>
			{
				ClosePopupContainer();
				ContentsTable.ScrollView.transform.localPosition = lastScrollPosition;
			});
		}
		else if (item is TitanGearInventoryItem)
		{
			TitanGearInventoryItem titanGearInventoryItem = item as TitanGearInventoryItem;
			titanGearInventoryItem.DoSell();
			ClosePopupContainer();
		}
	}

    /// <summary>
    /// Inventory items must pass CheckBeforeUse, while titan gear goes straight to DoUse. Without a
    /// selection nothing happens.
    /// </summary>
    public void UseItem()
    {
		if(selectedItem != null)
		{
			if(selectedItem is InventoryItem)
			{
				bool isUseEnabled = CheckBeforeUse(selectedItem as InventoryItem);
				if(isUseEnabled)
				{
					DoUse(selectedItem);
				}
			}
			else if(selectedItem is TitanGearInventoryItem)
			{
				DoUse(selectedItem);
			}
		}
    }

	/// <summary>
	/// The saved offset is written back only after Refresh, because Refresh repopulates the table
	/// through SelectCategory and moves the scroll view.
	/// </summary>
	void DoUse(BaseInventoryItem item)
    {
		if (item != null)
		{
			// When we refresh the items, we'll change the layout
			// meaning they scroll to a whole new position.
			// We want to get and preserve the scroll position in the table
			// so it doesn't jump around after you use an item
			var lastScrollPosition = ContentsTable.ScrollView.transform.localPosition;		

			item.Use();
			ClosePopupContainer();
			Refresh();

			ContentsTable.ScrollView.transform.localPosition = lastScrollPosition;
		}
    }

    /// <summary>
    /// Only shows the container; OnSelectItem fills in its contents.
    /// </summary>
    void OpenItemOverlay(BaseInventoryItem baseInventoryItem)
    {
        GameObjectUtils.SetActiveIfExists(PopupContainer, true);
    }

    /// <summary>
    /// Hides the popup and unselects the current item, but keeps the selectedItem reference.
    /// </summary>
    public void ClosePopupContainer()
    {
        GameObjectUtils.SetActiveIfExists(PopupContainer, false);
        if (selectedItem != null)
        {
            selectedItem.Unselect();
        }
    }

	/// <summary>
	/// Checks both items and title irl items to see if you already have a perk active. If so, returns false
	/// </summary>
	/// <returns><c>true</c>, if use canvas perk was caned, <c>false</c> otherwise.</returns>
	bool CanUseCanvasPerk(TimeLimitedPerkReward reward)
	{
		// A null reward, or a missing session, profile or perk data, falls through to true. A
		// canvas perk is allowed only while no canvas perk exists. Any other perk is refused when
		// one with the same perk_id is already activated.
		if(reward != null && 
			   Session.HasInstance && Session.Instance.Profile != null && Session.Instance.Profile.Perks != null)
		{
			//special case for canvas perks - they're the only ones that allow you to have perks of the same type
			if(reward.perk is CanvasModifierPerk)
			{			
				bool hasPerk = Session.Instance.Profile.Perks.GetCanvasPerk() != null;
				return !hasPerk;
			}
			else if (IsTLPerkActive(reward) == true)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Scans the whole inventory for a time-limited perk with the same perk_id and a positive
	/// activationTime. The checked item counts too if it has itself been activated.
	/// </summary>
	bool IsTLPerkActive(TimeLimitedPerkReward reward)
	{
		if(reward != null && profile.Inventory != null && profile.Inventory.Items != null)
		{
			for (int i = 0; i < profile.Inventory.Items.Length; i++)
			{
				InventoryItemTO inventoryItem = profile.Inventory.Items[i];
				if (inventoryItem != null && inventoryItem.reward is TimeLimitedPerkReward)
				{
					TimeLimitedPerkReward tempReward = inventoryItem.reward as TimeLimitedPerkReward;
					if (tempReward != null && tempReward.perk_id == reward.perk_id && inventoryItem.activationTime > 0)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

    /// <summary>
    /// Only chest rewards fire the details event. Any other selection, or none, does nothing.
    /// </summary>
    public void OnShowGachaDetails()
    {
        InventoryItem inventoryItem = selectedItem as InventoryItem;
        if (inventoryItem == null)
        {
            return;
        }
        ChestReward chestReward = inventoryItem.BaseReward as ChestReward;
        if (chestReward != null)
        {
            Session.Instance.UiEvents.Fire(new OnShowGachaDetails(chestReward));
        }
    }

    /// <summary>
    /// Wraps an inventory item to compare currency rewards. For a non-inventory item, both reward
    /// fields stay null.
    /// </summary>
    private class RewardCurrency : System.IComparable {
        private InventoryItem Item;
        private CurrencyReward Currency;
        private TimeLimitedCurrencyReward TimeLimitedCurrency;

        public RewardCurrency(BaseInventoryItem item) {
            Item = item as InventoryItem;
            if(Item != null) {
                Currency = Item.BaseReward as CurrencyReward;
                TimeLimitedCurrency = Item.BaseReward as TimeLimitedCurrencyReward;
            } else {
                Currency = null;
                TimeLimitedCurrency = null;
            }
        }

        /// <summary>
        /// Time-limited rewards sort before plain ones, and two time-limited ones go by earlier
        /// expiry, then smaller amount. Among plain ones, an entry with no currency sorts after one
        /// with currency, and the rest go by smaller amount. Example: amounts 50 and 20 give 30, so
        /// the 20 comes first.
        /// </summary>
        public int CompareTo(object obj) {
            RewardCurrency rc = obj as RewardCurrency;
            if(rc == null) {
                return -1;
            }
            if(TimeLimitedCurrency != null && rc.TimeLimitedCurrency == null) {
                return -1;
            }
            if(TimeLimitedCurrency == null && rc.TimeLimitedCurrency != null) {
                return 1;
            }

            if(TimeLimitedCurrency != null && rc.TimeLimitedCurrency != null) {
                if(Item.ItemTO.expiryTime == rc.Item.ItemTO.expiryTime) {
                    return TimeLimitedCurrency.resource.amount - rc.TimeLimitedCurrency.resource.amount;
                } else {
                    // The two long millisecond times are compared directly, so the earlier expiry
                    // sorts first however far apart they are.
                    return Item.ItemTO.expiryTime.CompareTo(rc.Item.ItemTO.expiryTime);
                }
            }

            if(rc.Currency == null) {
                return -1;
            }
            if(Currency == null) {
                return 1;
            }

            if(Currency != null && rc.Currency != null) {
                return Currency.resource.amount - rc.Currency.resource.amount;
            }

            return 0;
        }

        /// <summary>
        /// Plain currency takes precedence. The result is null when the item holds neither kind.
        /// </summary>
        public Resource CurrencyResource
        {
            get
            {
                if(Currency != null) {
                    return Currency.resource;
                }
                if(TimeLimitedCurrency != null) {
                    return TimeLimitedCurrency.resource;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// One table row of up to cellsPerRow items, built by BuildAllInventoryItems and passed to each
    /// InventoryCellRow.
    /// </summary>
    private class BaseInventoryItemRow
    {
        public List<BaseInventoryItem> items = new List<BaseInventoryItem>();
    }
}
