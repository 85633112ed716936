/*
 * Shows a bundle bought as a gift for the player's alliance, using a prefab named in the UI config
 * and filled in Setup. Setup reuses FullscreenBundleDialog's item merging and row layout for the
 * gifted items. It shows the bundle text and the current alliance's name and flag, and wires the
 * buy button to a purchase with the caller's context. The dialog closes itself when its bundle's
 * sku is reported consumed, and it tracks view and close events explicitly.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class GiftAllianceBundleDialog : BaseDialog
{
	InAppPurchaseBundle bundle;

	[SerializeField] UILabel bundleDescLabel;
	[SerializeField] EmblemSymbol allianceFlag;
	[SerializeField] UILabel allianceLabel;
	[SerializeField] ButtonSymbol BuyButton;
	[SerializeField] UIWidget ItemWidget;
	[SerializeField] BundleItem itemPrefab;
	[SerializeField] float ItemSpacing = 16;

	/// <summary>
	/// A null bundle is logged and nothing is shown. A missing config entry or a prefab that fails
	/// to load also shows nothing, without a log.
	/// </summary>
	public static void ShowGiftBundle(InAppPurchaseBundle bundle, PurchaseContext purchaseContext)
	{
		if( bundle == null ) {
			Debug.LogError( "ShowGiftBundle called with null bundle" );
			return;
		}
		
		if( Config.UIConfig.giftAllianceBundleDialog != null ) {
			var prefab = ResourceLoader.Instance.Load(Config.UIConfig.giftAllianceBundleDialog, false) as GameObject;
			if(prefab != null) {
				GiftAllianceBundleDialog diag = RootUI.AddDialogPrefab<GiftAllianceBundleDialog>(prefab);
				diag.Setup(bundle, purchaseContext);
			}
		}
	}

	protected override void AddTrackingParameters(Dictionary<string, string> parameters)
	{
		base.AddTrackingParameters(parameters);
		if(bundle != null)
		{
			// The bundle is tracked under an alliance-specific key, distinct from the fullscreen
			// dialog's key.
			parameters["iap_alliance_bundle"] = bundle.id;
		}
	}

	void Setup(InAppPurchaseBundle bundle, PurchaseContext purchaseContext)
	{
		// Stored first, so the consumption handler and the tracking parameters see it.
		this.bundle = bundle;

		// Items come from giftedItems, not items. Every counted item gets a spawned copy, since
		// this dialog has no fixed slots.
		var counts = FullscreenBundleDialog.MakeDistinctItems(bundle.giftedItems);
		if(ItemWidget != null) {
			for(int i = 0; i < counts.Count; ++i) {
				var setupItem = NGUITools.AddChild(ItemWidget.gameObject, itemPrefab.gameObject);
				BundleItem item = setupItem.GetComponent<BundleItem>();
				if(item != null) {
					item.Setup(counts[i].item, counts[i].quantity);
				}
			}
			FullscreenBundleDialog.UpdateBundleItemPositions(ItemWidget, ItemSpacing);
		}

		Dialog.Title = Lang.Tran(bundle.bundleName).ToUpper();
		PopulateUtil.Activate(bundleDescLabel, Lang.Tran(bundle.infoDescription));

		// The alliance shown is the current user's own, read from UserProfile, not a value passed
		// in.
		PopulateUtil.Activate(allianceLabel, UserProfile.Current.Alliance.Name);
		allianceFlag.Setup(UserProfile.Current.Alliance.Info.Flag);

		if(bundle.sku != null && BuyButton != null) {
			// No timeline or traffic source is passed; the caller's purchaseContext is handed to
			// the purchase unchanged.
			BuyButton.ResetOnClick(sym => Session.Instance.StartCoroutine(WolfIAP.StartPurchaseTask(WolfIAP.ePurchaseSourceType.InAppPurchaseBundle, purchaseContext, null, bundle, null, null)));
			BuyButton.SetText(WolfIAP.GetPriceStr(bundle.sku),0);
		}

		TrackEvent("app.view");

	}
	
	public override void Close()
	{
		base.Close();
		
		TrackCloseEvent();
	}
	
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

}
