/*
 * Lets the player choose a gift for another player and type a message to go with it.
 * ShowGiftSelectPlayer loads the dialog prefab once into a static cache. SetupPlayerGift then
 * builds a gift purchase context with a default message, fills a pooled table with the player
 * gifts, and shows the recipient's name, alliance and emblem. onMessageChange copies the typed
 * text into the context and falls back to the default text when the field is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class GiftSelectDialog : BaseDialog
{
	public ShopCategoryDialogItem ItemPrefab;
	public SAPooledUITable Grid;
	/// <summary>
	/// Shared by all instances. It is loaded on the first call and reused by later ones.
	/// </summary>
	static GameObject prefab = null;
	public UILabel NameLabel;
	public UILabel AllianceNameLabel;
	public EmblemSymbol Emblem;
	public RewardInfo rewardInfo;
	[SerializeField] UIInput inputLabel;
	public PurchaseContext purchaseContext;

	protected void Awake() {
		// The message input is optional. When present, its placeholder is localized and typed
		// characters are checked by CharUtils.ValidateBasicInput.
		if(inputLabel) {
			inputLabel.onValidate = CharUtils.ValidateBasicInput;
			inputLabel.label.text = Lang.Tran("tap-to-enter-message", "Tap to enter your message...");
			WolfUIInput.Register(inputLabel);
		}
	}

	public static GiftSelectDialog ShowGiftSelectPlayer(PlayerTO recipient)
	{
		var prefabAsset = Config.Shared.uiConfig.giftSelectDialog;

		//load the prefab only when we haven't got one already
		if( !prefab ) {
			prefab = (GameObject)ResourceLoader.Instance.Load(prefabAsset, false);
		}

		if( !prefab ) {
			Debug.Log( "no dialog loaded?");
		}

		GiftSelectDialog diag = RootUI.AddDialogPrefab<GiftSelectDialog>(prefab);

		diag.SetupPlayerGift(recipient);
		return diag;
	}

	/// <summary>
	/// Keeps the context message non-empty: an empty input restores the localized default text.
	/// </summary>
	public void onMessageChange()
	{
		purchaseContext.giftMessage = inputLabel.value;
		if (string.IsNullOrEmpty(purchaseContext.giftMessage))
		{
			purchaseContext.giftMessage = Lang.Tran("gift-default-message", "Enjoy your gift!");
		}
	}

	public void SetupPlayerGift(PlayerTO recipient)
	{
		purchaseContext = PurchaseContext.Gift(recipient);
		// Starts from the default message, so a gift bought without typing still carries text.
		purchaseContext.giftMessage = Lang.Tran("gift-default-message", "Enjoy your gift!");

		Analytics.TrackEvent("app.view", new Dictionary<string, string>(){{"app_funnel_page","gift_select_player"}});

		var gifts = Config.Shared.giftingConfig.playerGifts;

		// Each cell is a pooled ShopCategoryDialogItem, set up with this dialog, its gift and the
		// shared context.
		Grid.Populate<ShopCategoryItem>( ( table, item, cellIndex ) =>
		{
			var prefabItem = ItemPrefab;
			var dialogItem = table.GetPooledInstance<ShopCategoryDialogItem>(prefabItem);
			purchaseContext.giftMessage = inputLabel.value;
			dialogItem.Setup (this,item,purchaseContext);
			return dialogItem.gameObject;
		}, gifts);

		PopulateUtil.Populate(NameLabel, recipient.profile.name);

		// A recipient with no alliance gets an empty alliance label.
		var allianceName = recipient.alliance == null ? string.Empty : recipient.alliance.name;

		PopulateUtil.Populate(AllianceNameLabel, allianceName);
		
		if( Emblem ) {
			Emblem.Setup(recipient.profile.flag,recipient.profile.clide);
		}
		
		
	}
}
