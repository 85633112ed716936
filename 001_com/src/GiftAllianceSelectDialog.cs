/*
 * Lists the alliance gifts a player can buy for a recipient alliance. It builds a gift purchase
 * context for that alliance and fills a pooled table with one shop item per gift, each set up with
 * the same context. The dialog prefab is cached in a static field after its first load.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class GiftAllianceSelectDialog : BaseDialog
{
	public ShopCategoryDialogItem ItemPrefab;
	public SAPooledUITable Grid;
	/// <summary>
	/// Shared by all instances. It is loaded on the first call and reused by later ones.
	/// </summary>
	static GameObject prefab = null;
	public UILabel AllianceNameLabel;
	public EmblemSymbol Emblem;
	public PurchaseContext purchaseContext;
	
	public static GiftAllianceSelectDialog ShowGiftSelectAlliance(AllianceTO recipient)
	{
		var prefabAsset = Config.Shared.uiConfig.giftAllianceSelectDialog;
		
		//load the prefab only when we haven't got one already
		if( !prefab ) {
			prefab = (GameObject)ResourceLoader.Instance.Load(prefabAsset, false);
		}
		
		if( !prefab ) {
			Debug.Log( "no dialog loaded?");
		}
		
		GiftAllianceSelectDialog diag = RootUI.AddDialogPrefab<GiftAllianceSelectDialog>(prefab);
		
		diag.SetupAllianceGift(recipient);
		return diag;
	}
	
	public void SetupAllianceGift(AllianceTO recipient)
	{
		purchaseContext = PurchaseContext.Gift(recipient);
		
		Analytics.TrackEvent("app.view", new Dictionary<string, string>(){{"app_funnel_page","gift_alliance_select_player"}});
		
		// Only gifts that reference an in-app purchase bundle id are listed.
		List<ShopCategoryItem> gifts = Config.Shared.giftingConfig.allianceGifts.Where(g=>!string.IsNullOrEmpty(g.inAppPurchaseBundle_id)).ToList();
		
		Grid.Populate<ShopCategoryItem>( ( table, item, cellIndex ) =>
		{
			var prefabItem = ItemPrefab;
			// Each cell is a pooled ShopCategoryDialogItem, set up with this dialog, its gift and
			// the shared purchase context.
			var dialogItem = table.GetPooledInstance<ShopCategoryDialogItem>(prefabItem);
			dialogItem.Setup (this,item,purchaseContext);
			return dialogItem.gameObject;
		}, gifts);
		
		var allianceName = recipient.name;
		
		PopulateUtil.Populate(AllianceNameLabel, allianceName);
		
		// The emblem is optional.
		if( Emblem ) {
			Emblem.Setup(recipient.flag);
		}
		
		
	}
}
