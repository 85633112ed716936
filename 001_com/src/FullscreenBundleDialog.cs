/*
 * Shows a full-screen offer for one in-app purchase bundle reached from a timeline step.
 * ShowInProgress loads the step's dialog prefab and fills it through Setup. Setup tints the
 * background and merges runs of identical bundle items into counted entries with
 * MakeDistinctItems. It fills the fixed item slots first, then spawns prefab copies for the rest
 * and lays them out with UpdateBundleItemPositions. The buy button starts a purchase coroutine on
 * the session, and the dialog closes itself when its bundle's sku is reported consumed or when the
 * timeline countdown finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using raksha;
using JsonFx.Json;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class FullscreenBundleDialog : BaseDialog
{
	/// <summary>
	/// Assigned near the end of Setup. Until then HandlePurchaseConsumed and AddTrackingParameters
	/// see null and skip the bundle.
	/// </summary>
	InAppPurchaseBundle bundle;

	[SerializeField] PortraitPanelSymbol portrait;
	/// <summary>
	/// Filled in order before any prefab copies are made, so their count caps how many items get
	/// the large layout.
	/// </summary>
	[SerializeField] BundleItem[] staticItems;
	[SerializeField] BundleItem itemPrefab;
	[SerializeField] GameObject countdownContainer;
	[SerializeField] Countdown countdown;
	[SerializeField] UILabel skuName;
	[SerializeField] UILabel bundleName;
	[SerializeField] UILabel tipText;
	[SerializeField] UILabel dividerText;
	[SerializeField] ButtonSymbol BuyButton;
	[SerializeField] UILabel calloutText;
	[SerializeField] UIWidget BGFillTintWidget;
	[SerializeField] UIWidget BGShineTintWidget;
	[SerializeField] UIWidget BGGradientTintWidget;
	[SerializeField] UIWidget ItemWidget;
	/// <summary>
	/// Horizontal gap between neighbouring children placed by UpdateBundleItemPositions, in the
	/// widget's local units.
	/// </summary>
	[SerializeField] float ItemSpacing = 16;
	[SerializeField] GameObject OverlayRoot;
	string trafficSource;
	string timelineId;

	
	/// <summary>
	/// Returns false, and Setup and Close send their own view and close events instead.
	/// </summary>
	protected override bool TrackEventsAutomatically {
		get { return false; }
	}
	
	public static FullscreenBundleDialog ShowInProgress(UserTimeline timeline, InAppPurchaseTimelineStepBundle step, string timelineId, string trafficSource)
	{
		var prefab = ResourceLoader.Instance.Load(step.inProgressDialog, false) as GameObject;
		var dialog = RootUI.AddDialogPrefab<FullscreenBundleDialog>(prefab);
		// Both fields are assigned before Setup runs, so the purchase started from the buy button
		// carries this traffic source.
		dialog.trafficSource = trafficSource;
		dialog.timelineId = timelineId;
		dialog.Setup(timeline, step.bundle);
		return dialog;
	}
	
	/// <summary>
	/// Each tint widget is optional. A null one is skipped and the others are still coloured from
	/// the bundle's hex strings.
	/// </summary>
	private void SetupTintsForBundle(InAppPurchaseBundle bundle) {
		if (BGFillTintWidget != null)
		{
			BGFillTintWidget.color = UnityStringUtils.GetColorFromHexString(bundle.bgFillTintColour);
		}
		
		if (BGShineTintWidget != null)
		{
			BGShineTintWidget.color = UnityStringUtils.GetColorFromHexString(bundle.bgShineTintColour);
		}
		
		if (BGGradientTintWidget != null)
		{
			BGGradientTintWidget.color = UnityStringUtils.GetColorFromHexString(bundle.bgGradientTintColour);
		}
	}
	protected override string GetTrackingAppFunnelPage() {
		return "bundle_fullscreen";
	}

	/// <summary>
	/// Subscribes here and unsubscribes in OnDestroy, so a destroyed dialog no longer receives
	/// consumption events.
	/// </summary>
	private void Awake() {
		WolfIAP.PurchaseConsumed += HandlePurchaseConsumed;
	}

	private void OnDestroy() {
		WolfIAP.PurchaseConsumed -= HandlePurchaseConsumed;
	}
	
	private void HandlePurchaseConsumed( string skuId )
	{
		//if skuid for this dialog is the same as the one that was consumed, close the dialog
		if( bundle != null && bundle.sku != null && bundle.sku_id == skuId ) {
			Close();
		}
	}

	/// <summary>
	/// One distinct bundle item with how many adjacent copies of it were merged. Quantity starts at
	/// 1 for the first occurrence.
	/// </summary>
	public class ItemCounts
	{
		internal InAppPurchaseBundleItem item;
		internal int quantity = 1;
	}

	/// <summary>
	/// Lays out every direct child of the widget in one row centred on x = 0, and resets y and z to
	/// 0. The first pass sums child widths plus gaps; the second places each child's centre.
	/// Example: two children 100 wide with spacing 16 give a total of 216, so the first is centred
	/// at -58 and the second at 58.
	/// </summary>
	public static void UpdateBundleItemPositions(UIWidget widget, float itemSpacing)
	{
		if( widget != null ) {
			float totalWidth = 0;
			int itemCount = widget.transform.childCount;

			foreach( Transform t in widget.transform ) {
				var widgetBounds = NGUIMath.CalculateRelativeWidgetBounds (t);
				totalWidth += widgetBounds.size.x;
			}

			totalWidth += (itemCount-1) * itemSpacing;
			float positionX = -totalWidth * 0.5f;

			foreach( Transform t in widget.transform ) {
				var widgetBounds = NGUIMath.CalculateRelativeWidgetBounds (t);
				t.localPosition = new Vector3( positionX + widgetBounds.size.x * 0.5f, 0, 0 );
				positionX += widgetBounds.size.x + itemSpacing;
			}
		}
	}


	void Setup(UserTimeline timeline, InAppPurchaseBundle bundle)
	{
		SetupTintsForBundle(bundle);

		List<ItemCounts> counts = MakeDistinctItems(bundle.items);
		
		int i = 0;
		// The first counted items go into the large slots. i carries over, so the loop below
		// continues from the first item that got no slot.
		for(i = 0; i < staticItems.Length && i < counts.Count; ++i)
		{
			// The overlay is one shared object whose state is rewritten on each pass, so the last
			// filled slot decides it. It ends hidden only when just one slot is filled and that
			// slot holds a Premium currency reward.
			bool showOverlay = true;
			if(i == 0 && counts[i].item != null && counts[i].item.reward != null && counts[i].item.reward is CurrencyReward && ((CurrencyReward)counts[i].item.reward).resource.type == ResourceType.Premium) {
				showOverlay = false;
			}
			GameObjectUtils.SetActiveIfExists( OverlayRoot, showOverlay );
			staticItems[i].SetupLarge(counts[i].item, counts[i].quantity);
		}

		// Items beyond the fixed slots become prefab copies under ItemWidget. Without ItemWidget
		// they are not shown at all.
		if( ItemWidget != null && i < counts.Count ) {
			for(; i < counts.Count; ++i) {
				var setupItem = NGUITools.AddChild(ItemWidget.gameObject, itemPrefab.gameObject);
				BundleItem item = setupItem.GetComponent<BundleItem>();
				if(item != null) {
					item.Setup(counts[i].item, counts[i].quantity);
				}
			}
			UpdateBundleItemPositions(ItemWidget, ItemSpacing);
		}

		portrait.SetTemplate(bundle);
		
		// The countdown is shown only when the timeline has a next event, and reaching that time
		// closes the dialog through OnFinished.
		if (countdownContainer && timeline != null)
		{
			countdownContainer.SetActive(timeline.NextEvent != null);
		}
		if (countdown && timeline != null)
		{
			if (timeline.NextEvent != null)
			{
				countdown.SetTargetTime(timeline.NextEvent.Value);
				countdown.OnFinished += Close;
			}
		}

		this.bundle = bundle;
		
		if (bundle != null)
		{
			// The title comes from the description text, upper-cased. The name, tip, divider and
			// callout texts go to their own labels.
			Dialog.Title = Lang.Tran(bundle.description).ToUpper();
			PopulateUtil.Activate(bundleName, Lang.Tran(bundle.bundleName));
			PopulateUtil.Activate(tipText, Lang.Tran(bundle.tipText));
			PopulateUtil.Activate(dividerText, Lang.Tran(bundle.dividerText));
			PopulateUtil.Activate(calloutText, Lang.Tran(bundle.calloutText));
			// Without an sku, the buy button keeps its prefab state and no price is shown.
			if(bundle.sku != null) {
				PopulateUtil.Activate(skuName, Lang.Tran(bundle.sku.name));
				if(BuyButton != null) {
					// The coroutine runs on the session rather than on this dialog, so its
					// lifetime is tied to the session. It receives this dialog's bundle, timeline
					// and traffic source.
					BuyButton.ResetOnClick(sym => Session.Instance.StartCoroutine(WolfIAP.StartPurchaseTask(WolfIAP.ePurchaseSourceType.InAppPurchaseBundle, PurchaseContext.Self(), null, bundle, timeline, trafficSource)));
					BuyButton.SetText(WolfIAP.GetPriceStr(bundle.sku),0);
				}
			}
		}
		
		TrackEvent("app.view");

	}

	/// <summary>
	/// Adds keys only for values that are present; a null or empty traffic source or timeline id is
	/// left out.
	/// </summary>
	protected override void AddTrackingParameters(Dictionary<string, string> parameters)
	{
		base.AddTrackingParameters(parameters);
		if(bundle != null)
		{
			parameters["iap_bundle"] = bundle.id;
		}
		if(trafficSource != null && trafficSource != string.Empty)
		{
			parameters["ig_traffic_source"] = trafficSource;
		}
		if(timelineId != null && timelineId != string.Empty)
		{
			parameters["iap_timeline"] = timelineId;
		}
	}
	
	/// <summary>
	/// The close event is tracked after the base close has run.
	/// </summary>
	public override void Close()
	{
		base.Close();
		
		TrackCloseEvent();
	}


	/// <summary>
	/// Merges only adjacent duplicates, comparing items by their serialized JSON, so [A, A, B, A]
	/// becomes A x2, B x1, A x1. Null entries are skipped without breaking a run, so [A, null, A]
	/// gives A x2.
	/// </summary>
	public static List<ItemCounts> MakeDistinctItems(InAppPurchaseBundleItem[] items)
	{
		//make counts
		var counter = new List<ItemCounts>();
		string previousItemSerialized = null;
		foreach(var i in items)
		{
			if(i != null)
			{
				var itemSerialized = RakshaJson.Serialize(i, null);
				if(itemSerialized == previousItemSerialized)
				{
					// A match means an entry was already added for the previous item, so Last()
					// always has one to increment.
					counter.Last().quantity++;
				}
				else
				{
					counter.Add(new ItemCounts(){ item =  i });
				}
				
				previousItemSerialized = itemSerialized;
			}
		}
		return counter;
	}

}
