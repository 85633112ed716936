/*
 * Builds the inventory screen from the user profile's items by grouping them into typed sections,
 * each paired with a localized header key, and hands those sections to a pooled table through two
 * row-building callbacks. Populate runs in Start and again on every inventory change event, so
 * `sections` and `headers` are rebuilt from scratch each time. Every item gets OnSelectItem as its
 * selection listener, which keeps a single selected item and drives the portrait and the Use
 * button. UseItem repopulates after use and then restores the scroll position and reselects by
 * row. Selection and use methods rely on Populate having run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using com.torvinex.wolf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


public class InventoryDialog : BaseDialog {

	/// <summary>
	/// Parallel to `sections`: a header key is added only together with its section list, so
	/// `headers[i]` labels `sections[i]`.
	/// </summary>
	private List<string> headers = new List<string>();
	private List< List<BaseInventoryItem> > sections = new List< List<BaseInventoryItem> >();

	[SerializeField] private SAPooledUITable table;	
	[SerializeField] private InventoryHeader header;
	[SerializeField] private InventoryCell cell;
	[SerializeField] private ButtonSymbol Button;
	[SerializeField] private UILabel countLbl;
	[SerializeField] private PortraitPanelSymbol Portrait;
	
	[SerializeField] private UISprite Background;

	[SerializeField] private GameObject emptyPanel;
	[SerializeField] private GameObject inventoryPanel;

	[SerializeField] private ButtonSymbol useButton;

	/// <summary>
	/// Set only through OnSelectItem; the previously stored item is unselected before this is
	/// replaced.
	/// </summary>
	private BaseInventoryItem selectedItem = null; // The currently selected item

	private UserProfile profile;

	/// <summary>
	/// Read by SelectPreferred at the end of Start, so it must be set before Start runs, as Show
	/// does.
	/// </summary>
	public BaseReward ItemToSelect; // Used to set a reward to be automatically selected when shown

	private Vector3 lastScrollPosition;

	/// <summary>
	/// Populate needs `profile`, so the profile is initialised first; the inventory subscription is
	/// undone in OnDestroy.
	/// </summary>
	protected override void Start() {
		base.Start();

		profile = Session.Instance.InitUserProfile();
		this.Populate();
		Dialog.CloseClicked += Close;

		profile.Inventory.InventoryChanged += OnInventoryChange;
		profile.RoosterData.SetRoosterToCurrentTime(RoosterType.InventoryViewTime, true);

		// Trigger the select to go to the right item
		SelectPreferred();
	}

	/// <summary>
	/// Picks the first InventoryItem, in section then row order, whose reward can aggregate with
	/// ItemToSelect, selects it, scrolls the table to its row and stops; with no ItemToSelect or no
	/// match nothing changes.
	/// </summary>
	public void SelectPreferred()
	{
		if (ItemToSelect != null)
		{
			for (int sectionIdx = 0; sectionIdx < sections.Count; ++sectionIdx)
			{
				List<BaseInventoryItem> section = sections[sectionIdx];
	
				for (int i = 0; i < section.Count; ++i)
				{
					InventoryItem Item = section[i] as InventoryItem;
					if (Item != null && ConfigUtils.CanAggregateInventory(Item.BaseReward, ItemToSelect))
					{
						Item.Select();
						table.ScrollToIndex(Item.RowIndex, 20);
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Row indices restart at 0 in each section, so one row number can match an item in several
	/// sections, and each match gets Select called in section order.
	/// </summary>
	public void SelectRow(int row)
	{
		for (int sectionIdx = 0; sectionIdx < sections.Count; ++sectionIdx)
		{
			List<BaseInventoryItem> section = sections[sectionIdx];
			
			for (int i = 0; i < section.Count; ++i)
			{
				InventoryItem Item = section[i] as InventoryItem;
				if (Item.RowIndex == row)
				{
					Item.Select();
				}
			}
		}
	}

	public void ResetScroll()
	{
		table.ScrollView.transform.localPosition = this.lastScrollPosition;
	}

	/// <summary>
	/// profile is null if Start never ran; unsubscribing stops inventory changes from calling
	/// Populate on this destroyed dialog.
	/// </summary>
	public void OnDestroy()
	{
		if (profile != null) { profile.Inventory.InventoryChanged-=OnInventoryChange; }
	}

	public void OnInventoryChange() {
		Populate();
	}

	/// <summary>
	/// Sections are built in a fixed order: time-limited ancients and time-limited perks (each
	/// behind a feature flag), reward subscriptions (config switch), time-limited evolution
	/// materials, currency, chests, evolution materials, crafting resources and materials. Within a
	/// section rowIndex counts from 0, while numItems counts across all sections and also decides
	/// between the empty panel and the list.
	/// </summary>
	protected void Populate() {
		
		sections.Clear();

		int numItems = 0;
		headers.Clear();
		// sectionIndex advances even when a section ends up empty, so it can run ahead of the
		// table's real section index; PopulateSectionRowHandle overwrites SectionIndex with the
		// table's value.
		int sectionIndex = 0;
		int rowIndex = 0;

		InventoryItemTO[] items = profile.Inventory.Items;
		long now = ServerTime.NowMs;

		if (FeatureFlags.CheckFlag("timeLimitedAncients", false))
		{
			List<BaseInventoryItem> Ancients = new List<BaseInventoryItem>();

			foreach (InventoryItemTO item in items)
			{
				if (item.reward is TimeLimitedAncientReward)
				{
					// Hide expired items
					if (item.expiryTime > 0 && item.expiryTime <= now)
					{
						continue;
					}

					InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
					it.SelectionChangeListener = OnSelectItem;
					Ancients.Add(it);
					++rowIndex;
					++numItems;
				}
			}
			
			if (Ancients.Count > 0)
			{
				headers.Add("time-limited-ancients");
				sections.Add(Ancients);
			}

			rowIndex = 0;
			sectionIndex += 1;
		}

		if (ConfigUtils.RewardSubscriptionsEnabled())
		{
			List<BaseInventoryItem> RewardSubscriptions = new List<BaseInventoryItem>();

			foreach (InventoryItemTO item in items)
			{
				if (item.reward is RewardSubscriptionReward)
				{
					InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
					it.SelectionChangeListener = OnSelectItem;
					RewardSubscriptions.Add(it);
					++rowIndex;
					++numItems;
				}
			}
			
			if (RewardSubscriptions.Count > 0)
			{
				headers.Add("subscription-reward");
				sections.Add(RewardSubscriptions);
			}

			rowIndex = 0;
			sectionIndex += 1;
		}

		if (FeatureFlags.CheckFlag("timeLimitedPerks", false))
		{
            // Time limited perks
			List<BaseInventoryItem> limitedPerks = new List<BaseInventoryItem>();
			
			foreach (InventoryItemTO item in items)
			{
				if (item.reward is TimeLimitedPerkReward)
				{
					// Hide expired items
					if (item.expiryTime > 0 && item.expiryTime <= now)
					{
						continue;
					}

					InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
					it.SelectionChangeListener = OnSelectItem;
					limitedPerks.Add(it);
					++rowIndex;
					++numItems;
				}
			}
			
			if (limitedPerks.Count > 0)
			{
				headers.Add("perks");
				sections.Add(limitedPerks);
			}

			rowIndex = 0;
			sectionIndex += 1;
		}

		// Time limited evolution materials
		List<BaseInventoryItem> tempEvolutionMaterials = new List<BaseInventoryItem>();
		
		foreach (InventoryItemTO item in items)
		{
			if (item.reward is TimeLimitedEvolutionMaterialReward)
			{
				// Hide expired items
				if (item.expiryTime > 0 && item.expiryTime <= now)
				{
					continue;
				}
				
				InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
				it.SelectionChangeListener = OnSelectItem;
				tempEvolutionMaterials.Add(it);
				++rowIndex;
				++numItems;
			}
		}
		
		if (tempEvolutionMaterials.Count > 0)
		{
			headers.Add("tempEvoMaterials");
			sections.Add(tempEvolutionMaterials);
		}

		rowIndex = 0;
		sectionIndex += 1;
		
		// Currency & premium dough
		List<BaseInventoryItem> currency = new List<BaseInventoryItem>();

		// Currency is taken pre-filtered and sorted rather than from `items` directly, so section
		// order follows the resource priority.
		List<InventoryItemTO> sortedCurrencyRewards = sortedCurrenyCurrencyRewards();

		foreach (InventoryItemTO item in sortedCurrencyRewards)
		{
			InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
			it.SelectionChangeListener = OnSelectItem;
			currency.Add(it);
			++rowIndex;
			++numItems;
		}
		
		if (currency.Count > 0)
		{
			headers.Add("currency");
			sections.Add(currency);
		}

		rowIndex = 0;
		sectionIndex += 1;

		// POG chests
		List<BaseInventoryItem> packOfGoodies = new List<BaseInventoryItem>();

		foreach (InventoryItemTO item in items)
		{
			if (item.reward is ChestReward)
			{
				InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
				it.SelectionChangeListener = OnSelectItem;
				packOfGoodies.Add(it);
				++rowIndex;
				++numItems;
			}
		}

		if (packOfGoodies.Count > 0)
		{
			headers.Add("chests");
			sections.Add(packOfGoodies);
		}

		rowIndex = 0;
		sectionIndex += 1;

		// Evolution materials
		List<BaseInventoryItem> evolutionMaterials = new List<BaseInventoryItem>();
		
		foreach (InventoryItemTO item in items)
		{
			if (item.reward is EvolutionMaterialReward)
			{
				InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
				it.SelectionChangeListener = OnSelectItem;
				evolutionMaterials.Add(it);
				++rowIndex;
				++numItems;
			}
		}
		
		if (evolutionMaterials.Count > 0)
		{
			headers.Add("evolutionmaterials");
			sections.Add(evolutionMaterials);
		}
		
		rowIndex = 0;
		sectionIndex += 1;

		// Crafting Resources
		List<BaseInventoryItem> craftingResources = new List<BaseInventoryItem>();
		
		foreach (InventoryItemTO item in items)
		{
			if (item.reward is CraftingResourceReward)
			{
				InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
				it.SelectionChangeListener = OnSelectItem;
				craftingResources.Add(it);
				++rowIndex;
				++numItems;
			}
		}
		
		if (craftingResources.Count > 0)
		{
			headers.Add("craftingresources");
			sections.Add(craftingResources);
		}

		rowIndex = 0;
		sectionIndex += 1;

		// Materials
		List<BaseInventoryItem> materials = new List<BaseInventoryItem>();

		// Only materials with a resolved material definition arrive here, already sorted by
		// element and experience.
		List<InventoryItemTO> sortedMaterialRewards = sortedMaterials();
		foreach (InventoryItemTO item in sortedMaterialRewards)
		{
			InventoryItem it = new InventoryItem(profile, item, sectionIndex, rowIndex, numItems);
			it.SelectionChangeListener = OnSelectItem;
			materials.Add(it);
			++rowIndex;
			++numItems;
		}
		
		if (materials.Count > 0)
		{
			headers.Add("materials");
			sections.Add(materials);
		}

		// Header rows come from PopulateSectionHandle and item rows from PopulateSectionRowHandle,
		// both using the lists just built.
		table.PopulateSections<BaseInventoryItem>(sections, PopulateSectionHandle, PopulateSectionRowHandle);

        // Determine if we need to show the empty state
        if (numItems == 0)
		{
			GameObjectUtils.SetActiveIfExists(emptyPanel, true);
			GameObjectUtils.SetActiveIfExists(inventoryPanel, false);
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(emptyPanel, false);
			GameObjectUtils.SetActiveIfExists(inventoryPanel, true);
			// With at least one item, the first selectable entry is selected so the portrait and
			// Use button are filled.
			UpdateSelected();
		}
	}

	/// <summary>
	/// ItemToSelect is assigned right after the prefab is added, before Unity runs Start, which
	/// reads it in SelectPreferred.
	/// </summary>
	public static InventoryDialog Show(BaseReward rewardToSelect = null)
	{
		UnityAsset asset = Config.Shared.uiConfig.inventoryDialog;
		UnityEngine.Object prefab = ResourceLoader.Instance.Load(asset, false);
		InventoryDialog dialog = RootUI.AddDialogPrefab<InventoryDialog>(prefab);
		dialog.ItemToSelect = rewardToSelect;
		return dialog;
	}

	public override bool IsBlocking {
		get {
			return false;
		}
	}

	public void Battle() {
		// The dialog is closed before switching to the world map scene.
		Close();
		Session.Instance.Scenes.GoToWorldMap();
	}

	/// <summary>
	/// Selects the first entry in section order that is not a NoInventoryItem, and stops there.
	/// </summary>
	protected void UpdateSelected() {

		foreach (List<BaseInventoryItem> section in sections) {
			foreach (BaseInventoryItem item in section) {
				// We don't want to pre-select the nothing element
				if (item is NoInventoryItem) {
					continue;
				}

				item.Select();
				return;
			}
		}
	}

	// Callbacks

	private GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
	{
		InventoryHeader row = table.GetPooledInstance<InventoryHeader>(header);

		// Builds the translation key from the section's header, e.g. "currency" becomes
		// "Inventory-heading-currency"; a section index with no header shows "?".
		if (sectionIndex < headers.Count)
		{
			string headingKey = "Inventory-heading-" + headers[sectionIndex];
			row.Populate(Lang.Tran(headingKey));
		}
		else
		{
			row.Populate("?");
		}

		return row.gameObject;
	}

	private GameObject PopulateSectionRowHandle(SAPooledUITable table, BaseInventoryItem item, int sectionIndex, int cellIndex)
	{
		InventoryCell row = table.GetPooledInstance<InventoryCell>(cell);
			
		// The table's own indices replace the ones given at construction, so the item records
		// where its cell actually sits.
		item.CellIndex = cellIndex;
		item.SectionIndex = sectionIndex;
		item.Populate(row);

		return row.gameObject;
	}

	public void OnSelectItem(BaseInventoryItem baseInventoryItem, bool selected)
	{
		// Deselection events are ignored; only a newly selected item replaces the stored one.
		if (!selected)
		{
			return;
		}

		if (selectedItem != null)
		{
			selectedItem.Unselect();
		}

		selectedItem = baseInventoryItem;

        // Unity's object truth test is used here, so an unassigned or destroyed portrait panel is
        // skipped.
        if (Portrait)
        {
            selectedItem.Populate(Portrait);
        }

		if (useButton != null)
		{
			// Visibility and enabled state are decided separately: a button can be shown yet
			// disabled, e.g. a time-limited item that is not activated but has expired.
			useButton.gameObject.SetActive(ShowUseButtonForInventoryItem(baseInventoryItem));
			useButton.Enabled = AllowUseButtonForInventoryItem(baseInventoryItem);
			useButton.SetText(Lang.Tran("button-use"));
		}
	}

	/// <summary>
	/// Crafting resources depend on the "crafting" flag, time-limited items are shown only while
	/// not yet activated (activationTime 0 or less), subscription rewards never show it, and all
	/// other items, including null, show it.
	/// </summary>
	private bool ShowUseButtonForInventoryItem(BaseInventoryItem baseInventoryItem)
	{
		if (baseInventoryItem != null && baseInventoryItem is InventoryItem)
		{
			InventoryItem inventoryItem = baseInventoryItem as InventoryItem;

			if (inventoryItem.BaseReward is CraftingResourceReward)
			{
				return FeatureFlags.CheckFlag("crafting", false);
			}
			else if (inventoryItem.BaseReward is TimeLimitedPerkReward 
			         || inventoryItem.BaseReward is TimeLimitedEvolutionMaterialReward
			         || inventoryItem.BaseReward is TimeLimitedAncientReward)
			{
				InventoryItemTO itemTo = inventoryItem.ItemTO;
				
				return itemTo != null
				    && itemTo.activationTime <= 0;
			}
			else if (inventoryItem.BaseReward is RewardSubscriptionReward)
			{
				return false;
			}
		}

		return true;
	}

	private bool AllowUseButtonForInventoryItem(BaseInventoryItem baseInventoryItem)
	{
		if (baseInventoryItem != null && baseInventoryItem is InventoryItem)
		{
			InventoryItem inventoryItem = baseInventoryItem as InventoryItem;

			// For evolution materials and ancients this cast gives null, and CanUseCanvasPerk then
			// returns true, so only the activation and expiry tests apply to them.
			TimeLimitedPerkReward tlPerkReward = inventoryItem.BaseReward as TimeLimitedPerkReward;
			if (tlPerkReward != null 
			    || inventoryItem.BaseReward is TimeLimitedEvolutionMaterialReward
			    || inventoryItem.BaseReward is TimeLimitedAncientReward)
			{
				if (!CanUseCanvasPerk(tlPerkReward))
				{
					return false;
				}

				InventoryItemTO itemTo = inventoryItem.ItemTO;

				// Allowed only when not activated and either without expiry (0 or less) or before
				// the expiry time, e.g. expiryTime 2000 at now 1999 passes, at 2000 it fails.
				return itemTo != null
				&& itemTo.activationTime <= 0
				&& (itemTo.expiryTime <= 0 || ServerTime.NowMs < itemTo.expiryTime);
			}
		}

		return true;
	}

	/// <summary>
	/// The scroll position and row index are captured before Use because Populate rebuilds every
	/// section and row; afterwards the scroll is put back and the same row number is reselected.
	/// </summary>
	public void UseItem() {
        if (this.selectedItem != null)
        {
            if (this.CheckCanUse((InventoryItem)this.selectedItem))
            {
                // Track the scroll position
                Vector3 scrollPos = this.table.ScrollView.transform.localPosition;
                // Track the selected item
                int rowIndex = this.selectedItem.RowIndex;
                // Use it
                this.selectedItem.Use();
                this.Populate();
                // Reset the scroll position
                this.table.ScrollView.transform.localPosition = scrollPos;
                // Reselect
                this.SelectRow(rowIndex);
            }
        }
	}

	/// <summary>
	/// Only time-limited perks and evolution materials are counted against the active limit;
	/// ancients and other items pass straight through.
	/// </summary>
	private bool CheckCanUse(InventoryItem inventoryItem)
	{
		TimeLimitedPerkReward tlPerkReward = inventoryItem.BaseReward as TimeLimitedPerkReward;
		
		if (tlPerkReward != null 
		    || inventoryItem.BaseReward is TimeLimitedEvolutionMaterialReward)
		{
			InventoryItemTO[] activeTlItems = profile.Inventory.GetAllActiveTimeLimitedItems(ServerTime.NowMs);
			
			// When the active count has reached the configured maximum, an explanatory dialog is
			// shown and use is refused.
			if (activeTlItems.Length >= Config.Globals.maxActiveTimeLimitedItems)
			{
				BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
				                 {
					Title=Lang.Tran("inventory-maxactiveitems-title"),
					Headline=Lang.Tran("inventory-maxactiveitems-headline"),
					Body=Lang.Tran("inventory-maxactiveitems-body", "number", StringUtils.AddCommasToNumber(Config.Globals.maxActiveTimeLimitedItems))
				});
				
				return false;
			}

			if (!CanUseCanvasPerk(tlPerkReward))
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Canvas modifier perks are refused while any canvas perk is in use; other perks are refused
	/// while a perk with the same perk_id is already activated. A null reward or a missing session,
	/// profile or perk set lets use go ahead.
	/// </summary>
	private bool CanUseCanvasPerk(TimeLimitedPerkReward reward)
	{
		if (reward != null
		    && Session.HasInstance
		    && Session.Instance.Profile != null 
		    && Session.Instance.Profile.Perks != null)
		{
			if (reward.perk is CanvasModifierPerk)
			{
				bool isUsingCanvasPerk = Session.Instance.Profile.Perks.GetCanvasPerk() != null;

				if (isUsingCanvasPerk)
				{
					return false;
				}
			}
			else if (IsTLPerkActive(reward))
			{
				return false;
			}
		}
		
		return true;
	}

	/// <summary>
	/// Scans every inventory entry, not only the selected one, for a time-limited perk with the
	/// same perk_id and an activationTime above 0.
	/// </summary>
	private bool IsTLPerkActive(TimeLimitedPerkReward reward)
	{
		if (reward != null && profile.Inventory != null && profile.Inventory.Items != null)
		{
			for (int i=0;i<profile.Inventory.Items.Length; ++i)
			{
				InventoryItemTO item = profile.Inventory.Items[i];
				
				if (item != null && item.reward is TimeLimitedPerkReward)
				{
					TimeLimitedPerkReward tlReward = item.reward as TimeLimitedPerkReward;
					
					if (tlReward != null && tlReward.perk_id == reward.perk_id && item.activationTime > 0)
					{
						return true;
					}
				}
			}
		}
		
		return false;
	}

	/// <summary>
	/// Filters currency rewards and sorts them by ResourceTypePriority, then by ascending amount
	/// within a type; e.g. Gold 500, Stones 10 and Stones 5 come out as Stones 5, Stones 10, Gold
	/// 500.
	/// </summary>
	private List<InventoryItemTO> sortedCurrenyCurrencyRewards()
	{
		InventoryItemTO[] items = profile.Inventory.Items;
		List<InventoryItemTO> sortedCurrencyRewards = new List<InventoryItemTO>();

		foreach (InventoryItemTO item in items)
		{
			if (item.reward is CurrencyReward)
			{
				sortedCurrencyRewards.Add(item);
			}
		}
		
		// Sort our currency rewards
		sortedCurrencyRewards.Sort (delegate(InventoryItemTO i1, InventoryItemTO i2) {
			
			CurrencyReward cr1 = i1.reward as CurrencyReward;
			CurrencyReward cr2 = i2.reward as CurrencyReward;
			
			if (cr1.resource.type == cr2.resource.type) {
				return cr1.resource.amount - cr2.resource.amount;
			} else {
				return ResourceTypePriority(cr1.resource.type) - ResourceTypePriority(cr2.resource.type);
			}
			
		});

		return sortedCurrencyRewards;
	}

	/// <summary>
	/// Lower values sort first: Stones 0, Gold 1, every other type 2, so types other than Stones
	/// and Gold share one rank and are ordered only by amount.
	/// </summary>
	private int ResourceTypePriority(ResourceType rt) {
		switch(rt) {
			case ResourceType.Stones:
				return 0;
			case ResourceType.Gold:
				return 1;
			default:
				return 2;
		}
	}

	/// <summary>
	/// Entries whose material is null are logged and left out, since the comparer below reads
	/// material fields from both sides; the rest are ordered by materialElement, then by ascending
	/// experienceGiven.
	/// </summary>
	private List<InventoryItemTO> sortedMaterials()
	{
		InventoryItemTO[] items = profile.Inventory.Items;
		List<InventoryItemTO> sortedMaterialRewards = new List<InventoryItemTO>();

		foreach (InventoryItemTO item in items)
		{
			if (item.reward is MaterialReward)
			{
				MaterialReward mr = item.reward as MaterialReward;
				if (mr.material == null) {
					Logger.InfoCh("config", "We're trying to display a MaterialReward in the inventory that doesn't have an associated 'material' - id = " + mr.material_id);
					continue;
				}
				sortedMaterialRewards.Add(item);
			}
		}
		
		// Sort our material rewards
		sortedMaterialRewards.Sort (delegate(InventoryItemTO i1, InventoryItemTO i2) {
			
			MaterialReward cr1 = i1.reward as MaterialReward;
			MaterialReward cr2 = i2.reward as MaterialReward;
			
			if (cr1.material.materialElement == cr2.material.materialElement) {

                // The experience difference is cast to int, so only its sign and integer part
                // decide the order within one element.
                return (int)(cr1.material.experienceGiven - cr2.material.experienceGiven);

			} else {
				return cr1.material.materialElement.CompareTo(cr2.material.materialElement);
			}
			
		});

		return sortedMaterialRewards;
	}
}
